/*
 * Runs the end of a networked round for up to four players. Start resets shared state, waits 9
 * seconds, then finds the flag, the optional ball group and the player objects by their spawned
 * names, and Update depends on those references. Each frame Update shows four static score totals,
 * and the server pushes them to every peer through the OnlinePlayersPoints RPC. When the round
 * timer reaches zero or the set of remaining players decides it, Update sets EndGame and counts
 * TimeToEndGame down from 2 through three windows: release the flag and balls, pose players with
 * win or loss animations, then show results, stop the timer and hand the winner to
 * OnlineTrofeusCAF.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class OnlineEndGameCAF : MonoBehaviour
{
	/// <summary>
	/// Taken from this object in Start; Update uses it only on the server to broadcast scores.
	/// </summary>
	public NetworkView NetView;
	public AudioSource WinSound;
	public AudioSource WinSound2;
	public AudioSource WinSound3;
	public AudioSource WinSound4;
	public AudioSource WinSoundEnglish;
	public AudioSource WinSound2English;
	public AudioSource WinSound4English;
	/// <summary>
	/// Set in Start to 0, 1 or 2, because the integer Random.Range excludes its upper bound.
	/// </summary>
	public int WinSoundRandom;
	/// <summary>
	/// The eight ball objects and bodies are looked up only when a FABallGroup(Clone) object
	/// exists, and are let fall in the first end-of-round window.
	/// </summary>
	public GameObject BolaPraiaGO;
	public GameObject BolaPraia2GO;
	public GameObject BolaPraia3GO;
	public GameObject BolaPraia4GO;
	public GameObject BolaPraia5GO;
	public GameObject BolaPraia6GO;
	public GameObject BolaPraia7GO;
	public GameObject BolaPraia8GO;
	/// <summary>
	/// Looked up in Start after the wait; Update unparents it and hands it to physics when the
	/// round ends.
	/// </summary>
	public GameObject FlagGO;
	public Rigidbody FlagRig;
	public Rigidbody BolaPraiaRig;
	public Rigidbody BolaPraia2Rig;
	public Rigidbody BolaPraia3Rig;
	public Rigidbody BolaPraia4Rig;
	public Rigidbody BolaPraia5Rig;
	public Rigidbody BolaPraia6Rig;
	public Rigidbody BolaPraia7Rig;
	public Rigidbody BolaPraia8Rig;
	public bool Player1Win;
	/// <summary>
	/// Static, so there is one total per player shared by every instance and by any script that
	/// changes it; Start zeroes it and the server's value overwrites everyone's each frame.
	/// </summary>
	public static int Player1Points;
	/// <summary>
	/// Copied from the static total at the top of every Update.
	/// </summary>
	public int Player1PointsCheck;
	public UnityEngine.UI.Text Player1PointsText;
	public bool Player2Win;
	public static int Player2Points;
	public int Player2PointsCheck;
	public UnityEngine.UI.Text Player2PointsText;
	public bool Player3Win;
	public static int Player3Points;
	public int Player3PointsCheck;
	public UnityEngine.UI.Text Player3PointsText;
	public bool Player4Win;
	public static int Player4Points;
	public int Player4PointsCheck;
	public UnityEngine.UI.Text Player4PointsText;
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
	/// <summary>
	/// Static and cleared in Start; a dead player is left where it is when the others are posed.
	/// </summary>
	public static bool Player1Dead;
	public static bool Player2Dead;
	public static bool Player3Dead;
	public static bool Player4Dead;
	/// <summary>
	/// Copy of OnlineTimeRoundCAF.timer, taken only while a round has started.
	/// </summary>
	public float TimeRoundCheck;
	/// <summary>
	/// Static display names, never assigned here; joined to the win banner and to the result lines.
	/// </summary>
	public static string Player1WinText;
	public static string Player2WinText;
	public static string Player3WinText;
	public static string Player4WinText;
	public UnityEngine.UI.Text ResultadosP1Text;
	public UnityEngine.UI.Text ResultadosP2Text;
	public UnityEngine.UI.Text ResultadosP3Text;
	public UnityEngine.UI.Text ResultadosP4Text;
	/// <summary>
	/// Counts the player objects Start finds and is not reset there; only 2, 3 or 4 shows result
	/// lines, so any other count shows none.
	/// </summary>
	public int NumberOfPlayer;
	public GameObject Player1WinTextGO;
	public GameObject Player2WinTextGO;
	public GameObject Player3WinTextGO;
	public GameObject Player4WinTextGO;
	public GameObject DrawText;
	public AudioSource DrawSound;
	/// <summary>
	/// Countdown that starts once EndGame is set and drives the windows in Update, for example 1.5
	/// to 2 for physics, 0 to 1 for posing and -3 to -2 for results.
	/// </summary>
	public float TimeToEndGame = 2f;
	/// <summary>
	/// Static and cleared in Start; once true, nothing in this class sets it back to false.
	/// </summary>
	public static bool EndGame;
	public GameObject UIScreenGO;
	public Animator PlayerAnimator;
	public Animator Player2Animator;
	public Animator Player3Animator;
	public Animator Player4Animator;
	public GameObject UIRoundFinish;

	// Start is called once before the first execution of Update after the MonoBehaviour is created
	public virtual System.Collections.IEnumerator Start()
	{
		// Start is a coroutine, so Unity runs the resets below at once and resumes after the wait.
		NetView = GetComponent<NetworkView>();
		WinSoundRandom = UnityEngine.Random.Range(0, 3);
		// Reset before the wait so that Update, which runs during those 9 seconds, never shows
		// totals left over from an earlier round.
		Player1Points = 0;
		Player2Points = 0;
		Player3Points = 0;
		Player4Points = 0;
		Player1Dead = false;
		Player2Dead = false;
		Player3Dead = false;
		Player4Dead = false;
		Player1Win = false;
		Player2Win = false;
		Player3Win = false;
		Player4Win = false;
		EndGame = false;
		Draw = false;
		// Objects spawned for the round are only searched for after this delay, so until then the
		// player and flag references keep whatever they held before.
		yield return new WaitForSeconds(9f);
		FlagGO = GameObject.Find("FlagBase(Clone)");
		FlagRig = GameObject.Find("FlagBase(Clone)").GetComponent<Rigidbody>();
		// The ball group is optional; without it the ball fields stay as they were, and Update
		// only touches them after checking for the same object again.
		if ((bool)GameObject.Find("FABallGroup(Clone)"))
		{
			BolaPraiaGO = GameObject.Find("BolaPraia");
			BolaPraia2GO = GameObject.Find("BolaPraia2");
			BolaPraia3GO = GameObject.Find("BolaPraia3");
			BolaPraia4GO = GameObject.Find("BolaPraia4");
			BolaPraia5GO = GameObject.Find("BolaPraia5");
			BolaPraia6GO = GameObject.Find("BolaPraia6");
			BolaPraia7GO = GameObject.Find("BolaPraia7");
			BolaPraia8GO = GameObject.Find("BolaPraia8");
			BolaPraiaRig = GameObject.Find("BolaPraia").GetComponent<Rigidbody>();
			BolaPraia2Rig = GameObject.Find("BolaPraia2").GetComponent<Rigidbody>();
			BolaPraia3Rig = GameObject.Find("BolaPraia3").GetComponent<Rigidbody>();
			BolaPraia4Rig = GameObject.Find("BolaPraia4").GetComponent<Rigidbody>();
			BolaPraia5Rig = GameObject.Find("BolaPraia5").GetComponent<Rigidbody>();
			BolaPraia6Rig = GameObject.Find("BolaPraia6").GetComponent<Rigidbody>();
			BolaPraia7Rig = GameObject.Find("BolaPraia7").GetComponent<Rigidbody>();
			BolaPraia8Rig = GameObject.Find("BolaPraia8").GetComponent<Rigidbody>();
		}
		// Each slot found adds one to NumberOfPlayer. Only slots 2 to 4 are set to null when
		// missing, so a missing slot counts as gone in Update.
		if ((bool)GameObject.Find("PlayerP1(Clone)"))
		{
			Player1GO = GameObject.Find("PlayerP1(Clone)");
			Player1Anim = (Animator)GameObject.Find("PlayerP1(Clone)").GetComponent(typeof(Animator));
			NumberOfPlayer++;
		}
		if ((bool)GameObject.Find("PlayerP2(Clone)"))
		{
			Player2GO = GameObject.Find("PlayerP2(Clone)");
			Player2Anim = (Animator)GameObject.Find("PlayerP2(Clone)").GetComponent(typeof(Animator));
			NumberOfPlayer++;
		}
		else
		{
			Player2GO = null;
		}
		if ((bool)GameObject.Find("PlayerP3(Clone)"))
		{
			Player3GO = GameObject.Find("PlayerP3(Clone)");
			Player3Anim = (Animator)GameObject.Find("PlayerP3(Clone)").GetComponent(typeof(Animator));
			NumberOfPlayer++;
		}
		else
		{
			Player3GO = null;
		}
		if ((bool)GameObject.Find("PlayerP4(Clone)"))
		{
			Player4GO = GameObject.Find("PlayerP4(Clone)");
			Player4Anim = (Animator)GameObject.Find("PlayerP4(Clone)").GetComponent(typeof(Animator));
			NumberOfPlayer++;
		}
		else
		{
			Player4GO = null;
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Runs every frame, before any round check, so the labels always show the latest totals.
		Player1PointsCheck = Player1Points;
		Player2PointsCheck = Player2Points;
		Player3PointsCheck = Player3Points;
		Player4PointsCheck = Player4Points;
		Player1PointsText.text = Player1Points.ToString();
		Player2PointsText.text = Player2Points.ToString();
		Player3PointsText.text = Player3Points.ToString();
		Player4PointsText.text = Player4Points.ToString();
		// The server sends its totals to all peers every frame with RPCMode.All, which runs
		// OnlinePlayersPoints on itself as well.
		if (Network.isServer)
		{
			NetView.RPC("OnlinePlayersPoints", RPCMode.All, Player1Points, Player2Points, Player3Points, Player4Points);
		}
		// A client passes its own totals to the RPC method, which writes the same values back.
		if (Network.isClient)
		{
			OnlinePlayersPoints(Player1Points, Player2Points, Player3Points, Player4Points);
		}
		// None of the round logic below runs until OnlineRoundStartCAF reports that the round has
		// started.
		if (OnlineRoundStartCAF.RoundStartNow)
		{
			// The static total of a slot with no player object is forced to zero, so an empty slot
			// cannot win on points.
			if (!(bool)Player1GO)
			{
				Player1Points = 0;
			}
			if (!(bool)Player2GO)
			{
				Player2Points = 0;
			}
			if (!(bool)Player3GO)
			{
				Player3Points = 0;
			}
			if (!(bool)Player4GO)
			{
				Player4Points = 0;
			}
			TimeRoundCheck = OnlineTimeRoundCAF.timer;
			// With neither a server nor a client running, the end sequence starts on the first
			// frame of the round.
			if (!Network.isServer && !Network.isClient)
			{
				EndGame = true;
			}
			// Checks for exactly zero, so it depends on the timer stopping at 0 and not going
			// below it.
			if (TimeRoundCheck == 0f)
			{
				EndGame = true;
				// Each test is a strict greater-than against all three others, so a tie for first
				// place sets no win flag; for example totals 5, 5, 3, 0 give no winner.
				if (Player1Points > Player2Points && Player1Points > Player3Points && Player1Points > Player4Points)
				{
					Player1Win = true;
				}
				if (Player2Points > Player1Points && Player2Points > Player3Points && Player2Points > Player4Points)
				{
					Player2Win = true;
				}
				if (Player3Points > Player1Points && Player3Points > Player2Points && Player3Points > Player4Points)
				{
					Player3Win = true;
				}
				if (Player4Points > Player1Points && Player4Points > Player2Points && Player4Points > Player3Points)
				{
					Player4Win = true;
				}
			}
			// A draw is either the timer at zero with no sole leader, or all four player objects
			// gone.
			if (TimeRoundCheck == 0f && !Player1Win && !Player2Win && !Player3Win && !Player4Win || !(bool)Player1GO && !(bool)Player2GO && !(bool)Player3GO && !(bool)Player4GO)
			{
				Draw = true;
				EndGame = true;
				FASounds.RoundDraw = true;
			}
			// Exactly one player object left wins no matter the score; the next three blocks test
			// the other slots the same way.
			if ((bool)Player1GO && !(bool)Player2GO && !(bool)Player3GO && !(bool)Player4GO)
			{
				Player1Win = true;
				// Sets this player's OnlineTrofeusCAF count to 3 only on a server with no
				// connections or when offline, not in a live networked match.
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
				{
					OnlineTrofeusCAF.Player1Trofeus = 3;
				}
				EndGame = true;
			}
			if (!(bool)Player1GO && (bool)Player2GO && !(bool)Player3GO && !(bool)Player4GO)
			{
				Player2Win = true;
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
				{
					OnlineTrofeusCAF.Player2Trofeus = 3;
				}
				EndGame = true;
			}
			if (!(bool)Player1GO && !(bool)Player2GO && (bool)Player3GO && !(bool)Player4GO)
			{
				Player3Win = true;
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
				{
					OnlineTrofeusCAF.Player3Trofeus = 3;
				}
				EndGame = true;
			}
			if (!(bool)Player1GO && !(bool)Player2GO && !(bool)Player3GO && (bool)Player4GO)
			{
				Player4Win = true;
				if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
				{
					OnlineTrofeusCAF.Player4Trofeus = 3;
				}
				EndGame = true;
			}
			// The countdown goes on while EndGame is true and never stops, so each window below
			// runs on every frame it covers and runs only once per round.
			if (EndGame)
			{
				TimeToEndGame -= Time.deltaTime;
			}
			// Between 1.5 and 2 seconds left, the flag is detached from its parent and given
			// gravity and free movement so it falls; this repeats each frame in the window.
			if (EndGame && !(TimeToEndGame >= 2f) && !(TimeToEndGame <= 1.5f))
			{
				FlagGO.transform.parent = null;
				FlagRig.useGravity = true;
				FlagRig.freezeRotation = false;
				FlagRig.constraints = RigidbodyConstraints.None;
				// The group is searched for again here, so the ball references are touched only
				// while the group still exists.
				if ((bool)GameObject.Find("FABallGroup(Clone)"))
				{
					BolaPraiaGO.transform.parent = null;
					BolaPraiaRig.useGravity = true;
					BolaPraiaRig.freezeRotation = false;
					BolaPraiaRig.constraints = RigidbodyConstraints.None;
					BolaPraia2GO.transform.parent = null;
					BolaPraia2Rig.useGravity = true;
					BolaPraia2Rig.freezeRotation = false;
					BolaPraia2Rig.constraints = RigidbodyConstraints.None;
					BolaPraia3GO.transform.parent = null;
					BolaPraia3Rig.useGravity = true;
					BolaPraia3Rig.freezeRotation = false;
					BolaPraia3Rig.constraints = RigidbodyConstraints.None;
					BolaPraia4GO.transform.parent = null;
					BolaPraia4Rig.useGravity = true;
					BolaPraia4Rig.freezeRotation = false;
					BolaPraia4Rig.constraints = RigidbodyConstraints.None;
					BolaPraia5GO.transform.parent = null;
					BolaPraia5Rig.useGravity = true;
					BolaPraia5Rig.freezeRotation = false;
					BolaPraia5Rig.constraints = RigidbodyConstraints.None;
					BolaPraia6GO.transform.parent = null;
					BolaPraia6Rig.useGravity = true;
					BolaPraia6Rig.freezeRotation = false;
					BolaPraia6Rig.constraints = RigidbodyConstraints.None;
					BolaPraia7GO.transform.parent = null;
					BolaPraia7Rig.useGravity = true;
					BolaPraia7Rig.freezeRotation = false;
					BolaPraia7Rig.constraints = RigidbodyConstraints.None;
					BolaPraia8GO.transform.parent = null;
					BolaPraia8Rig.useGravity = true;
					BolaPraia8Rig.freezeRotation = false;
					BolaPraia8Rig.constraints = RigidbodyConstraints.None;
				}
			}
			// Between 0 and 1 second left, the result is shown and the players still alive are
			// moved to fixed spots with an animation trigger.
			if (EndGame && !(TimeToEndGame >= 1f) && !(TimeToEndGame <= 0f))
			{
				// In a draw every living player gets the loss trigger at its own spot.
				if (Draw)
				{
					EmpateGO.SetActive(true);
					if ((bool)Player1GO && !Player1Dead)
					{
						// Each slot has a fixed loser spot and facing, for example slot 1 at x
						// -2.93 facing 90 degrees and slot 2 at x -3.6 facing 100 degrees.
						Player1GO.transform.position = new Vector3(-2.93f, -0.636f, 0.26f);
						Quaternion quaternion = Player1GO.transform.rotation;
						quaternion.eulerAngles = new Vector3(0f, 90f, 0f);
						Player1GO.transform.rotation = quaternion;
						Player1Anim.SetTrigger("FALost");
					}
					if ((bool)Player2GO && !Player2Dead)
					{
						Player2GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
						Quaternion quaternion2 = Player2GO.transform.rotation;
						quaternion2.eulerAngles = new Vector3(0f, 100f, 0f);
						Player2GO.transform.rotation = quaternion2;
						Player2Anim.SetTrigger("FALost");
					}
					if ((bool)Player3GO && !Player3Dead)
					{
						Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
						Quaternion quaternion3 = Player3GO.transform.rotation;
						quaternion3.eulerAngles = new Vector3(0f, 80f, 0f);
						Player3GO.transform.rotation = quaternion3;
						Player3Anim.SetTrigger("FALost");
					}
					if ((bool)Player4GO && !Player4Dead)
					{
						Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
						Quaternion quaternion4 = Player4GO.transform.rotation;
						quaternion4.eulerAngles = new Vector3(0f, 72f, 0f);
						Player4GO.transform.rotation = quaternion4;
						Player4Anim.SetTrigger("FALost");
					}
				}
				// The winner's banner text is its name plus " Venceu!"; the winner goes to the
				// origin facing 90 degrees with the win trigger, and each living loser takes one
				// of the side spots.
				if (Player1Win)
				{
					Player1WinTextGO.SetActive(true);
					((UnityEngine.UI.Text)Player1WinTextGO.GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(Player1WinText, " Venceu!");
					Player1GO.transform.position = new Vector3(0f, -0.636f, 0f);
					Quaternion quaternion5 = Player1GO.transform.rotation;
					quaternion5.eulerAngles = new Vector3(0f, 90f, 0f);
					Player1GO.transform.rotation = quaternion5;
					Player1Anim.SetTrigger("FAWin");
					if ((bool)Player2GO && !Player2Dead)
					{
						Player2GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
						Quaternion quaternion6 = Player2GO.transform.rotation;
						quaternion6.eulerAngles = new Vector3(0f, 100f, 0f);
						Player2GO.transform.rotation = quaternion6;
						Player2Anim.SetTrigger("FALost");
					}
					if ((bool)Player3GO && !Player3Dead)
					{
						Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
						Quaternion quaternion7 = Player3GO.transform.rotation;
						quaternion7.eulerAngles = new Vector3(0f, 80f, 0f);
						Player3GO.transform.rotation = quaternion7;
						Player3Anim.SetTrigger("FALost");
					}
					if ((bool)Player4GO && !Player4Dead)
					{
						Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
						Quaternion quaternion8 = Player4GO.transform.rotation;
						quaternion8.eulerAngles = new Vector3(0f, 72f, 0f);
						Player4GO.transform.rotation = quaternion8;
						Player4Anim.SetTrigger("FALost");
					}
				}
				if (Player2Win)
				{
					Player2WinTextGO.SetActive(true);
					((UnityEngine.UI.Text)Player2WinTextGO.GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(Player2WinText, " Venceu!");
					Player2GO.transform.position = new Vector3(0f, -0.636f, 0f);
					Quaternion quaternion9 = Player2GO.transform.rotation;
					quaternion9.eulerAngles = new Vector3(0f, 90f, 0f);
					Player2GO.transform.rotation = quaternion9;
					Player2Anim.SetTrigger("FAWin");
					// When another slot wins, slot 1 takes the spot at x -3.6 and the others fill
					// the remaining spots.
					if ((bool)Player1GO && !Player1Dead)
					{
						Player1GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
						Quaternion quaternion10 = Player1GO.transform.rotation;
						quaternion10.eulerAngles = new Vector3(0f, 100f, 0f);
						Player1GO.transform.rotation = quaternion10;
						Player1Anim.SetTrigger("FALost");
					}
					if ((bool)Player3GO && !Player3Dead)
					{
						Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
						Quaternion quaternion11 = Player3GO.transform.rotation;
						quaternion11.eulerAngles = new Vector3(0f, 80f, 0f);
						Player3GO.transform.rotation = quaternion11;
						Player3Anim.SetTrigger("FALost");
					}
					if ((bool)Player4GO && !Player4Dead)
					{
						Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
						Quaternion quaternion12 = Player4GO.transform.rotation;
						quaternion12.eulerAngles = new Vector3(0f, 72f, 0f);
						Player4GO.transform.rotation = quaternion12;
						Player4Anim.SetTrigger("FALost");
					}
				}
				if (Player3Win)
				{
					Player3WinTextGO.SetActive(true);
					((UnityEngine.UI.Text)Player3WinTextGO.GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(Player3WinText, " Venceu!");
					Player3GO.transform.position = new Vector3(0f, -0.636f, 0f);
					Quaternion quaternion13 = Player3GO.transform.rotation;
					quaternion13.eulerAngles = new Vector3(0f, 90f, 0f);
					Player3GO.transform.rotation = quaternion13;
					Player3Anim.SetTrigger("FAWin");
					if ((bool)Player1GO && !Player1Dead)
					{
						Player1GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
						Quaternion quaternion14 = Player1GO.transform.rotation;
						quaternion14.eulerAngles = new Vector3(0f, 100f, 0f);
						Player1GO.transform.rotation = quaternion14;
						Player1Anim.SetTrigger("FALost");
					}
					if ((bool)Player2GO && !Player2Dead)
					{
						Player2GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
						Quaternion quaternion15 = Player2GO.transform.rotation;
						quaternion15.eulerAngles = new Vector3(0f, 80f, 0f);
						Player2GO.transform.rotation = quaternion15;
						Player2Anim.SetTrigger("FALost");
					}
					if ((bool)Player4GO && !Player4Dead)
					{
						Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
						Quaternion quaternion16 = Player4GO.transform.rotation;
						quaternion16.eulerAngles = new Vector3(0f, 72f, 0f);
						Player4GO.transform.rotation = quaternion16;
						Player4Anim.SetTrigger("FALost");
					}
				}
				// Here slot 3 takes the spot at x -2.68 and slot 2 takes the spot at x -2.19.
				if (Player4Win)
				{
					Player4WinTextGO.SetActive(true);
					((UnityEngine.UI.Text)Player4WinTextGO.GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(Player4WinText, " Venceu!");
					Player4GO.transform.position = new Vector3(0f, -0.636f, 0f);
					Quaternion quaternion17 = Player4GO.transform.rotation;
					quaternion17.eulerAngles = new Vector3(0f, 90f, 0f);
					Player4GO.transform.rotation = quaternion17;
					Player4Anim.SetTrigger("FAWin");
					if ((bool)Player1GO && !Player1Dead)
					{
						Player1GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
						Quaternion quaternion18 = Player1GO.transform.rotation;
						quaternion18.eulerAngles = new Vector3(0f, 100f, 0f);
						Player1GO.transform.rotation = quaternion18;
						Player1Anim.SetTrigger("FALost");
					}
					if ((bool)Player3GO && !Player3Dead)
					{
						Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
						Quaternion quaternion19 = Player3GO.transform.rotation;
						quaternion19.eulerAngles = new Vector3(0f, 80f, 0f);
						Player3GO.transform.rotation = quaternion19;
						Player3Anim.SetTrigger("FALost");
					}
					if ((bool)Player2GO && !Player2Dead)
					{
						Player2GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
						Quaternion quaternion20 = Player2GO.transform.rotation;
						quaternion20.eulerAngles = new Vector3(0f, 72f, 0f);
						Player2GO.transform.rotation = quaternion20;
						Player2Anim.SetTrigger("FALost");
					}
				}
				// Hides the in-round UI on every frame of this window.
				UIScreenGO.SetActive(false);
			}
			// Between -3 and -2 seconds left the banners are hidden and the final results are
			// handed on; the gap from 0 to -2 leaves the poses on screen.
			if (EndGame && !(TimeToEndGame >= -2f) && !(TimeToEndGame <= -3f))
			{
				EmpateGO.SetActive(false);
				Player1WinTextGO.SetActive(false);
				Player2WinTextGO.SetActive(false);
				Player3WinTextGO.SetActive(false);
				Player4WinTextGO.SetActive(false);
				// NumberOfPlayer decides how many result lines appear, each the player's name plus
				// " -".
				if (NumberOfPlayer == 2)
				{
					ResultadosP1Text.enabled = true;
					ResultadosP1Text.text = RuntimeServices.op_Addition(Player1WinText, " -");
					ResultadosP2Text.enabled = true;
					ResultadosP2Text.text = RuntimeServices.op_Addition(Player2WinText, " -");
				}
				if (NumberOfPlayer == 3)
				{
					ResultadosP1Text.enabled = true;
					ResultadosP1Text.text = RuntimeServices.op_Addition(Player1WinText, " -");
					ResultadosP2Text.enabled = true;
					ResultadosP2Text.text = RuntimeServices.op_Addition(Player2WinText, " -");
					ResultadosP3Text.enabled = true;
					ResultadosP3Text.text = RuntimeServices.op_Addition(Player3WinText, " -");
				}
				if (NumberOfPlayer == 4)
				{
					ResultadosP1Text.enabled = true;
					ResultadosP1Text.text = RuntimeServices.op_Addition(Player1WinText, " -");
					ResultadosP2Text.enabled = true;
					ResultadosP2Text.text = RuntimeServices.op_Addition(Player2WinText, " -");
					ResultadosP3Text.enabled = true;
					ResultadosP3Text.text = RuntimeServices.op_Addition(Player3WinText, " -");
					ResultadosP4Text.enabled = true;
					ResultadosP4Text.text = RuntimeServices.op_Addition(Player4WinText, " -");
				}
				// Stops the round timer so it does not keep counting after the round.
				OnlineTimeRoundCAF.StopTime = true;
				// Each block sets all four OnlineTrofeusCAF flags, so if more than one win flag
				// were true, the last block run (slot 4 before slot 3, and so on) would decide.
				if (Player1Win)
				{
					OnlineTrofeusCAF.Player1Win = true;
					OnlineTrofeusCAF.Player2Win = false;
					OnlineTrofeusCAF.Player3Win = false;
					OnlineTrofeusCAF.Player4Win = false;
				}
				if (Player2Win)
				{
					OnlineTrofeusCAF.Player1Win = false;
					OnlineTrofeusCAF.Player2Win = true;
					OnlineTrofeusCAF.Player3Win = false;
					OnlineTrofeusCAF.Player4Win = false;
				}
				if (Player3Win)
				{
					OnlineTrofeusCAF.Player1Win = false;
					OnlineTrofeusCAF.Player2Win = false;
					OnlineTrofeusCAF.Player3Win = true;
					OnlineTrofeusCAF.Player4Win = false;
				}
				if (Player4Win)
				{
					OnlineTrofeusCAF.Player1Win = false;
					OnlineTrofeusCAF.Player2Win = false;
					OnlineTrofeusCAF.Player3Win = false;
					OnlineTrofeusCAF.Player4Win = true;
				}
				((OnlineTrofeusCAF)GetComponent(typeof(OnlineTrofeusCAF))).enabled = true;
				// Shows the round-finish screen after OnlineTrofeusCAF has been enabled with the
				// winner flags set.
				UIRoundFinish.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Marked as an RPC so the server's NetworkView.RPC call in Update can run it on every peer.
	/// </summary>
	[RPC]
	public virtual void OnlinePlayersPoints(int NewPlayer1Points, int NewPlayer2Points, int NewPlayer3Points, int NewPlayer4Points)
	{
		// Overwrites the static totals, so the next Update on each peer shows the server's scores.
		Player1Points = NewPlayer1Points;
		Player2Points = NewPlayer2Points;
		Player3Points = NewPlayer3Points;
		Player4Points = NewPlayer4Points;
	}

	/// <summary>
	/// Empty; nothing in this class calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
