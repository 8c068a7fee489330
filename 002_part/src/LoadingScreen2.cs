using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of Danger Bridge: loads the round for SceneNumber; RandomPlayerPlace says who starts on the cannon.
/// </summary>
[System.Serializable]
public class LoadingScreen2 : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
	[System.NonSerialized]
	public static int RandomPlayerPlace;
}
