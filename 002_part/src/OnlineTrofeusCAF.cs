using UnityEngine;
using System.Collections;

/// <summary>
/// Capture The Flag trophies: each round's winner gains one.
/// </summary>
[System.Serializable]
public class OnlineTrofeusCAF : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Player1Win;
	[System.NonSerialized]
	public static bool Player2Win;
	[System.NonSerialized]
	public static bool Player3Win;
	[System.NonSerialized]
	public static bool Player4Win;
	[System.NonSerialized]
	public static int Player1Trofeus;
	[System.NonSerialized]
	public static int Player2Trofeus;
	[System.NonSerialized]
	public static int Player3Trofeus;
	[System.NonSerialized]
	public static int Player4Trofeus;
}
