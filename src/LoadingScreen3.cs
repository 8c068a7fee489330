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

	/// <summary>
	/// Olympic Race has one map, SceneNumber 0.
	/// The wait gives every player of the room time to reach this scene before the round loads.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("OlympicRaceRound" + SceneNumber);
	}
}
