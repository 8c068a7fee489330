using UnityEngine;
using System.Collections;

/// <summary>
/// Ends an Olympic Race round and decides its winner.
/// </summary>
[System.Serializable]
public class OnlineEndGameOLY : MonoBehaviour
{
	[System.NonSerialized]
	public static bool EndGame;
	[System.NonSerialized]
	public static bool Player1StopTime;
	[System.NonSerialized]
	public static bool Player2StopTime;
	[System.NonSerialized]
	public static bool Player3StopTime;
	[System.NonSerialized]
	public static bool Player4StopTime;
	[System.NonSerialized]
	public static string Player1WinText;
	[System.NonSerialized]
	public static string Player2WinText;
	[System.NonSerialized]
	public static string Player3WinText;
	[System.NonSerialized]
	public static string Player4WinText;
}
