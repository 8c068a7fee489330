/*
 * Shows one chat line as a networked UI Text. On start it plays a click sound and destroys itself
 * if the static DontReceiveChat flag is set. Otherwise the owning instance builds the line from
 * the player name and chat input, colors it by client number and broadcasts it through a buffered
 * RPC to SendThisChat. Remote instances wait, reapply their stored fields through SendThisChat and
 * move under MessagesControl.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
 

[System.Serializable]
public class ChatNetworkGO : MonoBehaviour {


	public AudioSource MyAudioSource;
	public AudioClip Click2Sound;
	public NetworkView NetView;
	public Text ThisText;
	InputField InputChat;
	public Transform MessagesControl;

	public float ColorRed;
	public float ColorGreen;
	public float ColorBlue;
	public string ThisChatString;
	
	public IEnumerator Start () {

		MyAudioSource = (AudioSource) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
		MyAudioSource.PlayOneShot(Click2Sound);

		if(NetWorkChatNoMineReceive.DontReceiveChat){
			Destroy(gameObject);
		} else {
			NetView = GetComponent<NetworkView>();
			ThisText = (Text) GetComponent(typeof(Text));
			if(NetView.isMine){
				InputChat = (InputField) GameObject.Find("InputFieldChat").GetComponent(typeof(InputField));
				ThisChatString = EVMEVEXMultiplayerManager.MyName + ": " + InputChat.text;
				ThisText.text = ThisChatString;
					// Client numbers 1 to 4 each get a fixed color; any other number leaves the
					// color fields and the Text color unchanged.
					if(EVMEVEXMultiplayerManager.MyClientNumber == 1){
						ColorRed = 0.3f;
						ColorGreen = 0.3f;
						ColorBlue = 0.3f;
						ThisText.color = new Color(ColorRed,ColorGreen,ColorBlue,1);
					}
					if(EVMEVEXMultiplayerManager.MyClientNumber == 2){
						ColorRed = 0.97f;
						ColorGreen = 0;
						ColorBlue = 0.14f;
						ThisText.color = new Color(ColorRed,ColorGreen,ColorBlue,1);
					}
					if(EVMEVEXMultiplayerManager.MyClientNumber == 3){
						ColorRed = 00;
						ColorGreen = 0.25f;
						ColorBlue = 1f;
						ThisText.color = new Color(ColorRed,ColorGreen,ColorBlue,1);
					}
					if(EVMEVEXMultiplayerManager.MyClientNumber == 4){
						ColorRed = 1;
						ColorGreen = 1;
						ColorBlue = 0;
						ThisText.color = new Color(ColorRed,ColorGreen,ColorBlue,1);
					}
						
				
				// AllBuffered also runs SendThisChat on this instance and keeps the call for
				// clients that connect later.
				NetView.RPC("SendThisChat", RPCMode.AllBuffered, ThisChatString, ColorRed, ColorGreen, ColorBlue);
				yield return new WaitForSeconds(0.1f);
				InputChat.text = string.Empty;
			} else {
				yield return new WaitForSeconds(.5f);
				// Passes this instance's own fields, so it shows whatever the RPC had written into
				// them by now, or their existing values otherwise.
				SendThisChat(ThisChatString, ColorRed, ColorGreen, ColorBlue);
				transform.parent = GameObject.Find("MessagesControl").transform;
			}
		}

	}
	
	[RPC]
	public void SendThisChat(string NewThisChatString, float NewColorRed, float NewColorGreen, float NewColorBlue){
		print("Chamou aqui");
		ColorRed = NewColorRed;
		ColorGreen = NewColorGreen;
		ColorBlue = NewColorBlue;
		ThisChatString = NewThisChatString;
		ThisText.text = NewThisChatString;
		ThisText.color = new Color(ColorRed,ColorGreen,ColorBlue,1);
	}
}
