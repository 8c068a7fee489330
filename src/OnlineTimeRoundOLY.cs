/// <summary>
/// Runs a networked round clock. The server counts down a pre-round countdown and then the
/// 120-second round timer, and sends both to the other peers by RPC every fixed step. Each peer
/// shows the 3-2-1-Go overlays from the countdown, finds the spawned player clones near the
/// three-second mark and lays out the stats panels for the players present. Once the countdown
/// passes zero it sets OnlineRoundStartOLY.RoundStartNow and shows the round timer as mm:ss, tinted
/// green, yellow or red.
/// </summary>
[System.Serializable]
public class OnlineTimeRoundOLY : UnityEngine.MonoBehaviour {
	public UnityEngine.NetworkView NetView;

	public UnityEngine.GameObject StatsP1BackGroundGO;
	public UnityEngine.GameObject StatsP2BackGroundGO;
	public UnityEngine.GameObject StatsP3BackGroundGO;
	public UnityEngine.GameObject StatsP4BackGroundGO;
	public UnityEngine.GameObject Player1GO;
	public UnityEngine.GameObject Player2GO;
	public UnityEngine.GameObject Player3GO;
	public UnityEngine.GameObject Player4GO;
	
	/// <summary>
	/// Round length in seconds. Only the server lowers it, and clients get it by RPC. Start resets
	/// it to 120.
	/// </summary>
	[System.NonSerialized]
	public static float timer = 120f;
	
	[System.NonSerialized]
	public static int NumberOfPlayersRound = 0;
	
	[System.NonSerialized]
	public static bool Restart = false;
	
	public UnityEngine.AudioSource CameraAudioSource;

	/// <summary>
	/// Pre-round countdown in seconds. Start sets it to 20, or to 10 when the static Restart flag
	/// is true.
	/// </summary>
	public float TimeRoundStart = 20f;
	
	public UnityEngine.UI.Text gText;
	
	/// <summary>
	/// Keeps the "three" sound to a single play, although its window spans many fixed steps.
	/// </summary>
	public bool ThreePlayOneTime = false;
	public UnityEngine.GameObject Three;
	public UnityEngine.AudioClip ThreeSound;
	public UnityEngine.GameObject Two;
	public UnityEngine.GameObject One;
	public UnityEngine.GameObject Gooo;
	public UnityEngine.AudioClip GoooSound;
	/// <summary>
	/// Seconds the Go overlay stays up after the countdown passes zero.
	/// </summary>
	public float TimeGoooOut = 1f;
	
	public UnityEngine.Animator TimeAnim;
	
	[System.NonSerialized]
	public static bool StopTime = false;
	
	public void Awake () {
		TimeAnim = (UnityEngine.Animator)GetComponent("Animator");
	}

	public void Start () {
		NetView = ((UnityEngine.NetworkView)gameObject.GetComponent(typeof(UnityEngine.NetworkView)));
		CameraAudioSource = (UnityEngine.AudioSource)UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(UnityEngine.AudioSource));
		if (Restart == false)
		{
			TimeRoundStart = 20f;
		}
		
		if (Restart == true)
		{
			TimeRoundStart = 10f;
		}
		
