/*
 * Moves this character forward every physics step using a repeating countdown and static flags
 * shared with other classes, not joystick input. Start resets those statics, finds the arena
 * object, reads the collider half height and places the character at a spawn point. Each
 * FixedUpdate then does three things. It uses a forward ray to stop at the arena wall and a
 * downward ray to decide grounding. It speeds up, caps and clamps Atualspeed, then translates
 * along local z. It writes an animation state number into
 * Player4AnimationsPractice.AnimationEstado along with the stamina flags.
 */
using UnityEngine;

    [System.Serializable]
	public class Player4MovementIA : MonoBehaviour {
	    public AudioSource FootStepAudioSource;
	    /// <summary>
	    /// Footstep countdown. The audio source is enabled only while this is strictly between 0.6
	    /// and 1.
	    /// </summary>
	    public float TimeFootStepTime = 1f;
	    /// <summary>
	    /// Running cycle timer that counts down from 5 and is reset at -4. IsRunning is set only
	    /// while the timer is between 3 and 5. It is cleared only by respawn or by leaving the
	    /// ground, so it can stay true after the window ends.
	    /// </summary>
	    public float TimeRunning = 5f;
	    public Animator PlayerAnimator;
	    public Rigidbody ThisRigidbody;
		public Joystick moveJoystick;
		public float ChangeSpeedPlayerJoystick = 0.525f;
		public Transform cameraTransform;
		public Transform CenterofMass; //Centro de massa
		/// <summary>
		/// Forward speed along local z, in units per second. It is clamped to the range 0 to 3, and
		/// to at most 1.5 when the character is not running on the ground or is holding an object
		/// or flag.
		/// </summary>
		public float Atualspeed;
		public float jumpSpeed = 10f;
		/// <summary>
		/// Target yaw in degrees that the turning slerps rotate toward.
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
		public bool RoundStartNow;
		public Vector3 movement;
		public static bool MovementType1;
		public static bool MovementType2;
		public static bool IsRunning;
		/// <summary>
		/// Half the collider's world height. The ground ray reaches 0.1 past it, which is just
		/// below the collider's bottom.
		/// </summary>
		public float distToGround;
		public Collider ThisCollider;
		public static bool EstaNoChao = false;
		public static bool Jump = false;
		public bool EquilibrarParaTras;
		public bool EquilibrarParaFrente;
		public bool EquilibrarParaDireita;
		public bool EquilibrarParaEsquerda;
		public static bool CanTurn;
		public static bool IsTakeObject;
		public static bool IsTakeFlag;
		public static bool IsDropFlag;
		public static bool IsThrowObject;
		public static bool IsDown;
		public static bool IsDead;
		public static bool IsStoppedStamina;
		public static bool IsWalkingStamina;
		public static bool IsRunningStamina;
		/// <summary>
		/// Counts down while a grounded jump is active. Below 0.7 it drives vertical velocity, and
		/// it is reset to 1 once airborne.
		/// </summary>
		public float JumpTime = 1f;
		public GameObject ColliderArena;
		public RaycastHit Colidido;
		public Transform RayTrans;
		public bool HitWall;
		public static bool GoMoveIA;
		public static float speed = 4f;
		// Use this for initialization
		void  Start () 
		{
		    // If no object has this name, ColliderArena is null, no ray hit can match it, and
		    // HitWall stays false.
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
		    // Must run before FixedUpdate, because the ground ray length depends on it.
		    distToGround = ThisCollider.bounds.extents.y;
		    MovementType1 = true;
		    EstaNoChao = true;
		    IsRunning = false;
		    Jump = false;
			// The inspector value is kept unless an object with this name exists.
			if(GameObject.Find("LeftJoystick")) moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick"); // achar o joystick que movimenta a personagem
			thisTransform = (Transform)GetComponent(typeof(Transform));
			character = (CharacterController)GetComponent(typeof(CharacterController));
			// The spawn position is applied once here. Moving it into the update would pin the
			// character to the spawn point every frame.
			GameObject male = GameObject.Find("PlayerSpawn") as GameObject; // Defina a posição inicial antes do jogador que está agindo (aquele com esse script) -> ou seja, se estiver no Update o spawn vai ficar literalmente cagado.
			if(male) thisTransform.position = male.transform.position;
		}
		
		public  virtual void  FaceMovementDirection () 
		{
			// Uses the CharacterController velocity, not the Rigidbody, with height dropped. The
			// 0.1 threshold keeps the character from snapping its facing while nearly still.
			Vector3 horizontalVelocity = character.velocity;
			horizontalVelocity.y = 0; // Ignore vertical movement
			// If moving significantly in a new direction, point that character in that direction
			if (horizontalVelocity.magnitude > 0.1f)
				thisTransform.forward = horizontalVelocity.normalized;
		}

		/// <summary>
		/// Disabling the component stops FixedUpdate, so movement stops along with the joystick.
		/// </summary>
		public virtual void OnEndGame()
		{
			// disable joystick on end game
			moveJoystick.Disable();
			// don't allow control
			enabled = false;
		}
			
		void  FixedUpdate()
		{
		    // Trace with a 0.02 step: from 5 the timer takes 100 steps to reach 3, then 350 more
		    // to pass -4 and reset. That is a 9 second cycle.
		    TimeRunning -= Time.fixedDeltaTime;
		    if (TimeRunning < 5f && TimeRunning > 3f && LifeP4IA.Respaw == false ) IsRunning = true;
		    if (LifeP4IA.Respaw == true ) IsRunning = false;
		    if (TimeRunning < -4f || LifeP4IA.Respaw == true ) TimeRunning = 5f;
		    // Walking drains the footstep timer at 1x and running at 2x. With a 0.02 step, the 1
		    // to 0.6 window lasts 20 steps walking and 10 running. On the reset step the timer
		    // equals 1, so audio is briefly disabled.
		    if (Atualspeed == 0f) TimeFootStepTime = 1f;
		    if (Atualspeed > 0f && Atualspeed <= 1.5f) TimeFootStepTime -= Time.fixedDeltaTime;
		    if (Atualspeed > 1.5f) TimeFootStepTime -= 2 * Time.fixedDeltaTime;
		    if (TimeFootStepTime < 0.6f) TimeFootStepTime = 1f;
		    if (TimeFootStepTime < 1f && TimeFootStepTime > 0.6f) FootStepAudioSource.enabled = true;
            else FootStepAudioSource.enabled = false;
		    // Probes 0.55 units ahead of RayTrans. Only a hit on the arena object counts as a
		    // wall.
		    if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
		    {
		        if (Colidido.transform.gameObject == ColliderArena)
		        {
		            // Holding an object or flag ignores the wall. Otherwise the character slows at
		            // 9 per second, takes state 10 and has its jump cancelled.
		            if (TakeObjectP4IA.Pegou == false && CaptureTheFlagP1.PegouFlag == false )
		            {
		                Atualspeed -= 9 * Time.fixedDeltaTime;
		                HitWall = true;
		                Player4AnimationsPractice.AnimationEstado = 10;
		                Jump = false;
		            }
		            else HitWall = false;
		        }
		        else HitWall = false;
		    }
            else HitWall = false;
		    // The knocked-down slowdown is skipped at a wall, so the two 9-per-second
		    // decelerations never stack.
		    if (IsDown == true && TakeObjectP4IA.Pegou == false && EstaNoChao == true && HitWall == false )
		    { 
                Atualspeed -= 9 * Time.fixedDeltaTime;
                Player4AnimationsPractice.AnimationEstado = 9;
		    }
            if (TakeObjectP4IA.Pegou == true || CaptureTheFlagP1.PegouFlag == true || EstaNoChao == false || HitWall == true ) IsDown = false;
            // Jump state 7 is used when standing still and 8 when moving.
            if (Jump == true && Atualspeed == 0f && EstaNoChao == true && HitWall == false && TakeObjectP4IA.Pegou == false && CaptureTheFlagP1.PegouFlag == false ) Player4AnimationsPractice.AnimationEstado = 7;
            if (Jump == true && Atualspeed != 0f && EstaNoChao == true && HitWall == false && TakeObjectP4IA.Pegou == false && CaptureTheFlagP1.PegouFlag == false ) Player4AnimationsPractice.AnimationEstado = 8;
            if (Jump == true && EstaNoChao == true && HitWall == false && TakeObjectP4IA.Pegou == false && CaptureTheFlagP1.PegouFlag == false ) JumpTime -= Time.fixedDeltaTime;
		    if (JumpTime < 0.7f && HitWall == false && TakeObjectP4IA.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
		    {
		        ThisRigidbody.velocity = new Vector3(ThisRigidbody.velocity.x, jumpSpeed, ThisRigidbody.velocity.z);
		    }
		    if (TakeObjectP4IA.Pegou == true || CaptureTheFlagP1.PegouFlag == true) Jump = false;
            // Reads the grounding result from the previous step, because the ground ray is cast
            // only after this line.
            if (EstaNoChao == false) { Jump = false; IsRunning = false; JumpTime = 1f; Player4AnimationsPractice.AnimationEstado = 0; }
			if(Physics.Raycast(transform.position,-Vector3.up, distToGround + 0.1f)) EstaNoChao = true;
            else EstaNoChao = false;
            // Only the y value (angle) is meant as the target yaw.
            Vector3 euler = new Vector3(transform.rotation.x, angle, transform.rotation.z);
            // Turn rate depends on the case. Running turns at 2, walking at 1 or more turns at 5,
            // and slower than 1 turns at 9, each times deltaTime. None of these apply above height
            // 5.92 or while down, respawning or throwing.
            if (transform.position.y <= 5.92f && CanTurn == true && GoMoveIA == true && IsRunning == true && IsDown == false && LifeP4IA.Respaw == false && IsThrowObject == false) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), 2 * Time.deltaTime); // velocidade de giro da personagem (parado e correndo): ele gira de acordo com o ângulo do movimento.
            if (transform.position.y <= 5.92f && CanTurn == true && GoMoveIA == true && IsRunning == false && IsDown == false && LifeP4IA.Respaw == false && Atualspeed >= 1f && IsThrowObject == false) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), 5 * Time.deltaTime);
            if (transform.position.y <= 5.92f && CanTurn == true && GoMoveIA == true && IsRunning == false && IsDown == false && LifeP4IA.Respaw == false && Atualspeed < 1f && IsThrowObject == false) transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), 9 * Time.deltaTime);
            // Acceleration of 4 per second. From rest the character reaches the 1.5 walk cap in
            // 0.375 s and the 3 run cap in 0.75 s.
            if (GoMoveIA == true && EstaNoChao == true && IsDown == false) Atualspeed += 4 * Time.fixedDeltaTime;
            if (EstaNoChao == true)
            {
                if (!(transform.rotation.eulerAngles.x < 359.5f))
                    if (!(transform.rotation.eulerAngles.x > 0.5f))
                        if (!(transform.rotation.eulerAngles.z < 359.5f))
                            if (!(transform.rotation.eulerAngles.z > 0.5f))
                            {
                                EquilibrarParaTras = false;
                                EquilibrarParaFrente = false;
                                EquilibrarParaDireita = false;
                                EquilibrarParaEsquerda = false;
                            }
                // Pitch between 0.8 and 23 degrees or between 322.5 and 359.5 marks a lean. Angles
                // inside the small band around 0 count as upright, so correction does not
                // oscillate there. These flags are only refreshed while grounded.
                if (transform.rotation.eulerAngles.x > 0.8f && transform.rotation.eulerAngles.x <= 23) EquilibrarParaTras = true;
                else EquilibrarParaTras = false;
                if (transform.rotation.eulerAngles.x <= 359.5f && transform.rotation.eulerAngles.x > 322.5f) EquilibrarParaFrente = true;
                else EquilibrarParaFrente = false;
                if (transform.rotation.eulerAngles.z > 0.8f && transform.rotation.eulerAngles.z <= 23) EquilibrarParaDireita = true;
                else EquilibrarParaDireita = false;
                if (transform.rotation.eulerAngles.z <= 359.5f && transform.rotation.eulerAngles.z > 322.5f) EquilibrarParaEsquerda = true;
                else EquilibrarParaEsquerda = false;
            }
            // Leans are corrected at 70 deg/s for one pitch direction and 65 deg/s for the others.
            // This is skipped once a fall band is detected.
            if (EquilibrarParaTras == true && CaiuDeFrente == false && CaiuDeCosta == false) transform.eulerAngles = new Vector3(transform.rotation.eulerAngles.x - (70 * Time.fixedDeltaTime), transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
            if (EquilibrarParaFrente == true && CaiuDeFrente == false && CaiuDeCosta == false) transform.eulerAngles = new Vector3(transform.rotation.eulerAngles.x + (65 * Time.fixedDeltaTime), transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
            if (EquilibrarParaEsquerda == true && CaiuDeFrente == false && CaiuDeCosta == false) transform.eulerAngles = new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + (65 * Time.fixedDeltaTime));
            if (EquilibrarParaDireita == true && CaiuDeFrente == false && CaiuDeCosta == false) transform.eulerAngles = new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z - (65 * Time.fixedDeltaTime));
            // Pitch 80 to 85 counts as fallen forward and 270 to 275 as fallen backward. Either
            // one blocks the lean correction on the next step.
            if (transform.rotation.eulerAngles.x > 80 && transform.rotation.eulerAngles.x < 85) CaiuDeFrente = true;
            else CaiuDeFrente = false;
            if (transform.rotation.eulerAngles.x > 270 && transform.rotation.eulerAngles.x < 275) CaiuDeCosta = true;
            else CaiuDeCosta = false;
            if (LifeP4IA.Respaw == true) Atualspeed -= 15 * Time.fixedDeltaTime;
		    if (Atualspeed <= 1.5f && EstaNoChao == true) if (IsTakeObject == true || IsTakeFlag == true || IsDropFlag == true) Atualspeed = 0f; // caso objeto esteja em mãos então velocidade irá parar.
            if (Atualspeed > 1.5f && EstaNoChao == true) if (IsTakeObject == true || IsDropFlag == true) Atualspeed -= 9 * Time.fixedDeltaTime;
            if (IsTakeFlag == true || IsDropFlag == true) Atualspeed = 0f;
            if (IsThrowObject == true || IsDead == true) Atualspeed = 0f;
            if (EstaNoChao == false) Atualspeed -= 1.6f * Time.fixedDeltaTime;
            // The global cap comes first. The 1.5 walk cap then applies when grounded and not
            // running, or whenever an object or flag is held.
            if (Atualspeed >= 3) Atualspeed = 3f;
            if ((IsRunning == false && EstaNoChao == true) || (TakeObjectP4IA.Pegou == true || CaptureTheFlagP1.PegouFlag == true))if (Atualspeed >= 1.5f) Atualspeed = 1.5f;
			// A pitch within 30 degrees of vertical in either direction freezes speed and clears
			// all lean flags.
			if((transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105) || (transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285)) // parar personagem quando cair do mapa.
            {
            Atualspeed = 0f;
            EquilibrarParaTras = false;
			EquilibrarParaFrente = false;
			EquilibrarParaDireita = false;
			EquilibrarParaEsquerda = false;
            } 
		    // Negative speed from the decelerations is floored here, so the translate below never
		    // moves backwards.
		    if (Atualspeed <= 0) Atualspeed = 0f;
		    // Moves along local forward. For example, 3 times 0.02 gives 0.06 units per step.
		    if (Atualspeed > 0f) transform.Translate(0,0,(Atualspeed * Time.fixedDeltaTime));
            // Walking states are 1 empty-handed, 5 holding an object and 15 carrying a flag. They
            // are not written while jumping or while either LifeP4IA contact flag is set.
            if (Atualspeed > 0f && Atualspeed <= 1.5f && EstaNoChao == true && Jump == false && LifeP4IA.ContactAnim1 == false && LifeP4IA.ContactAnim2 == false)
            {
                if (TakeObjectP4IA.Pegou == false && CaptureTheFlagP1.PegouFlag == false ) {Player4AnimationsPractice.AnimationEstado = 1; IsStoppedStamina = false; IsWalkingStamina = true; IsRunningStamina = false; }
                if (TakeObjectP4IA.Pegou == true) { IsStoppedStamina = false; IsWalkingStamina = true; IsRunningStamina = false; Player4AnimationsPractice.AnimationEstado = 5; }
                if (CaptureTheFlagP1.PegouFlag == true && IsDropFlag == false) { IsStoppedStamina = false; IsWalkingStamina = true; IsRunningStamina = false; Player4AnimationsPractice.AnimationEstado = 15; }
            }
		    // Idle state 0 is not written while taking or dropping a flag, so those animations
		    // keep their state.
		    if (Atualspeed == 0f && Jump == false && IsDown == false && HitWall == false && LifeP4IA.ContactAnim1 == false && LifeP4IA.ContactAnim2 == false) { IsStoppedStamina = true; IsWalkingStamina = false; IsRunningStamina = false; if (IsTakeFlag == false && IsDropFlag == false) {Player4AnimationsPractice.AnimationEstado = 0;  }}
            // Running state 2 applies above walking speed. After the caps this means between 1.5
            // and 3.
            if (Atualspeed > 1.5f && EstaNoChao == true && Jump == false && LifeP4IA.ContactAnim1 == false && LifeP4IA.ContactAnim2 == false) { IsStoppedStamina = false; IsWalkingStamina = false; IsRunningStamina = true; Player4AnimationsPractice.AnimationEstado = 2; }
            if (MovementType1 == true)
            {
			}

            if (MovementType2 == true)
            {
            }
			// Height is dropped before Normalize so the unit length stays horizontal. A vector too
			// small to normalize becomes zero in Unity, leaving only velocity and gravity.
			movement.y = 0;
			// Makes sure the diagonal movement is not faster than the straight line movement
			movement.Normalize();
			// Adds the velocity of the jump and gravity to the movement vector
			movement += velocity;
			movement += Physics.gravity;
			// Applies Time.deltaTime to the movement vector to maintain the frame speed independence
			movement *= Time.deltaTime;
		}
	}
