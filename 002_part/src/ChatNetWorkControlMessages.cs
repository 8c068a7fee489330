using UnityEngine;
using System.Collections;

/// <summary>
/// Lobby chat: sends a typed line and keeps where the next one stacks.
/// </summary>
[System.Serializable]
public class ChatNetWorkControlMessages : MonoBehaviour
{
	[System.NonSerialized]
	public static float AtualMessagePosY;
	[System.NonSerialized]
	public static bool FullScreenMessages;
}
