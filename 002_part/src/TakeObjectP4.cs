using UnityEngine;
using System.Collections;

/// <summary>
/// Player 4's pick-up and throw in the online minigames: Pegou while holding an object, LanceObjeto asks for a throw.
/// </summary>
[System.Serializable]
public class TakeObjectP4 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Pegou;
	[System.NonSerialized]
	public static bool LanceObjeto;
}
