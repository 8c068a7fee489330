/*
 * Turns each player's static trophy count into up to three icons and then reveals the finish
 * buttons. Start runs as a coroutine in three steps: the counts change at once, the icons change
 * one second later, and after one more second the flags clear and the buttons show. Flags and
 * counts are static, so every instance and each scene load shares them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OnlineTrofeusFA : MonoBehaviour{ 

	public static bool Player1Win;
	public static bool Player2Win;
	public static bool Player3Win;
	public static bool Player4Win;
	/// <summary>
	/// Only counts 0 to 3 have a display; a higher count matches no test below, so the icons keep
	/// their state.
	/// </summary>
	public static int Player1Trofeus;
	public static int Player2Trofeus;
	public static int Player3Trofeus;
	public static int Player4Trofeus;
	/// <summary>
	/// Three icons per player: a count of n turns on the first n and turns off the rest.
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
	
	/// <summary>
	/// Each time this loads, every player whose win flag is set gains one trophy. Counts are static,
	/// so they carry over between rounds; the flags are cleared once the round's results are over.
	/// </summary>
	public IEnumerator Start () 
	{
		// Each flag is tested on its own, so two flags set in the same round both gain a trophy.
		if (Player1Win)
		Player1Trofeus += 1;
		
		if (Player2Win)
		Player2Trofeus += 1;
		
		if (Player3Win)
		Player3Trofeus += 1;
		
		if (Player4Win)
		Player4Trofeus += 1;
		
		yield return new WaitForSeconds(1);

		// Example: a Player1Trofeus of 2 turns on icons 1 and 2 and turns off icon 3.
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

		// The buttons appear about two seconds after Start; if the object is disabled before then,
		// the coroutine stops and the win flags are not cleared.
		yield return new WaitForSeconds(1);

		// The round's results are over: its win flags are cleared, so a drawn round gives nobody a trophy.
		Player1Win = Player2Win = Player3Win = Player4Win = false;
		ButtonsFinishGO.SetActive(true);
	}
}
