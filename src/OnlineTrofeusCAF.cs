using UnityEngine;
using System.Collections;

/// <summary>
/// Capture The Flag trophies: each round's winner gains one.
/// </summary>
[System.Serializable]
public class OnlineTrofeusCAF : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Player1Win;
	[System.NonSerialized]
	public static bool Player2Win;
	[System.NonSerialized]
	public static bool Player3Win;
	[System.NonSerialized]
	public static bool Player4Win;
	[System.NonSerialized]
	public static int Player1Trofeus;
	[System.NonSerialized]
	public static int Player2Trofeus;
	[System.NonSerialized]
	public static int Player3Trofeus;
	[System.NonSerialized]
	public static int Player4Trofeus;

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
	/// Runs when OnlineEndGameCAF enables this component at the end of a round.
	/// </summary>
	public IEnumerator Start ()
	{
		if (Player1Win) Player1Trofeus += 1;
		if (Player2Win) Player2Trofeus += 1;
		if (Player3Win) Player3Trofeus += 1;
		if (Player4Win) Player4Trofeus += 1;

		yield return new WaitForSeconds(1);

		MostraTrofeus(Player1Trofeus, Player1Trofeu1GO, Player1Trofeu2GO, Player1Trofeu3GO);
		MostraTrofeus(Player2Trofeus, Player2Trofeu1GO, Player2Trofeu2GO, Player2Trofeu3GO);
		MostraTrofeus(Player3Trofeus, Player3Trofeu1GO, Player3Trofeu2GO, Player3Trofeu3GO);
		MostraTrofeus(Player4Trofeus, Player4Trofeu1GO, Player4Trofeu2GO, Player4Trofeu3GO);

		yield return new WaitForSeconds(1);
		// The round's results are over: its win flags are cleared, so a drawn round gives nobody a trophy.
		Player1Win = Player2Win = Player3Win = Player4Win = false;
		ButtonsFinishGO.SetActive(true);
	}

	/// <summary>
	/// One icon per trophy; a total outside 0 to 3 leaves the icons as they are.
	/// </summary>
	public void MostraTrofeus (int Trofeus, GameObject Trofeu1GO, GameObject Trofeu2GO, GameObject Trofeu3GO)
	{
		if (Trofeus < 0 || Trofeus > 3) return;
		Trofeu1GO.SetActive(Trofeus >= 1);
		Trofeu2GO.SetActive(Trofeus >= 2);
		Trofeu3GO.SetActive(Trofeus >= 3);
	}
}
