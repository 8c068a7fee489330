/*
 * Seats a networked player on a cannon: Start freezes its rigidbody, waits four seconds, finds the
 * cannon by name, triggers the mount animation and parents the player at a fixed local offset with
 * zero rotation. After another second, only the owning instance reparents the scene's
 * CameraPosition object behind the player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CannonWarP1 : MonoBehaviour
{
	public NetworkView NetView;

	public Transform CanhaoTrans;

	public Rigidbody ThisRigidbody;

	public Animator PlayerAnimator;

	public Collider ThisCollider;

	public GameObject CameraPosition;

	public virtual IEnumerator Start()
	{
		NetView = GetComponent<NetworkView>();
		CameraPosition = GameObject.Find("CameraPosition");
		// Freezing all constraints stops physics from moving the body once it rides the cannon.
		ThisRigidbody.constraints = RigidbodyConstraints.FreezeAll;
		yield return new WaitForSeconds(4);
		CanhaoTrans = GameObject.Find("CAWCanhaoGOP1(Clone)").transform;
		PlayerAnimator.SetTrigger("DABOnCanhao");
		transform.parent = CanhaoTrans;
		transform.localPosition = new Vector3(0, -0.139f, -0.57f);
		Vector3 vector = new Vector3(0, 0, 0);
		Quaternion rot = transform.localRotation;
		rot.eulerAngles = vector;
		transform.localRotation = rot;
		yield return new WaitForSeconds(1);
		// Remote copies skip this, so each client's camera follows only its own player.
		if (NetView.isMine)
		{
			CameraPosition.transform.parent = transform;
			CameraPosition.transform.localPosition = new Vector3(0, 2.57f, -2.44f);
			Vector3 vector2 = new Vector3(15.14795f, 0.009274215f, 4.762212E-06f);
			Quaternion quaternion = CameraPosition.transform.localRotation;
			quaternion.eulerAngles = vector2;
			CameraPosition.transform.localRotation = quaternion;
		}
	}

	public virtual void Main()
	{
	}
}
