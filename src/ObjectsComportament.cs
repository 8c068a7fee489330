/*
 * Gives the object a short random spin at spawn. It sets the ConstantForce x torque to +80 or -80,
 * holds it for 0.1 s, then zeroes it and disables this component.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ObjectsComportament : MonoBehaviour
{
	public ConstantForce ThisConstantForce;

	public int ConstantForceDirection;

	public virtual IEnumerator Start()
	{
		// The int overload of Range returns 0 or 1, giving each direction an equal chance.
		this.ConstantForceDirection = UnityEngine.Random.Range(0, 2);
		this.ThisConstantForce = GetComponent<ConstantForce>();
		if (this.ConstantForceDirection == 0)
		{
			Vector3 torque = this.ThisConstantForce.torque;
			torque.x = 80f;
			this.ThisConstantForce.torque = torque;
		}
		else
		{
			Vector3 torque = this.ThisConstantForce.torque;
			torque.x = -80f;
			this.ThisConstantForce.torque = torque;
		}
		yield return new WaitForSeconds(0.1f);
		Vector3 stopTorque = this.ThisConstantForce.torque;
		stopTorque.x = 0f;
		this.ThisConstantForce.torque = stopTorque;
		base.enabled = false;
		yield break;
	}

	public virtual void Main()
	{
	}
}
