using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Moves each new chat line into the panel and stacks it. It also flags unread lines and clears the
/// panel after a server drop. State is shared through statics.
/// </summary>
[System.Serializable]
public class NetWorkChatNoMineReceive : MonoBehaviour {

	[System.NonSerialized]
	public static bool ReceiveNewMessageMine = false;

	public Transform ChatGroup;

	public GameObject ChatOnlineGO;

	public RectTransform ChatGroupRect;
	[System.NonSerialized]
	public static int ChatGroupSizeHeight;

	
	public int MessagePosY;

	[System.NonSerialized]
	public static bool DontReceiveChat;

	[System.NonSerialized]
	public static bool ReceivedNewMessage;

	public Animator ChatButton;
	public RawImage ChatButtonRawImage;
	
	public GameObject ChatBackGroundGO;
	public Canvas ChatBackGroundCanvas, ScrollBarCanvas, ChatGroupCanvas;

	[System.NonSerialized]
	public static bool DisconnectedByMe;



	public bool ClearMessagesServerDisconnected;

	/// <summary>
	/// Statics outlive the scene, so they are reset here.
	/// </summary>
	public void Start () {
		DisconnectedByMe = false;
		ReceivedNewMessage = false;
		DontReceiveChat = false;
		ReceiveNewMessageMine = false;
		ChatNetWorkControlMessages.AtualMessagePosY = 0;
	}
	public void Update () {



		if(ClearMessagesServerDisconnected){
			StartCoroutine(ClearMessages());
		}

		if(ReceivedNewMessage){
			ChatButton.enabled = true;

		} else {
			ChatButton.enabled = false;
			// Restores full opacity so the stopped animation does not leave the button faded.
			Color TempColor = ChatButtonRawImage.color;
			TempColor.a = 1f;
			ChatButtonRawImage.color = TempColor;
		}

		// This is checked before the search below, so a line found this frame is moved next frame.
		// The coroutine reparents it before its first wait, so the search stops matching and each
		// line gets one coroutine.
		if(ReceiveNewMessageMine){
			StartCoroutine(ReceiveChatOther());			
		}
	
		if(!DontReceiveChat){
			if(transform.Find("ChatOnlineGO(Clone)")){
				
				print("Tem o objeto");
				ChatOnlineGO = transform.Find("ChatOnlineGO(Clone)").gameObject;
				ReceiveNewMessageMine = true;
				// The button only signals unread lines while the chat panel is closed.
				if(!GameObject.Find("ChatBackGround") && !DontReceiveChat ){
					ReceivedNewMessage = true;
				}
				
			} else {
				ReceiveNewMessageMine = false;
			}
		}
		
	}
	
	public IEnumerator ReceiveChatOther(){
		ReceiveNewMessageMine = false;
		GameObject[] MessagesNumber = null;
		if(GameObject.FindGameObjectWithTag("Messages")){
			MessagesNumber = GameObject.FindGameObjectsWithTag("Messages");
			for(int Count = 0; Count < MessagesNumber.Length; Count += 1){
			
				if(MessagesNumber.Length > 0){
					ChatNetWorkControlMessages.FullScreenMessages = true;
				}

				
			}
		}
		
		// Each line sits 15 below the previous one while the panel grows by 30. After three lines
		// the next Y is -45 and the height is 90.
		MessagePosY = (int) ChatNetWorkControlMessages.AtualMessagePosY;
		ChatOnlineGO.transform.parent = ChatGroup;
		ChatOnlineGO.transform.localScale = new Vector3(1,1,1);
		
		yield return new WaitForSeconds(0.1f);
		
		((RectTransform) ChatOnlineGO.GetComponent(typeof(RectTransform))).anchoredPosition = new Vector2(10,MessagePosY);
		
		yield return new WaitForSeconds(0.05f);	
		
		ChatNetWorkControlMessages.AtualMessagePosY -= 15;
		ChatGroupSizeHeight += 30;
		

		yield return new WaitForSeconds(0.1f);	
		
		ChatGroupRect.sizeDelta = new Vector2(696,ChatGroupSizeHeight);
		
		
	}
	
	public void OnConnectedToServer () {
		// Chat stays muted for 3 seconds after connecting.
		DontReceiveChat = true;
		DisconnectedByMe = false;
		StartCoroutine(WaitForReceiveChat());
	}
	
	public void OnDisconnectedFromServer ( NetworkDisconnection info ) {

			// Only clients that did not leave themselves clear the panel, and the clearing runs
			// from Update.
			if(Network.isClient){

				ReceivedNewMessage = false;

				if(!DisconnectedByMe){
					ClearMessagesServerDisconnected = true;
				}

			}

		
	}
	
	public IEnumerator WaitForReceiveChat(){
		yield return new WaitForSeconds(3);
		DontReceiveChat = false;
	}
	
	public IEnumerator ClearMessages(){
		ClearMessagesServerDisconnected = false;
		// FindGameObjectsWithTag only returns active objects, so the background is activated
		// first, with its canvases off so nothing shows.
		ChatBackGroundGO.SetActive(true);
		ChatBackGroundCanvas.enabled = false;
		ScrollBarCanvas.enabled = false;
		ChatGroupCanvas.enabled = false;
		yield return new WaitForSeconds(0.03f);
		GameObject[] MessagesNumber = null;
		if(GameObject.FindGameObjectWithTag("Messages")){
			MessagesNumber = GameObject.FindGameObjectsWithTag("Messages");
			for(int Count = 0; Count < MessagesNumber.Length; Count += 1){
				if(MessagesNumber.Length > 0){
					Destroy(MessagesNumber[Count]);
					ChatGroupSizeHeight = 0;
					ChatNetWorkControlMessages.AtualMessagePosY = 0;
				}
			}
		}
		// The panel is closed again and its canvases restored whether or not there were lines.
		yield return new WaitForSeconds(0.03f);
		print("Aquiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
		ChatBackGroundGO.SetActive(false);
		ChatBackGroundCanvas.enabled = true;
		ScrollBarCanvas.enabled = true;
		ChatGroupCanvas.enabled = true;
		
	}
}
