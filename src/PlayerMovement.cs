/*
 * Runs a forward-running player each physics step. It reads the offline match state from
 * GameOffLineControl and flags shared with other scripts (TakeObject, CaptureTheFlagP1, LifeP1),
 * speeds Atualspeed up to a cap set by Level, and steers yaw inside the window between
 * MinRotationAngleY and MaxRotationAngleY, using either the joystick or the turn buttons. The
 * animation state it picks goes to PlayerAnimations.AnimationEstado. Start resets the many public
 * static flags, because every instance and later scene shares them. Once IsDead is set,
 * FixedUpdate runs one of three death sequences (plain, water or explosion); the plain and
 * explosion ones end with coroutines that destroy the object.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class PlayerMovement : MonoBehaviour
{
	public Text LevelText;

	/// <summary>
	/// Loaded from PlayerPrefs in Start. 1 steers toward the joystick angle, 0 steers with the turn
	/// buttons toward the yaw limits, and any other value does no steering.
	/// </summary>
	public int ControlType;

	/// <summary>
	/// Raises the speed cap above 1, e.g. Level 5 with MinSpeed 7 gives MaxSpeed 7 + 0.5 = 7.5.
	/// </summary>
	public int Level = 1;

	/// <summary>
	/// FixedUpdate rewrites this from Level and MinSpeed. When Level is above 1 it only updates
	/// once Atualspeed has reached MinSpeed, so until then the previous value holds.
	/// </summary>
	public float MaxSpeed;

	/// <summary>
	/// Also divides Atualspeed to scale the running animation's playback speed.
	/// </summary>
	public float MinSpeed = 7f;

	public int SpeedRotation = 3;

	/// <summary>
	/// Degrees of yaw. Steering is allowed only inside this window, and FixedUpdate clamps the yaw
	/// to its edges.
	/// </summary>
	public float MinRotationAngleY = 230f;

	public float MaxRotationAngleY = 310f;

	public bool GameStarted;

	public GameObject GameControlOfflineGO;

	public Vector3 MaxRotation;

	public Vector3 MinRotation;

	public bool RotationForRight;

	public bool RotationForLeft;

	public AudioSource FootStepAudioSource;

	/// <summary>
	/// Countdown that cycles from 1 down to 0.6 and back, timing the footstep audio.
	/// </summary>
	public float TimeFootStepTime = 1f;

	public Animator PlayerAnimator;

	public Rigidbody ThisRigidbody;

	public Joystick moveJoystick;

	public float ChangeSpeedPlayerJoystick = 0.525f;

	public Transform cameraTransform;

	public Transform CenterofMass;

	/// <summary>
	/// Current forward speed in units per second. The alive branch never leaves it negative, and
	/// the explosion death reuses it as a pitch rate.
	/// </summary>
	public float Atualspeed;

	public float jumpSpeed = 10f;

	/// <summary>
	/// Target yaw in degrees, taken from the joystick when ControlType is 1.
	/// </summary>
	public float angle;

	public float inAirMultiplier = 0.25f;

	public Vector2 rotationSpeed = new Vector2(50f, 25f);

	public Animator animator;

	public bool CaiuDeFrente;

	public bool CaiuDeCosta;

	private Transform thisTransform;

	private CharacterController character;

	private Vector3 velocity;

	private bool canJump = true;

	public bool RoundStartNow;

	public Vector3 movement;

	[NonSerialized]
	public static bool MovementType1;

	[NonSerialized]
	public static bool MovementType2;

	[NonSerialized]
	public static bool IsRunning;

	/// <summary>
	/// Half the collider height, set in Start. The ground ray is this plus 0.1 long.
	/// </summary>
	public float distToGround;

	public Collider ThisCollider;

	[NonSerialized]
	public static float speed = 4f;

	/// <summary>
	/// Grounded flag, refreshed each step by the downward raycast in FixedUpdate.
	/// </summary>
	[NonSerialized]
	public static bool EstaNoChao;

	[NonSerialized]
	public static bool Jump;

	public bool EquilibrarParaTras;

	public bool EquilibrarParaFrente;

	public bool EquilibrarParaDireita;

	public bool EquilibrarParaEsquerda;

	[NonSerialized]
	public static bool CanTurn;

	[NonSerialized]
	public static bool IsTakeObject;

	[NonSerialized]
	public static bool IsTakeFlag;

	[NonSerialized]
	public static bool IsDropFlag;

	[NonSerialized]
	public static bool IsThrowObject;

	[NonSerialized]
	public static bool IsDown;

	[NonSerialized]
	public static bool IsDead;

	public bool InWater;

	public bool InExplosion;

	[NonSerialized]
	public static bool IsStoppedStamina;
	[NonSerialized]
	public static bool IsWalkingStamina;
	[NonSerialized]
	public static bool IsRunningStamina;

	/// <summary>
	/// Counts down while a jump is held on the ground. Below 0.7 the rigidbody gets upward
	/// jumpSpeed, and leaving the ground resets it to 1.
	/// </summary>
	public float JumpTime = 1f;

	public GameObject ColliderArena;

	public RaycastHit Colidido;

	public Transform RayTrans;

	public bool HitWall;

	public GameObject JetPackGO;

	public GameObject MyOnlineNameGO;

	public bool Dead;

	public bool CallDeadEffect;

	/// <summary>
	/// Pitch rate in degrees per second during the plain death. MyDeadEffect lowers it to 15.
	/// </summary>
	private float RotateDeadSpeed = 80f;

	/// <summary>
	/// Upward drift during the plain death. MyDeadEffect raises it to 25 after 1.5 s.
	/// </summary>
	private float MoveDeadSpeed = 1f;

	/// <summary>
	/// Counts down from 2 once dead. The thresholds 1.8, 0 and -1 stage the death sequence.
	/// </summary>
	public float TimeExit = 2f;

	public GameObject CameraDirectionGO;

	public AudioSource ThisAudioSource;

	public AudioClip HitObjectSound;

	public AudioClip HitObjectSound2;

	public AudioClip HitObjectSound3;

	public AudioClip HitObjectSound4;

	public AudioClip HitObjectSound2ENG;

	public AudioClip HitObjectSound3ENG;

	public AudioClip HitObjectSound4ENG;

	public AudioClip HitObjectSound2ESP;

	public AudioClip HitObjectSound3ESP;

	public AudioClip HitObjectSound4ESP;

	public AudioClip GoodbyeSound;

	public AudioClip GoodbyeSoundENG;

	public AudioClip GoodbyeSoundESP;

	public AudioClip NextLevelSound;

	public bool PlayAudioOneTime;

	/// <summary>
	/// Picked once in Start from 0 to 3 (the integer Random.Range excludes its upper bound), so
	/// each hit in a life plays the same follow-up clip.
	/// </summary>
	public int RandomSound;

	public AudioClip SplashWater;

	public bool PlaySplashWaterOneTime;

	public bool PlayAudioHitObjectOneTime;

	/// <summary>
	/// 0, 1 and 2 pick the base, ENG and ESP clips. Any other value plays none of them.
	/// </summary>
	public int SelectedLanguage;

	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so the defaults are button steering and language 0.
		ControlType = PlayerPrefs.GetInt("ControlTypeSelected");
		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
		RandomSound = UnityEngine.Random.Range(0, 4);
		// FixedUpdate fetches GameOffLineControl from this object every step, so the scene must
		// contain an object with this name.
		GameControlOfflineGO = GameObject.Find("GameControlOffline");
		// Raycast hits are compared against this object to detect running into the arena wall.
		ColliderArena = GameObject.Find("FightArenaRound0");
		// These statics outlive the instance, so they are reset on every spawn.
		IsDead = false;
		IsStoppedStamina = true;
		IsWalkingStamina = false;
		IsRunningStamina = false;
		IsThrowObject = false;
		IsTakeObject = false;
		IsTakeFlag = false;
		IsDropFlag = false;
		CanTurn = true;
		// extents.y is half the collider's world-space height.
		distToGround = ThisCollider.bounds.extents.y;
		MovementType1 = true;
		EstaNoChao = true;
		IsRunning = true;
		Jump = false;
		if ((bool)GameObject.Find("FAFightArenaMiniGame") || (bool)GameObject.Find("FABasketBallMiniGame") || (bool)GameObject.Find("FADodgeBallMiniGame"))
		{
			((Behaviour)this).enabled = true;
		}
		if ((bool)GameObject.Find("FA100MetersMiniGame"))
		{
			// Destroy takes effect at the end of the frame, so the rest of Start still runs.
			UnityEngine.Object.Destroy(this);
		}
		thisTransform = GetComponent(typeof(Transform)) as Transform;
		character = GetComponent(typeof(CharacterController)) as CharacterController;
		// The spawn point is optional; without it the current position is kept.
		GameObject gameObject = GameObject.Find("PlayerSpawn");
		if ((bool)gameObject)
		{
			thisTransform.position = gameObject.transform.position;
		}
	}

	public virtual void FaceMovementDirection()
	{
		// Only the horizontal part of the CharacterController velocity sets the heading. Below 0.1
		// the heading is left alone, which avoids normalizing a near-zero vector.
		Vector3 velocity = character.velocity;
		velocity.y = 0f;
		if (velocity.magnitude > 0.1f)
		{
			thisTransform.forward = velocity.normalized;
		}
	}

	public virtual void OnEndGame()
	{
		// Disabling the component stops FixedUpdate, so all movement and death handling halt.
		moveJoystick.Disable();
		((Behaviour)this).enabled = false;
	}

	public virtual void FixedUpdate()
	{
		LevelText.text = "Nivel: " + Level;
		// During the countdown, before the match starts, a stationary player gets the pre-start
		// trigger.
		if (!((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineStarted && ((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).StartCountTime && Atualspeed == 0f)
		{
			PlayerAnimator.SetTrigger("OLYBeforeStart");
		}
		// The whole movement block runs only while alive and the match is started. The death
		// sequences follow it.
		if (!IsDead && ((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineStarted)
		{
			// Example: Atualspeed 7.7 with MinSpeed 7 plays the running clip at 1.1 times normal
			// speed.
			if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Running") && !(Atualspeed <= MinSpeed))
			{
				PlayerAnimator.speed = Atualspeed / MinSpeed;
			}
			else
			{
				PlayerAnimator.speed = 1f;
			}
			// The timer drops 1 per second at speeds up to 1.5 and 2 per second above that. Below
			// 0.6 it resets to 1, so a cycle lasts about 0.4 s walking or 0.2 s running.
			if (Atualspeed == 0f)
			{
				TimeFootStepTime = 1f;
			}
			if (!(Atualspeed <= 0f) && !(Atualspeed > 1.5f))
			{
				TimeFootStepTime -= Time.fixedDeltaTime;
			}
			if (!(Atualspeed <= 1.5f))
			{
				TimeFootStepTime -= 2f * Time.fixedDeltaTime;
			}
			if (!(TimeFootStepTime >= 0.6f))
			{
				TimeFootStepTime = 1f;
			}
			// The source is on while the timer is strictly between 0.6 and 1, so it switches off
			// for the single step after each reset.
			if (!(TimeFootStepTime >= 1.0) && !(TimeFootStepTime <= 0.6f))
			{
				FootStepAudioSource.enabled = true;
			}
			else
			{
				FootStepAudioSource.enabled = false;
			}
			// Short 0.55-unit ray along RayTrans forward. Hitting the arena collider empty-handed
			// brakes at 9 per second, sets state 10 and cancels the jump.
			if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
			{
				if (Colidido.transform.gameObject == ColliderArena && !TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag)
				{
					Atualspeed -= 9f * Time.fixedDeltaTime;
					HitWall = true;
					PlayerAnimations.AnimationEstado = 10;
					Jump = false;
				}
				else
				{
					HitWall = false;
				}
			}
			else
			{
				HitWall = false;
			}
			// IsDown is set elsewhere. It brakes with state 9 only while grounded, empty-handed
			// and not at a wall; otherwise the next check clears it.
			if (IsDown && !TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag && EstaNoChao && !HitWall)
			{
				Atualspeed -= 9f * Time.fixedDeltaTime;
				PlayerAnimations.AnimationEstado = 9;
			}
			if (TakeObject.Pegou || CaptureTheFlagP1.PegouFlag || !EstaNoChao || HitWall)
			{
				IsDown = false;
			}
			// State 7 is a standing jump and state 8 a moving jump.
			if (Jump && Atualspeed == 0f && EstaNoChao && !HitWall && !TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerAnimations.AnimationEstado = 7;
			}
			if (Jump && Atualspeed != 0f && EstaNoChao && !HitWall && !TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerAnimations.AnimationEstado = 8;
			}
			if (Jump && EstaNoChao && !HitWall && !TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				JumpTime -= Time.fixedDeltaTime;
			}
			// This does not check Jump, so the upward velocity keeps being forced each step until
			// leaving the ground resets JumpTime.
			if (!(JumpTime >= 0.7f) && !HitWall && !TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				Vector3 jumpVelocity = ThisRigidbody.velocity;
				jumpVelocity.y = jumpSpeed;
				ThisRigidbody.velocity = jumpVelocity;
			}
			if (TakeObject.Pegou || CaptureTheFlagP1.PegouFlag)
			{
				Jump = false;
			}
			// EstaNoChao still holds the previous step's result here; the raycast below refreshes
			// it.
			if (!EstaNoChao)
			{
				Jump = false;
				JumpTime = 1f;
				PlayerAnimations.AnimationEstado = 0;
			}
			// Rotation is unfrozen in the air so the body can tip, and frozen again on landing.
			if (Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f))
			{
				EstaNoChao = true;
				ThisRigidbody.freezeRotation = true;
			}
			else
			{
				EstaNoChao = false;
				ThisRigidbody.freezeRotation = false;
			}
			// Steering needs a height at or below 5.92, a yaw inside the window, running,
			// grounded, not knocked down, not respawning and not throwing.
			if (!(transform.position.y > 5.92f) && CanTurn && IsRunning && !IsDown && !LifeP1.Respaw && !IsThrowObject && EstaNoChao)
			{
				if (ControlType == 1)
				{
					if (moveJoystick.position.x != 0 || moveJoystick.position.y != 0)
					{
						float x = transform.rotation.x;
						float targetAngle = angle;
						Quaternion rotation = transform.rotation;
						Vector3 eulerAngles = new Vector3(x, targetAngle, rotation.z);
						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(eulerAngles), (float)SpeedRotation * Time.deltaTime);
					}
					if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0)
					{
						float currentY = transform.rotation.eulerAngles.y;
						Quaternion currentRotation = transform.rotation;
						Vector3 currentEuler = currentRotation.eulerAngles;
						currentEuler.y = currentY;
						currentRotation.eulerAngles = currentEuler;
						transform.rotation = currentRotation;
					}
					if (moveJoystick.position.x != 0 || moveJoystick.position.y != 0 && EstaNoChao && CanTurn)
					{
						// The fixedDeltaTime factors cancel inside Atan2. Mathf.Rad2Deg converts
						// radians to degrees. Example: stick straight up, (0, 1), gives atan2(-1,
						// 0) = -90°, the same heading as 270.
						angle = Mathf.Atan2((0f - moveJoystick.position.y) * Time.fixedDeltaTime, moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
					}
				}
				// Slerp moves a share of SpeedRotation times deltaTime each step, e.g. 3 × 0.02 =
				// 6% of the remaining angle. With neither button held the target is 270, the
				// middle of the default 230–310 window.
				if (ControlType == 0)
				{
					MaxRotation = new Vector3(transform.rotation.x, MaxRotationAngleY, transform.rotation.z);
					MinRotation = new Vector3(transform.rotation.x, MinRotationAngleY, transform.rotation.z);
					if (RotationForRight)
					{
						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(MaxRotation), (float)SpeedRotation * Time.deltaTime);
					}
					if (RotationForLeft)
					{
						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(MinRotation), (float)SpeedRotation * Time.deltaTime);
					}
					if (!RotationForRight && !RotationForLeft)
					{
						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0f, 270f, 0f), (float)SpeedRotation * Time.deltaTime);
					}
				}
			}
			// Acceleration is 4 per second, so from rest it reaches MinSpeed 7 in 1.75 s.
			if (((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineStarted && !((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded)
			{
				Atualspeed += 4f * Time.fixedDeltaTime;
			}
			if (!(transform.rotation.eulerAngles.y < MinRotationAngleY) && !(transform.rotation.eulerAngles.y > MaxRotationAngleY))
			{
				CanTurn = true;
			}
			else
			{
				CanTurn = false;
			}
			// Euler y runs from 0 to 360, so a yaw such as 10 counts as below the minimum and
			// snaps to MinRotationAngleY.
			if (!(transform.rotation.eulerAngles.y > MinRotationAngleY))
			{
				float clampedMinY = MinRotationAngleY;
				Quaternion minRotation = transform.rotation;
				Vector3 minEuler = minRotation.eulerAngles;
				minEuler.y = clampedMinY;
				minRotation.eulerAngles = minEuler;
				transform.rotation = minRotation;
			}
			if (!(transform.rotation.eulerAngles.y < MaxRotationAngleY))
			{
				float clampedMaxY = MaxRotationAngleY;
				Quaternion maxRotation = transform.rotation;
				Vector3 maxEuler = maxRotation.eulerAngles;
				maxEuler.y = clampedMaxY;
				maxRotation.eulerAngles = maxEuler;
				transform.rotation = maxRotation;
			}
			if (IsThrowObject || IsDead)
			{
				Atualspeed = 0f;
			}
			// In the air the player loses 1.6 units per second of speed.
			if (!EstaNoChao)
			{
				Atualspeed -= 1.6f * Time.fixedDeltaTime;
			}
			if (Level > 1 && !(Atualspeed < MinSpeed))
			{
				MaxSpeed = (float)Level * 0.1f + MinSpeed;
			}
			if (Level == 1)
			{
				MaxSpeed = MinSpeed;
			}
			if (!(Atualspeed < MaxSpeed))
			{
				Atualspeed = MaxSpeed;
			}
			// && binds before ||, so carrying an object or flag caps speed at the 1.5 walking
			// speed even in the air.
			if (!IsRunning && EstaNoChao || TakeObject.Pegou || CaptureTheFlagP1.PegouFlag)
			{
				if (!(Atualspeed < 1.5f))
				{
					Atualspeed = 1.5f;
				}
			}
			// Pitch in 60–105 or 240–285 means the body has tipped onto its front or back. It
			// stops moving and the balance flags clear.
			if (!(transform.rotation.eulerAngles.x < (float)60) && transform.rotation.eulerAngles.x <= 105f || !(transform.rotation.eulerAngles.x < (float)240) && !(transform.rotation.eulerAngles.x > 285f))
			{
				Atualspeed = 0f;
				EquilibrarParaTras = false;
				EquilibrarParaFrente = false;
				EquilibrarParaDireita = false;
				EquilibrarParaEsquerda = false;
			}
			if (!(Atualspeed > 0f))
			{
				Atualspeed = 0f;
			}
			if (!(Atualspeed <= 0f))
			{
				// Translate defaults to local space, so this moves along the player's own forward
				// axis.
				transform.Translate(0f, 0f, Atualspeed * Time.fixedDeltaTime);
			}
			// Speed bands pick the state: up to 1.5 is walking (1, or 5 with an object, or 15 with
			// a flag), 0 is idle, up to 9 is running (2) and 9 or more is 21. All of them are
			// skipped while jumping, airborne or in a LifeP1 contact animation.
			if (!(Atualspeed <= 0f) && !(Atualspeed > 1.5f) && EstaNoChao && !Jump && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2)
			{
				if (!TakeObject.Pegou && !CaptureTheFlagP1.PegouFlag)
				{
					PlayerAnimations.AnimationEstado = 1;
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
				}
				if (TakeObject.Pegou)
				{
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
					PlayerAnimations.AnimationEstado = 5;
				}
				if (CaptureTheFlagP1.PegouFlag && !IsDropFlag)
				{
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
					PlayerAnimations.AnimationEstado = 15;
				}
			}
			if (Atualspeed == 0f && !Jump && !IsDown && !HitWall && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2)
			{
				IsStoppedStamina = true;
				IsWalkingStamina = false;
				IsRunningStamina = false;
				if (!IsTakeFlag && !IsDropFlag)
				{
					PlayerAnimations.AnimationEstado = 0;
				}
			}
			if (!(Atualspeed <= 1.5f) && !(Atualspeed >= 9f) && EstaNoChao && !Jump && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2)
			{
				IsStoppedStamina = false;
				IsWalkingStamina = false;
				IsRunningStamina = true;
				PlayerAnimations.AnimationEstado = 2;
			}
			if (!(Atualspeed < 9f) && EstaNoChao && !Jump && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2)
			{
				IsStoppedStamina = false;
				IsWalkingStamina = false;
				IsRunningStamina = true;
				PlayerAnimations.AnimationEstado = 21;
			}
			movement.y = 0f;
			movement.Normalize();
			movement += velocity;
			movement += Physics.gravity;
			movement *= Time.deltaTime;
		}
		// Everything below runs only after death.
		if (!IsDead)
		{
			return;
		}
		// Plain death ends the match, detaches the camera and aims it at the player, and slows at
		// 5 per second.
		if (!InWater && !InExplosion)
		{
			((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded = true;
			PlayerAnimator.speed = 1f;
			TimeExit -= Time.fixedDeltaTime;
			CameraDirectionGO.transform.parent = null;
			CameraDirectionGO.transform.LookAt(transform);
			Atualspeed -= 5f * Time.fixedDeltaTime;
			// Only the first 0.2 s after death, while TimeExit is between 1.8 and 2, sets state 12
			// and clears the locomotion bools.
			if (!(TimeExit >= 2f) && !(TimeExit <= 1.8f))
			{
				PlayerAnimations.AnimationEstado = 12;
				PlayerAnimator.SetBool("Walking", false);
				PlayerAnimator.SetBool("Running", false);
			}
			if (!(Atualspeed > 0f))
			{
				Atualspeed = 0f;
			}
			// About 3 s after death the name tag hides. The body pitches forward until it reaches
			// 30 degrees and drifts upward.
			if (!(TimeExit >= -1f))
			{
				MyOnlineNameGO.SetActive(false);
				if (!(transform.rotation.eulerAngles.x >= (float)30))
				{
					float deadX = transform.rotation.eulerAngles.x + RotateDeadSpeed * Time.fixedDeltaTime;
					Quaternion deadRotation = transform.rotation;
					Vector3 deadEuler = deadRotation.eulerAngles;
					deadEuler.x = deadX;
					deadRotation.eulerAngles = deadEuler;
					transform.rotation = deadRotation;
				}
				transform.Translate(0f, MoveDeadSpeed * Time.fixedDeltaTime, 0f);
			}
			if (!(TimeExit >= 0f))
			{
				// From full volume this fades to silence in 5 s.
				ThisAudioSource.volume -= 0.2f * Time.fixedDeltaTime;
			}
			// CallDeadEffect makes this run once, 2 s after death. It removes every component not
			// of the listed types before starting the coroutine.
			if (!CallDeadEffect && !(TimeExit >= 0f))
			{
				if (SelectedLanguage == 0)
				{
					ThisAudioSource.PlayOneShot(GoodbyeSound);
				}
				if (SelectedLanguage == 1)
				{
					ThisAudioSource.PlayOneShot(GoodbyeSoundENG);
				}
				if (SelectedLanguage == 2)
				{
					ThisAudioSource.PlayOneShot(GoodbyeSoundESP);
				}
				PlayerAnimator.SetTrigger("FADead");
				Component[] components = GetComponents(typeof(Component));
				foreach (Component component in components)
				{
					if (!(component is MeshFilter) && !(component is PlayerMovement) && !(component is NetworkView) && !(component is Transform) && !(component is Animator) && !(component is AudioSource))
					{
						UnityEngine.Object.Destroy(component);
					}
				}
				StartCoroutine(MyDeadEffect());
				CallDeadEffect = true;
			}
		}
		// The water death only ends the match, detaches the camera and sets state 13. Since
		// InExplosion is false here, the method returns just below.
		if (InWater && !InExplosion)
		{
			((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded = true;
			CameraDirectionGO.transform.parent = null;
			PlayerAnimations.AnimationEstado = 13;
		}
		if (!InExplosion)
		{
			return;
		}
		// PlayAudioOneTime makes the explosion goodbye clip play only once.
		if (!PlayAudioOneTime)
		{
			PlayAudioOneTime = true;
			if (SelectedLanguage == 0)
			{
				ThisAudioSource.PlayOneShot(GoodbyeSound);
			}
			if (SelectedLanguage == 1)
			{
				ThisAudioSource.PlayOneShot(GoodbyeSoundENG);
			}
			if (SelectedLanguage == 2)
			{
				ThisAudioSource.PlayOneShot(GoodbyeSoundESP);
			}
		}
		ThisAudioSource.volume -= 0.2f * Time.fixedDeltaTime;
		((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded = true;
		CameraDirectionGO.transform.parent = null;
		if (!(TimeExit >= 2f) && !(TimeExit <= 0f))
		{
			CameraDirectionGO.transform.LookAt(transform);
		}
		ThisRigidbody.freezeRotation = false;
		// Atualspeed is no longer updated after death, so the body pitches at its last speed, e.g.
		// 7 degrees per second.
		float explosionX = transform.rotation.eulerAngles.x + Atualspeed * Time.fixedDeltaTime;
		Quaternion explosionRotation = transform.rotation;
		Vector3 explosionEuler = explosionRotation.eulerAngles;
		explosionEuler.x = explosionX;
		explosionRotation.eulerAngles = explosionEuler;
		transform.rotation = explosionRotation;
		TimeExit -= Time.fixedDeltaTime;
		// The explosion animation trigger is set during the first 0.2 s of the countdown.
		if (!(TimeExit >= 2f) && !(TimeExit <= 1.8f))
		{
			PlayerAnimator.SetTrigger("BOMDead");
			PlayerAnimator.SetBool("Walking", false);
			PlayerAnimator.SetBool("Running", false);
			PlayerAnimator.ResetTrigger("RunningFast");
		}
		// About 2 s after death the coroutine is started, and it destroys the object 5 s later.
		if (!CallDeadEffect && !(TimeExit >= 0f))
		{
			CallDeadEffect = true;
			StartCoroutine(MyDeadEffectExplosion());
		}
	}

	public virtual IEnumerator MyDeadEffectExplosion()
	{
		yield return new WaitForSeconds(5f);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual IEnumerator MyDeadEffect()
	{
		// The jetpack shows first; the upward drift in FixedUpdate starts about 1 s later, when
		// TimeExit passes -1.
		JetPackGO.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		MoveDeadSpeed = 25f;
		RotateDeadSpeed = 15f;
		yield return new WaitForSeconds(5f);
		// The cameras are told the player is dead 6.5 s in, just before the object is destroyed.
		CameraLookTest.PlayerDead = true;
		CAFCamera.PlayerDead = true;
		yield return new WaitForSeconds(0.1f);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void SaveControlType()
	{
		// Uses the same key Start reads, so the choice applies on the next spawn.
		PlayerPrefs.SetInt("ControlTypeSelected", ControlType);
	}

	public virtual void ChangeRotationRange()
	{
		// Each call widens the window by 0.3 degrees on each side, e.g. ten calls turn 230–310
		// into 227–313.
		MinRotationAngleY -= 0.3f;
		MaxRotationAngleY += 0.3f;
	}

	public virtual void TurnLeft()
	{
		// Stays set until CancelTurnLeft. While it is set, button steering in FixedUpdate turns
		// toward MinRotationAngleY.
		RotationForLeft = true;
	}

	public virtual void CancelTurnLeft()
	{
		RotationForLeft = false;
	}

	public virtual void TurnRight()
	{
		// Stays set until CancelTurnRight. While it is set, button steering turns toward
		// MaxRotationAngleY.
		RotationForRight = true;
	}

	public virtual void CancelTurnRight()
	{
		RotationForRight = false;
	}

	public virtual void CallStartGame()
	{
		GameStarted = true;
	}

	public virtual void OnTriggerEnter(Collider Col)
	{
		if (Col.tag == "Objects")
		{
			// Moves the camera direction object to 6 units past the player on x.
			float x = transform.position.x + 6f;
			Vector3 position = CameraDirectionGO.transform.position;
			position.x = x;
			CameraDirectionGO.transform.position = position;
			if (!PlayAudioHitObjectOneTime)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound);
				// The follow-up voice line plays 0.5 s after the hit sound.
				StartCoroutine(SecondSound());
			}
		}
		if (Col.name == "Left" || Col.name == "Right")
		{
			if (!IsDead)
			{
				// Triggers named Left or Right play the next-level sound only while alive.
				ThisAudioSource.PlayOneShot(NextLevelSound);
			}
		}
		// The splash plays only the first time the player enters the object named Rio.
		if (Col.gameObject.name == "Rio" && !PlaySplashWaterOneTime)
		{
			PlaySplashWaterOneTime = true;
			ThisAudioSource.PlayOneShot(SplashWater);
		}
	}

	public virtual IEnumerator SecondSound()
	{
		// WaitForSeconds uses scaled time, so a changed time scale stretches this delay.
		yield return new WaitForSeconds(0.5f);
		if (RandomSound == 0)
		{
			if (SelectedLanguage == 0)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound2);
			}
			if (SelectedLanguage == 1)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound2ENG);
			}
			if (SelectedLanguage == 2)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound2ESP);
			}
		}
		if (RandomSound == 1)
		{
			if (SelectedLanguage == 0)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound3);
			}
			if (SelectedLanguage == 1)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound3ENG);
			}
			if (SelectedLanguage == 2)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound3ESP);
			}
		}
		if (RandomSound == 2)
		{
			if (SelectedLanguage == 0)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound4);
			}
			if (SelectedLanguage == 1)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound4ENG);
			}
			if (SelectedLanguage == 2)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound4ESP);
			}
		}
		if (RandomSound == 3)
		{
			if (SelectedLanguage == 0)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound2);
			}
			if (SelectedLanguage == 1)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound2ENG);
			}
			if (SelectedLanguage == 2)
			{
				ThisAudioSource.PlayOneShot(HitObjectSound2ESP);
			}
		}
	}
}
