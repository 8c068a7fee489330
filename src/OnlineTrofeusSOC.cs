/*
 * Keeps a running trophy tally for up to four players and shows it as icons when the trophy screen
 * starts. Start runs as a coroutine. It first adds one trophy for every player whose static win
 * flag is set, then waits a second and switches each player's three icons to match the tally.
 * After another second it clears the win flags and reveals the finish buttons. The counts and
 * flags are static, so they outlive this component and carry over from one round to the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class OnlineTrofeusSOC : MonoBehaviour
{
	/// <summary>
	/// Win flags for the round just played. More than one may be true, and every flagged player
	/// gains a trophy.
	/// </summary>
	[NonSerialized]
	public static bool Player1Win;

	[NonSerialized]
	public static bool Player2Win;

	[NonSerialized]
	public static bool Player3Win;

	[NonSerialized]
	public static bool Player4Win;

	/// <summary>
	/// Trophy totals. Nothing in this class resets them, so they keep growing for as long as these
	/// statics live.
	/// </summary>
	[NonSerialized]
	public static int Player1Trofeus;

	[NonSerialized]
	public static int Player2Trofeus;

	[NonSerialized]
	public static int Player3Trofeus;

	[NonSerialized]
	public static int Player4Trofeus;

	/// <summary>
	/// A player's icon n is active when that player's total is at least n. All three references
	/// must be assigned for each player, or the matching SetActive call throws.
	/// </summary>
	public GameObject Player1Trofeu1GO;

	public GameObject Player1Trofeu2GO;

	public GameObject Player1Trofeu3GO;

	public GameObject Player2Trofeu1GO;

	public GameObject Player2Trofeu2GO;

	public GameObject Player2Trofeu3GO;

	public GameObject Player3Trofeu1GO;

	public GameObject Player3Trofeu2GO;

	public GameObject Player3Trofeu3GO;

	public GameObject Player4Trofeu1GO;

	public GameObject Player4Trofeu2GO;

	public GameObject Player4Trofeu3GO;

	public GameObject ButtonsFinishGO;

	public virtual IEnumerator Start()
	{
		if (Player1Win)
		{
			Player1Trofeus++;
		}
		if (Player2Win)
		{
			Player2Trofeus++;
		}
		if (Player3Win)
		{
			Player3Trofeus++;
		}
		if (Player4Win)
		{
			Player4Trofeus++;
		}
		yield return (object)new WaitForSeconds(1f);
		// Only totals 0 to 3 match a branch, so a total of 4 or more leaves that player's icons as
		// the scene set them. For example, a total of 2 turns icons 1 and 2 on and icon 3 off.
		if (Player1Trofeus == 0)
		{
			Player1Trofeu1GO.SetActive(false);
			Player1Trofeu2GO.SetActive(false);
			Player1Trofeu3GO.SetActive(false);
		}
		if (Player1Trofeus == 1)
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(false);
			Player1Trofeu3GO.SetActive(false);
		}
		if (Player1Trofeus == 2)
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(false);
		}
		if (Player1Trofeus == 3)
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(true);
		}
		if (Player2Trofeus == 0)
		{
			Player2Trofeu1GO.SetActive(false);
			Player2Trofeu2GO.SetActive(false);
			Player2Trofeu3GO.SetActive(false);
		}
		if (Player2Trofeus == 1)
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(false);
			Player2Trofeu3GO.SetActive(false);
		}
		if (Player2Trofeus == 2)
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(false);
		}
		if (Player2Trofeus == 3)
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(true);
		}
		if (Player3Trofeus == 0)
		{
			Player3Trofeu1GO.SetActive(false);
			Player3Trofeu2GO.SetActive(false);
			Player3Trofeu3GO.SetActive(false);
		}
		if (Player3Trofeus == 1)
		{
			Player3Trofeu1GO.SetActive(true);
			Player3Trofeu2GO.SetActive(false);
			Player3Trofeu3GO.SetActive(false);
		}
		if (Player3Trofeus == 2)
		{
			Player3Trofeu1GO.SetActive(true);
			Player3Trofeu2GO.SetActive(true);
			Player3Trofeu3GO.SetActive(false);
		}
		if (Player3Trofeus == 3)
		{
			Player3Trofeu1GO.SetActive(true);
			Player3Trofeu2GO.SetActive(true);
			Player3Trofeu3GO.SetActive(true);
		}
		if (Player4Trofeus == 0)
		{
			Player4Trofeu1GO.SetActive(false);
			Player4Trofeu2GO.SetActive(false);
			Player4Trofeu3GO.SetActive(false);
		}
		if (Player4Trofeus == 1)
		{
			Player4Trofeu1GO.SetActive(true);
			Player4Trofeu2GO.SetActive(false);
			Player4Trofeu3GO.SetActive(false);
		}
		if (Player4Trofeus == 2)
		{
			Player4Trofeu1GO.SetActive(true);
			Player4Trofeu2GO.SetActive(true);
			Player4Trofeu3GO.SetActive(false);
		}
		if (Player4Trofeus == 3)
		{
			Player4Trofeu1GO.SetActive(true);
			Player4Trofeu2GO.SetActive(true);
			Player4Trofeu3GO.SetActive(true);
		}
		// The flags are cleared only after the icons are shown. If the object is destroyed during
		// either wait, the coroutine stops and the flags stay set.
		yield return (object)new WaitForSeconds(1f);
		// The round's results are over: its win flags are cleared, so a drawn round gives nobody a trophy.
		Player1Win = Player2Win = Player3Win = Player4Win = false;
		ButtonsFinishGO.SetActive(true);
	}
}
