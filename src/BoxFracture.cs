/*
 * Breaks a crate into twelve physics-driven pieces the first time either player's collider enters
 * its trigger. The Start coroutine first waits, in a networked session only, until both player
 * clones exist. It then caches the players and this object's components. Based on the crate's
 * object name, it binds the twelve piece fields to named child objects. OnTriggerEnter sets a
 * one-shot latch and starts BoxFractureEffect, which plays the crate's sound, gives each piece a
 * Rigidbody and a fixed launch velocity, and raises Restructure three seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BoxFracture : MonoBehaviour
{
	public AudioSource ThisAudioSource;

	public AudioClip ExplosionSound;

	public AudioClip WoodBrokenSound;

	public AudioClip GlassBrokenSound;

	public Vector3 tilt = Vector3.zero;

	public float speed;

	private float circ;

	private Vector3 previousPosition;

	public Rigidbody thisRidigbody;

	public Vector3 syncPosition = Vector3.zero;

	public Vector3 syncVelocity = Vector3.zero;

	public Quaternion syncRotation = Quaternion.identity;

	public Vector3 atualPosition = Vector3.zero;

	public Quaternion atualRotation;

	/// <summary>
	/// The twelve fracture pieces, filled in Start from child objects whose names depend on the
	/// crate's own name; for a crate named Box4 they are BoxWood.001 through BoxWood.012. Each
	/// named child must exist, because Start reads gameObject straight off the result of
	/// transform.Find.
	/// </summary>
	public GameObject BoxTNT001;

	public GameObject BoxTNT002;

	public GameObject BoxTNT003;

	public GameObject BoxTNT004;

	public GameObject BoxTNT005;

	public GameObject BoxTNT006;

	public GameObject BoxTNT007;

	public GameObject BoxTNT008;

	public GameObject BoxTNT009;

	public GameObject BoxTNT010;

	public GameObject BoxTNT011;

	public GameObject BoxTNT012;

	public Vector3 BoxTNT001Position;

	public Vector3 BoxTNT002Position;

	public Vector3 BoxTNT003Position;

	public Vector3 BoxTNT004Position;

	public Vector3 BoxTNT005Position;

	public Vector3 BoxTNT006Position;

	public Vector3 BoxTNT007Position;

	public Vector3 BoxTNT008Position;

	public Vector3 BoxTNT009Position;

	public Vector3 BoxTNT010Position;

	public Vector3 BoxTNT011Position;

	public Vector3 BoxTNT012Position;

	public Vector3 BoxPiecesRotation = new Vector3(270f, 180f, 0f);

	/// <summary>
	/// Effect object shown only for crates named Box and Box2 while the pieces fly, and hidden
	/// again after the three-second wait.
	/// </summary>
	public GameObject BoxExplosionEffect;

	public Collider ThisCollider;

	public bool Fracture;

	public bool Restructure;

	public bool CallRestructureOneTime;

	public bool CallFractureOneTime;

	/// <summary>
	/// Set in Start for Box5 to Box8 and checked by OnTriggerEnter alongside the latch.
	/// </summary>
	public bool ThisIsBoxMetal;

	/// <summary>
	/// Resolved by clone name in Start; OnTriggerEnter compares the entering collider's object
	/// against these references, so a player left null never matches.
	/// </summary>
	public GameObject PlayerP1;

	public GameObject PlayerP2;

	/// <summary>
	/// Set before the coroutine starts and never cleared in this class, so each crate instance
	/// breaks at most once.
	/// </summary>
	public bool CallBoxFractureOneTime;

	public virtual IEnumerator Start()
	{
		// Only a networked session waits here; each loop yields one frame per check, and P1 must
		// appear before P2 is looked for.
		if (Network.isServer || Network.isClient)
		{
			while (!GameObject.Find("PlayerP1(Clone)"))
			{
				yield return null;
			}

			while (!GameObject.Find("PlayerP2(Clone)"))
			{
				yield return null;
			}
		}

		// Offline, these lookups run on the first frame without waiting, so a player not yet
		// spawned leaves its field null.
		PlayerP1 = GameObject.Find("PlayerP1(Clone)");
		PlayerP2 = GameObject.Find("PlayerP2(Clone)");
		ThisCollider = GetComponent<Collider>();
		ThisAudioSource = (AudioSource)GetComponent(typeof(AudioSource));
		thisRidigbody = (Rigidbody)GetComponent(typeof(Rigidbody));
		Fracture = false;
		// The metal crates (Box5 to Box8) load no pieces in Start, and a touch does not break
		// them.
		if (gameObject.name == "Box5" || gameObject.name == "Box6" || gameObject.name == "Box7" || gameObject.name == "Box8")
		{
			ThisIsBoxMetal = true;
		}

		// The crate name selects which child naming scheme fills the piece fields; a name matching
		// none of the four checks leaves them unset.
		if (gameObject.name == "Box")
		{
			BoxTNT001 = transform.Find("BoxTNT.001").gameObject;
			BoxTNT002 = transform.Find("BoxTNT.002").gameObject;
			BoxTNT003 = transform.Find("BoxTNT.003").gameObject;
			BoxTNT004 = transform.Find("BoxTNT.004").gameObject;
			BoxTNT005 = transform.Find("BoxTNT.005").gameObject;
			BoxTNT006 = transform.Find("BoxTNT.006").gameObject;
			BoxTNT007 = transform.Find("BoxTNT.007").gameObject;
			BoxTNT008 = transform.Find("BoxTNT.008").gameObject;
			BoxTNT009 = transform.Find("BoxTNT.009").gameObject;
			BoxTNT010 = transform.Find("BoxTNT.010").gameObject;
			BoxTNT011 = transform.Find("BoxTNT.011").gameObject;
			BoxTNT012 = transform.Find("BoxTNT.012").gameObject;
		}

		if (gameObject.name == "Box2")
		{
			BoxTNT001 = transform.Find("BoxRadioActive.001").gameObject;
			BoxTNT002 = transform.Find("BoxRadioActive.002").gameObject;
			BoxTNT003 = transform.Find("BoxRadioActive.003").gameObject;
			BoxTNT004 = transform.Find("BoxRadioActive.004").gameObject;
			BoxTNT005 = transform.Find("BoxRadioActive.005").gameObject;
			BoxTNT006 = transform.Find("BoxRadioActive.006").gameObject;
			BoxTNT007 = transform.Find("BoxRadioActive.007").gameObject;
			BoxTNT008 = transform.Find("BoxRadioActive.008").gameObject;
			BoxTNT009 = transform.Find("BoxRadioActive.009").gameObject;
			BoxTNT010 = transform.Find("BoxRadioActive.010").gameObject;
			BoxTNT011 = transform.Find("BoxRadioActive.011").gameObject;
			BoxTNT012 = transform.Find("BoxRadioActive.012").gameObject;
		}

		if (gameObject.name == "Box3")
		{
			BoxTNT001 = transform.Find("BoxGlass.001").gameObject;
			BoxTNT002 = transform.Find("BoxGlass.002").gameObject;
			BoxTNT003 = transform.Find("BoxGlass.003").gameObject;
			BoxTNT004 = transform.Find("BoxGlass.004").gameObject;
			BoxTNT005 = transform.Find("BoxGlass.005").gameObject;
			BoxTNT006 = transform.Find("BoxGlass.006").gameObject;
			BoxTNT007 = transform.Find("BoxGlass.007").gameObject;
			BoxTNT008 = transform.Find("BoxGlass.008").gameObject;
			BoxTNT009 = transform.Find("BoxGlass.009").gameObject;
			BoxTNT010 = transform.Find("BoxGlass.010").gameObject;
			BoxTNT011 = transform.Find("BoxGlass.011").gameObject;
			BoxTNT012 = transform.Find("BoxGlass.012").gameObject;
		}

		if (gameObject.name == "Box4")
		{
			BoxTNT001 = transform.Find("BoxWood.001").gameObject;
			BoxTNT002 = transform.Find("BoxWood.002").gameObject;
			BoxTNT003 = transform.Find("BoxWood.003").gameObject;
			BoxTNT004 = transform.Find("BoxWood.004").gameObject;
			BoxTNT005 = transform.Find("BoxWood.005").gameObject;
			BoxTNT006 = transform.Find("BoxWood.006").gameObject;
			BoxTNT007 = transform.Find("BoxWood.007").gameObject;
			BoxTNT008 = transform.Find("BoxWood.008").gameObject;
			BoxTNT009 = transform.Find("BoxWood.009").gameObject;
			BoxTNT010 = transform.Find("BoxWood.010").gameObject;
			BoxTNT011 = transform.Find("BoxWood.011").gameObject;
			BoxTNT012 = transform.Find("BoxWood.012").gameObject;
		}
	}

	public virtual IEnumerator BoxFractureEffect()
	{
		// Disabling the crate's own collider first stops further trigger events on it before any
		// piece is released.
		ThisCollider.enabled = false;
		// Box and Box2 play the explosion clip and show the effect, Box3 plays the glass clip and
		// Box4 the wood clip.
		if (gameObject.name == "Box" || gameObject.name == "Box2")
		{
			ThisAudioSource.PlayOneShot(ExplosionSound);
			BoxExplosionEffect.SetActive(true);
		}

		if (gameObject.name == "Box3")
		{
			ThisAudioSource.PlayOneShot(GlassBrokenSound);
		}

		if (gameObject.name == "Box4")
		{
			ThisAudioSource.PlayOneShot(WoodBrokenSound);
		}

		// Freezing every position and rotation axis holds the crate's own body still while its
		// child pieces receive their own Rigidbodies.
		thisRidigbody.constraints = RigidbodyConstraints.FreezeAll;
		// Pieces get Rigidbodies only at break time, so until here they are not simulated and sit
		// as part of the crate.
		BoxTNT001.AddComponent(typeof(Rigidbody));
		BoxTNT002.AddComponent(typeof(Rigidbody));
		BoxTNT003.AddComponent(typeof(Rigidbody));
		BoxTNT004.AddComponent(typeof(Rigidbody));
		BoxTNT005.AddComponent(typeof(Rigidbody));
		BoxTNT006.AddComponent(typeof(Rigidbody));
		BoxTNT007.AddComponent(typeof(Rigidbody));
		BoxTNT008.AddComponent(typeof(Rigidbody));
		BoxTNT009.AddComponent(typeof(Rigidbody));
		BoxTNT010.AddComponent(typeof(Rigidbody));
		BoxTNT011.AddComponent(typeof(Rigidbody));
		BoxTNT012.AddComponent(typeof(Rigidbody));
		// Each piece is launched along one of its own local axes, so the direction follows the
		// piece's orientation at the moment of the break; BoxTNT006, for example, leaves along its
		// negative right axis at 6 units per second, and speeds across the twelve range from 2 to
		// 6.
		BoxTNT001.GetComponent<Rigidbody>().velocity = -BoxTNT001.transform.up * 4f;
		BoxTNT002.GetComponent<Rigidbody>().velocity = BoxTNT002.transform.forward * 4f;
		BoxTNT003.GetComponent<Rigidbody>().velocity = BoxTNT003.transform.right * 4f;
		BoxTNT004.GetComponent<Rigidbody>().velocity = -BoxTNT004.transform.forward * 5f;
		BoxTNT005.GetComponent<Rigidbody>().velocity = BoxTNT005.transform.up * 5f;
		BoxTNT006.GetComponent<Rigidbody>().velocity = -BoxTNT006.transform.right * 6f;
		BoxTNT007.GetComponent<Rigidbody>().velocity = BoxTNT007.transform.up * 3f;
		BoxTNT008.GetComponent<Rigidbody>().velocity = -BoxTNT008.transform.forward * 5f;
		BoxTNT009.GetComponent<Rigidbody>().velocity = BoxTNT009.transform.right * 4f;
		BoxTNT010.GetComponent<Rigidbody>().velocity = -BoxTNT010.transform.up * 3f;
		BoxTNT011.GetComponent<Rigidbody>().velocity = BoxTNT011.transform.forward * 2f;
		BoxTNT012.GetComponent<Rigidbody>().velocity = -BoxTNT012.transform.up * 5f;
		// Mesh colliders are switched on only after the pieces have bodies and velocities; each
		// piece must carry a MeshCollider, since the result of GetComponent is used directly.
		BoxTNT001.GetComponent<MeshCollider>().enabled = true;
		BoxTNT002.GetComponent<MeshCollider>().enabled = true;
		BoxTNT003.GetComponent<MeshCollider>().enabled = true;
		BoxTNT004.GetComponent<MeshCollider>().enabled = true;
		BoxTNT005.GetComponent<MeshCollider>().enabled = true;
		BoxTNT006.GetComponent<MeshCollider>().enabled = true;
		BoxTNT007.GetComponent<MeshCollider>().enabled = true;
		BoxTNT008.GetComponent<MeshCollider>().enabled = true;
		BoxTNT009.GetComponent<MeshCollider>().enabled = true;
		BoxTNT010.GetComponent<MeshCollider>().enabled = true;
		BoxTNT011.GetComponent<MeshCollider>().enabled = true;
		BoxTNT012.GetComponent<MeshCollider>().enabled = true;
		// The pieces keep flying during this wait, and the explosion effect stays visible for the
		// full three seconds.
		yield return new WaitForSeconds(3f);
		if (gameObject.name == "Box" || gameObject.name == "Box2")
		{
			BoxExplosionEffect.SetActive(false);
		}

		// Restructure becomes true only after the wait, so it marks the end of the break sequence
		// rather than its start.
		Restructure = true;
	}

	public virtual void OnTriggerEnter(Collider Col)
	{
		// Both players share one latch, so the first player to touch the crate breaks it and any
		// later touch does nothing.
		if (Col.gameObject == PlayerP1 && !CallBoxFractureOneTime && !ThisIsBoxMetal)
		{
			CallBoxFractureOneTime = true;
			StartCoroutine(BoxFractureEffect());
		}

		// This repeats the P1 test; whichever branch runs first sets the latch, so a single
		// entering collider cannot start the coroutine twice.
		if (Col.gameObject == PlayerP2 && !CallBoxFractureOneTime && !ThisIsBoxMetal)
		{
			CallBoxFractureOneTime = true;
			StartCoroutine(BoxFractureEffect());
		}
	}
}
