using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of Olympic Race: loads the round for SceneNumber.
/// </summary>
[System.Serializable]
public class LoadingScreen3 : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
}
