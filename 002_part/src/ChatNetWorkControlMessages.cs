using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Lobby chat: sends a typed line and keeps where the next one stacks.
/// </summary>
[System.Serializable]
public class ChatNetWorkControlMessages : MonoBehaviour
{
	// Y of the next line in the chat group: 0 for the first, 15 lower for each line after it.
	[System.NonSerialized]
	public static float AtualMessagePosY;
	// Set while lines are in the chat; the group then follows the newest line.
	[System.NonSerialized]
	public static bool FullScreenMessages;

	public GameObject ChatOnlineGOPrefab;
	public InputField InputFieldChat;
	public Transform ChatGroup;
	public RectTransform ChatGroupRect;
	// Height of the chat panel; lines below it are scrolled into view.
	public float ChatVisibleHeight = 150;

	/// <summary>
	/// Send button of the chat. The line is a network object: its ChatNetworkGO reads the field,
	/// sends SendThisChat to everyone and clears the field; here it only goes into the chat group.
	/// </summary>
	public virtual void SendChat()
	{
		if(InputFieldChat.text.Length > 0 && (Network.isServer || Network.isClient))
		{
			GameObject MyMessage = (GameObject)Network.Instantiate(ChatOnlineGOPrefab, ChatOnlineGOPrefab.transform.position, ChatOnlineGOPrefab.transform.rotation, 0);
			MyMessage.transform.parent = ChatGroup;
			MyMessage.transform.localScale = new Vector3(1,1,1);
			StartCoroutine(PlaceMyMessage(MyMessage));
		}
	}

	/// <summary>
	/// Stacks an own line as NetWorkChatNoMineReceive stacks the others' lines.
	/// </summary>
	public virtual IEnumerator PlaceMyMessage(GameObject MyMessage)
	{
		yield return new WaitForSeconds(0.1f);
		// A line sent in the first 3 s after joining destroys itself.
		if(MyMessage == null)
			yield break;
		((RectTransform) MyMessage.GetComponent(typeof(RectTransform))).anchoredPosition = new Vector2(10,AtualMessagePosY);
		AtualMessagePosY -= 15;
		NetWorkChatNoMineReceive.ChatGroupSizeHeight += 30;
		ChatGroupRect.sizeDelta = new Vector2(696,NetWorkChatNoMineReceive.ChatGroupSizeHeight);
		FullScreenMessages = true;
	}

	public virtual void Update()
	{
		// Cleared chat (Voltar or the server closing the room): the group goes back to the top.
		if(FullScreenMessages && AtualMessagePosY == 0)
		{
			FullScreenMessages = false;
			ChatGroupRect.anchoredPosition = new Vector2(ChatGroupRect.anchoredPosition.x,0);
		}
		if(FullScreenMessages && -AtualMessagePosY > ChatVisibleHeight)
			ChatGroupRect.anchoredPosition = new Vector2(ChatGroupRect.anchoredPosition.x,-AtualMessagePosY - ChatVisibleHeight);
	}
}
