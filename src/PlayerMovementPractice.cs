/*
 * Moves a practice-mode player once per physics step, driven by a virtual joystick. Stick input
 * builds up a forward speed value, and the body is turned toward the stick's direction and moved
 * along its own forward axis. Jumping works by setting the rigidbody's upward velocity. The step
 * also rights small leans, flags large forward or backward tilts as falls, and picks an animation
 * state number and stamina flags. Many flags are static and shared with TakeObjectPractice,
 * CaptureTheFlagP1, LifeP1 and PlayerAnimationsPractice. Start must run first, because it caches
 * the collider height, the arena object and the joystick that FixedUpdate reads.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerMovementPractice :MonoBehaviour
{
    public AudioSource FootStepAudioSource;

    /// <summary>
    /// Footstep countdown running from 1 toward 0.6; the footstep audio source is enabled only
    /// while the value is strictly between those bounds.
    /// </summary>
    public float TimeFootStepTime =1f;

	public Animator PlayerAnimator;
	public Rigidbody ThisRigidbody;
	public Joystick moveJoystick;
	public float ChangeSpeedPlayerJoystick = 0.525f;
	public Transform cameraTransform;
	public Transform CenterofMass;
	/// <summary>
	/// Forward speed in units per second, applied with Translate along local Z. FixedUpdate keeps
	/// it between 0 and 3.5, caps it at 1.5 unless running, and treats anything above 1.5 as the
	/// running animation.
	/// </summary>
	public float Atualspeed;
	public float jumpSpeed = 10f;
	/// <summary>
	/// Target yaw in degrees, computed from the stick direction and used as the Y angle that
	/// turning eases toward.
	/// </summary>
	public float angle;
	public float inAirMultiplier = 0.25f;
	public Vector2 rotationSpeed = new Vector2(50f, 25f);
	public Animator animator;
	/// <summary>
	/// Set while the X euler angle lies strictly between 80 and 85 degrees; either fall flag stops
	/// the righting nudges.
	/// </summary>
	public bool CaiuDeFrente;
	/// <summary>
	/// Set while the X euler angle lies strictly between 270 and 275 degrees.
	/// </summary>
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
	/// Half the collider's world height; the ground ray is this plus 0.1 long.
	/// </summary>
	public float distToGround;
	public Collider ThisCollider;
	[NonSerialized]
	public static float speed = 4f;
	[NonSerialized]
	public static bool EstaNoChao;
	[NonSerialized]
	public static bool Jump;

    /// <summary>
    /// These four righting flags are chosen each grounded step from the current X and Z tilt, and
    /// each one nudges the rotation back toward upright.
    /// </summary>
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


	[NonSerialized]
    public static bool IsStoppedStamina;
    [NonSerialized]
    public static bool IsWalkingStamina;
    [NonSerialized]
    public static bool IsRunningStamina;

    /// <summary>
    /// Counts down while a grounded jump is requested. Once below 0.7, the rigidbody gets jumpSpeed
    /// upward every step until the player is airborne, which resets it to 1.
    /// </summary>
    public float JumpTime =1f;

    public   GameObject ColliderArena;
	public RaycastHit Colidido;
    public Transform RayTrans;
	public bool HitWall;

    public virtual void Start()
	{
        // Looked up by name; the wall check counts only hits on this object.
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
		// Bounds extents are half the size in world space, so this is the distance from the centre
		// to the bottom.
		this.distToGround = this.ThisCollider.bounds.extents.y;
		PlayerMovementPractice.MovementType1 = true;
		PlayerMovementPractice.EstaNoChao = true;
        PlayerMovementPractice.IsRunning = false;
        PlayerMovementPractice.Jump = false;

		// The inspector-assigned joystick is kept when no LeftJoystick object exists. FixedUpdate
		// reads its position every step, so one of the two must be present.
		if (GameObject.Find("LeftJoystick"))
			this.moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
		// The cached transform and CharacterController are used only by FaceMovementDirection.
		this.thisTransform = (Transform)this.GetComponent(typeof(Transform));
		this.character = (CharacterController)this.GetComponent(typeof(CharacterController));
		GameObject gameObject = GameObject.Find("PlayerSpawn");
		if (gameObject)
			this.thisTransform.position = gameObject.transform.position;
    }

	/// <summary>
	/// Turns to face the CharacterController's horizontal velocity, ignoring speeds of 0.1 or less
	/// so a near-still body keeps its heading.
	/// </summary>
	public virtual void FaceMovementDirection()
	{
		Vector3 velocity = this.character.velocity;
		velocity.y = 0f;
		if (!(velocity.magnitude <= 0.1f))
			this.thisTransform.forward = velocity.normalized;
    }

	/// <summary>
	/// Disabling the component stops FixedUpdate, so the player no longer moves or animates.
	/// </summary>
	public virtual void OnEndGame()
	{
		this.moveJoystick.Disable();
		this.enabled = false;
    }

	public virtual void FixedUpdate()
	{

	   // Footstep cycle: walking drains one unit per second and running drains two. For example,
	   // running at 0.02 s steps goes from 1 below 0.6 in 10 steps, then wraps to 1. On the step
	   // where it equals 1, the audio is off.
	   if (Atualspeed == 0)
        {
          TimeFootStepTime = 1f;
        }
        if (Atualspeed > 0 && Atualspeed <= 1.5f)
        {
            TimeFootStepTime = TimeFootStepTime- Time.fixedDeltaTime;
        }
        if (Atualspeed > 1.5f)
        {
            TimeFootStepTime = TimeFootStepTime - 2 * Time.fixedDeltaTime;
        }
        if (TimeFootStepTime < 0.6f)
        {
            TimeFootStepTime = 1f;
        }
        if (TimeFootStepTime < 1f && TimeFootStepTime > 0.6f)
        {
            FootStepAudioSource.enabled = true;
        }
        else
        {
            FootStepAudioSource.enabled = false;
        }

     





		// Raycast atualizado - verifica se a colisão se trata do no MAIN round.
		if (Physics.Raycast(RayTrans.transform.position,RayTrans.transform.forward,out Colidido, 0.55f))
			 if (Colidido.transform.gameObject == ColliderArena && !TakeObjectPractice.Pegou && !CaptureTheFlagP1.PegouFlag)
			   {
			   	// Something within 0.55 units ahead that is the arena object, while nothing is
			   	// carried, brakes speed at 9 per second, sets state 10 and cancels the jump. Any
			   	// other hit, or no hit, clears HitWall.
			   	Atualspeed = Atualspeed - 9* Time.fixedDeltaTime;
			   	HitWall = true;
			   	PlayerAnimationsPractice.AnimationEstado = 10;
			   	Jump = false;
			   }
			 else
			 	HitWall = false;
		else
			HitWall = false;


		// Knocked down on the ground: brake at 9 per second with state 9. The next check clears
		// IsDown when carrying, airborne or against a wall.
		if (IsDown && !TakeObjectPractice.Pegou && EstaNoChao && !HitWall)
		{
            Atualspeed = Atualspeed - 9 * Time.fixedDeltaTime;
            PlayerAnimationsPractice.AnimationEstado = 9;
		}
		if ( TakeObjectPractice.Pegou || CaptureTheFlagP1.PegouFlag || !EstaNoChao  || HitWall)
			IsDown = false;

        // A jump request shows state 7 when standing still and state 8 when moving.
        if ( Jump && Atualspeed == 0 && EstaNoChao && !HitWall && !TakeObjectPractice.Pegou && !CaptureTheFlagP1.PegouFlag)
		{
			PlayerAnimationsPractice.AnimationEstado = 7;
            
		}
        if (Jump && Atualspeed != 0 && EstaNoChao && !HitWall && !TakeObjectPractice.Pegou && !CaptureTheFlagP1.PegouFlag)
		{
			PlayerAnimationsPractice.AnimationEstado = 8;
		}

        if (Jump && EstaNoChao && !HitWall && !TakeObjectPractice.Pegou && !CaptureTheFlagP1.PegouFlag)
        {
          
                JumpTime = JumpTime - Time.fixedDeltaTime;
        }

		// This check does not test EstaNoChao, so the upward push repeats every step until the
		// airborne branch below resets JumpTime.
		if (JumpTime < 0.7f && !HitWall && !TakeObjectPractice.Pegou && !CaptureTheFlagP1.PegouFlag)
		{
			ThisRigidbody.velocity = new Vector3(ThisRigidbody.velocity.x,jumpSpeed,ThisRigidbody.velocity.z);
            
        }

       
      
        // Carrying an object or flag cancels any jump request.
        if (TakeObjectPractice.Pegou || CaptureTheFlagP1.PegouFlag)
        {
            Jump = false;
        }


		// EstaNoChao still holds the previous step's result here, because the ground ray below
		// updates it later in the step.
		if (!EstaNoChao)
        {
			IsRunning = false;
			Jump = false;
			JumpTime = 1f;
			PlayerAnimationsPractice.AnimationEstado = 0;
		}

       

        // Casts straight down from the transform's position; a hit within half-height plus 0.1
        // counts as grounded.
        if ( Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f))
        {
            EstaNoChao = true;
        }
        else
        {
            EstaNoChao = false;

        }




        Vector3 eulerAngles = new Vector3(transform.rotation.x,angle,transform.rotation.z);
		// Turning happens only below a height of 5.92 and with the stick moved. The ease rate is 2
		// while running, 5 while walking at speed 1 or more, and 9 below speed 1. Blocking flags
		// such as CanTurn, IsDown, Respaw and IsThrowObject stop it.
		if (!(transform.position.y > 5.92f ))
			if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && !IsDown && !LifeP1.Respaw && !IsThrowObject  )
				transform.rotation =  Quaternion.Slerp(transform.rotation, Quaternion.Euler(eulerAngles),2 *  Time.deltaTime); 
		 	else
				if (!(transform.position.y > 5.92f ))
					if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP1.Respaw && !(Atualspeed < 1) &&! IsThrowObject)
					   transform.rotation =  Quaternion.Slerp(transform.rotation, Quaternion.Euler(eulerAngles),5 *  Time.deltaTime);
				else
				if (!(transform.position.y > 5.92f ))
					if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP1.Respaw && !(Atualspeed >= 1) && !IsThrowObject )
						transform.rotation =  Quaternion.Slerp(transform.rotation, Quaternion.Euler(eulerAngles),9 *  Time.deltaTime);
		if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0)
		{

			transform.rotation = Quaternion.Euler
				(
					transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,   //  x , y
					transform.rotation.eulerAngles.z    // z

				);


		}
		
		// The fixedDeltaTime factor scales both Atan2 arguments equally and cancels out. Stick
		// (1,0) gives 0 degrees and stick (0,1) gives -90 degrees. Held input adds 4 to speed per
		// second.
		if ((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) &&  EstaNoChao && !IsDown)
		{
            this.angle = Mathf.Atan2(((float)(- moveJoystick.position.y *  Time.fixedDeltaTime)), ((float)(moveJoystick.position.x * Time.fixedDeltaTime))) * (180 / Mathf.PI);
			Atualspeed = Atualspeed + 4 * Time.fixedDeltaTime;
        }


		// Upright within 0.5 degrees on X and Z clears all righting flags. X in (0.8, 23] sets
		// Tras, X in (322.5, 359.5] sets Frente, Z in (0.8, 23] sets Direita and Z in (322.5,
		// 359.5] sets Esquerda. While airborne the flags keep their last values.
		if (EstaNoChao)
		{
		   if (!(transform.rotation.eulerAngles.x < 359.5f))
		    {
		   	 if (!(transform.rotation.eulerAngles.x > 0.5f))
		   	  {
		   	  	 if (!(transform.rotation.eulerAngles.z < 359.5f))
		   	  	  {
                   if (!(transform.rotation.eulerAngles.z > 0.5f))
                    {
						EquilibrarParaTras = false;
	        	        EquilibrarParaFrente = false;
		                EquilibrarParaDireita = false;
		                EquilibrarParaEsquerda = false;
		            }
                   }
	        	 }
	        	}

               if (!(transform.rotation.eulerAngles.x <= 0.8f))
                {
	        	 if (!(transform.rotation.eulerAngles.x > 23f))
	        	  {
	        	  	 EquilibrarParaTras = true;
	        	  	 
	        	  }
	        	 else
	        	 	EquilibrarParaTras = false;
                }
               else
                	EquilibrarParaTras = false;

                	if (!(transform.rotation.eulerAngles.x <= 322.5f))
	                {
	        	      if (!(transform.rotation.eulerAngles.x > 359.5f))
	        	        {
	        	  	      EquilibrarParaFrente = true;
	        	  	 
	        	      } 
	        	      else
	        	 	    EquilibrarParaFrente = false;
                    }
	                else
	                	EquilibrarParaFrente = false;
	        	    if (!(transform.rotation.eulerAngles.z <= 0.8f))
	                {
	        	      if (!(transform.rotation.eulerAngles.z > 23f))
	        	       {
	        		      EquilibrarParaDireita = true;
	        	  	
	        	     }
	        	     else

	        	 	  EquilibrarParaDireita = false;
                    }
	                else
	                	EquilibrarParaDireita = false;
	        	    if (!(transform.rotation.eulerAngles.z <= 322.5f))
	                {
	        	       if (!(transform.rotation.eulerAngles.z > 359.5f))
	        	       {
	        		     EquilibrarParaEsquerda = true;
	        	  	
	        	     }
	        	       else
	        	 	     EquilibrarParaEsquerda = false;
	        	    }
	                else
	                	EquilibrarParaEsquerda = false;

		}


		// Each active righting flag rotates at 65 or 70 degrees per second back toward zero,
		// unless a fall flag is set.
		if (EquilibrarParaTras && !CaiuDeFrente && !CaiuDeCosta)
		    transform.rotation = Quaternion.Euler
		        (transform.rotation.eulerAngles.x - 70 * Time.fixedDeltaTime, transform.rotation.eulerAngles.y,
		        	transform.rotation.eulerAngles.z);

		if (EquilibrarParaFrente && !CaiuDeFrente && !CaiuDeCosta)
				transform.rotation = Quaternion.Euler
		        (transform.rotation.eulerAngles.x + 65 * Time.fixedDeltaTime, transform.rotation.eulerAngles.y,
		        	transform.rotation.eulerAngles.z);

		if (EquilibrarParaEsquerda && !CaiuDeFrente && !CaiuDeCosta)
				transform.rotation = Quaternion.Euler
		        (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,
		        	transform.rotation.eulerAngles.z + 65 * Time.fixedDeltaTime);

		if (EquilibrarParaDireita && !CaiuDeFrente && !CaiuDeCosta)
				transform.rotation = Quaternion.Euler
		        (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,
		        	transform.rotation.eulerAngles.z - 65 * Time.fixedDeltaTime);

		   // Fall bands are narrow: an X angle of 82 sets CaiuDeFrente, while 85 or more clears
		   // it.
		   if (!(transform.rotation.eulerAngles.x <= 80))
		    {
		   	 if (!(transform.rotation.eulerAngles.x >= 85))
		   	  {
		   	  	 CaiuDeFrente = true;
		   	  	 
		   	  }
		   	  else
		   	  	CaiuDeFrente = false;
		    } else
		   	  	CaiuDeFrente = false;

		 if (!(transform.rotation.eulerAngles.x <= 270))
		    {
		   	 if (!(transform.rotation.eulerAngles.x >= 275))
		   	  {
		   	  	 CaiuDeCosta = true;
		   	  	 
		   	  }
		   	  else
		   	  	CaiuDeCosta = false;
		    } else
		   	  	CaiuDeCosta = false;

		// During a respawn, speed drains at 9 per second.
		if (LifeP1.Respaw)
		{
            Atualspeed = Atualspeed - 9* Time.fixedDeltaTime;
		}
        // Because && binds tighter than ||, the flags in parentheses trigger each of these brakes
        // on their own, whatever the stick and ground state are.
        if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed > 1.5f)  && EstaNoChao || ( IsTakeObject || IsTakeFlag || IsDropFlag ))
			Atualspeed = Atualspeed - 3 * Time.fixedDeltaTime;
		if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f)  && EstaNoChao || ( !IsTakeObject || !IsTakeFlag ))
			Atualspeed = Atualspeed - 0.05f * Time.fixedDeltaTime;
		if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao || (IsTakeObject || IsDropFlag ))
		
			Atualspeed = Atualspeed - 9 * Time.fixedDeltaTime;

		// Taking or dropping a flag, throwing or being dead stops movement outright.
		if (IsTakeFlag || IsDropFlag)
		    Atualspeed = 0;

		if (IsThrowObject || IsDead)
			Atualspeed = 0;		

		// While airborne, speed bleeds off at 1.6 per second, and it is never allowed above 3.5.
		if (!EstaNoChao)
			Atualspeed = Atualspeed - 1.6f * Time.fixedDeltaTime;

		if (!(Atualspeed < 3.5f))
			Atualspeed = 3.5f;

		// When not running on the ground, or when carrying anything, speed is held at walking
		// pace, at most 1.5.
		if (!IsRunning && EstaNoChao || ( TakeObjectPractice.Pegou || CaptureTheFlagP1.PegouFlag ))
			if (!(Atualspeed < 1.50f))
				Atualspeed = 1.50f;

        // A heavy pitch, X in [60, 105] or [240, 285], stops movement and cancels righting, so a
        // fallen body stays down.
        if (((transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105)  || (transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285)) )
        {
          Atualspeed = 0;
          
			EquilibrarParaTras = false;
	        EquilibrarParaFrente = false;
		    EquilibrarParaDireita = false;
		    EquilibrarParaEsquerda = false;
        }
		// Negative speed from the brakes is floored to zero, so Translate only ever moves forward.
		if (!(Atualspeed > 0f))
			Atualspeed = 0;

		if (!(Atualspeed <= 0f))
            transform.Translate(0f,0f,Atualspeed * Time.fixedDeltaTime);


		
		// Grounded walking picks its animation state: 1 when empty-handed, 5 while carrying an
		// object and 15 while carrying a flag that is not being dropped. When both are carried, 15
		// is written last.
		if (Atualspeed > 0 && Atualspeed <= 1.50f && EstaNoChao && !Jump)
        {

			if ( !TakeObjectPractice.Pegou && !CaptureTheFlagP1.PegouFlag && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2 )
			{
				PlayerAnimationsPractice.AnimationEstado = 1;
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
			}
			if (TakeObjectPractice.Pegou && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2 )
			{
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
				PlayerAnimationsPractice.AnimationEstado = 5;
			}


			if (CaptureTheFlagP1.PegouFlag && !IsDropFlag && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2 )
			{
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
				PlayerAnimationsPractice.AnimationEstado = 15;
				
				
			}


				
			
		}
        // A stopped, unblocked player is marked idle. State 0 is skipped while a flag is being
        // taken or dropped, so that animation can keep playing.
        if (Atualspeed == 0 && !Jump && !IsDown && !HitWall && !LifeP1.ContactAnim1&& !LifeP1.ContactAnim2)
        {
			IsStoppedStamina = true;
			IsWalkingStamina = false;
			IsRunningStamina = false;
            if (!IsTakeFlag && !IsDropFlag )
            PlayerAnimationsPractice.AnimationEstado = 0;
        }
		// Any speed above 1.5 on the ground without a jump counts as running, with state 2.
		if (!(Atualspeed <= 1.50f) && EstaNoChao && !Jump && !LifeP1.ContactAnim1 && !LifeP1.ContactAnim2)
		{
			IsStoppedStamina = false;
			IsWalkingStamina = false;
			IsRunningStamina = true;
           
			PlayerAnimationsPractice.AnimationEstado = 2;


		}
		if (MovementType1)
		{

		}
		if (MovementType2)
		{

		}
         // The movement vector is flattened, normalised, offset by the private velocity and
         // gravity, then scaled by frame time.
         this.movement.y = 0f;
		this.movement.Normalize();
		this.movement += velocity;
		this.movement += Physics.gravity;
		this.movement *= Time.deltaTime;
    }

    public virtual void Main()
	{
	}




}
