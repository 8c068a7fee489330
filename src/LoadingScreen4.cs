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

	/// <summary>
	/// SceneNumber 0 or 1 is the map picked in the lobby minus one.
	/// The wait gives every player of the room time to reach this scene before the round loads.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("CaptureTheFlagRound" + SceneNumber);
	}
}
