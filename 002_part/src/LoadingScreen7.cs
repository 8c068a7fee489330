using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of Soccer Funny: loads the round for SceneNumber.
/// </summary>
[System.Serializable]
public class LoadingScreen7 : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
}
