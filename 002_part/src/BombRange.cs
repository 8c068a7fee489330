using UnityEngine;
using System.Collections;

/// <summary>
/// A bomb's explosion range.
/// </summary>
[System.Serializable]
public class BombRange : MonoBehaviour
{
	public int MaxRange;
}
