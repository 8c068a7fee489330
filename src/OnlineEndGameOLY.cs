/*
 * Runs the finish of an Olympic Race round. After a 9 s wait it finds the runners present; once
 * OnlineRoundStartOLY.RoundStartNow is set, the host ranks them by the step in which each is
 * flagged as crossing and sends those places to the other peers by RPC. When every runner found
 * has a place, the round ends: the single runner in place 1 wins, and any other ending is a draw.
 * A countdown from TimeToEndGame then drives two one-second windows. The first shows the winner or
 * draw banner and animations; the second shows the results list, stops OnlineTimeRoundOLY and
 * hands the win flags to OnlineTrofeusOLY, which it enables.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Ends an Olympic Race round and decides its winner.
/// </summary>
[System.Serializable]
public class OnlineEndGameOLY : MonoBehaviour
{
	public NetworkView NetView;
	[System.NonSerialized]
	public static bool EndGame;
	[System.NonSerialized]
	public static bool Player1StopTime;
	[System.NonSerialized]
	public static bool Player2StopTime;
	[System.NonSerialized]
	public static bool Player3StopTime;
	[System.NonSerialized]
	public static bool Player4StopTime;
	/// <summary>
	/// Player names used in the win banner and the results list; they are never assigned in this
	/// class.
	/// </summary>
	[System.NonSerialized]
	public static string Player1WinText;
	[System.NonSerialized]
	public static string Player2WinText;
	[System.NonSerialized]
	public static string Player3WinText;
	[System.NonSerialized]
	public static string Player4WinText;
	public bool Player1Win;
	public bool Player2Win;
	public bool Player3Win;
	public bool Player4Win;
	public bool Draw;
	// Place at the finish: 1 = first across, 0 = still running. Runners who cross in the same step share a place.
	public int Player1Chegada;
	public int Player2Chegada;
	public int Player3Chegada;
	public int Player4Chegada;
	/// <summary>
	/// Runners placed so far. The next place handed out is this plus one, so after a tie the
	/// following place skips, as in 1, 1, 3.
	/// </summary>
	public int NumeroChegadas;
	public GameObject EmpateGO;
	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject Player3GO;
	public GameObject Player4GO;
	public Animator Player1Anim;
	public Animator Player2Anim;
	public Animator Player3Anim;
	public Animator Player4Anim;
	public Text ResultadosP1Text;
	public Text ResultadosP2Text;
	public Text ResultadosP3Text;
	public Text ResultadosP4Text;
	/// <summary>
	/// Counted once in Start, on top of its inspector value. The results texts are shown for P1 up
	/// to this count.
	/// </summary>
	public int NumberOfPlayer;
	public GameObject Player1WinTextGO;
	public GameObject Player2WinTextGO;
	public GameObject Player3WinTextGO;
	public GameObject Player4WinTextGO;
	/// <summary>
	/// Seconds left after the round ends. The banner shows while it lies between 1 and 0, and the
	/// results while it lies between -2 and -3, so about 1 s and 4 s after the end.
	/// </summary>
	public float TimeToEndGame = 2;
	public GameObject UIScreenGO;
	public GameObject UIRoundFinish;

	public IEnumerator Start ()
	{
		NetView = GetComponent<NetworkView>();
		// The stop flags are static: each new round starts with every runner on the track.
		EndGame = false;
		Player1StopTime = false;
		Player2StopTime = false;
		Player3StopTime = false;
		Player4StopTime = false;
		Player1Win = false;
		Player2Win = false;
		Player3Win = false;
		Player4Win = false;
		Draw = false;

		// Runners are looked up only after this wait. One whose object doesn't exist yet is left
		// out of the count, the finish check and the animations.
		yield return new WaitForSeconds(9);

		if (GameObject.Find("PlayerP1(Clone)")) {
			Player1GO = GameObject.Find("PlayerP1(Clone)");
			Player1Anim = GameObject.Find("PlayerP1(Clone)").GetComponent(typeof(Animator)) as Animator;
			NumberOfPlayer = NumberOfPlayer + 1;
		} else
			Player1GO = null;

		if (GameObject.Find("PlayerP2(Clone)")) {
			Player2GO = GameObject.Find("PlayerP2(Clone)");
			Player2Anim = GameObject.Find("PlayerP2(Clone)").GetComponent(typeof(Animator)) as Animator;
			NumberOfPlayer = NumberOfPlayer + 1;
		} else
			Player2GO = null;

		if (GameObject.Find("PlayerP3(Clone)")) {
			Player3GO = GameObject.Find("PlayerP3(Clone)");
			Player3Anim = GameObject.Find("PlayerP3(Clone)").GetComponent(typeof(Animator)) as Animator;
			NumberOfPlayer = NumberOfPlayer + 1;
		} else
			Player3GO = null;

		if (GameObject.Find("PlayerP4(Clone)")) {
			Player4GO = GameObject.Find("PlayerP4(Clone)");
			Player4Anim = GameObject.Find("PlayerP4(Clone)").GetComponent(typeof(Animator)) as Animator;
			NumberOfPlayer = NumberOfPlayer + 1;
		} else
			Player4GO = null;
	}

	public void Update ()
	{
		// Nothing here runs before the race starts, so the finish checks and the countdown wait
		// for it.
		if (OnlineRoundStartOLY.RoundStartNow)
		{
			// The host writes down the finish order: each runner tells every peer when it crossed
			// (OnlinePlayerNStopTimeCheckNoMine), and the host sends the places to the others.
			if (Network.isServer && !EndGame)
			{
				// A missing or destroyed runner counts as false here, so someone who leaves is no
				// longer placed. A runner already placed is never placed again.
				bool chegou1 = Player1GO && Player1Chegada == 0 && (Player1StopTime || (Player1GO.GetComponent(typeof(OlympicRaceP1)) as OlympicRaceP1).Player1StopTimeCheckNoMine);
				bool chegou2 = Player2GO && Player2Chegada == 0 && (Player2StopTime || (Player2GO.GetComponent(typeof(OlympicRaceP2)) as OlympicRaceP2).Player2StopTimeCheckNoMine);
				bool chegou3 = Player3GO && Player3Chegada == 0 && (Player3StopTime || (Player3GO.GetComponent(typeof(OlympicRaceP3)) as OlympicRaceP3).Player3StopTimeCheckNoMine);
				bool chegou4 = Player4GO && Player4Chegada == 0 && (Player4StopTime || (Player4GO.GetComponent(typeof(OlympicRaceP4)) as OlympicRaceP4).Player4StopTimeCheckNoMine);
				// Computed before any increment, so runners crossing in the same step share it.
				// With one runner placed, runners 2 and 3 crossing together both get 2, and the
				// next one gets 4.
				int lugar = NumeroChegadas + 1;

				if (chegou1) { Player1Chegada = lugar; NumeroChegadas = NumeroChegadas + 1; }
				if (chegou2) { Player2Chegada = lugar; NumeroChegadas = NumeroChegadas + 1; }
				if (chegou3) { Player3Chegada = lugar; NumeroChegadas = NumeroChegadas + 1; }
				if (chegou4) { Player4Chegada = lugar; NumeroChegadas = NumeroChegadas + 1; }

				// Sent every step until the round ends, so the other peers' places follow the
				// host's.
				NetView.RPC("OnlinePlayersChegada", RPCMode.Others, Player1Chegada, Player2Chegada, Player3Chegada, Player4Chegada);
			}

			// With no connection the round ends at once. As no places are set, it ends as a draw.
			if (!Network.isServer && !Network.isClient)
				EndGame = true;

			// The race ends once every runner still in the room has crossed the finish line.
			if (!EndGame && (Player1Chegada > 0 || Player2Chegada > 0 || Player3Chegada > 0 || Player4Chegada > 0)
				&& (!Player1GO || Player1Chegada > 0) && (!Player2GO || Player2Chegada > 0) && (!Player3GO || Player3Chegada > 0) && (!Player4GO || Player4Chegada > 0))
			{
				EndGame = true;

				// The one who crossed first wins; two or more first in the same step is a draw.
				if (Player1Chegada == 1 && Player2Chegada != 1 && Player3Chegada != 1 && Player4Chegada != 1) Player1Win = true;
				if (Player2Chegada == 1 && Player1Chegada != 1 && Player3Chegada != 1 && Player4Chegada != 1) Player2Win = true;
				if (Player3Chegada == 1 && Player1Chegada != 1 && Player2Chegada != 1 && Player4Chegada != 1) Player3Win = true;
				if (Player4Chegada == 1 && Player1Chegada != 1 && Player2Chegada != 1 && Player3Chegada != 1) Player4Win = true;
			}

			// Checked on every step after the end, so this covers both a tie for first and the
			// offline case.
			if (EndGame && !Player1Win && !Player2Win && !Player3Win && !Player4Win)
			{
				Draw = true;
				FASounds.RoundDraw = true;
			}

			if (EndGame)
				TimeToEndGame -= Time.deltaTime;

			// Runs on every step of this window, not once, so the triggers and texts are set again
			// until the window closes.
			if (EndGame && TimeToEndGame < 1 && !(TimeToEndGame <= 0))
			{
				if (Draw) {
					EmpateGO.SetActive(true);
					if (Player1GO) Player1Anim.SetTrigger("FALost");
					if (Player2GO) Player2Anim.SetTrigger("FALost");
					if (Player3GO) Player3Anim.SetTrigger("FALost");
					if (Player4GO) Player4Anim.SetTrigger("FALost");
				}

				if (Player1Win) {
					Player1WinTextGO.SetActive(true);
					(Player1WinTextGO.GetComponent(typeof(Text)) as Text).text = Player1WinText + " Venceu!";
					Player1Anim.SetTrigger("FAWin");
					if (Player2GO) Player2Anim.SetTrigger("FALost");
					if (Player3GO) Player3Anim.SetTrigger("FALost");
					if (Player4GO) Player4Anim.SetTrigger("FALost");
				}

				if (Player2Win) {
					Player2WinTextGO.SetActive(true);
					(Player2WinTextGO.GetComponent(typeof(Text)) as Text).text = Player2WinText + " Venceu!";
					Player2Anim.SetTrigger("FAWin");
					if (Player1GO) Player1Anim.SetTrigger("FALost");
					if (Player3GO) Player3Anim.SetTrigger("FALost");
					if (Player4GO) Player4Anim.SetTrigger("FALost");
				}

				if (Player3Win) {
					Player3WinTextGO.SetActive(true);
					(Player3WinTextGO.GetComponent(typeof(Text)) as Text).text = Player3WinText + " Venceu!";
					Player3Anim.SetTrigger("FAWin");
					if (Player1GO) Player1Anim.SetTrigger("FALost");
					if (Player2GO) Player2Anim.SetTrigger("FALost");
					if (Player4GO) Player4Anim.SetTrigger("FALost");
				}

				if (Player4Win) {
					Player4WinTextGO.SetActive(true);
					(Player4WinTextGO.GetComponent(typeof(Text)) as Text).text = Player4WinText + " Venceu!";
					Player4Anim.SetTrigger("FAWin");
					if (Player1GO) Player1Anim.SetTrigger("FALost");
					if (Player2GO) Player2Anim.SetTrigger("FALost");
					if (Player3GO) Player3Anim.SetTrigger("FALost");
				}

				UIScreenGO.SetActive(false);
			}

			// Each step of this window shows the results and enables OnlineTrofeusOLY. Enabling it
			// again doesn't rerun its Start.
			if (EndGame && TimeToEndGame < -2 && !(TimeToEndGame <= -3))
			{
				EmpateGO.SetActive(false);
				Player1WinTextGO.SetActive(false);
				Player2WinTextGO.SetActive(false);
				Player3WinTextGO.SetActive(false);
				Player4WinTextGO.SetActive(false);

				// Results texts are filled in slot order up to NumberOfPlayer, each name followed
				// by a dash.
				if (NumberOfPlayer >= 2) {
					ResultadosP1Text.enabled = true;
					ResultadosP1Text.text = Player1WinText + " -";
					ResultadosP2Text.enabled = true;
					ResultadosP2Text.text = Player2WinText + " -";
				}
				if (NumberOfPlayer >= 3) {
					ResultadosP3Text.enabled = true;
					ResultadosP3Text.text = Player3WinText + " -";
				}
				if (NumberOfPlayer == 4) {
					ResultadosP4Text.enabled = true;
					ResultadosP4Text.text = Player4WinText + " -";
				}

				OnlineTimeRoundOLY.StopTime = true;

				// Every flag is written, so a draw gives nobody a trophy this round.
				OnlineTrofeusOLY.Player1Win = Player1Win;
				OnlineTrofeusOLY.Player2Win = Player2Win;
				OnlineTrofeusOLY.Player3Win = Player3Win;
				OnlineTrofeusOLY.Player4Win = Player4Win;

				(GetComponent(typeof(OnlineTrofeusOLY)) as OnlineTrofeusOLY).enabled = true;
				UIRoundFinish.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Clients take the host's places as they are, and the end check then runs on each peer from
	/// these values.
	/// </summary>
	[RPC]
	public void OnlinePlayersChegada (int NewPlayer1Chegada, int NewPlayer2Chegada, int NewPlayer3Chegada, int NewPlayer4Chegada)
	{
		Player1Chegada = NewPlayer1Chegada;
		Player2Chegada = NewPlayer2Chegada;
		Player3Chegada = NewPlayer3Chegada;
		Player4Chegada = NewPlayer4Chegada;
	}
}
