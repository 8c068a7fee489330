/*
 * Runs the round's start countdown and its main clock. The server lowers the countdown each
 * physics step and sends both values to the other peers, which store them through ActualTimeRound.
 * As the countdown passes 3, 2, 1 and 0, the matching images are shown, the spawned players are
 * found and the life panels are placed for two-player rounds. Once it drops below zero,
 * OnlineRoundStartCAF.RoundStartNow is set and the server counts the 120-second timer down, shown
 * as mm:ss in a color that depends on the time left.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class OnlineTimeRoundCAF : MonoBehaviour
{
  public  NetworkView NetView;
  public static  int NumberOfPlayersRound;
  public  GameObject LifeP1BackGroundGO;
  public  GameObject LifeP2BackGroundGO;
  public  GameObject LifeP3BackGroundGO;
  public  GameObject LifeP4BackGroundGO;
  public  GameObject Player1GO;
  public  GameObject Player2GO;
  public  GameObject Player3GO;
  public  GameObject Player4GO;
  public static  bool Restart;
  public  AudioSource CameraAudioSource;
  public static  float timer  =  120;
  public  float TimeRoundStart  =  20;
  public  Text gText;
  public  bool ThreePlayOneTime;
  public  GameObject Three;
  public  AudioClip ThreeSound;
  public  GameObject Two;
  public  GameObject One;
  public  GameObject Gooo;
  public  AudioClip GoooSound;
  public  float TimeGoooOut  =  1;
  public  Animator TimeAnim;
  public static  bool StopTime;
  // Use this for initialization

public virtual void Awake (){
	TimeAnim = (Animator) GetComponent("Animator");
}

public virtual void Start (){
	NetView = (NetworkView) GetComponent("NetworkView");
	CameraAudioSource = (AudioSource)GameObject.Find("Camera").GetComponent(typeof(AudioSource));
	// A restart uses a 10-second countdown instead of 20; timer is static, so it keeps its old
	// value until it is reset here.
	if((!Restart)) TimeRoundStart = 20; else TimeRoundStart = 10;
	StopTime = false;
	timer = 120;
}

public virtual void FixedUpdate (){
	if((Network.isServer)){
		// Only the server lowers the countdown; other peers get it from the RPC.
		TimeRoundStart -= Time.fixedDeltaTime;
		NetView.RPC("ActualTimeRound",RPCMode.Others,timer,TimeRoundStart);
	}
	if((Network.isClient)) ActualTimeRound(timer,TimeRoundStart);
	// Green at 60 s or more, yellow between 30 and 60, red below 30; exactly 30 matches no branch
	// and keeps the previous color.
	if((timer>=60)) gText.color = new Color(0, 1, 0, 1);
	if((timer<60&&timer>30)) gText.color = new Color(1, 0.92f, 0, 1);
	if((timer<30)) gText.color = new Color(1, 0, 0.14f, 1);
	// This window lasts many fixed steps, so the players are looked up again on each of them, and
	// ThreePlayOneTime limits the sound to one play.
	if((TimeRoundStart<3&&TimeRoundStart>2)){
		if(GameObject.Find("PlayerP1(Clone)")) Player1GO = GameObject.Find("PlayerP1(Clone)");
		if(GameObject.Find("PlayerP2(Clone)")) Player2GO = GameObject.Find("PlayerP2(Clone)");
		if(GameObject.Find("PlayerP3(Clone)")) Player3GO = GameObject.Find("PlayerP3(Clone)");
		if(GameObject.Find("PlayerP4(Clone)")) Player4GO = GameObject.Find("PlayerP4(Clone)");
		Three.SetActive(true);
		if((!ThreePlayOneTime)){
			ThreePlayOneTime = true;
			CameraAudioSource.PlayOneShot(ThreeSound);
		}
	}
	if((TimeRoundStart<2&&TimeRoundStart>1)){
		// When P1 and exactly one other player exist, P1's panel moves to x = -200, the other's to
		// x = 200, and the two unused panels are hidden.
		if(Player1GO&&Player2GO&&!Player3GO&&!Player4GO){
			int leftX = -200;
			Vector3 leftPos = LifeP1BackGroundGO.transform.localPosition;
			leftPos.x = leftX;
			LifeP1BackGroundGO.transform.localPosition = leftPos;
			int rightX = 200;
			Vector3 rightPos = LifeP2BackGroundGO.transform.localPosition;
			rightPos.x = rightX;
			LifeP2BackGroundGO.transform.localPosition = rightPos;
			LifeP3BackGroundGO.SetActive(false);
			LifeP4BackGroundGO.SetActive(false);
		}
		if(Player1GO&&!Player2GO&&Player3GO&&!Player4GO){
			int leftX = -200;
			Vector3 leftPos = LifeP1BackGroundGO.transform.localPosition;
			leftPos.x = leftX;
			LifeP1BackGroundGO.transform.localPosition = leftPos;
			int rightX = 200;
			Vector3 rightPos = LifeP3BackGroundGO.transform.localPosition;
			rightPos.x = rightX;
			LifeP3BackGroundGO.transform.localPosition = rightPos;
			LifeP2BackGroundGO.SetActive(false);
			LifeP4BackGroundGO.SetActive(false);
		}
		if(Player1GO&&!Player2GO&&!Player3GO&&Player4GO){
			int leftX = -200;
			Vector3 leftPos = LifeP1BackGroundGO.transform.localPosition;
			leftPos.x = leftX;
			LifeP1BackGroundGO.transform.localPosition = leftPos;
			int rightX = 200;
			Vector3 rightPos = LifeP4BackGroundGO.transform.localPosition;
			rightPos.x = rightX;
			LifeP4BackGroundGO.transform.localPosition = rightPos;
			LifeP3BackGroundGO.SetActive(false);
			LifeP2BackGroundGO.SetActive(false);
		}
		// In layouts not covered above, only the missing one of P3 and P4 has its panel hidden.
		if(Player3GO&&!Player4GO){
			LifeP4BackGroundGO.SetActive(false);
		}
		if((!Player3GO&&Player4GO)){
			LifeP3BackGroundGO.SetActive(false);
		}
		Three.SetActive(false);
		Two.SetActive(true);
	}
	if((TimeRoundStart<1&&TimeRoundStart>0)){
		Two.SetActive(false);
		One.SetActive(true);
	}
	if((TimeRoundStart<0)){
		One.SetActive(false);
		Gooo.SetActive(true);
		// Inside FixedUpdate, Time.deltaTime gives the fixed step, so the Go image stays up for
		// about one second.
		TimeGoooOut -= Time.deltaTime;
	}
	// Clamping to exactly zero lets the equality test below hide the Go image.
	if((TimeGoooOut<0)) TimeGoooOut = 0;;
	if((TimeGoooOut==0)) Gooo.SetActive(false);;
	if((TimeRoundStart<0&&!StopTime)){
		OnlineRoundStartCAF.RoundStartNow = true;
		// Only the server lowers the timer, and StopTime freezes it.
		if((Network.isServer)) timer -= Time.fixedDeltaTime;
	}
	var seconds  =  Mathf.Abs(timer);
	// For example, timer 95.7 gives tm = 35 and tm2 = 1, shown as "01:35".
	var tm  =  (int)(seconds%60);
	var tm2  =  (int)(seconds/60);
	var timerStandardization  = (tm2+":"+tm);
	if((timer<0)) timer = 0;;
	gText.text = timerStandardization;
	gText.text = string.Format("{0:00}:{1:00}", tm2, tm);
	if((timer<0)) timer = 0;;
}

[RPC]
public virtual void ActualTimeRound ( float Newtimer  ,  float NewTimeRoundStart  ){
	// Replaces both local values with the ones the server sent.
	timer = Newtimer;
	TimeRoundStart = NewTimeRoundStart;
}

public virtual void Main (){
}
}
