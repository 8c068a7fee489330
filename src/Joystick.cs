using UnityEngine;
using System.Collections;

/// <summary>
/// Touch joystick on "LeftJoystick". A touch that begins within twice Range of the joystick's
/// screen position takes it; while the touch is held, position is the drag against that centre,
/// -1 to 1 on each axis. Without a touch position is zero.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	public Vector2 position;
	public float Range = 100;
	private bool Held;

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
			Held = (Input.mousePosition - transform.position).magnitude <= Range * 2;
		if (!Input.GetMouseButton(0))
			Held = false;
		if (Held)
		{
			Vector3 drag = Input.mousePosition - transform.position;
			position = new Vector2(Mathf.Clamp(drag.x / Range, -1, 1), Mathf.Clamp(drag.y / Range, -1, 1));
		}
		else
			position = Vector2.zero;
	}

	/// <summary>
	/// The movement scripts call this when their game ends: the joystick goes away.
	/// </summary>
	public void Disable()
	{
		position = Vector2.zero;
		gameObject.SetActive(false);
	}
}
