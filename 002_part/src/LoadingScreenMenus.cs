using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of the minigames menus: loads the scene for SceneNumber.
/// </summary>
[System.Serializable]
public class LoadingScreenMenus : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
}
