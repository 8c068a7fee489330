/*
 * Decides how an online round ends and stages the result. Once OnlineRoundStartDAB reports the
 * round running, Update reads the statics of DangerBridgeP1, DangerBridgeP2 and the round timer
 * every frame, then sets winner flags and the shared EndGame flag. After that it counts
 * TimeToEndGame down through two timed windows. In the first window it poses the player objects
 * and plays win or loss triggers. In the second it hides the banners, fills the results texts,
 * stops the round timer, hands the winner to OnlineTrofeusDAB and enables that component.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class OnlineEndGameDAB : MonoBehaviour
{
	public AudioSource WinSound;
	public AudioSource WinSound2;
	public AudioSource WinSound3;
	public AudioSource WinSound4;
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so this holds 0, 1 or 2.
	/// </summary>
	public int WinSoundRandom;
	
	public static string Player1WinText;
	public static string Player2WinText;
	public bool Player1Win = false;
	public bool Player2Win = false;
	/// <summary>
	/// Start copies these once from DangerBridgeP1/P2, so which player Update treats as on the
	/// bridge is fixed for the scene.
	/// </summary>
	public bool Player1OnBridge = false;
	public bool Player1OnCanhao = false;
	public bool Player2OnBridge = false;
	public bool Player2OnCanhao = false;
	public bool Player1OutBridge = false;
	public bool Player2OutBridge = false;
	public bool Player1AcrossBridge = false;
	public bool Player2AcrossBridge = false;
	public bool Draw = false;
	public GameObject EmpateGO;
	public GameObject Player1GO;
	public GameObject Player2GO;
	public Animator Player1Anim;
	public Animator Player2Anim;
	public float TimeRoundCheck;
	
	public Text ResultadosP1Text;
	public Text ResultadosP2Text;
	/// <summary>
	/// This counts the players found by Start; the results texts are filled only when it reaches 2.
	/// </summary>
	public int NumberOfPlayer = 0;
	public GameObject Player1WinTextGO;
	public GameObject Player2WinTextGO;
	public GameObject DrawText;
	public AudioSource DrawSound;
	/// <summary>
	/// The countdown starts once EndGame is set; both result windows are defined by its value, so
	/// changing this start value shifts when they open.
	/// </summary>
	public float TimeToEndGame = 2;
	
	public static bool EndGame;
	public GameObject UIScreenGO;
	public Animator PlayerAnimator;
	public Animator Player2Animator;
	
	public GameObject UIRoundFinish;
	
	// Use this for initialization
	public IEnumerator Start ()
	{
		Player1OnBridge = DangerBridgeP1.OnBridge;
		Player1OnCanhao = DangerBridgeP1.OnCanhao;
		Player2OnBridge = DangerBridgeP2.OnBridge;
		Player2OnCanhao = DangerBridgeP2.OnCanhao;
		WinSoundRandom = UnityEngine.Random.Range(0,3);
		Player1Win = false;
		Player2Win = false;
		// EndGame is static and outlives the scene, so it is reset here; otherwise a true value
		// from the last round would start the countdown at once.
		EndGame = false;
		Draw = false;
		
		// After nine seconds, Start polls once per frame until each spawned copy exists. P2 is
		// searched for only after P1 is found.
		yield return new WaitForSeconds(9);
		
		while(!GameObject.Find("PlayerP1(Clone)")) { yield return null; Player1GO = null; }
		Player1GO = GameObject.Find("PlayerP1(Clone)");
		Player1Anim = (Animator)GameObject.Find("PlayerP1(Clone)").GetComponent( typeof (Animator));
		NumberOfPlayer++;
		
		while(!GameObject.Find("PlayerP2(Clone)")) { yield return null; Player2GO = null;}
		Player2GO = GameObject.Find("PlayerP2(Clone)");
		Player2Anim = (Animator)GameObject.Find("PlayerP2(Clone)").GetComponent( typeof (Animator));
		NumberOfPlayer++;
	}
	
	public void Update ()
	{	
		// Nothing below runs until the round-start flag is set; OnlineRoundStartDAB forces it true
		// when there is no network session.
		if(OnlineRoundStartDAB.RoundStartNow)
		{
			Player1OutBridge = DangerBridgeP1.OutBridge;
			Player2OutBridge = DangerBridgeP2.OutBridge;
			Player1AcrossBridge = DangerBridgeP1.AcrossBridge;
			Player2AcrossBridge = DangerBridgeP2.AcrossBridge;
			TimeRoundCheck = OnlineTimeRoundDAB.timer;
			
			// Without a network session, EndGame is set every frame, so the round ends as soon as
			// it starts.
			if(!Network.isServer && !Network.isClient) EndGame = true; 
			
			if(Player1OnBridge)
			{
				if(Player1AcrossBridge) { Player1Win = true; EndGame = true; }
				// If the player falls off, or the timer reads exactly 0, the opponent wins; this
				// line and the one above can both set flags in the same frame.
				if(Player1OutBridge || TimeRoundCheck == 0) { Player2Win = true; EndGame = true; }
			}
			
			if(Player2OnBridge)	
			{
				if(Player2AcrossBridge) { Player2Win = true; EndGame = true; }
				if(Player2OutBridge || TimeRoundCheck == 0) { Player1Win = true; EndGame = true; }
			}
			
			//Caso um deles desista, o outro vence
			if(Player1GO && !Player2GO) { Player1Win = true; if(Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) { OnlineTrofeusDAB.Player1Trofeus = 6; OnlineRoundStartDAB.RoundCount = 6; } EndGame = true; }
			if(!Player1GO && Player2GO) { Player2Win = true; if(Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) { OnlineTrofeusDAB.Player2Trofeus = 6; OnlineRoundStartDAB.RoundCount = 6; } EndGame = true; }
		
			if(EndGame)
			{
				// The countdown is driven by Time.deltaTime, so from 2 it passes 1 after one
				// second and 0 after two.
				TimeToEndGame -= Time.deltaTime;	
			}
			
			// This runs every frame while 0 < TimeToEndGame < 1, that is, one to two seconds after
			// EndGame, so poses and triggers are reapplied on each frame of that span.
			if(EndGame && !(TimeToEndGame >= 1) && !(TimeToEndGame <= 0))
			{
				if(Draw)
				{
					EmpateGO.SetActive(true);
					// A draw places every player object that still exists and plays the loss
					// trigger on each.
					if(Player1GO) { Player1GO.transform.position = new Vector3(22.68f,2.69f,2.08f); Vector3 euler = new Vector3(0, -90, 0); Quaternion q = Player1GO.transform.rotation; q.eulerAngles = euler; Player1GO.transform.rotation = q; Player1Anim.SetTrigger("FALost"); Player1Anim.ResetTrigger("DABOnBridgeOutBridge"); }
					if(Player2GO) { Player2GO.transform.position = new Vector3(22.68f,2.421f,-2.08f); Vector3 euler = new Vector3(0, -90, 0); Quaternion q = Player2GO.transform.rotation; q.eulerAngles = euler; Player2GO.transform.rotation = q; Player2Anim.SetTrigger("FALost"); Player2Anim.ResetTrigger("DABOnBridgeOutBridge");}
				}
		
				if(Player1Win)
				{
					Player1WinTextGO.SetActive(true);
					((Text)Player1WinTextGO.GetComponent( typeof (Text))).text = Player1WinText + " Venceu!";
					// Poses depend on the loaded level name; in any other level only the animation
					// triggers change.
					if(Application.loadedLevelName == "DangerBridgeRound0") { Player1GO.transform.position = new Vector3(20.108f,3.481f,2.64f); Vector3 euler = new Vector3(-9.274231f, -105, 4.094742f); Quaternion q = Player1GO.transform.rotation; q.eulerAngles = euler; Player1GO.transform.rotation = q; }
					if(Application.loadedLevelName == "DangerBridgeRound1") { Player1GO.transform.position = new Vector3(20.108f,2.857f,2.651f); Vector3 euler = new Vector3(350.7258f, 255, 355.3167f); Quaternion q = Player1GO.transform.rotation; q.eulerAngles = euler; Player1GO.transform.rotation = q; }
					Player1Anim.SetTrigger("FAWin");
					Player1Anim.ResetTrigger("DABOnBridgeOutBridge");
					// The loser is posed and animated only if its object still exists.
					if(Player2GO) { if(Application.loadedLevelName == "DangerBridgeRound0") { Player2GO.transform.position = new Vector3(20.098f,3.077f,-2.614f); Vector3 euler = new Vector3(-13.72382f, -75.94855f, 3.684555f); Quaternion q = Player2GO.transform.rotation; q.eulerAngles = euler; Player2GO.transform.rotation = q; } if(Application.loadedLevelName == "DangerBridgeRound1") { Player2GO.transform.position = new Vector3(20.098f,3.077f,-2.614f); Vector3 euler = new Vector3(-13.72382f, -75.94855f, 3.684555f); Quaternion q = Player2GO.transform.rotation; q.eulerAngles = euler; Player2GO.transform.rotation = q; } Player2Anim.SetTrigger("FALost"); Player2Anim.ResetTrigger("DABOnBridgeOutBridge");}
				}
				
				if(Player2Win)
				{
					Player2WinTextGO.SetActive(true);
					((Text)Player2WinTextGO.GetComponent( typeof (Text))).text = Player2WinText + " Venceu!";
					if(Application.loadedLevelName == "DangerBridgeRound0") { Player2GO.transform.position = new Vector3(20.108f,3.481f,2.64f); Vector3 euler = new Vector3(-9.274231f, -105, 4.094742f); Quaternion q = Player2GO.transform.rotation; q.eulerAngles = euler; Player2GO.transform.rotation = q; }
					if(Application.loadedLevelName == "DangerBridgeRound1") { Player2GO.transform.position = new Vector3(20.108f,2.857f,2.651f); Vector3 euler = new Vector3(350.7258f, 255, 355.3167f); Quaternion q = Player2GO.transform.rotation; q.eulerAngles = euler; Player2GO.transform.rotation = q; }
					Player2Anim.SetTrigger("FAWin");
					Player2Anim.ResetTrigger("DABOnBridgeOutBridge");
					if(Player1GO) { if(Application.loadedLevelName == "DangerBridgeRound0") { Player1GO.transform.position = new Vector3(20.098f,3.077f,-2.614f); Vector3 euler = new Vector3(-13.72382f, -75.94855f, 3.684555f); Quaternion q = Player1GO.transform.rotation; q.eulerAngles = euler; Player1GO.transform.rotation = q; } if(Application.loadedLevelName == "DangerBridgeRound1") { Player1GO.transform.position = new Vector3(20.098f,3.077f,-2.614f); Vector3 euler = new Vector3(-13.72382f, -75.94855f, 3.684555f); Quaternion q = Player1GO.transform.rotation; q.eulerAngles = euler; Player1GO.transform.rotation = q; } Player1Anim.SetTrigger("FALost"); Player1Anim.ResetTrigger("DABOnBridgeOutBridge");}
				}
				UIScreenGO.SetActive(false);
			}
			
			// This runs every frame while -3 < TimeToEndGame < -2, that is, four to five seconds
			// after EndGame; after that neither window opens again.
			if(EndGame && !(TimeToEndGame >= -2) && !(TimeToEndGame <= -3))
			{
				EmpateGO.SetActive(false);
				Player1WinTextGO.SetActive(false);
				Player2WinTextGO.SetActive(false);
				
				if(NumberOfPlayer == 2)
				{
					ResultadosP1Text.enabled = true;
					ResultadosP1Text.text = Player1WinText + " -";
				
					ResultadosP2Text.enabled = true;
					ResultadosP2Text.text = Player2WinText + " -";
				}
				
				OnlineTimeRoundDAB.StopTime = true;
				
				// If both win flags are set, this line runs last, so Player 2 is recorded as the
				// winner.
				if(Player1Win) { OnlineTrofeusDAB.Player1Win = true; OnlineTrofeusDAB.Player2Win = false; }
				if(Player2Win) { OnlineTrofeusDAB.Player1Win = false; OnlineTrofeusDAB.Player2Win = true; }
				
				((OnlineTrofeusDAB)GetComponent( typeof (OnlineTrofeusDAB))).enabled = true;
				// OnlineTrofeusDAB is taken from this same GameObject; it and the round-finish UI
				// are switched on again on every frame of the window.
				UIRoundFinish.SetActive(true);
			}
		}
	}
}
