/*
 * Drives the two buttons of the round-end screen, telling them apart by GameObject name. Start
 * waits briefly, then labels the continue button from the four static trophy counts and the
 * network role. OnClick raises CallNextRound, and FixedUpdate reacts to that flag by starting
 * ServerCallNextRound, which reloads the current scene or goes to the menu loading screen
 * depending on VoltarAoMenu. The server copies its flag to the other peers through the
 * CheckCallNextRound RPC, so clients follow when the host continues.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ButtonsFinish : MonoBehaviour
{
	public NetworkView NetView;
	public bool ThisIsButtonVerResultadosGO;
	public bool ThisIsButtonContinuarGO;

	public Text ThisText;

	public bool CallNextRound;
	public bool CallGameFinished;

	public GameObject ResultadosGO;
	public GameObject AguardeOServerGO;
	public bool VoltarAoMenu = false;
	
	public IEnumerator Start()
	{
		NetView = GetComponent<NetworkView>();
		ThisText = (Text)GetComponent(typeof(Text));

		// The role comes only from the object name; any other name keeps whatever the inspector
		// set for these two flags.
		if(gameObject.name == "ProximaPartidaText") ThisIsButtonContinuarGO = true;
		if(gameObject.name == "ResultadosText") ThisIsButtonVerResultadosGO = true;
		
		// Labels are chosen only after this 0.1 s delay, so the trophy counts and network role
		// read are those at that moment, not at Start.
		yield return new WaitForSeconds(0.1f); 
		
		if(ThisIsButtonContinuarGO)
		{
			if (Network.isServer) 
			{
				// A count above 3 passes neither test and leaves the label as it was; with counts
				// 2, 3, 0, 1 only the second test holds, giving "Continuar" and a return to the
				// menu.
				if(OnlineTrofeusFA.Player1Trofeus < 3 && OnlineTrofeusFA.Player2Trofeus < 3 && OnlineTrofeusFA.Player3Trofeus < 3 && OnlineTrofeusFA.Player4Trofeus < 3)
				{
					ThisText.text = "Proxima Partida";
				}

				if(OnlineTrofeusFA.Player1Trofeus == 3 || OnlineTrofeusFA.Player2Trofeus == 3 || OnlineTrofeusFA.Player3Trofeus == 3 || OnlineTrofeusFA.Player4Trofeus == 3)
				{
					ThisText.text = "Continuar";
					VoltarAoMenu = true;
					EVMEVEXMultiplayerManager.Jogar = false;
				}
			}

			if(Network.isClient)
			{
				if(OnlineTrofeusFA.Player1Trofeus < 3 && OnlineTrofeusFA.Player2Trofeus < 3 && OnlineTrofeusFA.Player3Trofeus < 3 && OnlineTrofeusFA.Player4Trofeus < 3)
				{
					ThisText.text = "Aguarde";
				}

				if(OnlineTrofeusFA.Player1Trofeus == 3 || OnlineTrofeusFA.Player2Trofeus == 3 || OnlineTrofeusFA.Player3Trofeus == 3 || OnlineTrofeusFA.Player4Trofeus == 3)
				{
					ThisText.text = "Continuar";
					VoltarAoMenu = true;
					EVMEVEXMultiplayerManager.Jogar = false;
				}		
			}
		}
	}	
	
	public void FixedUpdate()
	{
		// Outside a session, or when hosting with no one connected, the label is forced to
		// "Continuar" on every step, overriding what Start chose.
		if (ThisIsButtonContinuarGO)
		if(!Network.isClient && !Network.isServer || (Network.isServer && Network.connections.Length == 0))
		{
			ThisText.text = "Continuar";
			VoltarAoMenu = true;
		}

		if (ThisIsButtonContinuarGO)
		{
			
			if (CallNextRound)
			{
				// This runs on each fixed step while the flag stays set, so a new coroutine starts
				// every step until the scene changes.
				StartCoroutine(ServerCallNextRound());
			}
			if(Network.isServer && CallNextRound)
			{
				NetView.RPC("CheckCallNextRound",RPCMode.Others,CallNextRound);
			}
			if(Network.isClient && !CallNextRound)
			{
				CheckCallNextRound(CallNextRound);
			}
		}	

	}

	public void OnClick()
	{
		if(ThisIsButtonContinuarGO)
		{
		if(Network.isServer)
		{

			OnlineEndGameFA.EndGame = false;
			OnlineRoundStartFA.RoundStartNow = false;
			// && binds tighter than ||, so this reads as (all counts below 3) || VoltarAoMenu.
			if(OnlineTrofeusFA.Player1Trofeus < 3 && OnlineTrofeusFA.Player2Trofeus < 3 && OnlineTrofeusFA.Player3Trofeus < 3 && OnlineTrofeusFA.Player4Trofeus < 3 || VoltarAoMenu)
			CallNextRound = true;
		}
		if(!Network.isClient && !Network.isServer || (Network.isServer && Network.connections.Length == 0))
		{
			CallNextRound = true;
			VoltarAoMenu = true;
			OnlineEndGameFA.EndGame = false;
			OnlineRoundStartFA.RoundStartNow = false;
			EVMEVEXMultiplayerManager.Jogar = false;
		}
		// The waiting panel replaces the results for 3 seconds, then WaitClient hides it again.
		if(Network.isClient && ThisText.text == "Aguarde") 
		{
			AguardeOServerGO.SetActive(true);
			ResultadosGO.SetActive(false);
			StartCoroutine(WaitClient());
		}

		if(Network.isClient && ThisText.text == "Continuar")
		{
			CallNextRound = true;
			VoltarAoMenu = true;
		}

		}
		if(ThisIsButtonVerResultadosGO)
		{
			ResultadosGO.SetActive(true);
		}

	}

	public IEnumerator WaitClient()
	{		
		yield return new WaitForSeconds(3);
		AguardeOServerGO.SetActive(false);
	}

	public IEnumerator ServerCallNextRound()
	{
		yield return new WaitForSeconds(0.1f);
	
		// False reloads the same scene for another round; true means a player reached 3 trophies
		// or there is no connected session.
		if (VoltarAoMenu == false) 
		{
			Application.LoadLevel(Application.loadedLevel);
			OnlineEndGameFA.EndGame = false;
			OnlineRoundStartFA.RoundStartNow = false;
		}
		else
		{
			// The index is written before the load, so it already holds 0 when that scene runs.
			LoadingScreenMenus.SceneNumber = 0;
			Application.LoadLevel("LoadingScreenMenus");
			OnlineEndGameFA.EndGame = false;
			OnlineRoundStartFA.RoundStartNow = false;
		}

	}	

	/// <summary>
	/// The server invokes this remotely with its own flag; clients also call it locally from
	/// FixedUpdate.
	/// </summary>
	[RPC]
	public void CheckCallNextRound(bool NewCallNextRound)
	{
		CallNextRound = NewCallNextRound;

	}


}
