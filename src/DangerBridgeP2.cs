/*
 * Drives a networked player in a two-role bridge game, where each player is either on the cannon
 * or on the bridge. Start is a coroutine: it finds scene objects, shares the role through an RPC,
 * then after timed waits seats the player on the cannon or places it on the bridge and attaches
 * the camera. FixedUpdate runs movement only for the owning bridge player while a round is
 * running. It reads the joystick, raycasts for the ground and the arena wall, clamps a forward
 * speed, moves the player and writes a numeric animation state to Player2Animations. Static flags
 * such as OutBridge and AcrossBridge are shared by every instance in the process and are sent to
 * other clients by RPC.
 */
using System;
[Serializable]
public class DangerBridgeP2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.NetworkView NetView;
	[NonSerialized]
	public	static	 bool OnCanhao;
	[NonSerialized]
	public	static	 bool OnBridge;
	public UnityEngine.Transform CanhaoTrans;
	public UnityEngine.Rigidbody ThisRigidbody;
	public UnityEngine.Animator PlayerAnimator;
	public UnityEngine.Collider ThisCollider;
	public UnityEngine.GameObject ColliderArena;
	public UnityEngine.Transform RayTrans;
	public Joystick moveJoystick;
	public float Atualspeed;
	public float jumpSpeed = 10;
	/// <summary>
	/// Counts down from 1 while a jump is held on the ground; below 0.7 the upward velocity is
	/// applied. With a fixedDeltaTime of 0.02 that is about 15 steps, or 0.3 s, before lift-off.
	/// </summary>
	public float JumpTime = 1;
	public float angle;
	[NonSerialized]
	public	static	 bool IsRunning;
	public float distToGround;
	[NonSerialized]
	public	static	 bool BolaColidiu;
	public float TempoDesequilibrio = 1;
	public bool EstaNoChao;
	[NonSerialized]
	public	static	 bool Jump;
	public bool CanTurn;
	[NonSerialized]
	public	static	 bool IsDown;
	public bool IsDead;
	public bool IsStoppedStamina;
	public bool IsWalkingStamina;
	public bool IsRunningStamina;
	public UnityEngine.RaycastHit Colidido;
	public bool HitWall;
	public UnityEngine.GameObject CameraPosition;
	public bool EquilibrarParaTras;
	public bool EquilibrarParaFrente;
	public bool EquilibrarParaDireita;
	public bool EquilibrarParaEsquerda;
	public UnityEngine.Transform atualRotation;
	public UnityEngine.Vector3 CenterOfMass;
	public bool LockCameraPosition;
	[NonSerialized]
	public	static	 bool OutBridge;
	[NonSerialized]
	public	static	 bool AcrossBridge;
	[NonSerialized]
	public	static	 object PlayAnimationJumpOut;
	public virtual  System.Collections.IEnumerator Start()
	{
		// Static fields keep their values across scene loads, so each new player resets the shared
		// flags here.
		PlayAnimationJumpOut = false;
		OutBridge = false;
		AcrossBridge = false;
		BolaColidiu = false;
		atualRotation = UnityEngine.GameObject.Find("GameObject").transform;
		ColliderArena = UnityEngine.GameObject.Find("BasePonteCollider");
		CanTurn = true;
		IsRunning = false;
		NetView = GetComponent<UnityEngine.NetworkView>();
		CameraPosition = UnityEngine.GameObject.Find("CameraPosition");
		// Half the collider's height; the ground raycast in FixedUpdate reaches this far plus 0.2.
		distToGround = ThisCollider.bounds.extents.y;
		// RPCMode.All also runs the call on the sender, so the owner and every remote copy apply
		// the owner's role. Non-owners only re-apply their local static values.
		if ( NetView.isMine )
		{
			NetView.RPC("MyPlaceOnGame", UnityEngine.RPCMode.All, new System.Object[]{OnCanhao, OnBridge});
		}
		else
		{
			MyPlaceOnGame(OnCanhao, OnBridge);
		}
		if ( NetView.isMine && OnBridge )
		{
			// A local bridge player marks both bridge checkers as its own; a local cannon player
			// clears the marks.
			DABCheckOutBridge.InstanciadoPorMim = true;
			DABCheckAcrossBridge.InstanciadoPorMim = true;
		}
		if ( NetView.isMine && OnCanhao )
		{
			DABCheckOutBridge.InstanciadoPorMim = false;
			DABCheckAcrossBridge.InstanciadoPorMim = false;
		}
		// Find returns null until "CanhaoGO(Clone)" exists, and reading .transform on null would
		// throw. The 4 second wait comes before that lookup.
		yield return new UnityEngine.WaitForSeconds(4);
		CanhaoTrans = UnityEngine.GameObject.Find("CanhaoGO(Clone)").transform;
		// Only the local bridge player gets a joystick, and only that player reaches the
		// FixedUpdate branch that dereferences moveJoystick.
		if ( NetView.isMine && OnBridge && UnityEngine.GameObject.Find("LeftJoystick") )
		{
			moveJoystick = (Joystick) UnityEngine.GameObject.Find("LeftJoystick").GetComponent("Joystick");
		}
		System.Object[] components = GetComponents<UnityEngine.Component>();
		if ( OnCanhao && UnityEngine.GameObject.Find("DABUI") )
		{
			PlayerAnimator.SetTrigger("DABOnCanhao");
			if ( NetView.isMine )
			{
				UnityEngine.GameObject.Find("TouchButton3").SetActive(false);
				UnityEngine.GameObject.Find("TouchButton4").SetActive(false);
				UnityEngine.GameObject.Find("TouchButton5").SetActive(false);
			}
			// Parents the player to the cannon at a fixed local seat offset with zero local
			// rotation, so it follows the cannon's movement.
			transform.parent = CanhaoTrans;
			transform.localPosition = new UnityEngine.Vector3(0, -0.139f, -0.57f);
			UnityEngine.Quaternion cannonRotation = transform.localRotation;
			cannonRotation.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
			transform.localRotation = cannonRotation;
			// The camera is attached one second later, and only on the owning client, so each
			// client moves only its own camera.
			yield return new UnityEngine.WaitForSeconds(1);
			if ( NetView.isMine )
			{
				CameraPosition.transform.parent = transform;
				CameraPosition.transform.localPosition = new UnityEngine.Vector3(0, 2.57f, -2.44f);
				UnityEngine.Quaternion cannonCameraRotation = CameraPosition.transform.localRotation;
				cannonCameraRotation.eulerAngles = new UnityEngine.Vector3(15.14795f, 0.009274215f, 4.762212e-06f);
				CameraPosition.transform.localRotation = cannonCameraRotation;
			}
		}
		if ( OnBridge && UnityEngine.GameObject.Find("DABUI") )
		{
			if ( NetView.isMine )
			{
				UnityEngine.GameObject.Find("TouchButton1").SetActive(false);
				UnityEngine.GameObject.Find("TouchButton2").SetActive(false);
				UnityEngine.GameObject.Find("TouchButtonLessPower").SetActive(false);
				UnityEngine.GameObject.Find("TouchButtonMorePower").SetActive(false);
				UnityEngine.GameObject.Find("CircularBarBackGround").SetActive(false);
			}
			// The spawn point depends on the level name; any other level keeps the current
			// position.
			if ( UnityEngine.Application.loadedLevelName == "DangerBridgeRound0" )
			{
				transform.position = new UnityEngine.Vector3(0, 4, 21);
				UnityEngine.Quaternion round0Rotation = transform.rotation;
				round0Rotation.eulerAngles = new UnityEngine.Vector3(0, 180, 0);
				transform.rotation = round0Rotation;
			}
			if ( UnityEngine.Application.loadedLevelName == "DangerBridgeRound1" )
			{
				transform.position = new UnityEngine.Vector3(-2.36f, 4, 21);
				UnityEngine.Quaternion round1Rotation = transform.rotation;
				round1Rotation.eulerAngles = new UnityEngine.Vector3(0, 180, 0);
				transform.rotation = round1Rotation;
			}
			yield return new UnityEngine.WaitForSeconds(1);
			if ( NetView.isMine )
			{
				// The camera is briefly parented to take a pose relative to the player, then
				// unparented. LockCameraPosition then hands its placement to FixedUpdate.
				CameraPosition.transform.parent = transform;
				CameraPosition.transform.localPosition = new UnityEngine.Vector3(-8.4f, 5.45f, 1.22f);
				UnityEngine.Quaternion bridgeCameraRotation = CameraPosition.transform.localRotation;
				bridgeCameraRotation.eulerAngles = new UnityEngine.Vector3(27.5585f, 89.99923f, 1.926083e-06f);
				CameraPosition.transform.localRotation = bridgeCameraRotation;
				yield return new UnityEngine.WaitForSeconds(0.1f);
				CameraPosition.transform.parent = null;
				yield return new UnityEngine.WaitForSeconds(0.1f);
				LockCameraPosition = true;
			}
		}
	}
	public virtual  void  FixedUpdate()
	{
		if ( LockCameraPosition )
		{
			// Follows the player's x (plus 8.455209) and z at a fixed height and fixed rotation,
			// so the view tracks the player without turning with it.
			CameraPosition.transform.position = new UnityEngine.Vector3(transform.position.x + 8.455209f, 9.156116f, transform.position.z);
			UnityEngine.Quaternion cameraRotation = CameraPosition.transform.rotation;
			cameraRotation.eulerAngles = new UnityEngine.Vector3(27.5733f, 265.6461f, 0.05068785f);
			CameraPosition.transform.rotation = cameraRotation;
		}
		if ( NetView.isMine )
		{
			if ( Boo.Lang.Runtime.RuntimeServices.ToBool(PlayAnimationJumpOut) && !OnlineEndGameDAB.EndGame )
			{
				Player2Animations.AnimationEstado = 13;
			}
			if ( OutBridge )
			{
				// Sent on every physics step while the flag stays true, and the camera stops
				// following the player.
				NetView.RPC("OnlineOutBridge", UnityEngine.RPCMode.All, new System.Object[]{OutBridge});
				LockCameraPosition = false;
			}
			if ( AcrossBridge )
			{
				NetView.RPC("OnlineAcrossBridge", UnityEngine.RPCMode.All, new System.Object[]{AcrossBridge});
			}
		}
		else
		{
			// Remote bridge copies write the shared static values back through the RPC handlers
			// locally.
			if ( !NetView.isMine && OnBridge )
			{
				OnlineOutBridge(OutBridge);
				OnlineAcrossBridge(AcrossBridge);
			}
		}
		if ( OnlineRoundStartDAB.RoundStartNow && !OnlineEndGameDAB.EndGame && NetView.isMine && OnBridge )
		{
			if ( BolaColidiu )
			{
				float spinY = transform.rotation.eulerAngles.y + 70 * UnityEngine.Time.fixedDeltaTime;
				UnityEngine.Quaternion spinRotation = transform.rotation;
				UnityEngine.Vector3 spinEuler = spinRotation.eulerAngles;
				spinEuler.y = spinY;
				spinRotation.eulerAngles = spinEuler;
				transform.rotation = spinRotation;
				TempoDesequilibrio = TempoDesequilibrio - UnityEngine.Time.fixedDeltaTime;
			}
			if ( TempoDesequilibrio < 0.8f )
			{
				BolaColidiu = false;
				TempoDesequilibrio = 1;
			}
			// In the air, rotation is unfrozen and the configured center of mass is applied so the
			// body can tip; on the ground, rotation is frozen again.
			if ( !EstaNoChao )
			{
				ThisRigidbody.centerOfMass = CenterOfMass;
				ThisRigidbody.freezeRotation = false;
			}
			else
			{
				ThisRigidbody.freezeRotation = true;
			}
			// Casts a 0.55 unit ray forward from RayTrans. Only a hit on the "BasePonteCollider"
			// object counts as a wall: it slows the player by 9 per second, sets state 10 and
			// cancels the jump.
			if ( UnityEngine.Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f) )
			{
				if ( Colidido.transform.gameObject == ColliderArena )
				{
					Atualspeed = Atualspeed - 9 * UnityEngine.Time.fixedDeltaTime;
					HitWall = true;
					Player2Animations.AnimationEstado = 10;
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
			// Falling down on the ground slows the player by 9 per second with animation state 9;
			// the flag clears once airborne or at a wall.
			if ( IsDown && EstaNoChao && !HitWall )
			{
				Atualspeed = Atualspeed - 9 * UnityEngine.Time.fixedDeltaTime;
				Player2Animations.AnimationEstado = 9;
			}
			if ( !EstaNoChao || HitWall )
			{
				IsDown = false;
			}
			// A standing jump uses state 7 and a moving jump uses state 8.
			if ( Jump && Atualspeed == 0 && EstaNoChao && !HitWall )
			{
				Player2Animations.AnimationEstado = 7;
			}
			if ( Jump && Atualspeed != 0 && EstaNoChao && !HitWall )
			{
				Player2Animations.AnimationEstado = 8;
			}
			if ( Jump && EstaNoChao && !HitWall )
			{
				JumpTime = JumpTime - UnityEngine.Time.fixedDeltaTime;
			}
			// Not gated on Jump. JumpTime only drops through the countdown above, and leaving the
			// ground resets it to 1.
			if ( JumpTime < 0.7f && !HitWall )
			{
				UnityEngine.Vector3 jumpVelocity = ThisRigidbody.velocity;
				jumpVelocity.y = jumpSpeed;
				ThisRigidbody.velocity = jumpVelocity;
			}
			if ( !EstaNoChao )
			{
				Jump = false;
				IsRunning = false;
				JumpTime = 1;
				Player2Animations.AnimationEstado = 0;
			}
			// The ground check runs after the logic above, so those steps use the previous step's
			// EstaNoChao.
			if ( UnityEngine.Physics.Raycast(transform.position, -UnityEngine.Vector3.up, distToGround + 0.2f) )
			{
				EstaNoChao = true;
			}
			else
			{
				EstaNoChao = false;
			}
			UnityEngine.Vector3 targetEuler = new UnityEngine.Vector3(transform.rotation.x, angle, transform.rotation.z);
			// Three turn rates apply. Running uses 0.8, walking at speed 1 or more uses 1, and
			// speeds below 1 use 2. Inside FixedUpdate, Time.deltaTime returns the fixed step.
			if ( CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && !IsDown && !BolaColidiu && EstaNoChao )
			{
				transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, UnityEngine.Quaternion.Euler(targetEuler), 0.8f * UnityEngine.Time.deltaTime);
			}
			if ( CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP2.Respaw && !(Atualspeed < 1) && !BolaColidiu && EstaNoChao )
			{
				transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, UnityEngine.Quaternion.Euler(targetEuler), 1 * UnityEngine.Time.deltaTime);
			}
			if ( CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP2.Respaw && !(Atualspeed >= 1) && !BolaColidiu && EstaNoChao )
			{
				transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, UnityEngine.Quaternion.Euler(targetEuler), 2 * UnityEngine.Time.deltaTime);
			}
			if ( moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !BolaColidiu && EstaNoChao )
			{
				float currentY = transform.rotation.eulerAngles.y;
				UnityEngine.Quaternion idleRotation = transform.rotation;
				UnityEngine.Vector3 idleEuler = idleRotation.eulerAngles;
				idleEuler.y = currentY;
				idleRotation.eulerAngles = idleEuler;
				transform.rotation = idleRotation;
			}
			if ( (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao && !IsDown )
			{
				// Scaling both Atan2 arguments by the same positive step leaves the angle
				// unchanged; Mathf.Rad2Deg converts radians to degrees. For example, stick (1, 0) gives
				// 0 and stick (0, 1) gives -90.
				angle = UnityEngine.Mathf.Atan2(-moveJoystick.position.y * UnityEngine.Time.fixedDeltaTime, moveJoystick.position.x * UnityEngine.Time.fixedDeltaTime) * UnityEngine.Mathf.Rad2Deg;
				// Holding the stick on the ground accelerates the player by 4 per second.
				Atualspeed = Atualspeed + 4 * UnityEngine.Time.fixedDeltaTime;
			}
			if ( LifeP2.Respaw )
			{
				Atualspeed = Atualspeed - 9 * UnityEngine.Time.fixedDeltaTime;
			}
			// With the stick released, speeds at or below 1.5 drop 3 per second. Above 1.5, the
			// next two blocks both apply, for a total drop of 9.05 per second.
			if ( moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed > 1.5f) && EstaNoChao )
			{
				Atualspeed = Atualspeed - 3 * UnityEngine.Time.fixedDeltaTime;
			}
			if ( moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao )
			{
				Atualspeed = Atualspeed - 0.05f * UnityEngine.Time.fixedDeltaTime;
			}
			if ( moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao )
			{
				Atualspeed = Atualspeed - 9 * UnityEngine.Time.fixedDeltaTime;
			}
			if ( IsDead )
			{
				Atualspeed = 0;
			}
			// While airborne, speed falls by 1.6 per second.
			if ( !EstaNoChao )
			{
				Atualspeed = Atualspeed - 1.6f * UnityEngine.Time.fixedDeltaTime;
			}
			// Clamps run in order: the cap is 3.5, the cap is 1.5 when not running on the ground,
			// and the floor is 0. For example, while walking, 1.48 + 0.08 = 1.56 becomes 1.5.
			if ( !(Atualspeed < 3.5f) )
			{
				Atualspeed = 3.5f;
			}
			if ( !IsRunning && EstaNoChao && !(Atualspeed < 1.5f) )
			{
				Atualspeed = 1.5f;
			}
			if ( !(Atualspeed > 0) )
			{
				Atualspeed = 0;
			}
			if ( !(Atualspeed <= 0) )
			{
				// Moves the player along its own forward axis, so the turning above sets the
				// direction of travel.
				transform.Translate(0, 0, Atualspeed * UnityEngine.Time.fixedDeltaTime);
			}
			// The speed band picks the animation: 0 to 1.5 is walk (1), exactly 0 is idle (0) and
			// above 1.5 is run (2), each with matching stamina flags.
			if ( !(Atualspeed <= 0) && !(Atualspeed > 1.5f) && EstaNoChao && !Jump && !OutBridge && !Boo.Lang.Runtime.RuntimeServices.ToBool(PlayAnimationJumpOut) )
			{
				Player2Animations.AnimationEstado = 1;
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
			}
			if ( Atualspeed == 0 && !Jump && !IsDown && !HitWall && !OutBridge && !Boo.Lang.Runtime.RuntimeServices.ToBool(PlayAnimationJumpOut) )
			{
				IsStoppedStamina = true;
				IsWalkingStamina = false;
				IsRunningStamina = false;
				Player2Animations.AnimationEstado = 0;
			}
			if ( !(Atualspeed <= 1.5f) && EstaNoChao && !Jump && !OutBridge && !Boo.Lang.Runtime.RuntimeServices.ToBool(PlayAnimationJumpOut) )
			{
				IsStoppedStamina = false;
				IsWalkingStamina = false;
				IsRunningStamina = true;
				Player2Animations.AnimationEstado = 2;
			}
		}
		// Runs on every client; at game end, bridge players are fully frozen and their
		// NetworkRigidbody is disabled.
		if ( OnlineEndGameDAB.EndGame )
		{
			LockCameraPosition = false;
			if ( OnBridge )
			{
				ThisRigidbody.freezeRotation = true;
				ThisRigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
				((NetworkRigidbody) GetComponent(typeof(NetworkRigidbody))).enabled = false;
			}
		}
	}
	[UnityEngine.RPC]
	public virtual  void  MyPlaceOnGame(bool NewOnCanhao, bool NewOnBridge)
	{
		OnCanhao = NewOnCanhao;
		OnBridge = NewOnBridge;
	}
	/// <summary>
	/// Sets the shared OutBridge flag, which the owner's FixedUpdate resends while it stays true.
	/// </summary>
	[UnityEngine.RPC]
	public virtual  void  OnlineOutBridge(bool NewOutBridge)
	{
		OutBridge = NewOutBridge;
	}
	/// <summary>
	/// Sets the shared AcrossBridge flag, which is relayed the same way as OutBridge.
	/// </summary>
	[UnityEngine.RPC]
	public virtual  void  OnlineAcrossBridge(bool NewAcrossBridge)
	{
		AcrossBridge = NewAcrossBridge;
	}
	public virtual  void  Main()
	{
	}
}
