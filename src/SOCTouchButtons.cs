/*
 * Turns presses on the on-screen touch buttons into action flags on the character that belongs to
 * this client. Start works out which of four buttons this object is by matching it against scene
 * objects named TouchButton1 to TouchButton4. Buttons 1 and 3 act once per click (kick or throw,
 * and jump), while buttons 2 and 4 are held: pointer down sets running or down, and pointer up
 * clears it. Clients 1 and 2 drive SoccerFunnyP1/P2 and clients 3 and 4 drive
 * Player3Movement/Player4Movement, while any other client number does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class SOCTouchButtons : MonoBehaviour
{
	public bool ThisisButton1;

	public bool ThisisButton2;

	public bool ThisisButton3;

	public bool ThisisButton4;

	/// <summary>
	/// GameObject.Find returns the first active object with a given name, so a button recognises
	/// itself only if it is that first match. Start never sets a flag to false, so a flag ticked in
	/// the Inspector stays on.
	/// </summary>
	public virtual void Start()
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

	public virtual void OnClick()
	{
		if (ThisisButton1)
		{
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
			{
				SoccerFunnyP1.KickSoccerBall = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
			{
				SoccerFunnyP2.KickSoccerBall = true;
			}
			// Clients 3 and 4 throw instead of kicking, and only while TakeObjectP3/P4.Pegou is
			// true; otherwise the click does nothing for them.
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3 && TakeObjectP3.Pegou)
			{
				VoiceSoundsP3.EnableAttackSoundGO = true;
				TakeObjectP3.LanceObjeto = true;
				Player3Movement.IsThrowObject = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4 && TakeObjectP4.Pegou)
			{
				VoiceSoundsP4.EnableAttackSoundGO = true;
				TakeObjectP4.LanceObjeto = true;
				Player4Movement.IsThrowObject = true;
			}
		}
		if (ThisisButton3)
		{
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
			{
				SoccerFunnyP1.Jump = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
			{
				SoccerFunnyP2.Jump = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
			{
				Player3Movement.Jump = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
			{
				Player4Movement.Jump = true;
			}
			print("Button3");
		}
	}

	public virtual void OnPointerDown()
	{
		// A hold can only begin while a round is running and not yet over.
		if (ThisisButton2 && (OnlineRoundStartSOC.RoundStartNow && !OnlineEndGameSOC.EndGame))
		{
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
			{
				SoccerFunnyP1.IsRunning = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
			{
				SoccerFunnyP2.IsRunning = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
			{
				Player3Movement.IsRunning = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
			{
				Player4Movement.IsRunning = true;
			}
		}
		if (ThisisButton4 && (OnlineRoundStartSOC.RoundStartNow && !OnlineEndGameSOC.EndGame))
		{
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
			{
				SoccerFunnyP1.IsDown = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
			{
				SoccerFunnyP2.IsDown = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
			{
				Player3Movement.IsDown = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
			{
				Player4Movement.IsDown = true;
			}
		}
	}

	public virtual void OnPointerUp()
	{
		// Release is not gated on the round state, so a hold started during play is still cleared
		// if the round ends before the finger lifts.
		if (ThisisButton2)
		{
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
			{
				SoccerFunnyP1.IsRunning = false;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
			{
				SoccerFunnyP2.IsRunning = false;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
			{
				Player3Movement.IsRunning = false;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
			{
				Player4Movement.IsRunning = false;
			}
		}
		if (!ThisisButton4)
		{
			return;
		}
		if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
		{
			print("Levantou o Botao 4");
			SoccerFunnyP1.IsDown = false;
		}
		if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
		{
			SoccerFunnyP2.IsDown = false;
		}
		if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
		{
			Player3Movement.IsDown = false;
		}
		if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
		{
			Player4Movement.IsDown = false;
		}
	}
}
