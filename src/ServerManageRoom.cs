/*
 * Lets the server choose a player slot to kick. The object's name selects slot 2, 3 or 4 at start,
 * and a click on the server shows the confirmation panel, stores the slot in the static
 * KickPlayerManager.PlayerKickNumber and sets the prompt text.
 */
using UnityEngine;

public class ServerManageRoom : MonoBehaviour {
	public bool ThisIsJogador2Text;
	public bool ThisIsJogador3Text;
	public bool ThisIsJogador4Text;
	
	public GameObject KickPlayerBackGroundGO;
	
	public UnityEngine.UI.Text KickPlayerText;

	void Start () {
	  if(gameObject.name == "Jogador2Text"){ThisIsJogador2Text = true;}
		if(gameObject.name == "Jogador3Text"){ThisIsJogador3Text = true;}
		if(gameObject.name == "Jogador4Text"){ThisIsJogador4Text = true;}
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}

	
	/// <summary>
	/// Clients ignore clicks, and an object with none of the three names sets no flag, so nothing
	/// happens.
	/// </summary>
	void OnClick(){
		if(Network.isServer){
			if(ThisIsJogador2Text){
				KickPlayerBackGroundGO.SetActive(true);
				KickPlayerManager.PlayerKickNumber = 2;
				KickPlayerText.text = "Deseja remover o Jogador 2?";}
			if(ThisIsJogador3Text){
				KickPlayerBackGroundGO.SetActive(true);
				KickPlayerManager.PlayerKickNumber = 3;
				KickPlayerText.text = "Deseja remover o Jogador 3?";}
			if(ThisIsJogador4Text){
				KickPlayerBackGroundGO.SetActive(true);
				KickPlayerManager.PlayerKickNumber = 4;
				KickPlayerText.text = "Deseja remover o Jogador 4?";}
		
		}
	}
}
