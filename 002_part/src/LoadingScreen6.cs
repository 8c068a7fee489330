using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of Bomber Challenge: loads the round for SceneNumber.
/// </summary>
[System.Serializable]
public class LoadingScreen6 : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
}
