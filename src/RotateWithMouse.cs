using UnityEngine;
using System.Collections;

/// <summary>
/// Turns the menu's player with the mouse drag while customising (PrincipalMenu enables it when the
/// character panel opens and disables it when the panel closes): while the button is held, each
/// pixel the pointer moves turns the player Speed degrees about the vertical axis, the way the
/// drag goes.
/// </summary>
[System.Serializable]
public class RotateWithMouse : MonoBehaviour
{
	public float Speed = 0.5f;
	private float LastMouseX;

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
			LastMouseX = Input.mousePosition.x;
		if (Input.GetMouseButton(0))
		{
			transform.Rotate(new Vector3(0, (LastMouseX - Input.mousePosition.x) * Speed, 0), Space.World);
			LastMouseX = Input.mousePosition.x;
		}
	}
}
