/*
 * Handles a pair of triggers named Left and Right that the player must enter alternately. Two
 * static flags are shared by both instances. The first entry on either side decides which side is
 * required next. Each correct entry moves PrincipalObject 7 units down x, clears the bonus flags
 * and, on the server, raises the player's Level. Entering the wrong side plays an explosion and
 * throws the player 0.1 seconds later. Start waits until the spawned player exists, so collisions
 * can only match the player after that.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LeftAndRightTriggerOnline : MonoBehaviour {
public GameObject PrincipalObject;
public GameObject GameControlOnLineGO;
/// <summary>
/// Static, so both triggers read and write the same flags, and every instance's Start clears them.
/// </summary>
[System.NonSerialized]
public static bool PlayerNeedGoLeft;
[System.NonSerialized]
public static bool PlayerNeedGoRight;
public bool ThisIsRight;
public bool ThisIsLeft;

public GameObject VLeftGO;
public GameObject VLeft2GO;
public GameObject XLeftGO;
public GameObject XLeftExplosionEffect;
public AudioClip ExplosionSound;
public AudioSource ThisAudioSource;

public GameObject VRightGO;
public GameObject VRight2GO;
public GameObject XRightGO;
public GameObject XRightExplosionEffect;
public Transform Player1ThrowDirection;
public bool PlayThrowEffectOneTime;

public GameObject PlayerP1;

public IEnumerator Start ()
{
	ThisAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;

	PlayerNeedGoLeft = false;
	PlayerNeedGoRight = false;
	// Start only ever sets these to true, so an object named neither Left nor Right keeps its
	// inspector values.
	if (this.gameObject.name == "Right")
		ThisIsRight = true;

	if (this.gameObject.name == "Left")
		ThisIsLeft = true;

	GameControlOnLineGO = GameObject.Find ("GameControlOnline");

	VRight2GO.SetActive(true);
	VLeft2GO.SetActive(true);

	// Until the player spawns, PlayerP1 is null and no collider can match it in OnTriggerEnter.
	while (!GameObject.Find("PlayerP1(Clone)"))
	{
		yield return 0;
	}

	PlayerP1 = GameObject.Find("PlayerP1(Clone)");
}

public void OnTriggerEnter (Collider Col)
{
	// With no side required yet, any collider entering hides both V*2 objects, not just the
	// player.
	if (PlayerNeedGoLeft == false && PlayerNeedGoRight == false)
	{
		VRight2GO.SetActive(false);
		VLeft2GO.SetActive(false);

		if (Col.gameObject == PlayerP1)
		{
			PrincipalObject.transform.position = new Vector3(PrincipalObject.transform.position.x - 7, PrincipalObject.transform.position.y, PrincipalObject.transform.position.z);
			GameControlOnLineGO.GetComponent<GameOnLineControl>().BonusPointsShow = false;
			BonusPointsOnline.AddPointsOneTime = false;
			if (Network.isServer)
				PlayerP1.GetComponent<PlayerMovementOnline>().Level = PlayerP1.GetComponent<PlayerMovementOnline>().Level + 1;
		
			if (ThisIsRight)
			{
				PlayerNeedGoLeft = true;
				
				VLeftGO.SetActive(true);
				VRightGO.SetActive(false);
				XRightGO.SetActive(true);
				XLeftGO.SetActive(false);
				// Without this return, the block below would see PlayerNeedGoLeft together with
				// ThisIsRight and set off the explosion on this same entry.
				return;
			}
			
			if (ThisIsLeft)
			{
				PlayerNeedGoRight = true;

				VLeftGO.SetActive(false);
				VRightGO.SetActive(true);
				XRightGO.SetActive(false);
				XLeftGO.SetActive(true);
				return;
			}
		}
	}

	// For example, with x at 10, entering Right moves it to 3 and requires Left; entering Right
	// again explodes, while entering Left moves it to -4.
	if (PlayerNeedGoLeft == true)
	{
		if (Col.gameObject == PlayerP1)
		{
			if (ThisIsLeft)
			{
				PlayerNeedGoLeft = false;
				PlayerNeedGoRight = true;

				PrincipalObject.transform.position = new Vector3(PrincipalObject.transform.position.x - 7, PrincipalObject.transform.position.y, PrincipalObject.transform.position.z);
				GameControlOnLineGO.GetComponent<GameOnLineControl>().BonusPointsShow = false;
				if (Network.isServer)
					PlayerP1.GetComponent<PlayerMovementOnline>().Level = PlayerP1.GetComponent<PlayerMovementOnline>().Level + 1;
				BonusPointsOnline.AddPointsOneTime = false;
				VLeftGO.SetActive(false);
				VRightGO.SetActive(true);
				XRightGO.SetActive(false);
				XLeftGO.SetActive(true);
				// Returning here stops the PlayerNeedGoRight block below from treating this same
				// Left entry as a wrong-side hit.
				return;
			}
			else if (ThisIsRight && PlayThrowEffectOneTime == false)
			{	
				if (Network.isServer)
					PlayerMovementOnline.IsDead = true;
				ThisAudioSource.PlayOneShot(ExplosionSound);
				XRightExplosionEffect.SetActive(true);

				if (Network.isServer)
					PlayerP1.GetComponent<PlayerMovementOnline>().InExplosion = true;

				StartCoroutine(ExlosionPlayerEffect());

				PlayThrowEffectOneTime = true;
			}
		}
	}

	if (PlayerNeedGoRight == true)
	{
		if (Col.gameObject == PlayerP1)
		{
			if (ThisIsRight)
			{
				PlayerNeedGoLeft = true;
				PlayerNeedGoRight = false;

				PrincipalObject.transform.position = new Vector3(PrincipalObject.transform.position.x - 7, PrincipalObject.transform.position.y, PrincipalObject.transform.position.z);
				GameControlOnLineGO.GetComponent<GameOnLineControl>().BonusPointsShow = false;
				if (Network.isServer)
					PlayerP1.GetComponent<PlayerMovementOnline>().Level = PlayerP1.GetComponent<PlayerMovementOnline>().Level + 1;
				BonusPointsOnline.AddPointsOneTime = false;
				VLeftGO.SetActive(true);
				VRightGO.SetActive(false);
				XRightGO.SetActive(true);
				XLeftGO.SetActive(false);
			}
			
			else if (ThisIsLeft && PlayThrowEffectOneTime == false)
			{
				if (Network.isServer)
					PlayerMovementOnline.IsDead = true;
				ThisAudioSource.PlayOneShot(ExplosionSound);
				XLeftExplosionEffect.SetActive(true);

				if (Network.isServer)
					PlayerP1.GetComponent<PlayerMovementOnline>().InExplosion = true;

				StartCoroutine(ExlosionPlayerEffect());

				PlayThrowEffectOneTime = true;
			}
		}
	}
}

public IEnumerator ExlosionPlayerEffect ()
{
	yield return new WaitForSeconds(0.1f);

	// Sets the velocity directly, replacing the current motion, and runs on every peer, not only
	// the server.
	PlayerP1.GetComponent<Rigidbody>().velocity = this.Player1ThrowDirection.transform.forward * 50;
}
}
