/*
 * Runs the end-of-round Continue and Results buttons for host, client and offline play. Start
 * picks the button's role from its object name and sets its label from the OnlineTrofeusCAF
 * counts, flagging a return to the menu once any player has 3. A host click sets CallNextRound,
 * which FixedUpdate acts on locally and also sends to clients by RPC so they load the same scene.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

[Serializable]
public class CAFButtonsFinish : MonoBehaviour
{
	public NetworkView NetView;
	public bool ThisIsButtonVerResultadosGO;
	public bool ThisIsButtonContinuarGO;
	
	public Text ThisText;

	public bool CallNextRound;
	
	public GameObject ResultadosGO;
	
	public GameObject AguardeOServerGO;
	
	public bool VoltarAoMenu;
	
	/// <summary>
	/// The role flags come only from the object's name, so a renamed object gets neither role and
	/// only the offline branch of OnClick still does anything.
	/// </summary>
	public IEnumerator Start (){
		NetView = GetComponent<NetworkView>();
		ThisText = GetComponent<Text>();

		if(gameObject.name == "ProximaPartidaText") ThisIsButtonContinuarGO = true;
		if(gameObject.name == "ResultadosText") ThisIsButtonVerResultadosGO = true;

		yield return new WaitForSeconds(0.1f);
		
		if(ThisIsButtonContinuarGO){
			if(Network.isServer){
				if(OnlineTrofeusCAF.Player1Trofeus < 3 && OnlineTrofeusCAF.Player2Trofeus < 3 && OnlineTrofeusCAF.Player3Trofeus < 3 && OnlineTrofeusCAF.Player4Trofeus < 3)  ThisText.text = "Proxima Partida";
				// Exactly 3 ends the match: the label becomes Continuar and VoltarAoMenu makes
				// ServerCallNextRound load the menu instead of reloading this scene; a count above
				// 3 matches neither test here and leaves the label as it was.
				if(OnlineTrofeusCAF.Player1Trofeus == 3 || OnlineTrofeusCAF.Player2Trofeus == 3 || OnlineTrofeusCAF.Player3Trofeus == 3 || OnlineTrofeusCAF.Player4Trofeus == 3){
					ThisText.text = "Continuar";
					VoltarAoMenu = true;
					EVMEVEXMultiplayerManager.Jogar = false;
				}
			}
			// Clients show a waiting label and follow the host's step, noting when it leads to the menu.
			if(Network.isClient){
				ThisText.text = "Aguarde";
				if(OnlineTrofeusCAF.Player1Trofeus == 3 || OnlineTrofeusCAF.Player2Trofeus == 3 || OnlineTrofeusCAF.Player3Trofeus == 3 || OnlineTrofeusCAF.Player4Trofeus == 3){
					VoltarAoMenu = true;
					EVMEVEXMultiplayerManager.Jogar = false;
				}
			}
		}
	}
	
	public void FixedUpdate (){
		if(ThisIsButtonContinuarGO && !Network.isClient && !Network.isServer) ThisText.text = "Continuar";
		
		if(ThisIsButtonContinuarGO){
			if(CallNextRound) ServerCallNextRound();
			// The host resends its flag on every fixed step; on a client this call only writes the
			// flag back to itself, and the host's RPC is what changes it.
			if(Network.isServer) NetView.RPC("CheckCallNextRound",RPCMode.Others, CallNextRound);
			if(Network.isClient) CheckCallNextRound(CallNextRound);
		}
	}
	
	public void OnClick (){
		if(ThisIsButtonContinuarGO){
			if(Network.isServer){
				OnlineEndGameCAF.EndGame = false;
				OnlineRoundStartCAF.RoundStartNow = false;
				CallNextRound = true;
			}
	
			if(Network.isClient){
				AguardeOServerGO.SetActive(true);
				ResultadosGO.SetActive(false);
				StartCoroutine(WaitClient());
			}
		}
		
		if(ThisIsButtonVerResultadosGO){
			ResultadosGO.SetActive(true);
		}
		
		// With no connection every button, the results one included, sets both flags, so the next
		// FixedUpdate loads the menu.
		if(!Network.isServer && !Network.isClient){
			CallNextRound = true;
			VoltarAoMenu = true;
			OnlineEndGameCAF.EndGame = false;
			OnlineRoundStartCAF.RoundStartNow = false;
			EVMEVEXMultiplayerManager.Jogar = false;
		}
	}
	
	public IEnumerator WaitClient (){
		yield return new WaitForSeconds(3.0f);
		AguardeOServerGO.SetActive(false);
	}
	
	/// <summary>
	/// Reloading the loaded scene starts another round; the static round flags are cleared on both
	/// paths.
	/// </summary>
	public void ServerCallNextRound (){
		if(!VoltarAoMenu){
			Application.LoadLevel(Application.loadedLevel);
			OnlineEndGameCAF.EndGame = false;
			OnlineRoundStartCAF.RoundStartNow = false;
		}else{
			Application.LoadLevel("MultiPlayerMenu");
			OnlineEndGameCAF.EndGame = false;
			OnlineRoundStartCAF.RoundStartNow = false;
		}
	}
	
	[RPC]
	public void CheckCallNextRound (bool NewCallNextRound){
		CallNextRound = NewCallNextRound;
	}
}
