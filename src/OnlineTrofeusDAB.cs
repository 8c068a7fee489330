/*
 * Shows each player's trophy count at the end of a round and then reveals the finish buttons.
 * Start runs as a coroutine. It adds one trophy for each player whose static win flag is set, then
 * waits one second. It then shows the first N of that player's six trophy objects and hides the
 * rest. After another second it enables ButtonsFinishGO. This class never sets the win flags, and
 * because the flags and counts are statics they carry over between scene loads.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class OnlineTrofeusDAB : MonoBehaviour
{
	/// <summary>
	/// This class only reads the win flags and never clears them, so while a flag stays true, each
	/// run of Start adds another trophy.
	/// </summary>
	[NonSerialized]
	public static bool Player1Win;
	
	[NonSerialized]
	public static bool Player2Win;
	
	/// <summary>
	/// Running trophy totals. Only counts from 0 to 6 have a display case.
	/// </summary>
	[NonSerialized]
	public static int Player1Trofeus;
	
	[NonSerialized]
	public static int Player2Trofeus;
	
	/// <summary>
	/// Trophy slots in order. A count of N shows slots 1 to N for that player and hides the rest.
	/// </summary>
	public GameObject Player1Trofeu1GO;
	
	public GameObject Player1Trofeu2GO;
	
	public GameObject Player1Trofeu3GO;
	
	public GameObject Player1Trofeu4GO;
	
	public GameObject Player1Trofeu5GO;
	
	public GameObject Player1Trofeu6GO;
	
	public GameObject Player2Trofeu1GO;
	
	public GameObject Player2Trofeu2GO;
	
	public GameObject Player2Trofeu3GO;
	
	public GameObject Player2Trofeu4GO;
	
	public GameObject Player2Trofeu5GO;
	
	public GameObject Player2Trofeu6GO;
	
	public GameObject ButtonsFinishGO;
	
	/// <summary>
	/// Unity runs a Start that returns IEnumerator as a coroutine, so the waits below delay the
	/// display without blocking the frame.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		if ( Player1Win )
		{
			Player1Trofeus++;
		}
		
		if ( Player2Win )
		{
			Player2Trofeus++;
		}
		
		// The counts are updated before this first wait, so any code reading them during the wait
		// already sees the new totals.
		yield return new WaitForSeconds(1f);
		
		// A count outside 0 to 6 matches no case and leaves the trophy objects as they were. For
		// example, a count of 7 changes nothing in the first player's row.
		if ( Player1Trofeus == 0 )
		{
			Player1Trofeu1GO.SetActive(false);
			Player1Trofeu2GO.SetActive(false);
			Player1Trofeu3GO.SetActive(false);
			Player1Trofeu4GO.SetActive(false);
			Player1Trofeu5GO.SetActive(false);
			Player1Trofeu6GO.SetActive(false);
		}
		
		if ( Player1Trofeus == 1 )
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(false);
			Player1Trofeu3GO.SetActive(false);
			Player1Trofeu4GO.SetActive(false);
			Player1Trofeu5GO.SetActive(false);
			Player1Trofeu6GO.SetActive(false);
		}
		
		if ( Player1Trofeus == 2 )
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(false);
			Player1Trofeu4GO.SetActive(false);
			Player1Trofeu5GO.SetActive(false);
			Player1Trofeu6GO.SetActive(false);
		}
		
		if ( Player1Trofeus == 3 )
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(true);
			Player1Trofeu4GO.SetActive(false);
			Player1Trofeu5GO.SetActive(false);
			Player1Trofeu6GO.SetActive(false);
		}
		
		if ( Player1Trofeus == 4 )
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(true);
			Player1Trofeu4GO.SetActive(true);
			Player1Trofeu5GO.SetActive(false);
			Player1Trofeu6GO.SetActive(false);
		}
		
		if ( Player1Trofeus == 5 )
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(true);
			Player1Trofeu4GO.SetActive(true);
			Player1Trofeu5GO.SetActive(true);
			Player1Trofeu6GO.SetActive(false);
		}
		
		if ( Player1Trofeus == 6 )
		{
			Player1Trofeu1GO.SetActive(true);
			Player1Trofeu2GO.SetActive(true);
			Player1Trofeu3GO.SetActive(true);
			Player1Trofeu4GO.SetActive(true);
			Player1Trofeu5GO.SetActive(true);
			Player1Trofeu6GO.SetActive(true);
		}
		
		// The second player's row follows the same rule. For example, a count of 2 shows
		// Player2Trofeu1GO and Player2Trofeu2GO and hides the other four.
		if ( Player2Trofeus == 0 )
		{
			Player2Trofeu1GO.SetActive(false);
			Player2Trofeu2GO.SetActive(false);
			Player2Trofeu3GO.SetActive(false);
			Player2Trofeu4GO.SetActive(false);
			Player2Trofeu5GO.SetActive(false);
			Player2Trofeu6GO.SetActive(false);
		}
		
		if ( Player2Trofeus == 1 )
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(false);
			Player2Trofeu3GO.SetActive(false);
			Player2Trofeu4GO.SetActive(false);
			Player2Trofeu5GO.SetActive(false);
			Player2Trofeu6GO.SetActive(false);
		}
		
		if ( Player2Trofeus == 2 )
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(false);
			Player2Trofeu4GO.SetActive(false);
			Player2Trofeu5GO.SetActive(false);
			Player2Trofeu6GO.SetActive(false);
		}
		
		if ( Player2Trofeus == 3 )
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(true);
			Player2Trofeu4GO.SetActive(false);
			Player2Trofeu5GO.SetActive(false);
			Player2Trofeu6GO.SetActive(false);
		}
		
		if ( Player2Trofeus == 4 )
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(true);
			Player2Trofeu4GO.SetActive(true);
			Player2Trofeu5GO.SetActive(false);
			Player2Trofeu6GO.SetActive(false);
		}
		
		if ( Player2Trofeus == 5 )
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(true);
			Player2Trofeu4GO.SetActive(true);
			Player2Trofeu5GO.SetActive(true);
			Player2Trofeu6GO.SetActive(false);
		}
		
		if ( Player2Trofeus == 6 )
		{
			Player2Trofeu1GO.SetActive(true);
			Player2Trofeu2GO.SetActive(true);
			Player2Trofeu3GO.SetActive(true);
			Player2Trofeu4GO.SetActive(true);
			Player2Trofeu5GO.SetActive(true);
			Player2Trofeu6GO.SetActive(true);
		}
		
		// The finish buttons appear one second after the trophy rows are updated, which is about
		// two seconds after Start begins.
		yield return new WaitForSeconds(1f);
		ButtonsFinishGO.SetActive(true);
		yield break;
	}
	
	/// <summary>
	/// Has an empty body, so calling it does nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
