/*
 * Decides the end of a round and stages it. The scores live in static fields; each physics step
 * the server broadcasts them by RPC and the UI shows them. Once OnlineRoundStartCAW reports the
 * round running, the round ends in one of three ways: the shared timer in OnlineTimeRoundCAW hits
 * zero, a player object is gone, or play is offline. The higher score or the lone survivor wins;
 * otherwise it is a draw. TimeToEndGame then counts down through two timed stages: first posing
 * the players with win or loss animations, then showing results and passing the outcome to
 * OnlineTrofeusCAW.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;
public class OnlineEndGameCAW : MonoBehaviour
{
	public NetworkView NetView;
	public AudioSource WinSound;
	public AudioSource WinSound2;
	public AudioSource WinSound3;
	public AudioSource WinSound4;
	public int WinSoundRandom;
	public bool Player1Win;
	/// <summary>
	/// The scores and the end flags are static, so other classes can read them and they persist
	/// across instances. Start resets them for each new round.
	/// </summary>
	public static int Player1Points;
	public int Player1PointsCheck;
	public Text Player1PointsText;
	public Text Player1NameTextUI;
	public bool Player2Win;
	public static int Player2Points;
	public int Player2PointsCheck;
	public Text Player2PointsText;
	public Text Player2NameTextUI;
	public bool Draw;
	public GameObject EmpateGO;
	public GameObject Player1GO;
	public GameObject Player2GO;
	public Animator Player1Anim;
	public Animator Player2Anim;
	public float TimeRoundCheck;
	public static string Player1WinText;
	public static string Player2WinText;
	public Text ResultadosP1Text;
	public Text ResultadosP2Text;
	public int NumberOfPlayer;
	public GameObject Player1WinTextGO;
	public GameObject Player2WinTextGO;
	public GameObject DrawText;
	public AudioSource DrawSound;
	public float TimeToEndGame = 2;
	public static bool EndGame;
	public GameObject UIScreenGO;
	public Animator PlayerAnimator;
	public Animator Player2Animator;
	public GameObject UIRoundFinish;
	/// <summary>
	/// Runs as a coroutine. After resetting round state it waits 9 seconds, then polls each frame
	/// until PlayerP1(Clone) exists, and then PlayerP2(Clone). It caches each object and its
	/// Animator. NumberOfPlayer reaches 2 only when both were found, and that gates the results
	/// text later.
	/// </summary>
	public virtual IEnumerator Start ()
	{
		Player1NameTextUI.text = Player1WinText;
		Player2NameTextUI.text = Player2WinText;
		NetView = GetComponent<NetworkView> ();
		// Random.Range with int arguments excludes the upper bound, so WinSoundRandom is 0, 1 or
		// 2.
		WinSoundRandom = Random.Range (0, 3);
		Player1Points = 0;
		Player2Points = 0;
		Player1Win = false;
		Player2Win = false;
		EndGame = false;
		Draw = false;
		yield return new WaitForSeconds (9);
		while (!GameObject.Find ("PlayerP1(Clone)")) {
			yield return null;
			Player1GO = null;
		}
		Player1GO = GameObject.Find ("PlayerP1(Clone)");
		Player1Anim = (Animator)GameObject.Find ("PlayerP1(Clone)").GetComponent (typeof(Animator));
		++NumberOfPlayer;
		while (!GameObject.Find ("PlayerP2(Clone)")) {
			yield return null;
			Player2GO = null;
		}
		Player2GO = GameObject.Find ("PlayerP2(Clone)");
		Player2Anim = (Animator)GameObject.Find ("PlayerP2(Clone)").GetComponent (typeof(Animator));
		++NumberOfPlayer;
	}
	public virtual void FixedUpdate ()
	{
		Player1PointsCheck = Player1Points;
		Player2PointsCheck = Player2Points;
		Player1PointsText.text = Player1Points.ToString ();
		Player2PointsText.text = Player2Points.ToString ();
		// The server sends its scores to every peer, itself included, through OnlinePlayersPoints.
		if (Network.isServer) {
			NetView.RPC ("OnlinePlayersPoints", RPCMode.All, new object[]{Player1Points, Player2Points});
		}
		if (Network.isClient) {
			OnlinePlayersPoints (Player1Points, Player2Points);
		}
		// Nothing below runs until the round has started, so the end checks only read the timer
		// and the player objects during play.
		if (OnlineRoundStartCAW.RoundStartNow) {
			TimeRoundCheck = OnlineTimeRoundCAW.timer;
			// With no network session, the round is marked ended at once.
			if (!Network.isServer && !Network.isClient) {
				EndGame = true;
			}
			// Comparing exactly with zero works because OnlineTimeRoundCAW clamps a negative timer
			// to 0.
			if (TimeRoundCheck == 0) {
				EndGame = true;
				if (Player1Points > Player2Points) {
					Player1Win = true;
				}
				if (Player2Points > Player1Points) {
					Player2Win = true;
				}
			}
			// && binds tighter than ||, so this is a draw in two cases. One is time up with equal
			// scores, for example timer 0 and scores 3 and 3. The other is neither player object
			// being set, whether both were destroyed or Start has not found them yet.
			if (TimeRoundCheck == 0 && !Player1Win && !Player2Win || !Player1GO && !Player2GO) {
				Draw = true;
				EndGame = true;
				FASounds.RoundDraw = true;
			}
			// A lone survivor wins regardless of score. When offline, or on a server with no
			// connections, it also gets 3 trophies here.
			if (Player1GO && !Player2GO) {
				Player1Win = true;
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) {
					OnlineTrofeusCAW.Player1Trofeus = 3;
				}
				EndGame = true;
			}
			if (!Player1GO && Player2GO) {
				Player2Win = true;
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) {
					OnlineTrofeusCAW.Player2Trofeus = 3;
				}
				EndGame = true;
			}
			// Inside FixedUpdate, Time.deltaTime returns the fixed step. So this counts seconds
			// down from 2 once the round has ended.
			if (EndGame) {
				TimeToEndGame -= Time.deltaTime;
			}
			// This first stage runs on every physics step while TimeToEndGame is between 0 and 1,
			// that is about 1 to 2 seconds after the end. Positions and triggers are reapplied on
			// each step of that window.
			if (EndGame && TimeToEndGame < 1 && TimeToEndGame > 0) {
				if (Draw) {
					EmpateGO.SetActive (true);
					if (Player1GO) {
						Player1GO.transform.position = new Vector3 (22.68f, 2.69f, 2.08f);
						Vector3 rot2 = new Vector3 (0, -90, 0);
						Quaternion rotQuat2 = Player1GO.transform.rotation;
						rotQuat2.eulerAngles = rot2;
						Player1GO.transform.rotation = rotQuat2;
						Player1Anim.SetTrigger ("FALost");
						Player1Anim.ResetTrigger ("DABOnBridgeOutBridge");
					}
					if (Player2GO) {
						Player2GO.transform.position = new Vector3 (22.68f, 2.421f, -2.08f);
						Vector3 rot3 = new Vector3 (0, -90, 0);
						Quaternion rotQuat3 = Player2GO.transform.rotation;
						rotQuat3.eulerAngles = rot3;
						Player2GO.transform.rotation = rotQuat3;
						Player2Anim.SetTrigger ("FALost");
						Player2Anim.ResetTrigger ("DABOnBridgeOutBridge");
					}
				}
				// The winner is moved to a pose that depends on which DangerBridge scene is
				// loaded, and plays FAWin. The loser, if still present, gets the second pose and
				// FALost. In other scenes only the animations change.
				if (Player1Win) {
					Player1WinTextGO.SetActive (true);
					((Text)Player1WinTextGO.GetComponent (typeof(Text))).text = Player1WinText + " Venceu!";
					if (Application.loadedLevelName == "DangerBridgeRound0") {
						Player1GO.transform.position = new Vector3 (20.108f, 3.481f, 2.64f);
						Vector3 rot1 = new Vector3 (-9.274231f, -105, 4.094742f);
						Quaternion rotQuat1 = Player1GO.transform.rotation;
						rotQuat1.eulerAngles = rot1;
						Player1GO.transform.rotation = rotQuat1;
					}
					if (Application.loadedLevelName == "DangerBridgeRound1") {
						Player1GO.transform.position = new Vector3 (20.108f, 2.857f, 2.651f);
						Vector3 rot4 = new Vector3 (350.7258f, 255, 355.3167f);
						Quaternion rotQuat4 = Player1GO.transform.rotation;
						rotQuat4.eulerAngles = rot4;
						Player1GO.transform.rotation = rotQuat4;
					}
					Player1Anim.SetTrigger ("FAWin");
					Player1Anim.ResetTrigger ("DABOnBridgeOutBridge");
					if (Player2GO) {
						if (Application.loadedLevelName == "DangerBridgeRound0") {
							Player2GO.transform.position = new Vector3 (20.098f, 3.077f, -2.614f);
							Vector3 rot5 = new Vector3 (-13.72382f, -75.94855f, 3.684555f);
							Quaternion rotQuat5 = Player2GO.transform.rotation;
							rotQuat5.eulerAngles = rot5;
							Player2GO.transform.rotation = rotQuat5;
						}
						if (Application.loadedLevelName == "DangerBridgeRound1") {
							Player2GO.transform.position = new Vector3 (20.098f, 3.077f, -2.614f);
							Vector3 rot8 = new Vector3 (-13.72382f, -75.94855f, 3.684555f);
							Quaternion rotQuat8 = Player2GO.transform.rotation;
							rotQuat8.eulerAngles = rot8;
							Player2GO.transform.rotation = rotQuat8;
						}
						Player2Anim.SetTrigger ("FALost");
						Player2Anim.ResetTrigger ("DABOnBridgeOutBridge");
					}
				}
				// Same staging as the Player1Win case, with the two players swapped.
				if (Player2Win) {
					Player2WinTextGO.SetActive (true);
					((Text)Player2WinTextGO.GetComponent (typeof(Text))).text = Player2WinText + " Venceu!";
					if (Application.loadedLevelName == "DangerBridgeRound0") {
						Player2GO.transform.position = new Vector3 (20.108f, 3.481f, 2.64f);
						Vector3 rot6 = new Vector3 (-9.274231f, -105, 4.094742f);
						Quaternion rotQuat6 = Player2GO.transform.rotation;
						rotQuat6.eulerAngles = rot6;
						Player2GO.transform.rotation = rotQuat6;
					}
					if (Application.loadedLevelName == "DangerBridgeRound1") {
						Player2GO.transform.position = new Vector3 (20.108f, 2.857f, 2.651f);
						Vector3 rot7 = new Vector3 (350.7258f, 255, 355.3167f);
						Quaternion rotQuat7 = Player2GO.transform.rotation;
						rotQuat7.eulerAngles = rot7;
						Player2GO.transform.rotation = rotQuat7;
					}
					Player2Anim.SetTrigger ("FAWin");
					Player2Anim.ResetTrigger ("DABOnBridgeOutBridge");
					if (Player1GO) {
						if (Application.loadedLevelName == "DangerBridgeRound0") {
							Player1GO.transform.position = new Vector3 (20.098f, 3.077f, -2.614f);
							Vector3 rot9 = new Vector3 (-13.72382f, -75.94855f, 3.684555f);
							Quaternion rotQuat9 = Player1GO.transform.rotation;
							rotQuat9.eulerAngles = rot9;
							Player1GO.transform.rotation = rotQuat9;
						}
						if (Application.loadedLevelName == "DangerBridgeRound1") {
							Player1GO.transform.position = new Vector3 (20.098f, 3.077f, -2.614f);
							Vector3 rot10 = new Vector3 (-13.72382f, -75.94855f, 3.684555f);
							Quaternion rotQuat10 = Player1GO.transform.rotation;
							rotQuat10.eulerAngles = rot10;
							Player1GO.transform.rotation = rotQuat10;
						}
						Player1Anim.SetTrigger ("FALost");
						Player1Anim.ResetTrigger ("DABOnBridgeOutBridge");
					}
				}
				UIScreenGO.SetActive (false);
			}
			// The second stage runs about 4 to 5 seconds after the end. It closes the banners,
			// fills the results names if both players were found, stops the clock and passes the
			// win flags on. It then enables OnlineTrofeusCAW and shows UIRoundFinish.
			if (EndGame && TimeToEndGame < -2 && TimeToEndGame > -3) {
				EmpateGO.SetActive (false);
				Player1WinTextGO.SetActive (false);
				Player2WinTextGO.SetActive (false);
				if (NumberOfPlayer == 2) {
					ResultadosP1Text.enabled = true;
					ResultadosP1Text.text = Player1WinText + " -";
					ResultadosP2Text.enabled = true;
					ResultadosP2Text.text = Player2WinText + " -";
				}
				OnlineTimeRoundCAW.StopTime = true;
				// On a draw neither flag is set, so the OnlineTrofeusCAW win flags keep their
				// previous values.
				if (Player1Win) {
					OnlineTrofeusCAW.Player1Win = true;
					OnlineTrofeusCAW.Player2Win = false;
				}
				if (Player2Win) {
					OnlineTrofeusCAW.Player1Win = false;
					OnlineTrofeusCAW.Player2Win = true;
				}
				((OnlineTrofeusCAW)GetComponent (typeof(OnlineTrofeusCAW))).enabled = true;
				UIRoundFinish.SetActive (true);
			}
		}
	}
	/// <summary>
	/// This is the RPC target of the server's broadcast, and it overwrites both static scores.
	/// </summary>
	[RPC]
	public virtual void OnlinePlayersPoints (int NewPlayer1Points, int NewPlayer2Points)
	{
		Player1Points = NewPlayer1Points;
		Player2Points = NewPlayer2Points;
	}
}
