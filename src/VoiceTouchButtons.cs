/*
 * Ties a button to one of four voice sounds by its GameObject name. On click, it raises the
 * matching static PlaySound flag on VoicePlayer1 when this peer is the server, or on VoicePlayer2
 * when it is a client.
 */
using UnityEngine;


[System.Serializable]
public class VoiceTouchButtons : MonoBehaviour {	//VOICE TOUCH BUTTONS
	public bool ThisIsVoiceSound1Button = false;
 	public bool ThisIsVoiceSound2Button = false;
 	public bool ThisIsVoiceSound3Button = false;
 	public bool ThisIsVoiceSound4Button = false;
 
 	/// <summary>
 	/// Only sets flags to true, so a flag ticked in the inspector stays set, and any other object
 	/// name leaves all four unchanged.
 	/// </summary>
 	public virtual void Start () {
 		if(gameObject.name == "VoiceSound1")		ThisIsVoiceSound1Button		= true;
 		if(gameObject.name == "VoiceSound2")		ThisIsVoiceSound2Button		= true;
 		if(gameObject.name == "VoiceSound3")		ThisIsVoiceSound3Button		= true;
 		if(gameObject.name == "VoiceSound4")		ThisIsVoiceSound4Button		= true;
 	}
 
 	/// <summary>
 	/// With no active server or client role, no flag is raised.
 	/// </summary>
 	public virtual void OnClick () {
 		if(ThisIsVoiceSound1Button == true){
 			if(Network.isServer)	VoicePlayer1.PlaySound1 = true;
  			if(Network.isClient)	VoicePlayer2.PlaySound1 = true;
  		}
 		if(ThisIsVoiceSound2Button == true){
 			if(Network.isServer)	VoicePlayer1.PlaySound2 = true;
  			if(Network.isClient)	VoicePlayer2.PlaySound2 = true;
 		}
 		if(ThisIsVoiceSound3Button == true){
 			if(Network.isServer)	VoicePlayer1.PlaySound3 = true;
  			if(Network.isClient)	VoicePlayer2.PlaySound3 = true;
 		}
 		if(ThisIsVoiceSound4Button == true){
 			if(Network.isServer)	VoicePlayer1.PlaySound4 = true;
  			if(Network.isClient)	VoicePlayer2.PlaySound4 = true;
 		}
 	}
}
