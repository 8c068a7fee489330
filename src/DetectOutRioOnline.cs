/*
 * Handles a player entering the river trigger. Start waits until both player clones exist and
 * caches them. On entry each player is knocked away at speed 8 along its own throw transform's
 * forward axis, once per player for the life of this component. Only the peer that owns that
 * player marks it as in the water and sets the static dead flag for its movement class.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class DetectOutRioOnline : MonoBehaviour
{
	public GameObject PlayerP1;
	public GameObject PlayerP2;
	public Transform ThrowObjects;
	public Transform ThrowObjectsP2;
	/// <summary>
	/// Per-instance guards, so each player is thrown at most once by this trigger and later entries
	/// are ignored.
	/// </summary>
	public bool ThrowPlayerOneTime;
	public bool ThrowPlayer2OneTime;
	public virtual IEnumerator Start()
	{
		while (!GameObject.Find("PlayerP1(Clone)")) yield return null;
		while (!GameObject.Find("PlayerP2(Clone)")) yield return null;
		PlayerP1 = (GameObject)GameObject.Find("PlayerP1(Clone)");
		PlayerP2 = (GameObject)GameObject.Find("PlayerP2(Clone)");
	}

	public virtual void OnTriggerEnter(Collider Col)
	{
		if (Col.gameObject == PlayerP1 && !ThrowPlayerOneTime)
		{
			// Player one's death state is set only on the server.
			if (Network.isServer)
			{
				((PlayerMovementOnline)PlayerP1.GetComponent(typeof(PlayerMovementOnline))).InWater = true;
				PlayerMovementOnline.IsDead = true;
			}
			// This velocity is set on every peer where the trigger fires, not only on the owning
			// one.
			PlayerP1.GetComponent<Rigidbody>().velocity = ThrowObjects.transform.forward * 8;
			ThrowPlayerOneTime = true;
		}
		if (Col.gameObject == PlayerP2 && !ThrowPlayer2OneTime)
		{
			// Player two's death state is set only on the client.
			if (Network.isClient)
			{
				((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).InWater = true;
				Player2MovementOnline.IsDead = true;
			}
			PlayerP2.GetComponent<Rigidbody>().velocity = ThrowObjectsP2.transform.forward * 8;
			ThrowPlayer2OneTime = true;
		}
	}
}
