/*
 * Turns taps on the object named TouchButton1 into speed for the local racer, but only while a
 * round is running, the game has not ended and that player's time has not stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class OLYButtons : MonoBehaviour
{	
	
	public bool ThisisButton1;
	
	public void Start ()
	{		
		// Decided once at Start; any other object carrying this script ignores clicks.
		if (gameObject == GameObject.Find("TouchButton1"))
		ThisisButton1 = true;
	}
	
	public void OnClick ()
	{		

		if (ThisisButton1)
		{
		if (OnlineRoundStartOLY.RoundStartNow && !OnlineEndGameOLY.EndGame)
			{
			
			// The client number picks which racer is sped up; each tap adds 0.03, so ten taps add
			// 0.3.
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
			if (!OnlineEndGameOLY.Player1StopTime)
			OlympicRaceP1.Atualspeed = OlympicRaceP1.Atualspeed + 0.03f;
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
			if (!OnlineEndGameOLY.Player2StopTime)
			OlympicRaceP2.Atualspeed = OlympicRaceP2.Atualspeed + 0.03f;
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
			if (!OnlineEndGameOLY.Player3StopTime)
			OlympicRaceP3.Atualspeed = OlympicRaceP3.Atualspeed + 0.03f;
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
			if (!OnlineEndGameOLY.Player4StopTime) 
			OlympicRaceP4.Atualspeed = OlympicRaceP4.Atualspeed + 0.03f;
			}	
		}

	}
	
}
