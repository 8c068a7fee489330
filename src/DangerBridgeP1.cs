/*
 * Drives one player in a networked bridge round, where the player either sits in a cannon or
 * crosses the bridge with a joystick. Start sends the static role flags OnCanhao and OnBridge to
 * every peer by RPC, waits, and then either seats the player on the cannon or places it at a start
 * point chosen by level, and sets up the camera. For the owning instance on the bridge,
 * FixedUpdate builds Atualspeed from joystick input, ground and wall raycasts, jumping and a
 * knockback spin, and it sets PlayerAnimations.AnimationEstado. It also broadcasts the OutBridge
 * and AcrossBridge flags, and it freezes the body once OnlineEndGameDAB.EndGame is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
[Serializable]
public class DangerBridgeP1 : MonoBehaviour
{
	public NetworkView NetView;
	/// <summary>
	/// Static, so one value is shared by every instance on a peer, and MyPlaceOnGame overwrites it
	/// whenever the RPC arrives.
	/// </summary>
	public static bool OnCanhao;
	public static bool OnBridge;
	public Transform CanhaoTrans;
	public Rigidbody ThisRigidbody;
	public Animator PlayerAnimator;
	public Collider ThisCollider;
	public GameObject ColliderArena;
	public Transform RayTrans;
	public Joystick moveJoystick;
	/// <summary>
	/// Forward speed along local z, clamped each physics step to the range 0 to 3.5, or to at most
	/// 1.5 while not running on the ground.
	/// </summary>
	public float Atualspeed = 0;
	public float jumpSpeed = 10;
	/// <summary>
	/// Counts down while jump is held on the ground; once it drops below 0.7, vertical velocity is
	/// forced to jumpSpeed. It is reset to 1 whenever the player is airborne.
	/// </summary>
	public float JumpTime = 1;
	public float angle;
	public static bool IsRunning = false;
	public float distToGround;
	public static bool BolaColidiu = false;
	/// <summary>
	/// Knockback timer that counts down from 1 while BolaColidiu is set; when it falls below 0.8,
	/// the spin stops and the timer resets.
	/// </summary>
	public float TempoDesequilibrio = 1;
	public bool EstaNoChao = false;
	public static bool Jump;
	public bool CanTurn = false;
	public static bool IsDown = false;
	public bool IsDead = false;
	public bool IsStoppedStamina = false;
	public bool IsWalkingStamina = false;
	public bool IsRunningStamina = false;
	public RaycastHit Colidido;
	public bool HitWall;
	public GameObject CameraPosition;
	public bool EquilibrarParaTras = false;
	public bool EquilibrarParaFrente = false;
	public bool EquilibrarParaDireita = false;
	public bool EquilibrarParaEsquerda = false;
	public Transform atualRotation;
	public Vector3 CenterOfMass;
	public bool LockCameraPosition = false;
	public static bool OutBridge;
	public static bool AcrossBridge;
	/// <summary>
	/// Typed as object but cast to bool wherever it is read, so it must hold a boxed bool before
	/// FixedUpdate reads it.
	/// </summary>
	public static object PlayAnimationJumpOut;
	public virtual IEnumerator Start()
	{
		// Statics outlive scene objects, so the round flags are cleared here before a new round
		// uses them.
		PlayAnimationJumpOut = false;
		OutBridge = false;
		AcrossBridge = false;
		BolaColidiu = false;
		atualRotation = GameObject.Find("GameObject").transform;
		ColliderArena = GameObject.Find("BasePonteCollider");
		CanTurn = true;
		IsRunning = false;
		NetView = GetComponent<NetworkView>();
		CameraPosition = GameObject.Find("CameraPosition");
		// Half the collider's height in world units; the ground ray below is this plus 0.2 long.
		distToGround = ThisCollider.bounds.extents.y;
		// RPCMode.All also runs the call on the sending peer, so the owner's own statics are set
		// the same way as everyone else's.
		if (NetView.isMine) NetView.RPC("MyPlaceOnGame", RPCMode.All, OnCanhao, OnBridge);
		else MyPlaceOnGame(OnCanhao, OnBridge);
		if (NetView.isMine && OnBridge)
		{
			DABCheckOutBridge.InstanciadoPorMim = true;
			DABCheckAcrossBridge.InstanciadoPorMim = true;
		}
		if (NetView.isMine && OnCanhao)
		{
			DABCheckOutBridge.InstanciadoPorMim = false;
			DABCheckAcrossBridge.InstanciadoPorMim = false;
		}
		// Gives spawned objects time to appear before they are looked up by name; a missing name
		// would leave Find returning null.
		yield return new WaitForSeconds(4f);
		CanhaoTrans = GameObject.Find("CanhaoGO(Clone)").transform;
		if (NetView.isMine && OnBridge && GameObject.Find("LeftJoystick")) moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
		if (OnCanhao && GameObject.Find("DABUI"))
		{
			PlayerAnimator.SetTrigger("DABOnCanhao");
			if (NetView.isMine)
			{
				GameObject.Find("TouchButton3").SetActive(false);
				GameObject.Find("TouchButton4").SetActive(false);
				GameObject.Find("TouchButton5").SetActive(false);
			}
			// Parenting to the cannon makes the player move with it; the local offsets put the
			// player in the seat.
			transform.parent = CanhaoTrans;
			transform.localPosition = new Vector3(0f, -0.139f, -0.57f);
			Quaternion seatRotation = transform.localRotation;
			seatRotation.eulerAngles = new Vector3(0f, 0f, 0f);
			transform.localRotation = seatRotation;
			yield return new WaitForSeconds(1f);
			if (NetView.isMine)
			{
				CameraPosition.transform.parent = transform;
				CameraPosition.transform.localPosition = new Vector3(0f, 2.57f, -2.44f);
				Quaternion cameraRotation = CameraPosition.transform.localRotation;
				cameraRotation.eulerAngles = new Vector3(15.14795f, 0.009274215f, 4.762212E-06f);
				CameraPosition.transform.localRotation = cameraRotation;
			}
		}
		if (OnBridge && GameObject.Find("DABUI"))
		{
			if (NetView.isMine)
			{
				GameObject.Find("TouchButton1").SetActive(false);
				GameObject.Find("TouchButton2").SetActive(false);
				GameObject.Find("TouchButtonLessPower").SetActive(false);
				GameObject.Find("TouchButtonMorePower").SetActive(false);
				GameObject.Find("CircularBarBackGround").SetActive(false);
			}
			// Only these two level names get a fixed start pose; any other level keeps the spawn
			// position.
			if (Application.loadedLevelName == "DangerBridgeRound0")
			{
				transform.position = new Vector3(0f, 4f, 21f);
				Quaternion startRotation = transform.rotation;
				startRotation.eulerAngles = new Vector3(0f, 180f, 0f);
				transform.rotation = startRotation;
			}
			if (Application.loadedLevelName == "DangerBridgeRound1")
			{
				transform.position = new Vector3(-2.36f, 4f, 21f);
				Quaternion startRotation = transform.rotation;
				startRotation.eulerAngles = new Vector3(0f, 180f, 0f);
				transform.rotation = startRotation;
			}
			yield return new WaitForSeconds(1f);
			if (NetView.isMine)
			{
				CameraPosition.transform.parent = transform;
				CameraPosition.transform.localPosition = new Vector3(-8.4f, 5.45f, 1.22f);
				Quaternion cameraRotation = CameraPosition.transform.localRotation;
				cameraRotation.eulerAngles = new Vector3(27.5585f, 89.99923f, 1.926083E-06f);
				CameraPosition.transform.localRotation = cameraRotation;
				yield return new WaitForSeconds(0.1f);
				// Detached after 0.1 s so the camera keeps its world pose; LockCameraPosition then
				// makes FixedUpdate follow the player.
				CameraPosition.transform.parent = null;
				yield return new WaitForSeconds(0.1f);
				LockCameraPosition = true;
			}
		}
	}
	public virtual void FixedUpdate()
	{
		if (LockCameraPosition)
		{
			// Follows only the player's x and z, at a fixed height and rotation, so the camera
			// neither tilts nor spins with the player.
			CameraPosition.transform.position = new Vector3(transform.position.x + 8.455209f, 9.156116f, transform.position.z);
			Quaternion cameraRotation = CameraPosition.transform.rotation;
			cameraRotation.eulerAngles = new Vector3(27.5733f, 265.6461f, 0.05068785f);
			CameraPosition.transform.rotation = cameraRotation;
		}
		if (NetView.isMine)
		{
			if (((bool)PlayAnimationJumpOut) && !OnlineEndGameDAB.EndGame) PlayerAnimations.AnimationEstado = 13;
			if (OutBridge)
			{
				// Sent on every physics step while OutBridge is set; camera following stops at the
				// same time.
				NetView.RPC("OnlineOutBridge", RPCMode.All, OutBridge);
				LockCameraPosition = false;
			}
			if (AcrossBridge) NetView.RPC("OnlineAcrossBridge", RPCMode.All, AcrossBridge);
		}
		else if (!NetView.isMine && OnBridge)
		{
			OnlineOutBridge(OutBridge);
			OnlineAcrossBridge(AcrossBridge);
		}
		// All movement runs only for the owner on the bridge, while the round has started and not
		// ended.
		if (OnlineRoundStartDAB.RoundStartNow && !OnlineEndGameDAB.EndGame && NetView.isMine && OnBridge)
		{
			if (BolaColidiu)
			{
				// Spins at 70 degrees per second. With a 0.02 s step the timer falls below 0.8
				// after about 0.2 s, about 14 degrees of turn.
				float spinY = transform.rotation.eulerAngles.y + 70f * Time.fixedDeltaTime;
				Quaternion spinRotation = transform.rotation;
				Vector3 spinEuler = spinRotation.eulerAngles;
				spinEuler.y = spinY;
				spinRotation.eulerAngles = spinEuler;
				transform.rotation = spinRotation;
				TempoDesequilibrio -= Time.fixedDeltaTime;
			}
			if (!(TempoDesequilibrio >= 0.8f))
			{
				BolaColidiu = false;
				TempoDesequilibrio = 1f;
			}
			// In the air, the custom centre of mass and free rotation let the body tip; on the
			// ground, rotation is frozen.
			if (!EstaNoChao)
			{
				ThisRigidbody.centerOfMass = CenterOfMass;
				ThisRigidbody.freezeRotation = false;
			}
			else ThisRigidbody.freezeRotation = true;
			// A 0.55-long forward ray counts as a wall only when it hits ColliderArena; a wall
			// slows the player by 9 per second and cancels the jump.
			if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f)) if (Colidido.transform.gameObject == ColliderArena)
				{
					Atualspeed -= 9f * Time.fixedDeltaTime;
					HitWall = true;
					PlayerAnimations.AnimationEstado = 10;
					Jump = false;
				}
				else HitWall = false;
			else HitWall = false;
			if (IsDown && EstaNoChao && !HitWall)
			{
				Atualspeed -= 9f * Time.fixedDeltaTime;
				PlayerAnimations.AnimationEstado = 9;
			}
			// A knockdown lasts only while grounded and clear of walls.
			if (!EstaNoChao || HitWall) IsDown = false;
			if (Jump && Atualspeed == 0 && EstaNoChao && !HitWall) PlayerAnimations.AnimationEstado = 7;
			if (Jump && Atualspeed != 0 && EstaNoChao && !HitWall) PlayerAnimations.AnimationEstado = 8;
			// From 1, with a 0.02 s step, JumpTime drops below 0.7 after about 16 steps, about 0.3
			// s, and the upward velocity is set until the player leaves the ground.
			if (Jump && EstaNoChao && !HitWall) JumpTime -= Time.fixedDeltaTime;
			if (!(JumpTime >= 0.7f) && !HitWall)
			{
				Vector3 velocity = ThisRigidbody.velocity;
				velocity.y = jumpSpeed;
				ThisRigidbody.velocity = velocity;
			}
			if (!EstaNoChao)
			{
				Jump = false;
				IsRunning = false;
				JumpTime = 1f;
				PlayerAnimations.AnimationEstado = 0;
			}
			// The ground check runs after the logic above, so those branches see the previous
			// step's value.
			if (Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.2f)) EstaNoChao = true;
			else EstaNoChao = false;
			Vector3 targetEuler = new Vector3(transform.rotation.x, angle, transform.rotation.z);
			// Turn rate depends on state: 0.8 when running, 1 when walking at speed 1 or more, and
			// 2 below speed 1. Time.deltaTime inside FixedUpdate returns the fixed step.
			if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && !IsDown && !BolaColidiu && EstaNoChao) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(targetEuler), 0.8f * Time.deltaTime);
			if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP1.Respaw && !(Atualspeed < 1) && !BolaColidiu && EstaNoChao) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(targetEuler), 1f * Time.deltaTime);
			if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP1.Respaw && !(Atualspeed >= 1) && !BolaColidiu && EstaNoChao) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(targetEuler), 2f * Time.deltaTime);
			if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !BolaColidiu && EstaNoChao)
			{
				float currentY = transform.rotation.eulerAngles.y;
				Quaternion currentRotation = transform.rotation;
				Vector3 currentEuler = currentRotation.eulerAngles;
				currentEuler.y = currentY;
				currentRotation.eulerAngles = currentEuler;
				transform.rotation = currentRotation;
			}
			if ((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao && !IsDown)
			{
				// Both arguments are scaled by the same step, which cancels out. Joystick (1,0)
				// gives 0 degrees and (0,1) gives atan2(-1,0), which is -90 degrees.
				angle = Mathf.Atan2((-moveJoystick.position.y) * Time.fixedDeltaTime, moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
				Atualspeed += 4f * Time.fixedDeltaTime;
			}
			if (LifeP1.Respaw) Atualspeed -= 9f * Time.fixedDeltaTime;
			// With no input, speed at or below 1.5 decays by 3 per second; above 1.5, both
			// following lines apply, for 9.05 per second in total.
			if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed > 1.5f) && EstaNoChao) Atualspeed -= 3f * Time.fixedDeltaTime;
			if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao) Atualspeed -= 0.05f * Time.fixedDeltaTime;
			if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao) Atualspeed -= 9f * Time.fixedDeltaTime;
			if (IsDead) Atualspeed = 0f;
			if (!EstaNoChao) Atualspeed -= 1.6f * Time.fixedDeltaTime;
			// Clamps run in order: a cap of 3.5, a cap of 1.5 when not running on the ground, then
			// a floor of 0. For example, 2.0 while walking becomes 1.5, which moves 0.03 per 0.02
			// s step.
			if (!(Atualspeed < 3.5f)) Atualspeed = 3.5f;
			if (!IsRunning && EstaNoChao && !(Atualspeed < 1.5f)) Atualspeed = 1.5f;
			if (!(Atualspeed > 0)) Atualspeed = 0f;
			if (!(Atualspeed <= 0)) transform.Translate(0f, 0f, Atualspeed * Time.fixedDeltaTime);
			// Speeds above 0 up to 1.5 mean walking (state 1), exactly 0 means idle (state 0), and
			// above 1.5 means running (state 2), which the cap above allows only while IsRunning.
			if (!(Atualspeed <= 0) && !(Atualspeed > 1.5f) && EstaNoChao && !Jump && !OutBridge && !((bool)PlayAnimationJumpOut))
			{
				PlayerAnimations.AnimationEstado = 1;
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
			}
			if (Atualspeed == 0 && !Jump && !IsDown && !HitWall && !OutBridge && !((bool)PlayAnimationJumpOut))
			{
				IsStoppedStamina = true;
				IsWalkingStamina = false;
				IsRunningStamina = false;
				PlayerAnimations.AnimationEstado = 0;
			}
			if (!(Atualspeed <= 1.5f) && EstaNoChao && !Jump && !OutBridge && !((bool)PlayAnimationJumpOut))
			{
				IsStoppedStamina = false;
				IsWalkingStamina = false;
				IsRunningStamina = true;
				PlayerAnimations.AnimationEstado = 2;
			}
		}
		// Applies on every instance, not just the owner; a bridge player is fully frozen and its
		// NetworkRigidbody component is disabled.
		if (OnlineEndGameDAB.EndGame)
		{
			LockCameraPosition = false;
			if (OnBridge)
			{
				ThisRigidbody.freezeRotation = true;
				ThisRigidbody.constraints = RigidbodyConstraints.FreezeAll;
				((Behaviour)GetComponent(typeof(NetworkRigidbody))).enabled = false;
			}
		}
	}
	/// <summary>
	/// Called on each receiving peer, where it overwrites the statics shared by every instance on
	/// that peer.
	/// </summary>
	[RPC]
	public virtual void MyPlaceOnGame(bool NewOnCanhao, bool NewOnBridge)
	{
		OnCanhao = NewOnCanhao;
		OnBridge = NewOnBridge;
	}
	[RPC]
	public virtual void OnlineOutBridge(bool NewOutBridge) => OutBridge = NewOutBridge;
	[RPC]
	public virtual void OnlineAcrossBridge(bool NewAcrossBridge) => AcrossBridge = NewAcrossBridge;
}
