using UnityEngine;
using System.Collections;

/// <summary>
/// Store bridge: how many of each paid kit the player owns.
/// </summary>
[System.Serializable]
public class ComunicateWithJS : MonoBehaviour
{
	[System.NonSerialized]
	public static int UnlockedGameOwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT4OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT5OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT6OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT7OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT8OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT9OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT10OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT14OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT15OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT16OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT17OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT18OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT19OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT20OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT21OwnedStatic;
}
