using UnityEngine;
using System.Collections;

/// <summary>
/// Touch joystick on "LeftJoystick": position is the drag against its centre, -1 to 1 on each axis.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	public Vector2 position;

	public void Disable()
	{
	}
}
