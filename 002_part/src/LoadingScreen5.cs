using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of Cannon War: loads the round for SceneNumber.
/// </summary>
[System.Serializable]
public class LoadingScreen5 : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
}
