/*
 * Drives the second player's character in an arena. Each physics step it runs a footstep sound
 * timer and shares Atualspeed over the network by RPC. While an FA or CAF round is running and not
 * ended, it also casts rays for the arena wall and the ground, picks an animation state in
 * Player2Animations.AnimationEstado, and turns the body toward the joystick direction. It then
 * rights small tilts and raises, brakes, clamps and applies Atualspeed as forward translation.
 * Many flags are static, so they hold one value for the whole class and are read next to
 * TakeObjectP2, CaptureTheFlagP2 and LifeP2 state. Start must run before FixedUpdate, because it
 * fills NetView, ColliderArena, thisTransform, distToGround and the joystick.
 */
using UnityEngine;

[System.Serializable]
public class Player2Movement : MonoBehaviour {
	public NetworkView NetView;	
	
	public AudioSource FootStepAudioSource;	
	/// <summary>
	/// Counts down from 1, and footstep audio is enabled only while the value is strictly between
	/// 0.6 and 1.
	/// </summary>
	public float TimeFootStepTime = 1;

	public Animator PlayerAnimator;
	//Script Assets//
	public Rigidbody ThisRigidbody;
	
	public Joystick moveJoystick;
	public float ChangeSpeedPlayerJoystick = 0.525f;
	
	public Transform cameraTransform;
	public Transform CenterofMass;

	public float Atualspeed;
	public float jumpSpeed = 10;
	
	/// <summary>
	/// Target yaw in degrees, worked out from the joystick in FixedUpdate and reached by Slerp.
	/// </summary>
	public float angle;
	
	public float inAirMultiplier = 0.25f;
	public Vector2 rotationSpeed = new Vector2(50,25);

	public Animator animator;
		
	public bool CaiuDeFrente;
	public bool CaiuDeCosta;
		
	private Transform thisTransform;
	private CharacterController character;
	private Vector3 velocity;
	private bool canJump = true;
	
	public bool RoundStartNow = false;
	
	public Vector3 movement;
	
	/// <summary>
	/// Static fields keep one value for every instance, so Start resets them when a new character
	/// begins.
	/// </summary>
	[System.NonSerialized]
	public static bool MovementType1 = false;
	[System.NonSerialized]
	public static  bool MovementType2 = false;		
	
	[System.NonSerialized]
	public static  bool IsRunning = false;	
	
	/// <summary>
	/// Half the collider's height, taken in Start; the ground ray is this long plus 0.1.
	/// </summary>
	public float distToGround;
	public Collider ThisCollider;	
	[System.NonSerialized]
	public static bool EstaNoChao = true;	
	
	[System.NonSerialized]
	public static bool Jump = false;
	
	public bool EquilibrarParaTras;
	public bool EquilibrarParaFrente;
	
	public bool EquilibrarParaDireita;
	public bool EquilibrarParaEsquerda;

	[System.NonSerialized]
	public static float speed = 4;	

	[System.NonSerialized]
	public static bool CanTurn;	
	
	[System.NonSerialized]
	public static bool IsTakeObjectP2;	
	
	[System.NonSerialized]
	public static bool IsTakeFlag;	
	
	[System.NonSerialized]
	public static bool IsDropFlag;	
	
	[System.NonSerialized]
	public static bool IsThrowObject;		
	
	[System.NonSerialized]
	public static bool IsDown;
	
	[System.NonSerialized]
	public static bool IsDead = false;	

	[System.NonSerialized]
	public static bool IsStoppedStamina;		
	
	[System.NonSerialized]
	public static bool IsWalkingStamina;	
	
	[System.NonSerialized]
	public static bool IsRunningStamina;

	public float JumpTime = 1;
	
	public GameObject ColliderArena;	

	public RaycastHit Colidido;
	public Transform RayTrans;
	
	/// <summary>
	/// True only on a step where the forward ray hits ColliderArena within 0.55 while no object or
	/// flag is held.
	/// </summary>
	public bool HitWall;
	
