/*
 * Counts two players' round wins across scene reloads and shows them as up to three trophy icons
 * each, then reveals the finish buttons. Start adds a trophy to each player whose static win flag
 * is set, waits, lights icons to match the counts, waits again and clears the flags. The counts
 * are static, so they persist as the scene is reloaded for the next round.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class OnlineTrofeusCAW : MonoBehaviour
{
	[NonSerialized]
	public static bool Player1Win;
	[NonSerialized]
	public static bool Player2Win;
	
	[NonSerialized]
	public static int Player1Trofeus;
	[NonSerialized]
	public static int Player2Trofeus;
	
	public GameObject Player1Trofeu1GO;
	public GameObject Player1Trofeu2GO;
	public GameObject Player1Trofeu3GO;
	public GameObject Player2Trofeu1GO;
	public GameObject Player2Trofeu2GO;
	public GameObject Player2Trofeu3GO;
	
	public GameObject ButtonsFinishGO;
	
	public IEnumerator Start (){
		if(Player1Win) Player1Trofeus ++;
		if(Player2Win) Player2Trofeus ++;

		yield return new WaitForSeconds(1.0f);
		// Each count lights that many icons in order; a count above 3 matches no branch and leaves
		// the icons as they were.
		if(Player1Trofeus == 0){
			Player1Trofeu1GO.SetActive(false);
			Player1Trofeu2GO.SetActive(false);
			Player1Trofeu3GO.SetActive(false);
		}
		if(Player1Trofeus == 1){
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(false);
			Player1Trofeu3GO.SetActive(false);
		}
		if(Player1Trofeus == 2){
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(false);
		}
		if(Player1Trofeus == 3){
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(true);
		}

		if(Player2Trofeus == 0){
			Player2Trofeu1GO.SetActive(false);
			Player2Trofeu2GO.SetActive(false);
			Player2Trofeu3GO.SetActive(false);
		}
		if(Player2Trofeus == 1){
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(false);
			Player2Trofeu3GO.SetActive(false);
		}
		if(Player2Trofeus == 2){
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(false);
		}
		if(Player2Trofeus == 3){
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(true);
		}

		yield return new WaitForSeconds(1.0f);
		
		// The round's results are over: its win flags are cleared, so a drawn round gives nobody a trophy.
		Player1Win = Player2Win = false;
		// The finish buttons appear only after both one-second pauses.
		ButtonsFinishGO.SetActive(true);
	}
}
