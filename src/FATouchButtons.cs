/*
 * Turns on-screen touch buttons into input for whichever of four players this device controls, by
 * setting static flags on that player's movement, object-carrying, voice and Capture the Flag
 * classes. EVMEVEXMultiplayerManager.MyClientNumber picks the player, and a number outside 1 to 4
 * makes every handler do nothing. Buttons 1 (throw or fire) and 3 (jump) act once in OnClick.
 * Buttons 2 (run) and 4 (IsDown) are held: OnPointerDown sets the flag and OnPointerUp clears it.
 */
using UnityEngine;

public class FATouchButtons : MonoBehaviour {

	public bool ThisisButton1;
	public bool ThisisButton2;
	public bool ThisisButton3;
	public bool ThisisButton4;

	/// <summary>
	/// Each instance finds its role by comparing its own GameObject with the first scene object
	/// named TouchButton1 to TouchButton4. An object that matches none of them keeps all four flags
	/// false and ignores every event.
	/// </summary>
	public void Start () {
		if(this.gameObject == GameObject.Find("TouchButton1")){ ThisisButton1 = true;}
		if(this.gameObject == GameObject.Find("TouchButton2")){ ThisisButton2 = true;}
		if(this.gameObject == GameObject.Find("TouchButton3")){ ThisisButton3 = true;}
		if(this.gameObject == GameObject.Find("TouchButton4")){ ThisisButton4 = true;}
	}

	public void OnClick () {

		//Ataca
		if(ThisisButton1){
			// A throw needs the local player to be holding an object (Pegou). It raises the attack
			// voice flag, the throw request and the movement throw state together.
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1 && TakeObject.Pegou){
				VoiceSoundsP1.EnableAttackSoundGO = true;
				TakeObject.LanceObjeto = true;
				PlayerMovement.IsThrowObject = true;
			}
			
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2 && TakeObjectP2.Pegou){
				VoiceSoundsP2.EnableAttackSoundGO = true;
				TakeObjectP2.LanceObjeto = true;
				Player2Movement.IsThrowObject = true;
			}

			if(EVMEVEXMultiplayerManager.MyClientNumber == 3 && TakeObjectP3.Pegou){
				VoiceSoundsP3.EnableAttackSoundGO = true;
				TakeObjectP3.LanceObjeto = true;
				Player3Movement.IsThrowObject = true;
			}
			
			if(EVMEVEXMultiplayerManager.MyClientNumber == 4 && TakeObjectP4.Pegou){
				VoiceSoundsP4.EnableAttackSoundGO = true;
				TakeObjectP4.LanceObjeto = true;
				Player4Movement.IsThrowObject = true;
			}
		
			//Atira no modo Capture the Flag
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1 && !TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag && OnlineRoundStartCAF.RoundStartNow && !CaptureTheFlagP1.Reloading){
				CaptureTheFlagP1.Fire = true;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2 && !TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag && OnlineRoundStartCAF.RoundStartNow && !CaptureTheFlagP2.Reloading){
				CaptureTheFlagP2.Fire = true;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 3 && !TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag && OnlineRoundStartCAF.RoundStartNow && !CaptureTheFlagP3.Reloading){
				CaptureTheFlagP3.Fire = true;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 4 && !TakeObjectP4.Pegou && !CaptureTheFlagP4.PegouFlag && OnlineRoundStartCAF.RoundStartNow && !CaptureTheFlagP4.Reloading){
				CaptureTheFlagP4.Fire = true;
			}
		}

		//Pula
		if(ThisisButton3){
			// Jump is set with no round-state check, unlike run and IsDown.
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1){
				PlayerMovement.Jump = true;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2){
				Player2Movement.Jump = true;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 3){
				Player3Movement.Jump = true;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 4){
				Player4Movement.Jump = true;
			}
		print("Button3");
		}
	}
	
	//Botao 2 e 4
	public void OnPointerDown () {
		//Corre
		if(ThisisButton2){
			//Testa se não está na parte da rodada que nao deixa interagi
			if(OnlineRoundStartFA.RoundStartNow && !OnlineEndGameFA.EndGame || OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame){
				// The test above groups as (FA round started and not ended) or (Capture the Flag
				// round started and not ended). Holding therefore starts only during live play in
				// either mode.
				if(EVMEVEXMultiplayerManager.MyClientNumber == 1){
					PlayerMovement.IsRunning = true;
				}
				if(EVMEVEXMultiplayerManager.MyClientNumber == 2){
					Player2Movement.IsRunning = true;
				}
				if(EVMEVEXMultiplayerManager.MyClientNumber == 3){
					Player3Movement.IsRunning = true;
				}
				if(EVMEVEXMultiplayerManager.MyClientNumber == 4){
					Player4Movement.IsRunning = true;
				}
			}
		}
		//Apaixando
		if(ThisisButton4){
			//Testa se não está na parte da rodada que nao deixa interagi
			if(OnlineRoundStartFA.RoundStartNow && !OnlineEndGameFA.EndGame || OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame){
				if(EVMEVEXMultiplayerManager.MyClientNumber == 1){
				PlayerMovement.IsDown = true;
				}
				if(EVMEVEXMultiplayerManager.MyClientNumber == 2){
					Player2Movement.IsDown = true;
				}
				if(EVMEVEXMultiplayerManager.MyClientNumber == 3){
					Player3Movement.IsDown = true;
				}
				if(EVMEVEXMultiplayerManager.MyClientNumber == 4){
					Player4Movement.IsDown = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Release clears the flag with no round check, so a run or IsDown held past the end of a round
	/// is still let go.
	/// </summary>
	public void OnPointerUp () {
		if(ThisisButton2){
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1){
				PlayerMovement.IsRunning = false;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2){
				Player2Movement.IsRunning = false;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 3){
				Player3Movement.IsRunning = false;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 4){
				Player4Movement.IsRunning = false;
			}
		}
		//Apaixando
		if(ThisisButton4){
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1){
				print ("Levantou o Botao 4");
			PlayerMovement.IsDown = false;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2){
				Player2Movement.IsDown = false;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 3){
				Player3Movement.IsDown = false;
			}
			if(EVMEVEXMultiplayerManager.MyClientNumber == 4){
				Player4Movement.IsDown = false;
			}
		}
	}
}
