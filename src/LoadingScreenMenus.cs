using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of the minigames menus: loads the scene for SceneNumber (0 the room lobby
/// "MultiPlayerMenu", 4 the main menu "PrincipalMenu", 5 Fight Arena practice "FightArenaPractice").
/// </summary>
[System.Serializable]
public class LoadingScreenMenus : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;

	/// <summary>
	/// The 1 s wait shows the loading screen; memory is freed before the scene switch so the old
	/// assets are released, as LoadingScreenAndMyName does.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1f);
		System.GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		while (!unloader.isDone)
		{
			yield return null;
		}
		if (SceneNumber == 0)
		{
			Application.LoadLevel("MultiPlayerMenu");
		}
		if (SceneNumber == 4)
		{
			Application.LoadLevel("PrincipalMenu");
		}
		if (SceneNumber == 5)
		{
			Application.LoadLevel("FightArenaPractice");
		}
	}
}
