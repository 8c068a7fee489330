/*
 * Drives an obstacle in the offline game: a spinning object that throws itself or the player on
 * contact, plus a flat fake shadow that tracks it. Start classifies the object by tag and name,
 * caches the rigidbody, the shared throw transform and player one, and picks a random spin
 * direction. Update keeps the throw direction's yaw matched to the player while the game runs and
 * samples the player's speed. LateUpdate places the shadow under the object. On a hit, the player
 * is marked dead and the object stops spinning. A ball is launched at the sampled speed, while an
 * explosion box throws the player after a short delay.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class ObjectsControl2 : MonoBehaviour
{
	/// <summary>
	/// Random.Range with int bounds excludes the upper one, so this is 0 or 1: 0 spins positive
	/// yaw, 1 spins negative.
	/// </summary>
	public int ConstantForceDirection;
	public Rigidbody ThisRigidbody;
	public bool StopRotation;
	public Transform ThrowObjects;
	public GameObject Player1;
	public float PlayerVelocity;
	public GameObject GameControlOfflineGO;
	public bool ThisIsBall;
	public bool ThisIsExplosionBox;
	public Transform Player1ThrowDirection;
	public bool PlayThrowEffectOneTime;
	public GameObject ThisFakeShadows;
	public bool ThisIsShadowBox;
	public virtual void Start()
	{
		GameControlOfflineGO = (GameObject)GameObject.Find("GameControlOffline");
		// Requires a child named "FakeShadow"; Start reads .gameObject from the result, so without
		// one it throws and the fields after it stay unset.
		ThisFakeShadows = (GameObject)transform.Find("FakeShadow").gameObject;
		if (gameObject.tag == "ShadowBox") ThisIsShadowBox = true;
		// Only these four exact names make an explosion box; every other obstacle is thrown itself
		// on contact.
		if (gameObject.name == "Box" || gameObject.name == "Box2" || gameObject.name == "Box3" || gameObject.name == "Box4") ThisIsExplosionBox = true;
		if (gameObject.name == "BolaPraiaUltra") ThisIsBall = true;
		ThisRigidbody = (Rigidbody)GetComponent<Rigidbody>();
		ThrowObjects = (Transform)GameObject.Find("ThrowObjects").gameObject.transform;
		// Found once with no waiting, so this object must start after the player clone exists.
		Player1 = (GameObject)GameObject.Find("PlayerP1(Clone)");
		ConstantForceDirection = UnityEngine.Random.Range(0, 2);
	}

	public virtual void Update()
	{
		if (!((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded)
		{
			// Copies only the player's yaw onto ThrowObjects, keeping its pitch and roll. The
			// launch direction in OnTriggerEnter therefore follows the player's facing.
			if (ThisIsBall)
			{
				float newYRotation = Player1.transform.rotation.eulerAngles.y;
				Quaternion newRot = ThrowObjects.transform.rotation;
				Vector3 euler = newRot.eulerAngles;
				euler.y = newYRotation;
				newRot.eulerAngles = euler;
				ThrowObjects.transform.rotation = newRot;
			}
			if (ThisIsExplosionBox)
			{
				float newYRotation = Player1.transform.rotation.eulerAngles.y;
				Quaternion newRot = Player1ThrowDirection.transform.rotation;
				Vector3 euler = newRot.eulerAngles;
				euler.y = newYRotation;
				newRot.eulerAngles = euler;
				Player1ThrowDirection.transform.rotation = newRot;
			}
			// Stored each frame so OnTriggerEnter can launch at the player's speed from the latest
			// sampled frame.
			PlayerVelocity = Player1.GetComponent<PlayerMovement>().Atualspeed;
		}
		if (!StopRotation)
		{
			if (ConstantForceDirection == 0)
			{
				// Spins at 200 degrees per second, scaled by frame time. Example: at 50 fps that
				// is 4 degrees per frame.
				float newYRotation = transform.rotation.eulerAngles.y + 200 * Time.deltaTime;
				Quaternion newRot = transform.rotation;
				Vector3 euler = newRot.eulerAngles;
				euler.y = newYRotation;
				newRot.eulerAngles = euler;
				transform.rotation = newRot;
			}
			else
			{
				float newYRotation = transform.rotation.eulerAngles.y - 200 * Time.deltaTime;
				Quaternion newRot = transform.rotation;
				Vector3 euler = newRot.eulerAngles;
				euler.y = newYRotation;
				newRot.eulerAngles = euler;
				transform.rotation = newRot;
			}
		}
		// Once the object is more than 2.66 units from the centre on z, the shadow is hidden;
		// nothing here shows it again.
		if (transform.position.z > 2.66f || transform.position.z < -2.66f)
		{
			ThisFakeShadows.SetActive(false);
		}
	}

	public virtual void LateUpdate()
	{
		// Shadow boxes put their shadow at -0.394 on y, while other objects use 0.1. Both copy the
		// object's x and z.
		if (!ThisIsShadowBox)
		{
			float newYPos = 0.1f;
			Vector3 position = ThisFakeShadows.transform.position;
			position.y = newYPos;
			ThisFakeShadows.transform.position = position;
			float newPosX = transform.position.x;
			Vector3 position2 = ThisFakeShadows.transform.position;
			position2.x = newPosX;
			ThisFakeShadows.transform.position = position2;
			float newPosZ = transform.position.z;
			Vector3 position3 = ThisFakeShadows.transform.position;
			position3.z = newPosZ;
			ThisFakeShadows.transform.position = position3;
			// Euler (270, 0, 0) is set in world space, so the shadow keeps the same fixed
			// orientation however the object spins.
			var euler = new Vector3(270, 0, 0);
			var newRot = ThisFakeShadows.transform.rotation;
			newRot.eulerAngles = euler;
			ThisFakeShadows.transform.rotation = newRot;
		}
		else
		{
			float newYPos = -0.394f;
			Vector3 position = ThisFakeShadows.transform.position;
			position.y = newYPos;
			ThisFakeShadows.transform.position = position;
			float newPosX = transform.position.x;
			Vector3 position2 = ThisFakeShadows.transform.position;
			position2.x = newPosX;
			ThisFakeShadows.transform.position = position2;
			float newPosZ = transform.position.z;
			Vector3 position3 = ThisFakeShadows.transform.position;
			position3.z = newPosZ;
			ThisFakeShadows.transform.position = position3;
			var euler = new Vector3(270, 0, 0);
			var newRot = ThisFakeShadows.transform.rotation;
			newRot.eulerAngles = euler;
			ThisFakeShadows.transform.rotation = newRot;
		}
	}

	public virtual void OnTriggerEnter(Collider Col)
	{
		// Any object contact with player one kills the player and frees the rigidbody, including
		// its rotation constraints, so physics can tumble it.
		if (Col.gameObject == Player1)
		{
			PlayerMovement.IsDead = true;
			ThisRigidbody.freezeRotation = false;
			ThisRigidbody.constraints = RigidbodyConstraints.None;
			StopRotation = true;
			if (!ThisIsExplosionBox)
			{
				// The ball is launched along ThrowObjects' forward at the player's last sampled
				// speed. Example: speed 15 gives velocity magnitude 15.
				ThisRigidbody.velocity = ThrowObjects.transform.forward * PlayerVelocity;
			}
			else
			{
				// Per-instance guard so repeated contacts with the same box start the explosion
				// throw only once.
				if (!PlayThrowEffectOneTime)
				{
					((PlayerMovement)Player1.GetComponent(typeof(PlayerMovement))).InExplosion = true;
					StartCoroutine(ExlosionPlayerEffect());
					PlayThrowEffectOneTime = true;
				}
			}
			// Detaching from the parent lets the freed object move on its own instead of with the
			// parent's transform.
			transform.parent = null;
		}
	}

	public virtual IEnumerator ExlosionPlayerEffect()
	{
		// After 0.1 seconds the player's velocity is replaced by 50 units per second along
		// Player1ThrowDirection's forward, which Update kept at the player's yaw.
		yield return new WaitForSeconds(0.1f);
		Player1.GetComponent<Rigidbody>().velocity = Player1ThrowDirection.transform.forward * 50;
	}
}
