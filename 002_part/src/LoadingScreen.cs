using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of the arena minigame (LoadingScreen1): loads the round for SceneNumber.
/// </summary>
[System.Serializable]
public class LoadingScreen : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
}
