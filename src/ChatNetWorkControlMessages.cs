using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Lobby chat: sends a typed line and keeps where the next one stacks.
/// </summary>
[System.Serializable]
public class ChatNetWorkControlMessages : MonoBehaviour
{
	// Y of the next line in the chat group: 0 for the first, 15 lower for each line after it
	// (NetWorkChatNoMineReceive stacks the lines).
	[System.NonSerialized]
	public static float AtualMessagePosY;
	// Set by NetWorkChatNoMineReceive once lines are in the chat.
	[System.NonSerialized]
	public static bool FullScreenMessages;

	public GameObject ChatOnlineGOPrefab;
	public InputField InputFieldChat;
	public Transform MessagesControl;

	/// <summary>
	/// Send button of the chat. The line is a network object: its ChatNetworkGO reads the field,
	/// sends SendThisChat to everyone and clears the field. Under MessagesControl,
	/// NetWorkChatNoMineReceive stacks it in the chat group as it stacks the others' lines.
	/// </summary>
	public virtual void SendChat()
	{
		if(InputFieldChat.text.Length > 0 && (Network.isServer || Network.isClient))
		{
			GameObject MyMessage = (GameObject)Network.Instantiate(ChatOnlineGOPrefab, ChatOnlineGOPrefab.transform.position, ChatOnlineGOPrefab.transform.rotation, 0);
			MyMessage.transform.parent = MessagesControl;
		}
	}
}
