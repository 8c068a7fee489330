/*
 * Drives a networked round: a lead-in countdown shown as 3, 2, 1, Go, followed by a round clock
 * shown as minutes and seconds. Only the server advances the countdown and the clock, and every
 * fixed step it sends both values to the other peers through the ActualTimeRound RPC. During the
 * countdown's 2-to-1 window the stamina panels are laid out for the players who are present. Once
 * the countdown goes below zero, the code sets OnlineRoundStartSOC.RoundStartNow, and the clock
 * runs until StopTime is set. The static timer, StopTime and Restart are shared with other
 * scripts.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class OnlineTimeRoundSOC : MonoBehaviour
{
	public NetworkView NetView;
	
	public static int NumberOfPlayersRound;
	
	public GameObject StaminaP1BackGroundGO;
	public GameObject StaminaP2BackGroundGO;
	public GameObject StaminaP3BackGroundGO;
	public GameObject StaminaP4BackGroundGO;

	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject Player3GO;
	public GameObject Player4GO;

	/// <summary>
	/// Chosen in Start: a restart gives a 10-second lead-in instead of 20.
	/// </summary>
	public static bool Restart;

	public AudioSource CameraAudioSource;
	
	
	public	float				TimeRoundStart = 20;
	public	Text				gText;

    public	bool				ThreePlayOneTime;
    public	GameObject			Three;
    public	AudioClip			ThreeSound;
    public	GameObject			Two;
    public	GameObject			One;
    public	GameObject			Gooo;
    public	AudioClip			GoooSound;
	public	float				TimeGoooOut = 1.0f;
	
    public	Animator			TimeAnim;
    
	/// <summary>
	/// Static, so it keeps its value between instances; Start resets it to 120 seconds.
	/// </summary>
	public	static float		timer = 120;
	public	static bool			StopTime;
	
	public	void	Awake ()
	{
		
		TimeAnim = (Animator) GetComponent("Animator");

	}
	
	public	void	Start ()
	{
		NetView = GetComponent<NetworkView>();
		
		CameraAudioSource = (AudioSource)	GameObject.Find("Camera").GetComponent(typeof(AudioSource));
		
		if(!Restart) TimeRoundStart = 20; else TimeRoundStart = 10;		
		StopTime = false;
		timer = 120;
	}
	
	public	void	FixedUpdate ()
	{
		// RPCMode.Others sends to every peer except the server, so clients receive the server's
		// values once per server fixed step.
		if(Network.isServer)
		{
			TimeRoundStart -= Time.fixedDeltaTime;
			NetView.RPC("ActualTimeRound", RPCMode.Others, timer, TimeRoundStart);
		}
		
		// A client passes its own current fields, which leaves them as they were; the values that
		// change arrive through the server's RPC.
		if(Network.isClient)
			ActualTimeRound(timer,TimeRoundStart);
		
		// The clock is green at 60 seconds and above, yellow strictly between 30 and 60, and red
		// below 30; at exactly 30 none of the branches matches, so the previous colour stays.
		if(timer >= 60) gText.color = new Color(0 , 1 , 0,  1);
		if((timer < 60) && (timer > 30)) gText.color = new Color(1 , 0.92f, 0,  1);
		if(timer < 30) gText.color = new Color(1, 0 , 0.14f,  1);
				
		// The players are found by their spawned clone names in this window, so the 2-to-1 layout
		// step can test which ones exist. The "three" sound is guarded by a flag so it plays once.
		if((TimeRoundStart < 3) && (TimeRoundStart > 2))
		{
			if(GameObject.Find("PlayerP1(Clone)")) Player1GO = GameObject.Find("PlayerP1(Clone)");
			if(GameObject.Find("PlayerP2(Clone)")) Player2GO = GameObject.Find("PlayerP2(Clone)");
			if(GameObject.Find("PlayerP3(Clone)")) Player3GO = GameObject.Find("PlayerP3(Clone)");
			if(GameObject.Find("PlayerP4(Clone)")) Player4GO = GameObject.Find("PlayerP4(Clone)");
			
			Three.SetActive(true);
			
            if(!ThreePlayOneTime) 
			{
				ThreePlayOneTime = true;
            	CameraAudioSource.PlayOneShot(ThreeSound);
			}
		}
		
		if((TimeRoundStart < 2) && (TimeRoundStart > 1))
		{
			// In each two-player case, P1's panel goes to x = -200 and the other player's panel
			// goes to x = 200, and the two unused panels are hidden.
			if(Player1GO && Player2GO && !Player3GO && !Player4GO)
			{
				int hj;	
				Vector3 v;	
				Vector3 vresult;	
				
				int hr;	
				Vector3 vr;	
				Vector3 vresultr;
				
				hj = -200;
				
				v = StaminaP1BackGroundGO.transform.localPosition;
				v.x = hj;
				StaminaP1BackGroundGO.transform.localPosition = vresult = v;

				hr = 200;
				
				vr = StaminaP2BackGroundGO.transform.localPosition;
				vr.x = hr;
				StaminaP2BackGroundGO.transform.localPosition = vresultr = vr;
				
				StaminaP3BackGroundGO.SetActive(false);
				StaminaP4BackGroundGO.SetActive(false);
			}
			
			if(Player1GO && !Player2GO && Player3GO && !Player4GO)
			{
				int 	hj;
				Vector3 	v;		
				Vector3	vresult;	
				
				int 	hr;
				Vector3 	vr;		
				Vector3	vresultr;
				
				hj = -200;
				
				v = StaminaP1BackGroundGO.transform.localPosition;
				v.x = hj;
				StaminaP1BackGroundGO.transform.localPosition = vresult = v;

				hr = 200;
				
				vr = StaminaP3BackGroundGO.transform.localPosition;
				vr.x = hr;
				StaminaP3BackGroundGO.transform.localPosition = vresultr = vr;
				
				StaminaP2BackGroundGO.SetActive(false);
				StaminaP4BackGroundGO.SetActive(false);
			}
			
			if(Player1GO && !Player2GO && !Player3GO && Player4GO)
			{
				int 	hj;
				Vector3 	v;		
				Vector3	vresult;
				
				int 	hr;
				Vector3 	vr;		
				Vector3	vresultr;
				
				hj = -200;
				
				v = StaminaP1BackGroundGO.transform.localPosition;
				v.x = hj;
				StaminaP1BackGroundGO.transform.localPosition = vresult = v;

				hr = 200;
				
				vr = StaminaP4BackGroundGO.transform.localPosition;
				vr.x = hr;
				StaminaP4BackGroundGO.transform.localPosition = vresultr = vr;
								
				StaminaP3BackGroundGO.SetActive(false);
				StaminaP2BackGroundGO.SetActive(false);
			}
			// When exactly one of P3 and P4 exists, the panel of the missing one is hidden.
			if(Player3GO && !Player4GO)
				StaminaP4BackGroundGO.SetActive(false);
			if(!Player3GO && Player4GO)
				StaminaP3BackGroundGO.SetActive(false);
			
			Three.SetActive(false);
			Two.SetActive(true);			
		}
		
		if((TimeRoundStart < 1) && (TimeRoundStart > 0))
		{
			Two.SetActive(false);
			One.SetActive(true);
        }
        
        if((TimeRoundStart < 0))
		{	 
			One.SetActive(false);              

	        Gooo.SetActive(true);

			// Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step, so a 1.0 s value
			// lasts about 50 steps at 0.02 s before Go is hidden.
			TimeGoooOut -= Time.deltaTime;
        }
		
		if(TimeGoooOut < 0) TimeGoooOut = 0;
		
		if(TimeGoooOut == 0)   
		{
			Gooo.SetActive(false);
		}
		
		// The flag is set on every peer, but only the server lowers timer; clients get the new
		// value by RPC.
		if((TimeRoundStart < 0) && !StopTime) 
		{
			OnlineRoundStartSOC.RoundStartNow = true;
			if(Network.isServer) timer -= Time.fixedDeltaTime;
		}
		
    	
    	// atMin holds the seconds part and atSegM the minutes: for timer 75.4, 75.4 % 60 gives 15
    	// and 75.4 / 60 gives 1, so the clock shows "01:15".
    	float		aTimer 				= Mathf.Abs((float) timer);
    	int			atMin 				= (int)			(aTimer % 60);
    	int			atSegM 				= (int)			(aTimer / 60);
    	
    	string 		atTimerText 		= atSegM + ":" + atMin;

		if(timer < 0) timer = 0;
    	
		gText.text = atTimerText;
		
		// This replaces the text set above with zero-padded fields.
		gText.text = string.Format("{0:00}:{1:00}", atSegM, atMin);
        
    	if(timer < 0) timer = 0;
	}
	
	/// <summary>
	/// Called by the server's RPC, and runs on each client to overwrite both clocks.
	/// </summary>
	[RPC]
	public	void 	ActualTimeRound(float Newtimer, float NewTimeRoundStart)
  	{
		timer = Newtimer;
		TimeRoundStart = NewTimeRoundStart;
  	}
}
