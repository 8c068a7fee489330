using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of Capture The Flag: loads the round for SceneNumber.
/// </summary>
[System.Serializable]
public class LoadingScreen4 : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
}
