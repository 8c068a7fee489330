/*
 * Runs an AI-driven character once per physics step. A timer cycles it between running and
 * walking. A forward raycast detects the arena wall and a downward raycast detects the ground. It
 * also handles jump timing, turning toward a target yaw, and building up, capping and braking a
 * forward speed that moves the transform. Most state is shared through public static flags, such
 * as grounded, jump, running, carry and stamina, which other scripts can read. The code also reads
 * statics of LifeP1IA, TakeObjectIA and CaptureTheFlagP1. Unity calls Start before FixedUpdate,
 * and Start caches the components, measures the collider half-height and resets the statics.
 */
using UnityEngine;
[System.Serializable]
public class PlayerMovementIA : MonoBehaviour
{
	public AudioSource FootStepAudioSource;
	/// <summary>
	/// Footstep timer that counts down from 1 and wraps back to 1 below 0.6; the footstep
	/// AudioSource is enabled only while the timer is strictly between 0.6 and 1.
	/// </summary>
	public float TimeFootStepTime = 1f;
	/// <summary>
	/// Countdown that drives the running cycle: running is forced on while it lies between 3 and 5,
	/// and it is reset to 5 once below -4.
	/// </summary>
	public float TimeRunning = 5f;
	public Animator PlayerAnimator;
	public Rigidbody ThisRigidbody;
	public Joystick moveJoystick;
	public float ChangeSpeedPlayerJoystick = 0.525f;
	public Transform cameraTransform;
	public Transform CenterofMass;
	/// <summary>
	/// Forward speed in units per second, used by Translate; FixedUpdate keeps it between 0 and 3,
	/// and caps it at 1.5 when not running or when carrying.
	/// </summary>
	public float Atualspeed;
	public float jumpSpeed = 10.0f;
	/// <summary>
	/// Target yaw in degrees that the turning blocks slerp toward.
	/// </summary>
	public float angle;
	public float inAirMultiplier = 0.25f;
	public Vector2 rotationSpeed = new Vector2( 50, 25);
	public Animator animator;
	public bool CaiuDeFrente;
	public bool CaiuDeCosta;
	private Transform thisTransform;
	private CharacterController character;
	private Vector3 velocity;
	private bool canJump = true;
	public bool RoundStartNow;
	public Vector3 movement;
	
	[System.NonSerialized]
	public static bool MovementType1;
	[System.NonSerialized]
	public static bool MovementType2;
	[System.NonSerialized]
	public static bool IsRunning;
	
	/// <summary>
	/// Half the collider's world-space height; the ground ray is this plus 0.1 long.
	/// </summary>
	public float distToGround; 
	[System.NonSerialized]
	public static float speed = 4f;
	public Collider ThisCollider;
	
	[System.NonSerialized]
	public static bool EstaNoChao;
	[System.NonSerialized]
	public static bool Jump;
	
	public bool EquilibrarParaTras;
	public bool EquilibrarParaFrente;
	public bool EquilibrarParaDireita;
	public bool EquilibrarParaEsquerda;
	[System.NonSerialized]
	public static bool CanTurn;
	[System.NonSerialized]
	public static bool IsTakeObject;
	
	[System.NonSerialized]
	public static bool IsTakeFlag;
	[System.NonSerialized]
	public static bool IsDropFlag;
	[System.NonSerialized]
	public static bool IsThrowObject;
	[System.NonSerialized]
	public static bool IsDown;
	[System.NonSerialized]
	public static bool IsDead;
	
	[System.NonSerialized]
	public static bool IsStoppedStamina;
	[System.NonSerialized]
	public static bool IsWalkingStamina;
	[System.NonSerialized]
	public static bool IsRunningStamina;
	
	/// <summary>
	/// Counts down while a grounded jump is held; once below 0.7 the rigidbody gets upward velocity
	/// each step. It resets to 1 only when airborne.
	/// </summary>
	public float JumpTime =1f;

	public GameObject ColliderArena;
	public RaycastHit Colidido;
	public Transform RayTrans;
	public bool HitWall;
	
	[System.NonSerialized]
	public static bool GoMoveIA;

