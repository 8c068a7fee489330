/*
 * Runs a networked runner character on every physics step. On the server, the owning instance
 * broadcasts Level, Atualspeed and IsDead through the OnlineLevel RPC. The owning instance also
 * probes for walls and ground, times jumps, steers by joystick angle or turn flags, accelerates
 * toward a level-based cap and moves forward. From speed bands (0, up to 1.5, below 9, 9 and
 * above) it sets a PlayerAnimationsOnline.AnimationEstado code and three stamina flags. Once
 * IsDead is set, it runs one of three death sequences chosen by InWater and InExplosion, timed by
 * TimeExit and finished in coroutines. Many flags are static, so every instance of this component
 * shares them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class PlayerMovementOnline : MonoBehaviour {
	public NetworkView NetView;
	/// <summary>
	/// Start sets this to 0, and the turn methods act only while it is 0.
	/// </summary>
	public int MyClientNumber;
	public Text LevelText;
	/// <summary>
	/// 1 steers toward the joystick angle and 0 steers with RotationForRight/RotationForLeft. Start
	/// reads it from PlayerPrefs only for the owner, and only when a LeftJoystick object exists.
	/// </summary>
	public int ControlType;
	public int Level = 1;
	/// <summary>
	/// Upper bound for Atualspeed, recomputed in FixedUpdate from Level and MinSpeed.
	/// </summary>
	public float MaxSpeed;
	public float MinSpeed = 7;
	public int SpeedRotation = 3;
	/// <summary>
	/// Yaw clamp range in degrees, applied each step. ChangeRotationRange widens it.
	/// </summary>
	public float MinRotationAngleY = 230f;
	public float MaxRotationAngleY = 310f;
	public bool GameStarted;
	public GameObject GameControlOnLineGO;
	public Vector3 MaxRotation;
	public Vector3 MinRotation;
	public bool RotationForRight;
	public bool RotationForLeft;
	public AudioSource FootStepAudioSource;
	/// <summary>
	/// Footstep countdown from 1 that wraps back to 1 once it drops below 0.6. The footstep source
	/// is enabled only at the two ends of that range.
	/// </summary>
	public float TimeFootStepTime = 1f;
	public Animator PlayerAnimator;
	public Rigidbody ThisRigidbody;
	public Joystick moveJoystick;
	public float ChangeSpeedPlayerJoystick = 0.525f;
	public Transform cameraTransform;
	public Transform CenterofMass;
	/// <summary>
	/// Forward speed in units per second, kept within 0 and MaxSpeed on the owner and overwritten
	/// by OnlineLevel.
	/// </summary>
	public float Atualspeed;
	public float jumpSpeed = 10f;
	/// <summary>
	/// Target yaw in degrees for joystick steering, computed from the stick position.
	/// </summary>
	public float angle;
	public float inAirMultiplier = 0.25f;
	public Vector2 rotationSpeed = new Vector2(50, 25);
	public Animator animator;
	public bool CaiuDeFrente;
	public bool CaiuDeCosta;
	private Transform thisTransform;
	private CharacterController character;
	private Vector3 velocity;
	private bool canJump = true;
	public bool RoundStartNow;
	public Vector3 movement;
	public static bool MovementType1;
	public static bool MovementType2;
	public static bool IsRunning;

	public float distToGround;
	public Collider ThisCollider;
	/// <summary>
	/// Set by the downward ground raycast in FixedUpdate. Being static, it is shared across
	/// instances.
	/// </summary>
	public static bool EstaNoChao;
	public static bool Jump;
	public bool EquilibrarParaTras;
	public bool EquilibrarParaFrente;
	public bool EquilibrarParaDireita;
	public bool EquilibrarParaEsquerda;
	/// <summary>
	/// True only while the yaw lies inside MinRotationAngleY..MaxRotationAngleY, and checked before
	/// steering.
	/// </summary>
	public static bool CanTurn;
	public static bool IsTakeObject;
	public static bool IsTakeFlag;
	public static bool IsDropFlag;
	public static bool IsThrowObject;
	public static bool IsDown;
	public static bool IsDead;

	public bool InWater;
	public bool InExplosion;
	public static bool IsStoppedStamina;
	public static bool IsWalkingStamina;
	public static bool IsRunningStamina;
	/// <summary>
	/// Counts down while a grounded jump is held. Below 0.7 the rigidbody gets jumpSpeed upward,
	/// and the count resets to 1 once airborne.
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
	/// Tilt and rise rates of the plain death sequence. MyDeadEffect changes them to 15 and 25
	/// after 1.5 seconds.
	/// </summary>
	private float RotateDeadSpeed = 80f;
	private float MoveDeadSpeed = 1f;

	/// <summary>
	/// Death countdown in seconds, starting at 2. The death branches key their camera, animation
	/// and sound steps to its ranges.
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
	/// Picked once in Start, so every object hit by this instance uses the same SecondSound clip
	/// set.
	/// </summary>
	public int RandomSound;

	public AudioClip SplashWater;
	public bool PlaySplashWaterOneTime;

	public bool PlayAudioHitObjectOneTime;

	/// <summary>
	/// 0, 1 and 2 select the base, ENG and ESP clip variants.
	/// </summary>
	public int SelectedLanguage;

	// Use this for initialization
	[System.NonSerialized]
	public static float speed = 4;
	/// <summary>
	/// Resets the shared static flags for a new round, caches scene objects by name and measures
	/// the collider. FixedUpdate depends on all of these.
	/// </summary>
	public virtual void Start () {
		SelectedLanguage = PlayerPrefs.GetInt ("UserSelectedLanguage");
		NetView = GetComponent<NetworkView> ();
		MyClientNumber = 0;

		// The integer overload excludes the upper bound, so this yields 0 to 3.
		RandomSound = Random.Range(0,4);

		GameControlOnLineGO = GameObject.Find ("GameControlOnline");

		ColliderArena = GameObject.Find ("FightArenaRound0");

		IsDead = false;

		IsStoppedStamina = true;
		IsWalkingStamina = false;
		IsRunningStamina = false;
		IsThrowObject = false;
		IsTakeObject = false;
		IsTakeFlag = false;
		IsDropFlag = false;
		CanTurn = true;
		// extents.y is half the collider height, so the ground ray below reaches 0.1 past the
		// collider bottom.
		distToGround = ThisCollider.bounds.extents.y;

		MovementType1 = true;
		EstaNoChao = true;
		IsRunning = true;
		Jump = false;

		// Only the owning instance binds the on-screen joystick and loads the saved control type.
		if(NetView.isMine){
		if(GameObject.Find("LeftJoystick")){
				ControlType = PlayerPrefs.GetInt("ControlTypeSelected");
				moveJoystick = GameObject.Find ("LeftJoystick").GetComponent("Joystick") as Joystick;
			}
		}
	}


	/// <summary>
	/// Uses the CharacterController velocity with its vertical part removed, so only ground-plane
	/// travel sets the facing.
	/// </summary>
	public virtual void FaceMovementDirection(){
		Vector3 velocity = character.velocity;
		velocity.y = 0;
		
		// If we have a very small velocity, it doesn't make sense to change
		// the forward of our character
		
		// Face character in the direction of travel
		if (velocity.magnitude > 0.1f)
			thisTransform.forward = velocity.normalized;
	}

	/// <summary>
	/// Disabling the component stops further FixedUpdate calls, which freezes movement and death
	/// handling.
	/// </summary>
	public virtual void OnEndGame(){
		moveJoystick.Disable ();
		this.enabled = false;
	}

	public virtual void FixedUpdate()
	{
		
		// RPCMode.All also runs OnlineLevel on the sender. On the server, instances it does not
		// own pass their current values to OnlineLevel directly.
		if (Network.isServer) {
			if (NetView.isMine)
				NetView.RPC ("OnlineLevel", RPCMode.All, Level, Atualspeed, IsDead);
			else
				OnlineLevel (Level, Atualspeed, IsDead);
		}
		// During the pre-start countdown, a player standing still gets the pre-start animation
		// trigger.
		if ((!((GameOnLineControl)GameControlOnLineGO.GetComponent (typeof(GameOnLineControl))).GameOnLineStarted) && ((GameOnLineControl)GameControlOnLineGO.GetComponent (typeof(GameOnLineControl))).StartCountTime) {
			if (Atualspeed == 0) {
				PlayerAnimator.SetTrigger ("OLYBeforeStart");
			}
		}


		if ((!IsDead) && (((GameOnLineControl)GameControlOnLineGO.GetComponent (typeof(GameOnLineControl))).GameOnLineStarted)) {		
			if (((PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Running")))) {
				// Speeds the running clip in proportion to speed above MinSpeed. For example, with
				// MinSpeed 7 and Atualspeed 7.5 the animator speed is about 1.07.
				if (Atualspeed > MinSpeed) {
					PlayerAnimator.speed = Atualspeed / MinSpeed;
				} else {
					PlayerAnimator.speed = 1f;
				}
			} else {
				PlayerAnimator.speed = 1f;
			}
		

			if (Atualspeed == 0) {
				TimeFootStepTime = 1f;
			}

			// At speeds up to 1.5 the timer drops at 1x and above 1.5 at 2x. With a 0.02 s step,
			// running lowers it by 0.04 per step, so it wraps roughly every 11 steps.
			if (Atualspeed > 0) {
				if (Atualspeed <= 1.5f) {
					TimeFootStepTime -= Time.fixedDeltaTime;
				}
			}

			if (Atualspeed > 1.5f) {
				TimeFootStepTime -= 2f * Time.fixedDeltaTime;
			}

			if (TimeFootStepTime < 0.6f) {
				TimeFootStepTime = 1f;
			}

			// An exact 1 occurs right after a wrap or while standing, so the sound is enabled at
			// the start and end of each cycle.
			if(TimeFootStepTime == 1){
				FootStepAudioSource.enabled = true;
			}else if(TimeFootStepTime <= 0.6f){
				FootStepAudioSource.enabled = true;
			}else{
				FootStepAudioSource.enabled = false;
			}

			// Input, physics probes, speed and animation choice run only on the owning instance.
			// Other peers get speed and level through OnlineLevel.
			if (NetView.isMine) {


				// Probes 0.55 units ahead. Only the arena collider counts as a wall, and not while
				// TakeObject.Pegou or CaptureTheFlagP1.PegouFlag is set. A wall cuts speed by 9
				// per second and cancels the jump.
				if (Physics.Raycast (RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f)) {
					if ((Colidido.transform.gameObject == ColliderArena) && ((TakeObject.Pegou) == false) && ((CaptureTheFlagP1.PegouFlag == false))) {
						Atualspeed -= 9f * Time.fixedDeltaTime;
						HitWall = true;
						PlayerAnimationsOnline.AnimationEstado = 10;
						Jump = false;
					} else {
						HitWall = false;
					}
				} else {
					HitWall = false;
				}



				// A down state slows by 9 per second, but only on the ground, away from walls and
				// with nothing carried.
				if ((IsDown == true) && ((TakeObject.Pegou) == false) && ((CaptureTheFlagP1.PegouFlag == false))
					&& (EstaNoChao == true) && (HitWall == false)) {
					Atualspeed -= 9f * Time.fixedDeltaTime;
					PlayerAnimationsOnline.AnimationEstado = 9;
				}
		
				// Clears IsDown whenever a condition above fails, so the slowdown cannot outlast
				// those conditions.
				if (((TakeObject.Pegou)) || ((CaptureTheFlagP1.PegouFlag)) || (EstaNoChao == false) || (HitWall == true)) {
					IsDown = false;
				}

				// Jump animation code 7 applies when standing and 8 when moving.
				if (Jump == true && (Atualspeed == 0) && (EstaNoChao == true) && (HitWall == false)
					&& ((TakeObject.Pegou) == false) && (CaptureTheFlagP1.PegouFlag == false)) {
					PlayerAnimationsOnline.AnimationEstado = 7;
				}

				if (Jump == true && (Atualspeed != 0) && (EstaNoChao == true) && (HitWall == false)
					&& ((TakeObject.Pegou) == false) && (CaptureTheFlagP1.PegouFlag == false)) {
					PlayerAnimationsOnline.AnimationEstado = 8;
				}

				// JumpTime counts down only under the same conditions. From 1 it takes just over
				// 0.3 s, about 16 steps of 0.02 s, before the upward velocity is applied.
				if (Jump == true) {
					if (EstaNoChao == true) {
						if (HitWall == false) {
							if (((TakeObject.Pegou) == false)) {
								if ((CaptureTheFlagP1.PegouFlag == false)) {
									JumpTime -= Time.fixedDeltaTime;
								}
							}
						}
					}
				}

				if ((JumpTime < 0.7f)) {
					if ((HitWall == false)) {
						if (((TakeObject.Pegou) == false)) {
							if ((CaptureTheFlagP1.PegouFlag == false)) {
								ThisRigidbody.velocity = new Vector3 (ThisRigidbody.velocity.x, jumpSpeed, ThisRigidbody.velocity.z);
							}
						}
					}
				}

				if ((((TakeObject.Pegou)) || ((CaptureTheFlagP1.PegouFlag)))) {
					Jump = false;
				}

				// EstaNoChao here still holds the previous step's result, because the ground
				// raycast runs just below.
				if (EstaNoChao == false) {
					Jump = false;
					JumpTime = 1f;
					PlayerAnimationsOnline.AnimationEstado = 0;
				}

				// Rotation is frozen only while grounded, so the body can tip freely in the air.
				if (Physics.Raycast (transform.position, -Vector3.up, distToGround + 0.1f)) {
					EstaNoChao = true;
					ThisRigidbody.freezeRotation = true;
				} else {
					EstaNoChao = false;
					ThisRigidbody.freezeRotation = false;
				}







				// Steering only happens below height 5.92, while running, not down, not throwing,
				// not respawning and grounded.
				if (transform.position.y <= 5.92f) {
					if ((CanTurn == true)) {
							if ((IsRunning == true)) {
								if ((IsDown == false)) {
									if ((LifeP1.Respaw == false)) {
										if ((IsThrowObject == false)) {
											if ((EstaNoChao == true)) {
												if ((NetView.isMine)) {
													
													if(ControlType == 1){
													if(moveJoystick.position.x != 0 || moveJoystick.position.y != 0){
														transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (new Vector3 (transform.rotation.x, angle, transform.rotation.z)), SpeedRotation * Time.deltaTime);
													}
													if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0){
														transform.rotation = Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
													}
													if(moveJoystick.position.x != 0 || moveJoystick.position.y != 0 && EstaNoChao==true && CanTurn==true){
													// Scaling both stick axes by fixedDeltaTime leaves
													// the angle unchanged. For example, stick (1,0)
													// gives 0° and stick (0,1) gives atan2(-1,0) = -90°.
													angle = Mathf.Atan2 (-moveJoystick.position.y * Time.fixedDeltaTime, moveJoystick.position.x *  Time.fixedDeltaTime) * Mathf.Rad2Deg;
													}

												}
													// Button steering eases the yaw toward the max angle
													// while turning right and toward the min angle while
													// turning left. With no turn held, it eases back to
													// yaw 270.
													if(ControlType == 0){
														MaxRotation = new Vector3 (transform.rotation.x, MaxRotationAngleY, transform.rotation.z);
														MinRotation = new Vector3 (transform.rotation.x, MinRotationAngleY, transform.rotation.z);
														if(RotationForRight){transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (MaxRotation), SpeedRotation * Time.deltaTime);}
														if(RotationForLeft){transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (MinRotation), SpeedRotation * Time.deltaTime);}
														if((RotationForRight==false)&&(RotationForLeft==false)){transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (0, 270, 0), SpeedRotation * Time.deltaTime);}
													}
												
													
												}
											}
										}
									}
								}
							}
					}
				}




				// Acceleration of 4 per second applies only between game start and game end.
				if (((GameOnLineControl)GameControlOnLineGO.GetComponent (typeof(GameOnLineControl))).GameOnLineStarted) {
					if(((GameOnLineControl)GameControlOnLineGO.GetComponent (typeof(GameOnLineControl))).GameOnLineEnded == false){
						Atualspeed += 4f * Time.fixedDeltaTime;
					}
				}

				// If the yaw is below the min, CanTurn keeps its previous value and the clamp
				// below pulls the yaw up to the min. With the defaults the yaw stays within
				// 230..310.
				if (transform.rotation.eulerAngles.y >= MinRotationAngleY) {
					if (transform.rotation.eulerAngles.y <= MaxRotationAngleY) {
						CanTurn = true;
					} else {
						CanTurn = false;
					}
				}

				if (transform.rotation.eulerAngles.y <= MinRotationAngleY) {
					transform.rotation = Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x, MinRotationAngleY, transform.rotation.eulerAngles.z)); 
				}

				if (transform.rotation.eulerAngles.y >= MaxRotationAngleY) {
					transform.rotation = Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x, MaxRotationAngleY, transform.rotation.eulerAngles.z)); 
				}


				if ((IsThrowObject == true) || (IsDead == true)) {
					Atualspeed = 0;
				}


				// Airborne drag of 1.6 per second, applied on top of the acceleration above.
				if (EstaNoChao == false) {
					Atualspeed -= 1.6f * Time.fixedDeltaTime;
				}



			

				// MaxSpeed is MinSpeed + 0.1·Level, recomputed only once speed reaches MinSpeed.
				// For example, Level 5 with MinSpeed 7 gives 7.5.
				if (Level > 1) {
					if (Atualspeed >= MinSpeed) {
						MaxSpeed = (Level * 0.1f) + MinSpeed;
					}
				}

				if (Level == 1) {
					MaxSpeed = MinSpeed;
				}




				if (Atualspeed >= MaxSpeed) {
					Atualspeed = MaxSpeed;
				}

				// Walking while carrying an object or flag caps speed at 1.5.
				if ((IsRunning == false) && (EstaNoChao == true)) {
					if ((TakeObject.Pegou == true) || ((CaptureTheFlagP1.PegouFlag == true))) {
						if ((Atualspeed >= 1.5f)) {
							Atualspeed = 1.5f;
						}
					}
				}

				// Pitch in 60..105 or 240..285 means the body has tipped over, so movement stops
				// and the balance flags clear.
				if (((transform.rotation.eulerAngles.x >= 60) && (transform.rotation.eulerAngles.x <= 105)) || ((transform.rotation.eulerAngles.x >= 240) && (transform.rotation.eulerAngles.x <= 285))) {
					Atualspeed = 0;
					EquilibrarParaTras = false;
					EquilibrarParaFrente = false;
					EquilibrarParaDireita = false;
					EquilibrarParaEsquerda = false;
				}

				// Speed never goes negative, so the translate below only moves the player forward
				// along local Z.
				if (Atualspeed <= 0) {
					Atualspeed = 0;
				}

				if (Atualspeed > 0) {
					transform.Translate (0, 0, Atualspeed * Time.fixedDeltaTime);
				}
				// Walking band above 0 up to 1.5 uses code 1 when empty-handed, 5 when carrying an
				// object and 15 when carrying a flag that is not being dropped.
				if (Atualspeed > 0) {
					if (Atualspeed <= 1.5f) {
						if ((EstaNoChao == true)) {
							if ((Jump == false)) {
								if((LifeP1.ContactAnim1 == false)){
									if((LifeP1.ContactAnim2 == false)){
									if(((TakeObject.Pegou) == false) && ((CaptureTheFlagP1.PegouFlag == false))){
										PlayerAnimationsOnline.AnimationEstado = 1;
										IsStoppedStamina = false;
										IsWalkingStamina = true;
										IsRunningStamina = false;
									}
									if(((TakeObject.Pegou) == true))
									{
										IsStoppedStamina = false;
										IsWalkingStamina = true;
										IsRunningStamina = false;
										PlayerAnimationsOnline.AnimationEstado = 5;
									}

									if(((CaptureTheFlagP1.PegouFlag) == true))
									{
										if(IsDropFlag == false){
											IsStoppedStamina = false;
											IsWalkingStamina = true;
											IsRunningStamina = false;
											PlayerAnimationsOnline.AnimationEstado = 15;
										}
									}
								}
								}
							}
						}
					}
				}

				// Standing still sets the stopped stamina state. Code 0 is kept off while a flag
				// is being taken or dropped.
				if ((Atualspeed == 0)) {
					if((Jump == false) && ((IsDown == false)) && ((HitWall == false))){
						if((LifeP1.ContactAnim1 == false)){
							if((LifeP1.ContactAnim2 == false)){
					IsStoppedStamina = true;
					IsWalkingStamina = false;
					IsRunningStamina = false;
					if ((IsTakeFlag == false) && (IsDropFlag == false)) {
							PlayerAnimationsOnline.AnimationEstado = 0;
						}
						}
					}
				}
				}

		
				if (Atualspeed > 0) {
					if (Atualspeed <= 1.5f) {
					if ((Atualspeed < 9f) && ((TakeObject.Pegou) == false) && ((CaptureTheFlagP1.PegouFlag == false))) {
							if ((EstaNoChao == true)) {
								if ((Jump == false)) {
									if((LifeP1.ContactAnim1 == false)){
										if((LifeP1.ContactAnim2 == false)){
									IsStoppedStamina = false;
									IsWalkingStamina = true;
									IsRunningStamina = false;
									PlayerAnimationsOnline.AnimationEstado = 1;
								}
								}
							}
						}
					}
				}
			}

			// The band from 1.5 up to 9 uses running code 2, and 9 and above uses code 21. Both
			// need the ground and no jump or contact animation.
			if ((Atualspeed > 1.5f)) {
				if ((Atualspeed < 9f)) {
					if ((EstaNoChao == true)) {
						if ((Jump == false)) {
							if((LifeP1.ContactAnim1 == false)){
								if((LifeP1.ContactAnim2 == false)){
							IsStoppedStamina = false;
							IsWalkingStamina = false;
							IsRunningStamina = true;
							PlayerAnimationsOnline.AnimationEstado = 2;
						}
						}
					}
				}
			}
		}

		if (Atualspeed >= 9f) {
			if ((EstaNoChao == true)) {
				if ((Jump == false)) {
					if((LifeP1.ContactAnim1 == false)){
						if((LifeP1.ContactAnim2 == false)){
					IsStoppedStamina = false;
					IsWalkingStamina = false;
					IsRunningStamina = true;
					PlayerAnimationsOnline.AnimationEstado = 21;
				}
				}
			}
		}
	}




			}

			if (MovementType1 == true) {
			}

			if (MovementType2 == true) {
			}


			// Builds a horizontal unit direction, adds the stored velocity and gravity, then
			// scales the result by the frame time.
			movement.y = 0f;
			movement.Normalize ();
			movement += velocity;
			movement += Physics.gravity;
			movement *= Time.deltaTime;


		}


		// The death handling runs whether or not the game has started.
		if (IsDead == true) {
			
			// The server owner shares how the player died, so every peer runs the same death
			// branch.
			if (Network.isServer) {
				if (NetView.isMine)
					NetView.RPC ("OnlineDeadStatus", RPCMode.All, InWater, InExplosion);
				else
					OnlineDeadStatus (InWater, InExplosion);
			}


			// Plain death detaches the camera and keeps it on the player while TimeExit is in (-5,
			// 2). Speed decays by 5 per second, and code 12 plays during the first 0.2 s.
			if ((InWater == false) && (InExplosion == false)) {
				PlayerAnimator.speed = 1f;
				TimeExit -= Time.fixedDeltaTime;
				CameraDirectionGO.transform.parent = null;
				if ((TimeExit < 2f) && (TimeExit > -5f)) {
					CameraDirectionGO.transform.LookAt (transform);
				}
				Atualspeed -= 5f * Time.fixedDeltaTime;


				if ((TimeExit < 2f) && (TimeExit > 1.8f)) {
					PlayerAnimationsOnline.AnimationEstado = 12;
					PlayerAnimator.SetBool ("Walking", false);
					PlayerAnimator.SetBool ("Running", false);
				}

				if (Atualspeed <= 0) {
					Atualspeed = 0;
				}


				// From 3 s into death, the name tag hides. The body tilts until pitch 30° and
				// rises at MoveDeadSpeed.
				if (TimeExit <= -1f) {
					MyOnlineNameGO.SetActive (false);
					if (transform.rotation.eulerAngles.x < 30f) {
						transform.rotation = Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x + RotateDeadSpeed * Time.fixedDeltaTime, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z)); 
					}
					transform.Translate (0, MoveDeadSpeed * Time.fixedDeltaTime, 0);
				}

				// Fades volume by 0.2 per second, so a volume of 1 reaches 0 five seconds after
				// TimeExit hits 0.
				if (TimeExit <= 0) {
					ThisAudioSource.volume -= 0.2f * Time.fixedDeltaTime;
				}

				// Runs once, guarded by CallDeadEffect. It plays the goodbye clip, strips
				// components and starts the jetpack exit.
				if ((CallDeadEffect == false) && (TimeExit <= 0)) {
					if (SelectedLanguage == 0) {
						ThisAudioSource.PlayOneShot (GoodbyeSound);
					}
					if (SelectedLanguage == 1) {
						ThisAudioSource.PlayOneShot (GoodbyeSoundENG);
					}
					if (SelectedLanguage == 2) {
						ThisAudioSource.PlayOneShot (GoodbyeSoundESP);
					}
					PlayerAnimator.SetTrigger ("FADead");
					// Every component on this object outside the listed types is destroyed,
					// including physics and collider components.
					var A = GetComponents (typeof(Component));
					foreach (var a in A) {
						if (!(a is MeshFilter) && !(a is PlayerMovementOnline) && !(a is NetworkView) && !(a is Transform) && !(a is Animator) && !(a is AudioSource)) {
							Destroy (a);
						}
					}
					StartCoroutine (MyDeadEffect ());
					CallDeadEffect = true;
				}
			}


			// Water death detaches the camera and plays code 13, with no countdown or coroutine.
			if ((InWater == true) && (InExplosion == false)) {
				CameraDirectionGO.transform.parent = null;
				PlayerAnimationsOnline.AnimationEstado = 13;
			}



			// Explosion death plays the goodbye clip once and fades the sound. It unfreezes
			// rotation and pitches the body forward by Atualspeed degrees per second.
			if (InExplosion == true) {

				if (PlayAudioOneTime == false) {
					PlayAudioOneTime = true;
					if (SelectedLanguage == 0) {
						ThisAudioSource.PlayOneShot (GoodbyeSound);
					}
					if (SelectedLanguage == 1) {
						ThisAudioSource.PlayOneShot (GoodbyeSoundENG);
					}
					if (SelectedLanguage == 2) {
						ThisAudioSource.PlayOneShot (GoodbyeSoundESP);
					}
				}


				ThisAudioSource.volume -= 0.2f * Time.fixedDeltaTime;


				CameraDirectionGO.transform.parent = null;
				if ((TimeExit < 2f) && (TimeExit > 0)) {
					CameraDirectionGO.transform.LookAt (transform);
				}


				ThisRigidbody.freezeRotation = false;
				transform.rotation = Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x + Atualspeed * Time.fixedDeltaTime, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
				TimeExit -= Time.fixedDeltaTime;
				// The first 0.2 s of the countdown fire the bomb death trigger and clear the
				// movement animations.
				if ((TimeExit < 2f) && (TimeExit > 1.8f)) {
					PlayerAnimator.SetTrigger ("BOMDead");
					PlayerAnimator.SetBool ("Walking", false);
					PlayerAnimator.SetBool ("Running", false);
					PlayerAnimator.ResetTrigger ("RunningFast");
				}

				if ((CallDeadEffect == false) && (TimeExit <= 0)) {
					CallDeadEffect = true;
					StartCoroutine (MyDeadEffectExplosion ());
				}




			}

		}

	}

	/// <summary>
	/// After 7.5 s, only the server flags CameraLookTestOnline.PlayerDead.
	/// </summary>
	public virtual IEnumerator MyDeadEffectExplosion(){
		yield return new WaitForSeconds (7.5f);
		if (Network.isServer) {
			CameraLookTestOnline.PlayerDead = true;
		}
	}

	/// <summary>
	/// Shows the jetpack, then after 1.5 s switches to a fast rise and slow tilt. Five seconds
	/// later it sets the camera dead flags, CameraLookTestOnline only on the server.
	/// </summary>
	public virtual IEnumerator MyDeadEffect(){
		JetPackGO.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		MoveDeadSpeed = 25f;
		RotateDeadSpeed = 15f;
		yield return new WaitForSeconds (5f);
		if (Network.isServer) {
			CameraLookTestOnline.PlayerDead = true;
		}
		CAFCamera.PlayerDead = true;
		yield return new WaitForSeconds (0.1f);
	}

	/// <summary>
	/// Stores the control type that Start reads on the next run.
	/// </summary>
	public virtual void SaveControlType(){
		PlayerPrefs.SetInt ("ControlTypeSelected", ControlType);
	}

	/// <summary>
	/// Each call widens the yaw range by 0.3° per side. For example, 230/310 becomes 229.7/310.3.
	/// </summary>
	public virtual void ChangeRotationRange(){
		MinRotationAngleY -= 0.3f;
		MaxRotationAngleY += 0.3f;
	}

	/// <summary>
	/// Turn flags feed ControlType 0 steering and change only on the owner with MyClientNumber 0.
	/// </summary>
	public virtual void TurnLeft(){
		if((NetView.isMine)&&(MyClientNumber == 0)){
		RotationForLeft = true;
		}
	}

	public virtual void CancelTurnLeft(){
		if((NetView.isMine)&&(MyClientNumber == 0)){
			RotationForLeft = false;
		}
	}

	public virtual void TurnRight(){
		if((NetView.isMine)&&(MyClientNumber == 0)){
		RotationForRight = true;
		}
	}

	public virtual void CancelTurnRight(){
		if((NetView.isMine)&&(MyClientNumber == 0)){
			RotationForRight = false;
		}
	}

	public virtual void CallStartGame(){
		GameStarted = true;
	}


	/// <summary>
	/// Hitting an Objects-tagged trigger shifts the camera 6 units along X. It then plays the hit
	/// sound followed by SecondSound.
	/// </summary>
	public virtual void OnTriggerEnter(Collider Col){
		if (Col.tag == "Objects") {
			CameraDirectionGO.transform.position = new Vector3 (CameraDirectionGO.transform.position.x + 6, CameraDirectionGO.transform.position.y, CameraDirectionGO.transform.position.z);
			if(PlayAudioHitObjectOneTime == false){
				ThisAudioSource.PlayOneShot (HitObjectSound);
				StartCoroutine (SecondSound ());
			}
		}

		// Triggers named Left or Right play the next-level sound only while alive.
		if ((Col.name == "Left") || (Col.name == "Right")) {
			if (IsDead == false) {
				ThisAudioSource.PlayOneShot (NextLevelSound);
			}
		}

		// The splash plays once per life of this component because the flag is never reset here.
		if (Col.gameObject.name == "Rio") {
			if(PlaySplashWaterOneTime == false){
				PlaySplashWaterOneTime = true;
				ThisAudioSource.PlayOneShot (SplashWater);
			}
		}

	}


	/// <summary>
	/// Plays the follow-up clip 0.5 s after the hit. Values 0 and 3 both map to the HitObjectSound2
	/// set, so that set is chosen half the time.
	/// </summary>
	public virtual IEnumerator SecondSound(){
		yield return new WaitForSeconds (0.5f);
		if (RandomSound == 0) {
			if (SelectedLanguage == 0) {
				ThisAudioSource.PlayOneShot (HitObjectSound2);
			}
			if (SelectedLanguage == 1) {
				ThisAudioSource.PlayOneShot (HitObjectSound2ENG);
			}
			if (SelectedLanguage == 2) {
				ThisAudioSource.PlayOneShot (HitObjectSound2ESP);
			}
		}

		if (RandomSound == 1) {
			if (SelectedLanguage == 0) {
				ThisAudioSource.PlayOneShot (HitObjectSound3);
			}
			if (SelectedLanguage == 1) {
				ThisAudioSource.PlayOneShot (HitObjectSound3ENG);
			}
			if (SelectedLanguage == 2) {
				ThisAudioSource.PlayOneShot (HitObjectSound3ESP);
			}
		}

		if (RandomSound == 2) {
			if (SelectedLanguage == 0) {
				ThisAudioSource.PlayOneShot (HitObjectSound4);
			}
			if (SelectedLanguage == 1) {
				ThisAudioSource.PlayOneShot (HitObjectSound4ENG);
			}
			if (SelectedLanguage == 2) {
				ThisAudioSource.PlayOneShot (HitObjectSound4ESP);
			}
		}

		if (RandomSound == 3) {
			if (SelectedLanguage == 0) {
				ThisAudioSource.PlayOneShot (HitObjectSound2);
			}
			if (SelectedLanguage == 1) {
				ThisAudioSource.PlayOneShot (HitObjectSound2ENG);
			}
			if (SelectedLanguage == 2) {
				ThisAudioSource.PlayOneShot (HitObjectSound2ESP);
			}
		}
	}

	
	/// <summary>
	/// Remote call target that overwrites level, speed and death state with the sender's values.
	/// </summary>
	[RPC]
	public virtual void OnlineLevel(int NewLevel, float NewAtualspeed, bool NewIsDead){
		Level = NewLevel;
		Atualspeed = NewAtualspeed;
		IsDead = NewIsDead;
	}

	/// <summary>
	/// Remote call target that selects which death branch FixedUpdate runs on this peer.
	/// </summary>
	[RPC]
	public virtual void OnlineDeadStatus(bool NewInWater, bool NewInExplosion){
		InWater = NewInWater;
		InExplosion = NewInExplosion;
	}

	public virtual void Main () {}

}
