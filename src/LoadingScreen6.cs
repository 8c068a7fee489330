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

	/// <summary>
	/// Bomber Challenge has one map, SceneNumber 0.
	/// The wait gives every player of the room time to reach this scene before the round loads.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("BomberChallengeRound" + SceneNumber);
	}
}
