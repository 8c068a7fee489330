/*
 * Turns this object each frame to face the camera.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAtCamera : MonoBehaviour
{
	public Camera cameraToLookAt;
	
	public virtual void Update()
	{
		var v = cameraToLookAt.transform.position - base.transform.position;
		// Keeping only the height difference puts the look target at the camera's x and z but this
		// object's y, so the object only yaws.
		v.x = v.z = 0;
		base.transform.LookAt(cameraToLookAt.transform.position - v);
	}
}
