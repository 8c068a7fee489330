/*
 * Decides how a round ends and stages the end-of-round screens. Start waits nine seconds, then
 * finds up to four spawned player objects by name and counts them. Once the shared
 * OnlineRoundStartSOC.RoundStartNow flag is true, Update checks every frame for a draw or a team
 * win from which player objects still exist, and sets the static EndGame flag. From then on
 * TimeToEndGame counts down: one time window poses the players and shows the win or draw banner,
 * and a later window shows per-player results, stops the round timer, sets the OnlineTrofeusSOC
 * win flags and enables that component.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class OnlineEndGameSOC : MonoBehaviour
{
	public OnlineEndGameSOC()
	{
		// With a start value of 2, the pose window (below 1, above 0) opens about 1 second after
		// EndGame and lasts about 1 second. The results window (below -2, above -3) runs from
		// about 4 to 5 seconds after EndGame.
		this.TimeToEndGame = 2;
	}

	public AudioSource WinSound;

	public AudioSource WinSound2;

	public AudioSource WinSound3;

	public AudioSource WinSound4;

	public AudioSource WinSoundEnglish;

	public AudioSource WinSound2English;

	public AudioSource WinSound4English;

	/// <summary>
	/// Set in Start with the integer overload of Random.Range, whose upper bound is exclusive, so
	/// it is 0, 1 or 2.
	/// </summary>
	public int WinSoundRandom;

	public bool TeamOneWin;

	public bool TeamTwoWin;

	[NonSerialized]
	public static int TeamOnePoints;

	[NonSerialized]
	public static int TeamTwoPoints;

	/// <summary>
	/// Static, so every script sees a single value; Start resets it to false.
	/// </summary>
	[NonSerialized]
	public static bool Goal;

	public bool Draw;

	public GameObject EmpateGO;

	public GameObject Player1GO;

	public GameObject Player2GO;

	public GameObject Player3GO;

	public GameObject Player4GO;

	public Animator Player1Anim;

	public Animator Player2Anim;

	public Animator Player3Anim;

	public Animator Player4Anim;

	public float TimeRoundCheck;

	/// <summary>
	/// Static display names that are joined into the banner and results texts; this class only
	/// reads them.
	/// </summary>
	[NonSerialized]
	public static string Player1WinText;

	[NonSerialized]
	public static string Player2WinText;

	[NonSerialized]
	public static string Player3WinText;

	[NonSerialized]
	public static string Player4WinText;

	public Text ResultadosP1Text;

	public Text ResultadosP2Text;

	public Text ResultadosP3Text;

	public Text ResultadosP4Text;

	/// <summary>
	/// Increased once per player object found in Start and never reset here, so it starts from its
	/// serialized value. The draw and win rules only test for 2 or 4.
	/// </summary>
	public int NumberOfPlayer;

	public GameObject TeamOneWinTextGO;

	public GameObject TeamTwoWinTextGO;

	public GameObject DrawText;

	public AudioSource DrawSound;

	public float TimeToEndGame;

	/// <summary>
	/// Static flag shared with other scripts. Once true, it starts the TimeToEndGame countdown in
	/// Update.
	/// </summary>
	[NonSerialized]
	public static bool EndGame;

	public GameObject UIScreenGO;

	public GameObject UIRoundFinish;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine. The flags are reset at once, but the player
	/// lookup waits 9 seconds so that spawned players exist by then. Until that point the player
	/// fields and NumberOfPlayer keep their earlier values.
	/// </summary>
	public IEnumerator Start()
	{
		this.WinSoundRandom = UnityEngine.Random.Range(0, 3);
		OnlineEndGameSOC.EndGame = false;
		this.Draw = false;
		OnlineEndGameSOC.Goal = false;
		yield return new WaitForSeconds((float)9);
		// GameObject.Find returns only an active object with exactly this name, and "(Clone)" is
		// the suffix Unity adds to instantiated prefabs. Player 1 has no else branch, so if it is
		// not found, Player1GO keeps its serialized reference.
		if (GameObject.Find("PlayerP1(Clone)"))
		{
			this.Player1GO = GameObject.Find("PlayerP1(Clone)");
			this.Player1Anim = (Animator)GameObject.Find("PlayerP1(Clone)").GetComponent(typeof(Animator));
			this.NumberOfPlayer++;
		}
		if (GameObject.Find("PlayerP2(Clone)"))
		{
			this.Player2GO = GameObject.Find("PlayerP2(Clone)");
			this.Player2Anim = (Animator)GameObject.Find("PlayerP2(Clone)").GetComponent(typeof(Animator));
			this.NumberOfPlayer++;
		}
		else
		{
			this.Player2GO = null;
		}
		if (GameObject.Find("PlayerP3(Clone)"))
		{
			this.Player3GO = GameObject.Find("PlayerP3(Clone)");
			this.Player3Anim = (Animator)GameObject.Find("PlayerP3(Clone)").GetComponent(typeof(Animator));
			this.NumberOfPlayer++;
		}
		else
		{
			this.Player3GO = null;
		}
		if (GameObject.Find("PlayerP4(Clone)"))
		{
			this.Player4GO = GameObject.Find("PlayerP4(Clone)");
			this.Player4Anim = (Animator)GameObject.Find("PlayerP4(Clone)").GetComponent(typeof(Animator));
			this.NumberOfPlayer++;
		}
		else
		{
			this.Player4GO = null;
		}
		yield break;
	}

	/// <summary>
	/// Does nothing until RoundStartNow is true. After that, every check below runs every frame,
	/// including after EndGame is set, so win and draw flags can still change during the countdown.
	/// </summary>
	public void Update()
	{
		if (OnlineRoundStartSOC.RoundStartNow)
		{
			// The draw rule below compares this copy with exactly 0.
			this.TimeRoundCheck = OnlineTimeRoundSOC.timer;

			//MODIFICAÇÃO DO JOGO : ENCERRA O FIIM DE JOGO OFFLINE.
			if (!Network.isServer && !Network.isClient) OnlineEndGameSOC.EndGame = true;

			// && binds tighter than ||, so there are three cases: the timer is at 0 with neither
			// win flag set; there are 2 players and both objects are destroyed; or there are 4
			// players and all four are destroyed. Destroyed Unity objects test as false.
			if (this.TimeRoundCheck == 0 && !this.TeamOneWin && !this.TeamTwoWin || (!this.Player1GO && !this.Player2GO && this.NumberOfPlayer == 2 || !this.Player1GO && !this.Player2GO && !this.Player3GO && !this.Player4GO && this.NumberOfPlayer == 4))
			{
				this.Draw = true;
				OnlineEndGameSOC.EndGame = true;
				FASounds.RoundDraw = true;
			}
			// In a 2-player round, only player 1 still existing means a team-one win. Trophies are
			// set to 3 only when this is a server with no connections, or when the game is neither
			// server nor client.
			if (this.Player1GO && !this.Player2GO && this.NumberOfPlayer == 2)
			{
				this.TeamOneWin = true;

				//MODIFCIAÇÃO DO JOGO : CORRIGE A PONTUAÇÃO DO FIM DE JOGO EM MODO OFFLINE E ONLINE.
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) OnlineTrofeusSOC.Player1Trofeus = 3;
				OnlineEndGameSOC.EndGame = true;
			}
			// Mirror of the case above: only player 2 remaining gives team two the win.
			if (!this.Player1GO && this.Player2GO && this.NumberOfPlayer == 2)
			{
				this.TeamTwoWin = true;

				//MODIFCIAÇÃO DO JOGO : CORRIGE A PONTUAÇÃO DO FIM DE JOGO EM MODO OFFLINE E ONLINE.
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) OnlineTrofeusSOC.Player2Trofeus = 3;

				OnlineEndGameSOC.EndGame = true;
			}
			// In a 4-player round, team one (players 1 and 2) wins while both of its players exist
			// and at least one of players 3 or 4 is gone. For example, if player 4 is destroyed,
			// this branch runs.
			if (this.Player1GO && this.Player2GO && (!this.Player3GO || !this.Player4GO) && this.NumberOfPlayer == 4)
			{
				this.TeamOneWin = true;
				
				//MODIFICAÇÃO DO JOGO : CORRIGE A PONTUAÇÃO DO FIM DE JOGO EM MODO OFFLINE E ONLINE.
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
				{
					OnlineTrofeusSOC.Player1Trofeus = 3;
					OnlineTrofeusSOC.Player2Trofeus = 3;
				}
				OnlineEndGameSOC.EndGame = true;
			}
			// Team two (players 3 and 4) wins while both of its players exist and at least one of
			// players 1 or 2 is gone.
			if ((!this.Player1GO || !this.Player2GO) && this.Player3GO && this.Player4GO && this.NumberOfPlayer == 4)
			{
				this.TeamTwoWin = true;

				//MODIFICAÇÃO DO JOGO : CORRIGE A PONTUAÇÃO DO FIM DE JOGO EM MODO OFFLINE E ONLINE.
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
				{
					OnlineTrofeusSOC.Player3Trofeus = 3;
					OnlineTrofeusSOC.Player4Trofeus = 3;
				}
				
				OnlineEndGameSOC.EndGame = true;
			}
			if (OnlineEndGameSOC.EndGame)
			{
				// Subtracted every frame while EndGame is set, so the value passes through each
				// time window below exactly once.
				this.TimeToEndGame -= Time.deltaTime;
			}
			// This block runs on every frame inside the window. The transforms and animator
			// triggers are therefore applied again each frame, not just once.
			if (OnlineEndGameSOC.EndGame && this.TimeToEndGame < 1 && this.TimeToEndGame > 0)
			{
				if (this.Draw)
				{
					// On a draw, each remaining player is moved to its own fixed spot and rotation
					// and given the "FALost" trigger.
					this.EmpateGO.SetActive(true);
					if (this.Player1GO)
					{
						this.Player1GO.transform.position = new Vector3(-2.93f, -0.636f, 0.26f);
						Quaternion rotation = this.Player1GO.transform.rotation;
						rotation.eulerAngles = new Vector3(0, 90, 0);
						this.Player1GO.transform.rotation = rotation;
						this.Player1Anim.SetTrigger("FALost");
					}
					if (this.Player2GO)
					{
						this.Player2GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
						Quaternion rotation = this.Player2GO.transform.rotation;
						rotation.eulerAngles = new Vector3(0, 100, 0);
						this.Player2GO.transform.rotation = rotation;
						this.Player2Anim.SetTrigger("FALost");
					}
					if (this.Player3GO)
					{
						this.Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
						Quaternion rotation = this.Player3GO.transform.rotation;
						rotation.eulerAngles = new Vector3(0, 80, 0);
						this.Player3GO.transform.rotation = rotation;
						this.Player3Anim.SetTrigger("FALost");
					}
					if (this.Player4GO)
					{
						this.Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
						Quaternion rotation = this.Player4GO.transform.rotation;
						rotation.eulerAngles = new Vector3(0, 72, 0);
						this.Player4GO.transform.rotation = rotation;
						this.Player4Anim.SetTrigger("FALost");
					}
				}
				if (this.TeamOneWin)
				{
					this.TeamOneWinTextGO.SetActive(true);
					// A 2-player win shows one name followed by " Venceu!". Players 1 and 2 are
					// then posed as winner and loser.
					if (this.NumberOfPlayer == 2)
					{
						((Text)this.TeamOneWinTextGO.GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player1WinText, " Venceu!");
						if (this.Player1GO)
						{
							this.Player1GO.transform.position = new Vector3(0, -0.636f, 0);
							Quaternion rotation = this.Player1GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 90, 0);
							this.Player1GO.transform.rotation = rotation;
							this.Player1Anim.SetTrigger("FAWin");
						}
						if (this.Player2GO)
						{
							this.Player2GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
							Quaternion rotation = this.Player2GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 100, 0);
							this.Player2GO.transform.rotation = rotation;
							this.Player2Anim.SetTrigger("FALost");
						}
					}
					// A 4-player win joins both team names with "e" before " Venceram!". The
					// winners share the centre spot, and the losers share one side spot.
					if (this.NumberOfPlayer == 4)
					{
						((Text)this.TeamOneWinTextGO.GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(OnlineEndGameSOC.Player1WinText, "e"), OnlineEndGameSOC.Player2WinText), " Venceram!");
						if (this.Player1GO)
						{
							this.Player1GO.transform.position = new Vector3(0, -0.636f, 0);
							Quaternion rotation = this.Player1GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 90, 0);
							this.Player1GO.transform.rotation = rotation;
							this.Player1Anim.SetTrigger("FAWin");
						}
						if (this.Player2GO)
						{
							this.Player2GO.transform.position = new Vector3(0, -0.636f, 0);
							Quaternion rotation = this.Player2GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 90, 0);
							this.Player2GO.transform.rotation = rotation;
							this.Player2Anim.SetTrigger("FAWin");
						}
						if (this.Player3GO)
						{
							this.Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
							Quaternion rotation = this.Player3GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 80, 0);
							this.Player3GO.transform.rotation = rotation;
							this.Player3Anim.SetTrigger("FALost");
						}
						if (this.Player4GO)
						{
							this.Player4GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
							Quaternion rotation = this.Player4GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 80, 0);
							this.Player4GO.transform.rotation = rotation;
							this.Player4Anim.SetTrigger("FALost");
						}
					}
				}
				if (this.TeamTwoWin)
				{
					this.TeamTwoWinTextGO.SetActive(true);
					// Mirrors the team-one staging, with player 2, or players 3 and 4, in the
					// centre.
					if (this.NumberOfPlayer == 2)
					{
						((Text)this.TeamTwoWinTextGO.GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player2WinText, " Venceu!");
						if (this.Player2GO)
						{
							this.Player2GO.transform.position = new Vector3(0, -0.636f, 0);
							Quaternion rotation = this.Player2GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 90, 0);
							this.Player2GO.transform.rotation = rotation;
							this.Player2Anim.SetTrigger("FAWin");
						}
						if (this.Player1GO)
						{
							this.Player1GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
							Quaternion rotation = this.Player1GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 100, 0);
							this.Player1GO.transform.rotation = rotation;
							this.Player1Anim.SetTrigger("FALost");
						}
					}
					if (this.NumberOfPlayer == 4)
					{
						((Text)this.TeamTwoWinTextGO.GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(OnlineEndGameSOC.Player3WinText, "e"), OnlineEndGameSOC.Player4WinText), " Venceram!");
						if (this.Player3GO)
						{
							this.Player3GO.transform.position = new Vector3(0, -0.636f, 0);
							Quaternion rotation = this.Player3GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 90, 0);
							this.Player3GO.transform.rotation = rotation;
							this.Player3Anim.SetTrigger("FAWin");
						}
						if (this.Player4GO)
						{
							this.Player4GO.transform.position = new Vector3(0, -0.636f, 0);
							Quaternion rotation = this.Player4GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 90, 0);
							this.Player4GO.transform.rotation = rotation;
							this.Player4Anim.SetTrigger("FAWin");
						}
						if (this.Player1GO)
						{
							this.Player1GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
							Quaternion rotation = this.Player1GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 80, 0);
							this.Player1GO.transform.rotation = rotation;
							this.Player1Anim.SetTrigger("FALost");
						}
						if (this.Player2GO)
						{
							this.Player2GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
							Quaternion rotation = this.Player2GO.transform.rotation;
							rotation.eulerAngles = new Vector3(0, 80, 0);
							this.Player2GO.transform.rotation = rotation;
							this.Player2Anim.SetTrigger("FALost");
						}
					}
				}
				// Hides the in-round UI while the banner is shown.
				this.UIScreenGO.SetActive(false);
			}
			// The second window hides all banners and fills in the results labels. The number of
			// labels matches NumberOfPlayer, and this includes a 3-player case that the win rules
			// above never produce.
			if (OnlineEndGameSOC.EndGame && this.TimeToEndGame < -2 && this.TimeToEndGame > -3)
			{
				this.EmpateGO.SetActive(false);
				this.TeamOneWinTextGO.SetActive(false);
				this.TeamTwoWinTextGO.SetActive(false);
				if (this.NumberOfPlayer == 2)
				{
					this.ResultadosP1Text.enabled = true;
					this.ResultadosP1Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player1WinText, " -");
					this.ResultadosP2Text.enabled = true;
					this.ResultadosP2Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player2WinText, " -");
				}
				if (this.NumberOfPlayer == 3)
				{
					this.ResultadosP1Text.enabled = true;
					this.ResultadosP1Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player1WinText, " -");
					this.ResultadosP2Text.enabled = true;
					this.ResultadosP2Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player2WinText, " -");
					this.ResultadosP3Text.enabled = true;
					this.ResultadosP3Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player3WinText, " -");
				}
				if (this.NumberOfPlayer == 4)
				{
					this.ResultadosP1Text.enabled = true;
					this.ResultadosP1Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player1WinText, " -");
					this.ResultadosP2Text.enabled = true;
					this.ResultadosP2Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player2WinText, " -");
					this.ResultadosP3Text.enabled = true;
					this.ResultadosP3Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player3WinText, " -");
					this.ResultadosP4Text.enabled = true;
					this.ResultadosP4Text.text = RuntimeServices.op_Addition(OnlineEndGameSOC.Player4WinText, " -");
				}
				// Static flag handed to the round timer script.
				OnlineTimeRoundSOC.StopTime = true;
				// The win flags are written before the OnlineTrofeusSOC component on this object
				// is enabled, so they are already set when it starts. If neither win flag is set,
				// as on a draw, the flags are left unchanged.
				if (this.TeamOneWin)
				{
					if (this.NumberOfPlayer <= 2)
					{
						OnlineTrofeusSOC.Player1Win = true;
						OnlineTrofeusSOC.Player2Win = false;
					}
					if (this.NumberOfPlayer > 2)
					{
						OnlineTrofeusSOC.Player1Win = true;
						OnlineTrofeusSOC.Player2Win = true;
						OnlineTrofeusSOC.Player3Win = false;
						OnlineTrofeusSOC.Player4Win = false;
					}
				}
				if (this.TeamTwoWin)
				{
					if (this.NumberOfPlayer <= 2)
					{
						OnlineTrofeusSOC.Player1Win = false;
						OnlineTrofeusSOC.Player2Win = true;
					}
					if (this.NumberOfPlayer > 2)
					{
						OnlineTrofeusSOC.Player1Win = false;
						OnlineTrofeusSOC.Player2Win = false;
						OnlineTrofeusSOC.Player3Win = true;
						OnlineTrofeusSOC.Player4Win = true;
					}
				}
				((OnlineTrofeusSOC)base.GetComponent(typeof(OnlineTrofeusSOC))).enabled = true;
				// Shows the round-finished UI after the results are filled in.
				this.UIRoundFinish.SetActive(true);
			}
		}
	}

	public void Main()
	{
	}
}