		StopTime = false;
		timer = 120f;
	}
	
	public void FixedUpdate () {
		if (UnityEngine.Network.isServer)
		{
			// Only the server advances the countdown. The RPC below carries it, with the timer, to
			// the other peers.
			TimeRoundStart -=  UnityEngine.Time.fixedDeltaTime;
			NetView.RPC("ActualTimeRound", UnityEngine.RPCMode.Others, timer, TimeRoundStart);
		}
		
		if (UnityEngine.Network.isClient)
			ActualTimeRound(timer, TimeRoundStart);

		// At exactly 30 none of these branches match, so the previous color stays.
		if (timer >= 60f)
			gText.color = new UnityEngine.Color(0f,1f,0f,1f); // vert

		if (timer < 60f && timer > 30f)
			gText.color = new UnityEngine.Color(1f, 0.92f, 0f, 1f);//jaune

		if (timer < 30f)
			gText.color = new UnityEngine.Color(1f,0f,0.14f,1f);// rouge
		
		if (TimeRoundStart < 3f && TimeRoundStart > 2f)
		{
			// Players are found by their clone names. A slot left null counts as absent in the
			// layout checks below.
			if (UnityEngine.GameObject.Find("PlayerP1(Clone)"))
				Player1GO = UnityEngine.GameObject.Find("PlayerP1(Clone)");
			
			if (UnityEngine.GameObject.Find("PlayerP2(Clone)"))
				Player2GO = UnityEngine.GameObject.Find("PlayerP2(Clone)");
			
			if (UnityEngine.GameObject.Find("PlayerP3(Clone)"))
				Player3GO = UnityEngine.GameObject.Find("PlayerP3(Clone)");
			
			if (UnityEngine.GameObject.Find("PlayerP4(Clone)"))
				Player4GO = UnityEngine.GameObject.Find("PlayerP4(Clone)");

			Three.SetActive(true);

			if (ThreePlayOneTime == false)
			{
				ThreePlayOneTime = true;
				CameraAudioSource.PlayOneShot(ThreeSound);
			}
		}
		
		if (TimeRoundStart < 2f && TimeRoundStart > 1f)
		{
			// 2 players
			if (Player1GO && Player2GO && !Player3GO && !Player4GO)
			{
				// With two players, their panels move to x = -200 and 200 and the other two panels
				// are hidden.
				var newP1 = -200;

				var _newP1 = StatsP1BackGroundGO.transform.localPosition;
				_newP1.x = newP1;
				StatsP1BackGroundGO.transform.localPosition = _newP1;
				
				var newP2 = 200;
				
				var _newP2 = StatsP2BackGroundGO.transform.localPosition;
				_newP2.x = newP2;
				StatsP2BackGroundGO.transform.localPosition = _newP2;
				
				StatsP3BackGroundGO.SetActive(false);
				StatsP4BackGroundGO.SetActive(false);
			}
			
			// 2 players
			if (Player1GO && !Player2GO && Player3GO && !Player4GO)
			{
				var newP1 = -200;
				
				var _newP1 = StatsP1BackGroundGO.transform.localPosition;
				_newP1.x = newP1;
				StatsP1BackGroundGO.transform.localPosition = _newP1;
				
				var newP3 = 200;
				
				var _newP3 = StatsP3BackGroundGO.transform.localPosition;
				_newP3.x = newP3;
				StatsP3BackGroundGO.transform.localPosition = _newP3;

				StatsP2BackGroundGO.SetActive(false);
				StatsP4BackGroundGO.SetActive(false);
			}
			
			// 2 players
			if (Player1GO && !Player2GO && !Player3GO && Player4GO)
			{
				var newP1 = -200;
				
				var _newP1 = StatsP1BackGroundGO.transform.localPosition;
				_newP1.x = newP1;
				StatsP1BackGroundGO.transform.localPosition = _newP1;
				
				var newP4 = 200;
				
				var _newP4 = StatsP4BackGroundGO.transform.localPosition;
				_newP4.x = newP4;
				StatsP4BackGroundGO.transform.localPosition = _newP4;

				StatsP3BackGroundGO.SetActive(false);
				StatsP2BackGroundGO.SetActive(false);
			}

			// 3 players
			if (Player3GO && !Player4GO)
				StatsP4BackGroundGO.SetActive(false);
			
			// 3 players
			if (!Player3GO && Player4GO)
				StatsP3BackGroundGO.SetActive(false);
			
			Three.SetActive(false);
			Two.SetActive(true);
		}
		
		if (TimeRoundStart < 1f && TimeRoundStart > 0f)
		{
			Two.SetActive(false);
			One.SetActive(true);
		}
		
		if (TimeRoundStart < 0f)
		{
			One.SetActive(false);
			Gooo.SetActive(true);
			TimeGoooOut -= UnityEngine.Time.deltaTime;
		}
		
		// Clamping to exactly zero lets the equality test below hide the Go overlay.
		if ( TimeGoooOut < 0f)
			TimeGoooOut = 0f;

		if (TimeGoooOut == 0f)
			Gooo.SetActive(false);

		if (TimeRoundStart < 0f)
		{
			OnlineRoundStartOLY.RoundStartNow = true;
			// StopTime freezes the round clock on the server, and clients keep the last value
			// sent.
			if (UnityEngine.Network.isServer && StopTime == false)
				timer -= UnityEngine.Time.fixedDeltaTime;
			if (timer < 0f)
				timer = 0f;
			// Shows minutes and seconds; for example, a timer of 95.4 gives 01:35.
			gText.text = string.Format("{0:00}:{1:00}", (int)(timer / 60f), (int)(timer % 60f));
		}
	}
	
	[UnityEngine.RPC]
	public void ActualTimeRound (float Newtimer, float NewTimeRoundStart) {
		timer = Newtimer;
		TimeRoundStart = NewTimeRoundStart;
	}
}