	public virtual void Start (){

		ColliderArena = GameObject.Find("FightArenaRound0");

		IsDead = false;
		IsStoppedStamina = true;
		IsWalkingStamina = false;
		IsRunningStamina = false;


		IsThrowObject = false;
		IsTakeObject = false;
		IsTakeFlag = false;
		IsDropFlag = false;

		CanTurn = true;
		// The extents are half the bounds size, so the ground ray reaches just past the bottom
		// when the transform sits at the collider's centre.
		distToGround = ThisCollider.bounds.extents.y;
			
		MovementType1 = true;
		
		EstaNoChao = true;
		IsRunning = false;
		Jump = false;
		
		// The joystick is taken from the scene by name; if no LeftJoystick exists, the inspector
		// value stays.
		if(GameObject.Find("LeftJoystick")) moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
		
		thisTransform = (Transform)GetComponent(typeof(Transform));
		
		character = (CharacterController)GetComponent(typeof(CharacterController));
			
		// Moves the character to the PlayerSpawn object if one exists; otherwise it keeps its
		// placed position.
		GameObject respawn = GameObject.Find("PlayerSpawn");
		if(respawn) thisTransform.position = respawn.transform.position;
	}
	
	/// <summary>
	/// Turns the character to face its horizontal CharacterController velocity; speeds of 0.1 or
	/// less are ignored, so a near-zero vector is never normalized into a random facing.
	/// </summary>
	public virtual void FaceMovementDirection (){

			Vector3 velocity = character.velocity;
			velocity.y = 0;
			
			if(!(velocity.magnitude <= 0.1f)) 
			{
				thisTransform.forward = velocity.normalized;
			}
	}
	
	/// <summary>
	/// Disables the joystick and then this component, so FixedUpdate stops running.
	/// </summary>
	public virtual void OnEndGame (){
	
		moveJoystick.Disable();
		
		enabled = false;
	}	
	
	public virtual void FixedUpdate (){

		// Example: starting at 5, the value passes 3 after 2 s, so running lasts about 2 s. It
		// then falls to below -4, 7 s later, and resets, giving roughly 2 s of running every 9 s.
		// Respawning cancels running and restarts the cycle.
		TimeRunning -= Time.fixedDeltaTime;
		if(TimeRunning < 5 && TimeRunning > 3 && LifeP1IA.Respaw != true) IsRunning = true;
		if(LifeP1IA.Respaw == true) IsRunning = false;
		if(TimeRunning < -4 || LifeP1IA.Respaw == true) TimeRunning = 5;

		// At speed 0 the timer is held at 1. Walking drains it at 1x, so a wrap comes every 0.4 s,
		// and running at 2x gives a wrap every 0.2 s. On each wrap the timer is set to 1, which is
		// not below 1, so the source is off for one step.
		if(Atualspeed == 0) TimeFootStepTime = 1f;
		if(Atualspeed > 0 && Atualspeed <= 1.5f)TimeFootStepTime -= Time.fixedDeltaTime;
		if(Atualspeed > 1.5f)TimeFootStepTime -= 2*Time.fixedDeltaTime;
		if(TimeFootStepTime < 0.6f)TimeFootStepTime = 1f;
		if(TimeFootStepTime < 1 && TimeFootStepTime > 0.6f) FootStepAudioSource.enabled = true;
		else FootStepAudioSource.enabled = false;

		// A 0.55-unit ray from RayTrans counts as a wall only when it hits the arena collider and
		// nothing is carried; the wall then brakes speed at 9 per second and cancels the jump.
		if(Physics.Raycast (RayTrans.transform.position , RayTrans.transform.forward, out Colidido, 0.55f) ){
		
			if(Colidido.transform.gameObject == ColliderArena && !TakeObjectIA.Pegou == true && !CaptureTheFlagP1.PegouFlag == true){

				Atualspeed -= 9*Time.fixedDeltaTime;
				HitWall = true;
				PlayerAnimationsPractice.AnimationEstado = 10;
				Jump = false;

			}
			else {
				HitWall = false;
			}

		}
		else {
			HitWall = false;

		}



		// Being knocked down brakes speed at 9 per second, but only on the ground, away from walls
		// and while not holding an object.
		if(IsDown == true && !TakeObjectIA.Pegou == true && EstaNoChao == true && !HitWall){ 
			Atualspeed -= 9*Time.fixedDeltaTime;
			PlayerAnimationsPractice.AnimationEstado = 9;
		 }
		// Being knocked down ends as soon as the character carries something, leaves the ground or
		// touches the wall.
		if(TakeObjectIA.Pegou == true || CaptureTheFlagP1.PegouFlag == true || EstaNoChao != true || HitWall == true) IsDown = false;

		// Picks a standing or a moving jump animation by whether the speed is exactly zero.
		if(Jump == true  && Atualspeed == 0 && EstaNoChao == true && !HitWall && !TakeObjectIA.Pegou == true && !CaptureTheFlagP1.PegouFlag == true){
		
			PlayerAnimationsPractice.AnimationEstado = 7;
		}
		if(Jump == true && Atualspeed != 0 && EstaNoChao == true && !HitWall && !TakeObjectIA.Pegou == true && !CaptureTheFlagP1.PegouFlag == true){
		
			PlayerAnimationsPractice.AnimationEstado = 8;
		}
		// The empty branch means the upward velocity is applied only when JumpTime is below 0.7
		// and nothing blocks it. Example: with a fixed step of 0.02, JumpTime is 0.70 after 15
		// steps and 0.68 after 16, so the push starts on step 16.
		if(Jump == true && EstaNoChao == true && !HitWall && !TakeObjectIA.Pegou == true && !CaptureTheFlagP1.PegouFlag == true)JumpTime -= Time.fixedDeltaTime;
			if(JumpTime >= 0.7f || HitWall == true || TakeObjectIA.Pegou == true || CaptureTheFlagP1.PegouFlag == true){
			}
		else
		{
			ThisRigidbody.velocity = new Vector3(ThisRigidbody.velocity.x, jumpSpeed, ThisRigidbody.velocity.z);

		}

		if(TakeObjectIA.Pegou == true || CaptureTheFlagP1.PegouFlag == true) Jump = false;

		// Uses the previous step's grounded state, since the ground ray below runs after this
		// block.
		if(EstaNoChao == false){
				Jump = false;
				IsRunning = false;
				JumpTime = 1f;
				PlayerAnimationsPractice.AnimationEstado = 0;
			}

		// Casts straight down from the transform position for half-height plus 0.1.
		if(Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f)){
				
				EstaNoChao = true;			
			}
		else {
				EstaNoChao = false;
			}
		
