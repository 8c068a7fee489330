/*
 * Runs a left/right fork challenge between two trigger zones, named "Right" and "Left", which
 * share two static flags saying which side the player must take next. On the first entry while
 * neither flag is set, the zone entered arms the opposite side. After that, entering the required
 * side advances the course and picks the next required side. In mode 0 the sides alternate and in
 * mode 1 the next side is random. Entering the wrong side sets off an explosion and, after a short
 * delay, throws the player. The V and X objects mark the correct and the wrong side.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LeftAndRightTrigger : MonoBehaviour
{
	public GameObject PrincipalObject;
	public GameObject GameControlOfflineGO;
	public int ModeGame;
	public int RandomNeedGO;
	public GameObject PointBonus10GO;
	[NonSerialized]
	public static bool PlayerNeedGoLeft;
	[NonSerialized]
	public static bool PlayerNeedGoRight;
	/// <summary>
	/// Start only ever sets these to true, and only when the object's name is exactly "Right" or
	/// "Left". A zone with any other name takes none of the side branches.
	/// </summary>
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
	/// <summary>
	/// Keeps each zone from playing the death effect more than once, because nothing in this class
	/// sets it back to false.
	/// </summary>
	public bool PlayThrowEffectOneTime;
	public GameObject PlayerP1;

	public virtual void Start()
	{
		// GameMode is read through the inspector-assigned reference, because the scene lookup by
		// name happens only later in Start.
		this.ModeGame = this.GameControlOfflineGO.GetComponent<GameOffLineControl>().GameMode;
		this.ThisAudioSource = GetComponent<AudioSource>();
		LeftAndRightTrigger.PlayerNeedGoLeft = false;
		LeftAndRightTrigger.PlayerNeedGoRight = false;
		// The spawned player clone must already exist when Start runs. Otherwise PlayerP1 stays
		// null and the player comparisons below never match.
		this.PlayerP1 = GameObject.Find("PlayerP1(Clone)");
		if (base.gameObject.name == "Right")
		{
			this.ThisIsRight = true;
		}
		if (base.gameObject.name == "Left")
		{
			this.ThisIsLeft = true;
		}
		this.GameControlOfflineGO = GameObject.Find("GameControlOffline");
		this.VRight2GO.SetActive(true);
		this.VLeft2GO.SetActive(true);
	}

	public virtual void OnTriggerEnter(Collider Col)
	{
		// First-entry case. Example: the player enters Right, PlayerNeedGoLeft becomes true,
		// VLeftGO and XRightGO show, and VRightGO and XLeftGO hide. The second markers are hidden
		// on any collider's entry, not only the player's.
		if (!LeftAndRightTrigger.PlayerNeedGoLeft)
		{
			if (!LeftAndRightTrigger.PlayerNeedGoRight)
			{
				this.VRight2GO.SetActive(false);
				this.VLeft2GO.SetActive(false);
				if (Col.gameObject == this.PlayerP1)
				{
					// Moves PrincipalObject 7 units along negative x, the same step the
					// correct-side branches use.
					Vector3 position = this.PrincipalObject.transform.position;
					position.x = this.PrincipalObject.transform.position.x - 7f;
					this.PrincipalObject.transform.position = position;
					this.GameControlOfflineGO.GetComponent<GameOffLineControl>().BonusPointsShow = false;
					BonusPoints.AddPointsOneTime = false;
					this.PlayerP1.GetComponent<PlayerMovement>().Level = this.PlayerP1.GetComponent<PlayerMovement>().Level + 1;
					if (this.ThisIsRight)
					{
						LeftAndRightTrigger.PlayerNeedGoLeft = true;
						this.VLeftGO.SetActive(true);
						this.VRightGO.SetActive(false);
						this.XRightGO.SetActive(true);
						this.XLeftGO.SetActive(false);
						// Returning here stops the go-left block below from acting on the flag
						// just set. Without it, Right would arm left and then, since it is the
						// right zone, run the explosion on the same entry.
						return;
					}
					else if (this.ThisIsLeft)
					{
						LeftAndRightTrigger.PlayerNeedGoRight = true;
						this.VLeftGO.SetActive(false);
						this.VRightGO.SetActive(true);
						this.XRightGO.SetActive(false);
						this.XLeftGO.SetActive(true);
						return;
					}
				}
			}
		}
		// Left is required, so the Left zone counts as success and the Right zone as failure.
		if (LeftAndRightTrigger.PlayerNeedGoLeft && Col.gameObject == this.PlayerP1)
		{
			if (this.ThisIsLeft)
			{
				// Mode 0: after a correct left, right becomes the required side.
				if (this.ModeGame == 0)
				{
					LeftAndRightTrigger.PlayerNeedGoLeft = false;
					LeftAndRightTrigger.PlayerNeedGoRight = true;
					this.VLeftGO.SetActive(false);
					this.VRightGO.SetActive(true);
					this.XRightGO.SetActive(false);
					this.XLeftGO.SetActive(true);
				}
				if (this.ModeGame == 1)
				{
					// The int overload of Range returns 0 or 1. A 0 switches the requirement to
					// the right and resets PointBonus10GO to z 0 with depth scale 1. A 1 keeps
					// left required and sets it to z -1.5 with depth scale 3.5.
					this.RandomNeedGO = UnityEngine.Random.Range(0, 2);
					if (this.RandomNeedGO == 0)
					{
						LeftAndRightTrigger.PlayerNeedGoLeft = false;
						LeftAndRightTrigger.PlayerNeedGoRight = true;
						Vector3 localPosition = this.PointBonus10GO.transform.localPosition;
						localPosition.z = 0f;
						this.PointBonus10GO.transform.localPosition = localPosition;
						Vector3 localScale = this.PointBonus10GO.transform.localScale;
						localScale.z = 1f;
						this.PointBonus10GO.transform.localScale = localScale;
						this.VLeftGO.SetActive(false);
						this.VRightGO.SetActive(true);
						this.XRightGO.SetActive(false);
						this.XLeftGO.SetActive(true);
					}
					if (this.RandomNeedGO > 0)
					{
						LeftAndRightTrigger.PlayerNeedGoLeft = true;
						LeftAndRightTrigger.PlayerNeedGoRight = false;
						Vector3 localPosition = this.PointBonus10GO.transform.localPosition;
						localPosition.z = -1.5f;
						this.PointBonus10GO.transform.localPosition = localPosition;
						Vector3 localScale = this.PointBonus10GO.transform.localScale;
						localScale.z = 3.5f;
						this.PointBonus10GO.transform.localScale = localScale;
						this.VLeftGO.SetActive(true);
						this.VRightGO.SetActive(false);
						this.XRightGO.SetActive(true);
						this.XLeftGO.SetActive(false);
					}
				}
				// Success steps for every mode. A mode other than 0 or 1 still advances here but
				// leaves both flags unchanged.
				Vector3 position = this.PrincipalObject.transform.position;
				position.x = this.PrincipalObject.transform.position.x - 7f;
				this.PrincipalObject.transform.position = position;
				this.GameControlOfflineGO.GetComponent<GameOffLineControl>().BonusPointsShow = false;
				this.PlayerP1.GetComponent<PlayerMovement>().Level = this.PlayerP1.GetComponent<PlayerMovement>().Level + 1;
				BonusPoints.AddPointsOneTime = false;
				// Without this return, a mode 0 success would set PlayerNeedGoRight, and the block
				// below would see this Left zone as the wrong side and explode.
				return;
			}
			else if (this.ThisIsRight)
			{
				// Wrong side: marks the player dead and in explosion, plays the sound once, shows
				// the right-side effect and starts the delayed throw.
				if (!this.PlayThrowEffectOneTime)
				{
					PlayerMovement.IsDead = true;
					this.ThisAudioSource.PlayOneShot(this.ExplosionSound);
					this.XRightExplosionEffect.SetActive(true);
					this.PlayerP1.GetComponent<PlayerMovement>().InExplosion = true;
					base.StartCoroutine(this.ExlosionPlayerEffect());
					this.PlayThrowEffectOneTime = true;
				}
			}
		}
		// Mirror of the go-left block, with Right as success and Left as failure.
		if (LeftAndRightTrigger.PlayerNeedGoRight && Col.gameObject == this.PlayerP1)
		{
			if (this.ThisIsRight)
			{
				if (this.ModeGame == 0)
				{
					LeftAndRightTrigger.PlayerNeedGoLeft = true;
					LeftAndRightTrigger.PlayerNeedGoRight = false;
					this.VLeftGO.SetActive(true);
					this.VRightGO.SetActive(false);
					this.XRightGO.SetActive(true);
					this.XLeftGO.SetActive(false);
				}
				if (this.ModeGame == 1)
				{
					// Same random choice, but keeping right required moves PointBonus10GO to z
					// +1.5 instead of -1.5.
					this.RandomNeedGO = UnityEngine.Random.Range(0, 2);
					if (this.RandomNeedGO == 0)
					{
						LeftAndRightTrigger.PlayerNeedGoLeft = true;
						LeftAndRightTrigger.PlayerNeedGoRight = false;
						Vector3 localPosition = this.PointBonus10GO.transform.localPosition;
						localPosition.z = 0f;
						this.PointBonus10GO.transform.localPosition = localPosition;
						Vector3 localScale = this.PointBonus10GO.transform.localScale;
						localScale.z = 1f;
						this.PointBonus10GO.transform.localScale = localScale;
						this.VLeftGO.SetActive(true);
						this.VRightGO.SetActive(false);
						this.XRightGO.SetActive(true);
						this.XLeftGO.SetActive(false);
					}
					if (this.RandomNeedGO > 0)
					{
						LeftAndRightTrigger.PlayerNeedGoLeft = false;
						LeftAndRightTrigger.PlayerNeedGoRight = true;
						Vector3 localPosition = this.PointBonus10GO.transform.localPosition;
						localPosition.z = 1.5f;
						this.PointBonus10GO.transform.localPosition = localPosition;
						Vector3 localScale = this.PointBonus10GO.transform.localScale;
						localScale.z = 3.5f;
						this.PointBonus10GO.transform.localScale = localScale;
						this.VLeftGO.SetActive(false);
						this.VRightGO.SetActive(true);
						this.XRightGO.SetActive(false);
						this.XLeftGO.SetActive(true);
					}
				}
				Vector3 position = this.PrincipalObject.transform.position;
				position.x = this.PrincipalObject.transform.position.x - 7f;
				this.PrincipalObject.transform.position = position;
				this.GameControlOfflineGO.GetComponent<GameOffLineControl>().BonusPointsShow = false;
				this.PlayerP1.GetComponent<PlayerMovement>().Level = this.PlayerP1.GetComponent<PlayerMovement>().Level + 1;
				BonusPoints.AddPointsOneTime = false;
			}
			else if (this.ThisIsLeft)
			{
				// Wrong side while right is required, using the left-side explosion effect.
				if (!this.PlayThrowEffectOneTime)
				{
					PlayerMovement.IsDead = true;
					this.ThisAudioSource.PlayOneShot(this.ExplosionSound);
					this.XLeftExplosionEffect.SetActive(true);
					this.PlayerP1.GetComponent<PlayerMovement>().InExplosion = true;
					base.StartCoroutine(this.ExlosionPlayerEffect());
					this.PlayThrowEffectOneTime = true;
				}
			}
		}
	}

	/// <summary>
	/// After 0.1 s, replaces the player's Rigidbody velocity with 50 units per second along
	/// Player1ThrowDirection's forward axis.
	/// </summary>
	public virtual IEnumerator ExlosionPlayerEffect()
	{
		yield return new WaitForSeconds(0.1f);
		this.PlayerP1.GetComponent<Rigidbody>().velocity = this.Player1ThrowDirection.transform.forward * 50f;
		yield break;
	}
}