	/// <summary>
	/// Static flags keep values from any earlier instance, so they are set to known starting values
	/// here first.
	/// </summary>
	public virtual void Start(){
		NetView = this.GetComponent<NetworkView>();
		
		ColliderArena = GameObject.Find("FightArenaRound0");
		
		IsDead = false;
		IsStoppedStamina = true;
		IsWalkingStamina = false;
		IsRunningStamina = false;
		
		IsThrowObject = false;
		
		IsTakeObjectP2 = false;
		IsTakeFlag = false;
		IsDropFlag = false;
		
		CanTurn = true;
		
		distToGround = ThisCollider.bounds.extents.y;
		MovementType1 = true;
		EstaNoChao = true;
		IsRunning = false;
		
		Jump = false;
		// The component stays enabled in these three mini games and removes itself in the 100
		// meters one.
		if(GameObject.Find("FAFightArenaMiniGame") || GameObject.Find("FABasketBallMiniGame") || GameObject.Find("FADodgeBallMiniGame")) this.enabled = true;	
		if(GameObject.Find("FA100MetersMiniGame")) Destroy(this,0);
		
		
		// Only the owning client binds the on-screen joystick; FixedUpdate reads it only inside
		// isMine blocks.
		if(NetView.isMine){
			if(GameObject.Find("LeftJoystick"))moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
		}
		
		
		thisTransform = (Transform)this.GetComponent(typeof(Transform));
		character = (CharacterController)this.GetComponent(typeof(CharacterController));
		
		GameObject SpawnPointP1 = GameObject.Find("PlayerSpawn");
		if(SpawnPointP1) thisTransform.position = SpawnPointP1.transform.position;
	}
	
	/// <summary>
	/// Takes the CharacterController velocity without its vertical part, and faces along it only
	/// above 0.1 so near-zero motion does not spin the body.
	/// </summary>
	public virtual void FaceMovementDirection(){
		Vector3 velocity = character.velocity;
		velocity.y = 0;
		if(velocity.magnitude > 0.1f){
			thisTransform.forward = velocity.normalized;
		}
	}	

	/// <summary>
	/// Disabling the component stops FixedUpdate, so speed and animation states freeze where they
	/// are.
	/// </summary>
	public virtual void OnEndGame(){
		
		moveJoystick.Disable();
		this.enabled = false;		
	}	
	