		Vector3 movimento = new Vector3(transform.rotation.x, angle, transform.rotation.z);
 		// The three turn blocks share the same guards: height at most 5.92, turning allowed, AI
 		// movement on, not down, not respawning and not throwing. They differ in rate, which is 2
 		// while running, 5 when walking at speed 1 or more, and 9 below speed 1. Time.deltaTime
 		// equals the fixed step inside FixedUpdate.
 		if(transform.position.y <= 5.92f){
					if(CanTurn == true){
						if(GoMoveIA == true){
							if(IsRunning == true){
								if(IsDown == false){
									if(LifeP1IA.Respaw == false){
										if(!IsThrowObject == true){
											transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(movimento), 2*Time.deltaTime);
										}
									}
								}
							}
						}
					}
				}

		 if(transform.position.y <= 5.92f){
					if(CanTurn == true){
						if(GoMoveIA == true){
							if(IsRunning == false){
								if(IsDown == false){
									if(LifeP1IA.Respaw == false){
										if(!(Atualspeed < 1)){
											if(!IsThrowObject == true){
												transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(movimento), 5*Time.deltaTime);
											}
										}
									}
								}
							}
						}
					}
				}
		if(transform.position.y <= 5.92f){
					if(CanTurn == true){
						if(GoMoveIA == true){
							if(IsRunning == false){
								if(IsDown == false){
									if(LifeP1IA.Respaw == false){
										if(!(Atualspeed >= 1)){
											if(!IsThrowObject == true){
												transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(movimento), 9*Time.deltaTime);
									}
								}
							}
						}
					}
				}
				}
		}
	
		// Accelerates at 4 per second on the ground, so from rest the 1.5 walk cap is reached in
		// about 0.375 s and the 3 run cap in 0.75 s.
		if(GoMoveIA == true){
			if(EstaNoChao == true) {
				if(IsDown != true){
		Atualspeed += 4*Time.fixedDeltaTime;
				}
			}
		
		}
		// Euler angles read back in 0 to 360, so a negative tilt shows up above 322.5. The flags
		// are recomputed only while grounded; in the air they keep their last values.
		if(EstaNoChao == true) 		{

		if(transform.rotation.eulerAngles.x >= 359.5 || transform.rotation.eulerAngles.x <= 0.5){
			if(transform.rotation.eulerAngles.z >= 359.5 || transform.rotation.eulerAngles.z <= 0.5){
					EquilibrarParaTras = false;
					EquilibrarParaFrente = false;
					EquilibrarParaDireita = false;
					EquilibrarParaEsquerda = false;
				}
		}
		if(transform.rotation.eulerAngles.x > 0.8f && transform.rotation.eulerAngles.x <= 23){
					EquilibrarParaTras = true;
				}
				else {
				EquilibrarParaTras = false;
				}
		if(transform.rotation.eulerAngles.x > 322.5f && transform.rotation.eulerAngles.x <= 359.5f){
					EquilibrarParaFrente = true;
				}
				else {
				EquilibrarParaFrente = false;
				}
		
		
		
		if(transform.rotation.eulerAngles.z > 0.8f && transform.rotation.eulerAngles.z <= 23){
					EquilibrarParaDireita = true;
				}
				else {
				EquilibrarParaDireita = false;
				}
		if(transform.rotation.eulerAngles.z > 322.5f && transform.rotation.eulerAngles.z <= 359.5f){
					EquilibrarParaEsquerda = true;
				}
				else {
				EquilibrarParaEsquerda = false;
				}

		}

		// Each set flag rotates the tilt back toward level: pitch at 70 or 65 degrees per second
		// and roll at 65. No correction runs while the character is flagged as fallen.
		if(EquilibrarParaTras == true){
			if(CaiuDeFrente != true){
			if(CaiuDeCosta != true){
			float equilibrarparaDireita = transform.rotation.eulerAngles.x - 70*Time.fixedDeltaTime;
			Quaternion angeli = transform.rotation;
			Vector3 euler =angeli.eulerAngles;
			euler.x = equilibrarparaDireita;
			angeli.eulerAngles = euler;
			transform.rotation = angeli;	
				}
			}
		}

		if(EquilibrarParaFrente == true){
			if(CaiuDeFrente != true){
			if(CaiuDeCosta != true){
			float equilibrarparaDireita = transform.rotation.eulerAngles.x + 65*Time.fixedDeltaTime;
			Quaternion angeli = transform.rotation;
			Vector3 euler =angeli.eulerAngles;
			euler.x = equilibrarparaDireita;
			angeli.eulerAngles = euler;
			transform.rotation = angeli;	
				}
			}
		}

		if(EquilibrarParaEsquerda == true){
			if(CaiuDeFrente != true){
			if(CaiuDeCosta != true){
			float equilibrarparaDireita = transform.rotation.eulerAngles.z + 65*Time.fixedDeltaTime;
			Quaternion angeli = transform.rotation;
			Vector3 euler =angeli.eulerAngles;
			euler.z = equilibrarparaDireita;
			angeli.eulerAngles = euler;
			transform.rotation = angeli;	
				}
			}
		}

		if(EquilibrarParaDireita == true){
			if(CaiuDeFrente != true){
			if(CaiuDeCosta != true){
			float equilibrarparaDireita = transform.rotation.eulerAngles.z - 65*Time.fixedDeltaTime;
			Quaternion angeli = transform.rotation;
			Vector3 euler =angeli.eulerAngles;
			euler.z = equilibrarparaDireita;
			angeli.eulerAngles = euler;
			transform.rotation = angeli;	
				}
			}
		}


		// A pitch inside a narrow band near 80 to 85 or 270 to 275 marks the character as fallen
		// forward or backward, which blocks the balancing above on the next step.
		if(transform.rotation.eulerAngles.x > 80 && transform.rotation.eulerAngles.x < 85 ){
				CaiuDeFrente = true;
		}
		else {
				CaiuDeFrente = false;
		}
		if(transform.rotation.eulerAngles.x > 270 && transform.rotation.eulerAngles.x < 275 ){
				CaiuDeCosta = true;
		}
		else {
			CaiuDeCosta = false;
		}

		// Respawning brakes at 15 per second.
		if(LifeP1IA.Respaw == true) Atualspeed -= 15*Time.fixedDeltaTime;
		// Picking up an object or a flag at walking speed stops the character at once. Above
		// walking speed, an object pickup or a flag drop only brakes at 9 per second, though the
		// flag checks just after still zero it.
		if(Atualspeed <= 1.5f && EstaNoChao == true){

		if(IsTakeObject == true || IsTakeFlag == true || IsDropFlag == true){
		Atualspeed = 0;
		}

		}

		if(Atualspeed > 1.5f && EstaNoChao == true){
		if(IsTakeObject == true || IsDropFlag == true){
			Atualspeed -= 9*Time.fixedDeltaTime;
		}
		}

		if(IsTakeFlag == true || IsDropFlag == true){
			Atualspeed = 0;
		}

		if(IsThrowObject == true || IsDead == true){
			Atualspeed = 0;}
		// In the air the speed decays by 1.6 per second.
		if(EstaNoChao != true){
		

			Atualspeed -= 1.6f*Time.fixedDeltaTime;
		
		}

		if(Atualspeed >= 3){

			Atualspeed = 3;
		}


		// Walking on the ground, or carrying anything, limits the speed to 1.5, even when the run
		// cycle is active.
		if((IsRunning == false && EstaNoChao == true) || TakeObjectIA.Pegou == true || CaptureTheFlagP1.PegouFlag == true){

		if(Atualspeed >= 1.5f){

		Atualspeed = 1.5f;

		}

		}

		// A pitch near either side of vertical means the character is lying down, so it stops and
		// balancing is cleared.
		if((transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105) || (transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285)){

			Atualspeed = 0;
			EquilibrarParaTras = false;
			EquilibrarParaFrente = false;
			EquilibrarParaDireita = false;
			EquilibrarParaEsquerda = false;


		}

		// The floor at 0 ensures Translate only ever moves the character forward along its local z
		// axis.
		if(Atualspeed <= 0){

			Atualspeed = 0;
		}


		if(Atualspeed >= 0)transform.Translate (0,0,Atualspeed * Time.fixedDeltaTime);
		
			// Walking speed on the ground, without a jump or contact animation, sets the walking
			// stamina state and picks a plain, object-carrying or flag-carrying walk animation.
			if(Atualspeed > 0 && Atualspeed <= 1.5f){
				if(EstaNoChao == true) 
				{
				if(Jump == false){
				if(LifeP1IA.ContactAnim1 != true && LifeP1IA.ContactAnim2 != true){
				if(!TakeObjectIA.Pegou == true && !CaptureTheFlagP1.PegouFlag == true){
					PlayerAnimationsPractice.AnimationEstado = 1;
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;

				}
					if(TakeObjectIA.Pegou == true){
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
						PlayerAnimationsPractice.AnimationEstado = 5;
					}
					if(CaptureTheFlagP1.PegouFlag == true && IsDropFlag != true){
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;

						PlayerAnimationsPractice.AnimationEstado = 15;
					}
				}

				}

				}
			}
			
		// A full stop outside jumps, knockdowns, walls and contact marks the character as idle;
		// the idle animation is skipped while a flag is being taken or dropped.
		if(Atualspeed == 0 && Jump == false && IsDown == false && HitWall == false && LifeP1IA.ContactAnim1 != true && LifeP1IA.ContactAnim2 != true){
			IsStoppedStamina = true;
			IsWalkingStamina = false;
			IsRunningStamina = false;
			if(IsTakeFlag == false && IsDropFlag == false) PlayerAnimationsPractice.AnimationEstado = 0;
		}
			
		// Above 1.5 on the ground, and outside jumps and contact, the character runs.
		if(Atualspeed > 1.5f && EstaNoChao == true) 
		{
			if(Jump == false){
				if(LifeP1IA.ContactAnim1 != true && LifeP1IA.ContactAnim2 != true){
			IsStoppedStamina = false;
			IsWalkingStamina = false;
			IsRunningStamina = true;
			

					PlayerAnimationsPractice.AnimationEstado = 2;
				}
			}
		}

	movement.y = 0;
	
	movement.Normalize();
	
	movement += velocity;

	movement += Physics.gravity;
	
	movement *= Time.deltaTime;
	}
}
