/*
 * Drives a networked soccer player on the owning peer. Each physics step it reads a joystick,
 * raycasts forward and down, and updates forward speed, facing, jump velocity and kick. The flags
 * Jump, IsRunning, IsDown and KickSoccerBall are static, so they are shared, and Start resets
 * them. Start waits each frame until an object named SoccerBall(Clone) exists, so the ball must be
 * found before a kick can move it. A kick that connects sets the ball's velocity locally and
 * repeats it on other peers through the OnlineKickSoccerBall RPC.
 */
using UnityEngine;
using System.Collections;

public class SoccerFunnyP1 : MonoBehaviour
{

	public NetworkView NetView;

	public Rigidbody ThisRigidbody;

	public Animator PlayerAnimator;

	public Collider ThisCollider; 

	public GameObject ColliderArena;

	public Joystick moveJoystick;

	public float Atualspeed;

	public float jumpSpeed = 10f;

	public float JumpTime = 1f;

	public float angle;

	/// <summary>
	/// Static, so every instance in the process shares this value. While it is false and the player
	/// is grounded, speed is capped at 1.5 further down.
	/// </summary>
	public static bool IsRunning = false;

	public float distToGround;

	public bool EstaNoChao;

	public static bool Jump = false;

	public bool CanTurn;

	public static bool IsDown = false;

	public RaycastHit Colidido;

	public bool HitWall = false;

	public GameObject CameraPosition; 

	public static bool KickSoccerBall = false;

	public GameObject SoccerBallGO;

	/// <summary>
	/// Counts down from 0 while a kick is active. The kick resolves when the value falls into the
	/// window between -0.4 and -0.5.
	/// </summary>
	public float TimeKickSoccerBall;

	public int KickPower;

	public bool Goal;

	public Transform RayTrans;

	public Transform SoccerBallDirection;

	IEnumerator Start ()
	{
		NetView = GetComponent<NetworkView> ();
		ColliderArena = GameObject.Find ("FightArenaRound0");
		CanTurn = true;
		KickSoccerBall = false;
		// This is half the collider height, so the downward ground ray, with the 0.2 margin added
		// in FixedUpdate, reaches just past the feet.
		distToGround = ThisCollider.bounds.extents.y;
		EstaNoChao = true;
		IsRunning = false;
		Jump = false;
		if (NetView.isMine && GameObject.Find ("LeftJoystick")) {
			moveJoystick = GameObject.Find ("LeftJoystick").GetComponent ("Joystick") as Joystick;
		}

		// Polls once per frame until the ball exists; until then SoccerBallGO stays unset.
		while (!GameObject.Find ("SoccerBall(Clone)"))
			yield return null;
		SoccerBallGO = GameObject.Find ("SoccerBall(Clone)");
	}

