/*
 * Runs the pre-round countdown and the round clock on a UI text. Only the server counts both
 * values down, and OnSerializeNetworkView carries them to the other peers, so every peer steps
 * through the same countdown: Three with its sound, then Two while the life bars are laid out for
 * the players found, then One, then Gooo. Once the countdown is below zero it sets
 * OnlineRoundStartFA.RoundStartNow, and the server runs the clock down unless StopTime is set.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class OnlineTimeRoundFA : MonoBehaviour{ 

	public NetworkView NetView;
	public static int NumberOfPlayersRound;
	public GameObject LifeP1BackGroundGO;
	public GameObject LifeP2BackGroundGO;
	public GameObject LifeP3BackGroundGO;
	public GameObject LifeP4BackGroundGO;
	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject Player3GO;
	public GameObject Player4GO;
	/// <summary>
	/// Read in Start: when set, the countdown begins at 10 instead of 20 seconds.
	/// </summary>
	public static bool Restart;
	public AudioSource CameraAudioSource;
	public float TimeRoundStart = 20f;
	public Text gText;
	public bool ThreePlayOneTime;
	public GameObject Three;
	public AudioClip ThreeSound;
	public GameObject Two;
	public GameObject One;
	public GameObject Gooo;
	public AudioClip GoooSound;
	public float TimeGoooOut = 1f;
	public static bool StopTime;
	public static float timer = 120f;


	/// <summary>
	/// Writes the countdown and then the clock, and reads them back in that same order; the reading
	/// peer overwrites its own values with the writer's.
	/// </summary>
	public void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if (stream.isWriting)
		{
			var sentTimeRoundStart = 0f;
			var sentTimer = 0f;
			sentTimeRoundStart = TimeRoundStart;
			stream.Serialize(ref sentTimeRoundStart);

			sentTimer = timer;
			stream.Serialize(ref sentTimer);
		}
		else
		{
			var receivedTimeRoundStart = 0f;
			var receivedTimer = 0f;
			stream.Serialize(ref receivedTimeRoundStart);
			TimeRoundStart = receivedTimeRoundStart;

			stream.Serialize(ref receivedTimer);
			timer = receivedTimer;
		}
	}

	public void Start () 
	{
		NetView = GetComponent<NetworkView>();
		CameraAudioSource = (AudioSource)GameObject.Find("Camera").GetComponent(typeof(AudioSource));
		if (!Restart)
		TimeRoundStart = 20f;
		else
		TimeRoundStart = 10f;
		StopTime = false;
		timer = 120f;
	}
	
	public void FixedUpdate () 
	{
		// Clients do not count down here; their value arrives through the serialization above.
		if (Network.isServer)
		TimeRoundStart -= Time.fixedDeltaTime;

		// At exactly 30 none of the three tests matches, so the text keeps its previous colour.
		if (timer >= 60)
		gText.color = new Color (0,1,0,1);
		if (timer > 30 && timer < 60)
		gText.color = new Color (1,0.92f,0,1);
		if (timer < 30)
		gText.color = new Color (1,0,0.14f,1);

		// This window spans many fixed steps, so the lookups repeat; a field changes only when its
		// clone is found.
		if(TimeRoundStart < 3 && TimeRoundStart > 2)
		{
			if (GameObject.Find("PlayerP1(Clone)"))
				Player1GO = GameObject.Find("PlayerP1(Clone)");
			if (GameObject.Find("PlayerP2(Clone)"))
				Player2GO = GameObject.Find("PlayerP2(Clone)");
			if (GameObject.Find("PlayerP3(Clone)"))
				Player3GO = GameObject.Find("PlayerP3(Clone)");
			if (GameObject.Find("PlayerP4(Clone)"))
				Player4GO = GameObject.Find("PlayerP4(Clone)");

			Three.SetActive(true);

			if (ThreePlayOneTime == false)
			{
				ThreePlayOneTime = true;
				CameraAudioSource.PlayOneShot(ThreeSound);
			}
		}
		
		// With P1 and exactly one other player, the two bars go to x -200 and 200 and the other
		// two are hidden; with three or four players the positions stay, and the checks below hide
		// whichever of P3 and P4 is missing.
		if(TimeRoundStart < 2 && TimeRoundStart > 1)
		{
			if (Player1GO && Player2GO && !Player3GO && !Player4GO)
			{
				var leftX = -200;
				var p1Position = LifeP1BackGroundGO.transform.localPosition;
				p1Position.x = leftX;
				LifeP1BackGroundGO.transform.localPosition = p1Position;

				var rightX = 200;
				var p2Position = LifeP2BackGroundGO.transform.localPosition;
				p2Position.x = rightX;
				LifeP2BackGroundGO.transform.localPosition = p2Position;
				LifeP3BackGroundGO.SetActive(false);
				LifeP4BackGroundGO.SetActive(false);
			}
			
			if (Player1GO && !Player2GO && Player3GO && !Player4GO)
			{
				var leftX = -200;
				var p1Position = LifeP1BackGroundGO.transform.localPosition;
				p1Position.x = leftX;
				LifeP1BackGroundGO.transform.localPosition = p1Position;

				var rightX = 200;
				var p3Position = LifeP3BackGroundGO.transform.localPosition;
				p3Position.x = rightX;
				LifeP3BackGroundGO.transform.localPosition = p3Position;
				LifeP2BackGroundGO.SetActive(false);
				LifeP4BackGroundGO.SetActive(false);
			}
			
			if (Player1GO && !Player2GO && !Player3GO && Player4GO)
			{
				var leftX = -200;
				var p1Position = LifeP1BackGroundGO.transform.localPosition;
				p1Position.x = leftX;
				LifeP1BackGroundGO.transform.localPosition = p1Position;

				var rightX = 200;
				var p4Position = LifeP4BackGroundGO.transform.localPosition;
				p4Position.x = rightX;
				LifeP4BackGroundGO.transform.localPosition = p4Position;
				LifeP3BackGroundGO.SetActive(false);
				LifeP2BackGroundGO.SetActive(false);
			}
			
			if (Player3GO && !Player4GO)
				LifeP4BackGroundGO.SetActive(false);

			if (!Player3GO && Player4GO)
				LifeP3BackGroundGO.SetActive(false);
			
			Three.SetActive(false);
			Two.SetActive(true);
		}
		
		if(TimeRoundStart < 1 && TimeRoundStart > 0)
		{
			Two.SetActive(false);
			One.SetActive(true);
		}
		
		if(TimeRoundStart < 0)
		{
			One.SetActive(false);
			Gooo.SetActive(true);
			TimeGoooOut -= Time.deltaTime;
		}
		
		// Clamping lets the exact test below match; a negative value would never equal 0, and Gooo
		// would stay shown.
		if(TimeGoooOut <= 0)
			TimeGoooOut = 0;
		
		if(TimeGoooOut == 0)
			Gooo.SetActive(false);

		if(TimeRoundStart < 0 && !StopTime)
		{
			OnlineRoundStartFA.RoundStartNow = true;

			if (Network.isServer)
			timer -= Time.fixedDeltaTime;
		}

		// Example: a timer of 75.4 gives ss 15 and mm 1, shown as 01:15; Abs keeps a value just
		// under zero, before the clamp, from showing a minus sign.
		var absTimer = Mathf.Abs(timer);
		var ss = (int)(absTimer % 60);
		var mm = (int)(absTimer / 60);
		var time = mm + ":" + ss;
		
		if (timer <= 0)
			timer = 0;
		
		gText.text = time;
		gText.text = string.Format("{0:00}:{1:00}", mm, ss);
		
		if (timer <= 0)
			timer = 0;
	}
}
