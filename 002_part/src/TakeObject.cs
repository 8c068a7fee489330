using UnityEngine;
using System.Collections;

/// <summary>
/// Player 1's pick-up and throw in the online minigames: Pegou while holding an object, LanceObjeto asks for a throw.
/// </summary>
[System.Serializable]
public class TakeObject : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Pegou;
	[System.NonSerialized]
	public static bool LanceObjeto;
}