	void FixedUpdate ()
	{
		// Only the owning peer runs this step logic; other copies do nothing here.
		if (NetView.isMine) {
			if (!HitWall && KickSoccerBall) {
				PlayerAnimations.AnimationEstado = 20;
				TimeKickSoccerBall -= Time.fixedDeltaTime;
			}

			// With a 0.02 second step, a kick started from 0 reaches -0.42 after 21 steps. It
			// fires only once, because the block resets both the timer and the flag at once.
			if (TimeKickSoccerBall > -0.5f && TimeKickSoccerBall < -0.4f && KickSoccerBall) {
				KickSoccerBall = false;
				TimeKickSoccerBall = 0;
				// The ball is launched only if the hit within 0.55 units of RayTrans is the ball
				// object itself.
				if (Physics.Raycast (RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f)) {
					print (Colidido.transform.gameObject);
					if (Colidido.transform.gameObject == SoccerBallGO) {
						SoccerBallGO.GetComponent<Rigidbody> ().velocity = SoccerBallDirection.transform.forward * KickPower;
						NetView.RPC ("OnlineKickSoccerBall", RPCMode.Others);
					}
				}
			}

			// A shorter 0.35 ray detects the arena wall. Touching it brakes at 9 per second and
			// cancels any jump.
			if (Physics.Raycast (RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f)) {
				if (Colidido.transform.gameObject == ColliderArena) {
					Atualspeed -= 9f * Time.fixedDeltaTime;
					HitWall = true;
					PlayerAnimations.AnimationEstado = 10;
					Jump = false;
				} else
					HitWall = false;
			} else {
				HitWall = false;
			}

			if (IsDown && EstaNoChao && !HitWall) {
				Atualspeed -= 9f * Time.fixedDeltaTime;
				PlayerAnimations.AnimationEstado = 9;
			}

			if (!EstaNoChao || HitWall)
				IsDown = false;

			// A later assignment to AnimationEstado in the same step overrides an earlier one, so
			// the order of these blocks sets their priority.
			if (Jump && Atualspeed == 0 && EstaNoChao && !HitWall) {
				PlayerAnimations.AnimationEstado = 7;
			}

			if (Jump && Atualspeed != 0 && EstaNoChao && !HitWall) {
				PlayerAnimations.AnimationEstado = 8;
			}

			// JumpTime starts at 1, so the upward velocity is first set after 0.3 seconds of
			// grounded jump. It is then set every step until the ground ray loses contact.
			if (Jump && EstaNoChao && !HitWall)
				JumpTime -= Time.fixedDeltaTime;
			if (JumpTime < 0.7f && !HitWall) {
				Vector3 jumpVelocity = ThisRigidbody.velocity;
				jumpVelocity.y = jumpSpeed; // PLAYER PULA
				ThisRigidbody.velocity = jumpVelocity;
			}

			// Once airborne the jump state resets, so the wind-up starts again from 1 for the next
			// jump.
			if (!EstaNoChao) {
				Jump = false;
				IsRunning = false;
				JumpTime = 1;
				PlayerAnimations.AnimationEstado = 0;
			}
         
			if (Physics.Raycast (transform.position, -Vector3.up, distToGround + 0.2f))
				EstaNoChao = true;
			else
				EstaNoChao = false;


			if (!Goal) {
				Vector3 rota = new Vector3 (transform.rotation.x, angle, transform.rotation.z);

				// The turn rate depends on state: 1.5 when running, 3 when walking at speed 1 or
				// more, and 5 below speed 1. Every case needs the stick moved, ground contact and
				// the player not down.
				if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && !IsDown && EstaNoChao) { //CHECA A DIRECAO DO PLAYER
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (rota), 1.5f * Time.deltaTime);
				}
				         
				if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP1.Respaw && !(Atualspeed < 1) && EstaNoChao) { //CHECA A DIRECAO DO PLAYER
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (rota), 3f * Time.deltaTime);
				}
				           
				if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP1.Respaw && !(Atualspeed >= 1) && EstaNoChao) { //CHECA A DIRECAO DO PLAYER
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (rota), 5f * Time.deltaTime);
				}
			
				// With the stick centred, the rotation is rebuilt from its own Euler angles and
				// keeps the current yaw.
				if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && EstaNoChao) {
					float Rot = transform.rotation.eulerAngles.y;
					Quaternion varQuaternion = transform.rotation;
					Vector3 varEuler = varQuaternion.eulerAngles;
					varEuler.y = Rot;
					varQuaternion.eulerAngles = varEuler;
					Quaternion varQuaternion1 = varQuaternion;
					transform.rotation = varQuaternion1;
				}

				// Any stick input counts only while on the ground and not kicking.
				if ((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao && !KickSoccerBall) {
					// Mathf.Rad2Deg converts radians to degrees. The fixedDeltaTime factor cancels
					// inside Atan2 and leaves the angle unchanged.
					angle = Mathf.Atan2 (-moveJoystick.position.y * Time.fixedDeltaTime, moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg; 
					// Gains 4 per second while there is stick input. With no other drain, walking
					// from 0 reaches the 1.5 cap in 0.375 seconds.
					Atualspeed += 4f * Time.fixedDeltaTime;
				}
			}
                
			// With no input, speed at or below 1.5 drops 3 per second. Above 1.5 both of the next
			// two lines apply, for 9.05 per second in total.
			if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed > 1.5f) && EstaNoChao)
				Atualspeed -= 3f * Time.fixedDeltaTime;
			if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao)
				Atualspeed -= 0.05f * Time.fixedDeltaTime;
			if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao)
				Atualspeed -= 9f * Time.fixedDeltaTime;
			if (KickSoccerBall)
				Atualspeed -= 6f * Time.fixedDeltaTime;
			if (Goal)
				Atualspeed -= 9f * Time.fixedDeltaTime;
			if (!EstaNoChao)
				Atualspeed -= 1.6f * Time.fixedDeltaTime;
			// The clamps run in this order: 3.5 overall, then 1.5 while grounded and not running,
			// then 0 as the floor.
			if (!(Atualspeed < 3.5f))
				Atualspeed = 3.5f;
			if (!IsRunning && EstaNoChao && !(Atualspeed < 1.5f))
				Atualspeed = 1.5f;
			if (!(Atualspeed > 0f))
				Atualspeed = 0;
			// Moves along local forward, so the facing set by the turns above is the direction of
			// travel.
			if (!(Atualspeed <= 0))
				transform.Translate (0, 0, Atualspeed * Time.fixedDeltaTime);

			if (Atualspeed > 0 && Atualspeed <= 1.5f && EstaNoChao && !KickSoccerBall) {
				PlayerAnimations.AnimationEstado = 1;
			}

			if (Atualspeed == 0 && !IsDown && !HitWall && !KickSoccerBall) {
				PlayerAnimations.AnimationEstado = 0;
			}

			if (Atualspeed > 1.5f && EstaNoChao && !KickSoccerBall) {
				PlayerAnimations.AnimationEstado = 2;
			}
		}
	}

	/// <summary>
	/// Runs on other peers and applies the ball velocity the owner set, using each peer's own
	/// SoccerBallDirection and KickPower.
	/// </summary>
	[RPC]
	void OnlineKickSoccerBall ()
	{
		SoccerBallGO.GetComponent<Rigidbody> ().velocity = SoccerBallDirection.transform.forward * KickPower;
	}
}
