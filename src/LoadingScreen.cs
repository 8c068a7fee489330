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

	/// <summary>
	/// SceneNumber 0 to 5 is the map picked in the lobby minus one: map 1 loads FightArenaRound0.
	/// The wait gives every player of the room time to reach this scene before the round loads.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("FightArenaRound" + SceneNumber);
	}
}
