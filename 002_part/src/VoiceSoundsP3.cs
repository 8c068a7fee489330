using UnityEngine;
using System.Collections;

/// <summary>
/// Player 3's voice lines, as VoiceSoundsP1, P2 and P4 for theirs.
/// </summary>
[System.Serializable]
public class VoiceSoundsP3 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool EnableAttackSoundGO;
	[System.NonSerialized]
	public static bool EnableDefenseSoundGO;
	[System.NonSerialized]
	public static bool PlayAttackSound1Online;
	[System.NonSerialized]
	public static bool PlayAttackSound2Online;
	[System.NonSerialized]
	public static bool PlayAttackSound3Online;
	[System.NonSerialized]
	public static bool PlayAttackSound4Online;
	[System.NonSerialized]
	public static bool PlayDefenseSound1Online;
	[System.NonSerialized]
	public static bool PlayDefenseSound2Online;
	[System.NonSerialized]
	public static bool PlayDefenseSound3Online;
	[System.NonSerialized]
	public static bool PlayDefenseSound4Online;
	[System.NonSerialized]
	public static bool PlayBeforeStartSound1Online;
	[System.NonSerialized]
	public static bool PlayBeforeStartSound2Online;
	[System.NonSerialized]
	public static bool PlayBeforeStartSound3Online;
	[System.NonSerialized]
	public static bool PlayBeforeStartSound4Online;
}