	/// <summary>
	/// Step order matters: footsteps, then speed sync, then wall, down and jump handling, then the
	/// ground test, turning and tilt righting, and finally speed changes, clamps, translation and
	/// animation state.
	/// </summary>
	public virtual void FixedUpdate(){
	
		// At Atualspeed 1 the timer loses 1 per second, so the sound window from 1 down to 0.6
		// lasts about 0.4 s before the timer resets; above 1.5 it drains twice as fast, about 0.2
		// s.
		if(Atualspeed == 0) TimeFootStepTime = 1;
		if(Atualspeed >  0 && Atualspeed <= 1.5f)TimeFootStepTime -= 1f * Time.fixedDeltaTime;		
		if(Atualspeed > 1.5f) TimeFootStepTime -= 2f * Time.fixedDeltaTime;
		
		if (TimeFootStepTime < 0.6f) TimeFootStepTime = 1;
		
		if(TimeFootStepTime <  1f && TimeFootStepTime > 0.6f) FootStepAudioSource.enabled = true;			
		else FootStepAudioSource.enabled = false;		
		
		// The owner sends its speed to all peers every step. A remote copy calls MyAtualSpeed with
		// its own value, which changes nothing because the method only writes on non-owners.
		if(NetView.isMine){
			NetView.RPC("MyAtualSpeed",RPCMode.All, Atualspeed);
		}
		else{
			MyAtualSpeed(Atualspeed);
		}			
		
		print(Jump);
		
		// && binds tighter than ||, so this runs when the FA round is live and not ended, or the
		// CAF round is live and not ended.
		if(OnlineRoundStartFA.RoundStartNow && !OnlineEndGameFA.EndGame || OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame){
			
			if(Physics.Raycast(RayTrans.transform.position,RayTrans.transform.forward,out Colidido, 0.55f)){
				if(Colidido.transform.gameObject ==  ColliderArena && !TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag){
					Atualspeed -= 9 * Time.fixedDeltaTime;
					HitWall = true;
					Player2Animations.AnimationEstado = 10;				
					Jump = false;
				}
				else HitWall = false;
			}
			else HitWall = false;			
					
			// Being down brakes at 9 per second with animation state 9, but only on the ground,
			// empty-handed and clear of walls; the next line then clears IsDown in the other
			// cases.
			if(IsDown && !TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag && EstaNoChao && !HitWall){
				Atualspeed -= 9 * Time.fixedDeltaTime;
				Player2Animations.AnimationEstado = 9;
			}
			
			if(TakeObjectP2.Pegou || CaptureTheFlagP2.PegouFlag || !EstaNoChao || HitWall) IsDown = false;			
			
			// Jumping while standing gives state 7, and jumping while moving gives state 8.
			if(Jump && Atualspeed == 0 && EstaNoChao && !HitWall && !TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag){
				Player2Animations.AnimationEstado = 7;		
			}
			
			if(Jump && Atualspeed != 0 && EstaNoChao && !HitWall && !TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag){
				Player2Animations.AnimationEstado = 8;
			}
			
			// JumpTime drains while a jump is held on the ground. After about 0.3 s it drops below
			// 0.7, and from then on each step sets the rigidbody's vertical velocity to jumpSpeed
			// until the character is airborne.
			if(Jump && EstaNoChao && !HitWall && !TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag) JumpTime -= 1 * Time.fixedDeltaTime;
			
			if(JumpTime < 0.7f && !HitWall && !TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag){
				Vector3 jumpVelocity = ThisRigidbody.velocity;
				jumpVelocity.y = jumpSpeed;
				ThisRigidbody.velocity = jumpVelocity;
			}
			
			if(TakeObjectP2.Pegou || CaptureTheFlagP2.PegouFlag) Jump = false;
						
			// EstaNoChao still holds the previous step's ground result here, because it is
			// recomputed just below. Leaving the ground therefore clears Jump and resets JumpTime
			// one step later.
			if(EstaNoChao == false){
				Jump = false;
				
				IsRunning = false;
				JumpTime = 1;
		
				Player2Animations.AnimationEstado = 0;	
			}
			
			if(Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f)){
				EstaNoChao = true;
			}
			else{
				EstaNoChao = false;
			}
			
			
				
			if(NetView.isMine){
				
				Vector3 rot = new Vector3(transform.rotation.x, angle, transform.rotation.z);
				
				// Turn rate depends on pace: 2 while running, 5 when walking at speed 1 or more, 9
				// when slower. It applies only below height 5.92 with the stick moved.
				// Time.deltaTime inside FixedUpdate returns the fixed step.
				if(transform.position.y <= 5.92f && CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && !IsDown && !LifeP2.Respaw && !IsThrowObject) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(rot), 2 * Time.deltaTime);
				if(transform.position.y <= 5.92f && CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP2.Respaw && Atualspeed >= 1 && !IsThrowObject) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(rot), 5 * Time.deltaTime);
				if(transform.position.y <= 5.92f && CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP2.Respaw && Atualspeed < 1 && !IsThrowObject) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(rot), 9 * Time.deltaTime);

				if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0){
					float currentY = transform.rotation.eulerAngles.y;
					Quaternion currentRotation = transform.rotation;
					Vector3 currentEuler = currentRotation.eulerAngles;
					currentEuler.y = currentY;
					currentRotation.eulerAngles = currentEuler;
					transform.rotation = currentRotation;
				}
					
				if((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao && !IsDown){

						// Both Atan2 arguments are scaled by the same fixedDeltaTime, so it
						// cancels out. Mathf.Rad2Deg converts radians to degrees. Joystick (1,0) gives
						// 0°, and (0,1) gives atan2(-1,0) = -90°.
						angle = Mathf.Atan2(-moveJoystick.position.y * Time.fixedDeltaTime, moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
						
						// Speed grows by 4 per second while the stick is held on the ground, so
						// from 0 it reaches the 1.5 walking cap in about 0.375 s.
						Atualspeed += 4*Time.fixedDeltaTime;
				}
			}
				
				if(EstaNoChao){
					if(transform.rotation.eulerAngles.x >= 359.5f && transform.rotation.eulerAngles.x <= 0.5f && transform.rotation.eulerAngles.z >= 359.5f && transform.rotation.eulerAngles.z <= 0.5f){
						EquilibrarParaTras = false;
						EquilibrarParaFrente = false;
						EquilibrarParaDireita = false;
						EquilibrarParaEsquerda = false;
					}
					
				// eulerAngles lie in 0 to 360. A pitch in (0.8, 23] is lowered by 70 degrees per
				// second below, and a pitch in (322.5, 359.5], that is -37.5 to -0.5, is raised by
				// 65. Roll is handled the same way. These flags are recomputed only on the ground.
				if(transform.rotation.eulerAngles.x > 0.8f && transform.rotation.eulerAngles.x <= 23){
				    EquilibrarParaTras = true;				
				}
				else EquilibrarParaTras = false;
				
				if(transform.rotation.eulerAngles.x > 322.5f && transform.rotation.eulerAngles.x <= 359.5f){
					EquilibrarParaFrente = true;
				}
				else EquilibrarParaFrente = false;
				
				if(transform.rotation.eulerAngles.z > 0.8f && transform.rotation.eulerAngles.z <= 23){
					EquilibrarParaDireita = true;				
				}
				else EquilibrarParaDireita = false;
				
				if(transform.rotation.eulerAngles.z > 322.5f && transform.rotation.eulerAngles.z <= 359.5f){
					EquilibrarParaEsquerda = true;
				}
				else EquilibrarParaEsquerda = false;			
				}
			
			if(EquilibrarParaTras && !CaiuDeFrente && !CaiuDeCosta){
				float x = transform.rotation.eulerAngles.x - 70 * Time.fixedDeltaTime;				
				Quaternion Quater = transform.rotation;
				Vector3 vec =  Quater.eulerAngles;
				vec.x = x ;
				Quater.eulerAngles = vec;
				transform.rotation = Quater;					
			}
				
			if(EquilibrarParaFrente && !CaiuDeFrente && !CaiuDeCosta){
				float x = transform.rotation.eulerAngles.x + 65 * Time.fixedDeltaTime;				
				Quaternion Quater = transform.rotation;
				Vector3 vec =  Quater.eulerAngles;
				vec.x = x ;
				Quater.eulerAngles = vec;
				transform.rotation = Quater;					
			}
				
			if(EquilibrarParaEsquerda && !CaiuDeFrente && !CaiuDeCosta){
				float z = transform.rotation.eulerAngles.z + 65 * Time.fixedDeltaTime;				
				Quaternion Quater = transform.rotation;
				Vector3 vec =  Quater.eulerAngles;
				vec.z = z ;
				Quater.eulerAngles = vec;
				transform.rotation = Quater;					
			}
				
			if(EquilibrarParaDireita && !CaiuDeFrente && !CaiuDeCosta){
				float z = transform.rotation.eulerAngles.z - 65 * Time.fixedDeltaTime;				
				Quaternion Quater = transform.rotation;
				Vector3 vec =  Quater.eulerAngles;
				vec.z = z ;
				Quater.eulerAngles = vec;
				transform.rotation = Quater;					
			}

			
			// A pitch near 80–85 or 270–275 marks a fall, and either fall flag stops all four
			// righting blocks above on the next step.
			if(transform.rotation.eulerAngles.x > 80 && transform.rotation.eulerAngles.x < 85){
				CaiuDeFrente = true;			
			}
			else CaiuDeFrente = false;
			
			if(transform.rotation.eulerAngles.x > 270 && transform.rotation.eulerAngles.x < 275){
				CaiuDeCosta = true;			
			}
			else CaiuDeCosta = false;

			// Respawning brakes at 9 per second, which is enough to stop the character within
			// about 0.4 s from full speed.
			if(LifeP2.Respaw) Atualspeed -= 9 * Time.fixedDeltaTime;


			// Because && binds tighter than ||, the stick and ground conditions group together,
			// and any of the carry or flag flags alone also applies the braking.
			if(NetView.isMine)
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed <= 1.5f && EstaNoChao || IsTakeObjectP2 ||  IsTakeFlag || IsDropFlag)	Atualspeed -= 3 * Time.fixedDeltaTime;

			// !IsTakeObjectP2 || !IsTakeFlag is false only when both are set, so this 0.05 per
			// second drag applies on nearly every step.
			if(NetView.isMine)			
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5f && EstaNoChao || !IsTakeObjectP2 || !IsTakeFlag) Atualspeed -= 0.05f * Time.fixedDeltaTime;
			
			if(NetView.isMine)			
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5f && EstaNoChao || IsTakeObjectP2 || IsDropFlag) Atualspeed -= 9 * Time.fixedDeltaTime;
			
			if(NetView.isMine)	
			if(IsTakeFlag || IsDropFlag) Atualspeed = 0; 
			
			if(IsThrowObject || IsDead) Atualspeed = 0;
			
			// While airborne, speed decays at 1.6 per second.
			if(EstaNoChao == false)	Atualspeed -= 1.6f * Time.fixedDeltaTime;
			
			if(Atualspeed >= 3.5f) Atualspeed = 3.5f;	
			
			// Caps speed at 1.5 when walking on the ground or while holding an object or flag; the
			// line above caps it at 3.5 otherwise.
			if(IsRunning == false && EstaNoChao || TakeObjectP2.Pegou || CaptureTheFlagP2.PegouFlag)if(Atualspeed >= 1.5f) Atualspeed = 1.5f;	
			
			// A steep pitch in 60–105 or 240–285 stops movement and clears all righting flags.
			if(transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105 || transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285){
				Atualspeed = 0;
				EquilibrarParaTras = false;
				EquilibrarParaFrente = false;			
				EquilibrarParaDireita = false;
				EquilibrarParaEsquerda = false;				
			}
				
			// This clamp comes after every decrement, so the translation below only ever moves
			// along local forward.
			if(Atualspeed <= 0) Atualspeed = 0;
				
			if(Atualspeed > 0)transform.Translate(0, 0, Atualspeed * Time.fixedDeltaTime);
				
			// Walking speed (above 0 up to 1.5) picks state 1, or 5 when carrying an object, or 15
			// when holding the flag, and marks walking stamina.
			if(Atualspeed > 0 && Atualspeed <=1.5f && EstaNoChao && !Jump && !LifeP2.ContactAnim1 && !LifeP2.ContactAnim2){
				if(!TakeObjectP2.Pegou && !CaptureTheFlagP2.PegouFlag){
					Player2Animations.AnimationEstado = 1;		
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;					
				}
				if(TakeObjectP2.Pegou){
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
					Player2Animations.AnimationEstado = 5;
				}
				if(CaptureTheFlagP2.PegouFlag && !IsDropFlag){
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
					Player2Animations.AnimationEstado = 15;
				}
			}
			
			// A full stop with no jump, down, wall or contact state sets stopped stamina.
			// Animation goes idle unless a flag is being taken or dropped.
			if(Atualspeed == 0 && !Jump && !IsDown && !HitWall && !LifeP2.ContactAnim1 && !LifeP2.ContactAnim2){
				IsStoppedStamina = true;
				IsWalkingStamina = false;
				IsRunningStamina = false;
				if(!IsTakeFlag && !IsDropFlag)Player2Animations.AnimationEstado = 0;
			}
				
			// Above 1.5 on the ground the running state 2 and running stamina are set.
			if(Atualspeed > 1.5f && EstaNoChao && !Jump && !LifeP2.ContactAnim1 && !LifeP2.ContactAnim2){
				IsStoppedStamina = false;
				IsWalkingStamina = false;
				IsRunningStamina = true;
				Player2Animations.AnimationEstado = 2;
			}

			
			if(MovementType1){
			}
			
			if(MovementType2){
			}
				
			// movement is a field that carries over between steps. Its horizontal part is reduced
			// to a unit or zero vector, then velocity and Physics.gravity are added and the sum is
			// scaled by the step time.
			movement.y = 0;			
			movement.Normalize();
							
				
			movement += velocity;
			
			
			movement += Physics.gravity;
			
			movement *= Time.deltaTime;

			
		}
	}	
	
	/// <summary>
	/// Received on every peer, but the owner ignores it, so only remote copies take the sender's
	/// speed.
	/// </summary>
	[RPC]
	public virtual void MyAtualSpeed(float NewAtualspeed){
		if(!NetView.isMine) Atualspeed = NewAtualspeed;
	}
}
