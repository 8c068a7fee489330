/*
 * Turns four on-screen touch buttons into actions for the local player's character. Start works
 * out which button this object is by comparing it with objects found by name. The handlers choose
 * the BomberChallengeP1–P4 class that matches EVMEVEXMultiplayerManager.MyClientNumber and set
 * static flags on it. Button 1 sets KickBomb and button 3 requests a bomb when allowed. Buttons 2
 * and 4 keep IsRunning and IsDown true from press until release.
 */
using UnityEngine;

public class BOCTouchButtons : MonoBehaviour
{
	public bool ThisisButton1;
	public bool ThisisButton2;
	public bool ThisisButton3;
	public bool ThisisButton4;
	
	/// <summary>
	/// Find returns a single object per name, so only that object gets the matching flag. An object
	/// matching no name keeps all flags false, and every handler then does nothing.
	/// </summary>
	public void Start()
	{
		if (gameObject == GameObject.Find("TouchButton1"))
		{
			ThisisButton1 = true;
		}
		if (gameObject == GameObject.Find("TouchButton2"))
		{
			ThisisButton2 = true;
		}
		if (gameObject == GameObject.Find("TouchButton3"))
		{
			ThisisButton3 = true;
		}
		if (gameObject == GameObject.Find("TouchButton4"))
		{
			ThisisButton4 = true;
		}
	}
	
	/// <summary>
	/// Only buttons 1 and 3 act on click. Their flags are set true here and never cleared by this
	/// class.
	/// </summary>
	public void OnClick()
	{
		if (ThisisButton1 == true)
		{
			// A client number outside 1–4 matches no branch, so nothing is set.
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
				BomberChallengeP1.KickBomb = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
				BomberChallengeP2.KickBomb = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
				BomberChallengeP3.KickBomb = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
				BomberChallengeP4.KickBomb = true;
		}
		if (ThisisButton3 == true)
		{
			// The request is set only while bombs are allowed and the count is below the limit.
			// For example, with MaxBombs 2 and AtualBombs 2 the press does nothing.
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1 && BomberChallengeP1.CanCreateBomb == true && BomberChallengeP1.AtualBombs < BomberChallengeP1.MaxBombs)
			{
				BomberChallengeP1.CreateBomb = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2 && BomberChallengeP2.CanCreateBomb == true && BomberChallengeP2.AtualBombs < BomberChallengeP2.MaxBombs)
			{
				BomberChallengeP2.CreateBomb = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3 && BomberChallengeP3.CanCreateBomb == true && BomberChallengeP3.AtualBombs < BomberChallengeP3.MaxBombs)
			{
				BomberChallengeP3.CreateBomb = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4 && BomberChallengeP4.CanCreateBomb == true && BomberChallengeP4.AtualBombs < BomberChallengeP4.MaxBombs)
			{
				BomberChallengeP4.CreateBomb = true;
			}
			
			// Prints on every button-3 click, whether or not a bomb was requested.
			print("Button3");
			
		}
	}
	
	/// <summary>
	/// Presses take effect only while a round is running and the game has not ended.
	/// </summary>
	public void OnPointerDown()
	{
		if (ThisisButton2 == true && OnlineRoundStartBOC.RoundStartNow == true && OnlineEndGameBOC.EndGame == false)
		{
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
				BomberChallengeP1.IsRunning = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
				BomberChallengeP2.IsRunning = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
				BomberChallengeP3.IsRunning = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
				BomberChallengeP4.IsRunning = true;
		}

		if (ThisisButton4 == true && OnlineRoundStartBOC.RoundStartNow == true && OnlineEndGameBOC.EndGame == false)
		{
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
				BomberChallengeP1.IsDown = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
				BomberChallengeP2.IsDown = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
				BomberChallengeP3.IsDown = true;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
				BomberChallengeP4.IsDown = true;
		}
	}
	
	/// <summary>
	/// Release is not gated on round state, so a hold begun during a round is still cleared if the
	/// round ends before the finger lifts.
	/// </summary>
	public void  OnPointerUp()
	{
		
		if (ThisisButton2 == true)
		{
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
				BomberChallengeP1.IsRunning = false;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
				BomberChallengeP2.IsRunning = false;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
				BomberChallengeP3.IsRunning = false;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
				BomberChallengeP4.IsRunning = false;
		}
		if (ThisisButton4 == true)
		{
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
				BomberChallengeP1.IsDown= false;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
				BomberChallengeP2.IsDown= false;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
				BomberChallengeP3.IsDown= false;
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
				BomberChallengeP4.IsDown = false;
		}
		
	}
}
