using UnityEngine;
using System.Collections;

/// <summary>
/// Turns the menu's player with the mouse drag while customising.
/// </summary>
[System.Serializable]
public class RotateWithMouse : MonoBehaviour
{
}
