using UnityEngine;

/// <summary>
/// Movement for player 4. The flags marked static are shared by every instance of this class, so
/// another Player4Movement or other scripts reading them see the same values.
/// </summary>
[System.Serializable]
public class Player4Movement : MonoBehaviour
{

	public NetworkView NetView;	

	public AudioSource FootStepAudioSource;
	
	public float TimeFootStepTime = 1;
	
	public Animator PlayerAnimator;//PLayer Person
	
	public Rigidbody ThisRigidbody;

	public Joystick moveJoystick;

	public float ChangeSpeedPlayerJoystick = 0.525f;
	
	public Transform cameraTransform;
	
	public Transform CenterofMass;

	public static float speed = 4;

	public float Atualspeed;

	public float jumpSpeed = 10; // Vertical jump, for double jump 

	public float angle; // Horizontal Look

	public float inAirMultiplier = 0.25f; // To have less/more control while jumping

	public Vector2 rotationSpeed = new Vector2(50,25); // Speed for limit camera

	public static bool MovementType1 = false; // Boolean for MovementType1

	public static bool MovementType2 = false; // Boolean for MovementType2

	public Animator animator; // Animation in Default Unity Package

	public bool CaiuDeFrente;

	public bool CaiuDeCosta;
	
	private Transform thisTransform;

	private CharacterController character;

	private Vector3 velocity; // Velocity X,Y,Z, in 3d

	private bool canJump = true; // double jump if true

	public bool RoundStartNow;

	public Vector3 movement; // works with double jump

	public static bool IsRunning; // for speed and double jump functions

	public float distToGround; // this player distance to ground

	public static bool EstaNoChao; // verify if player is on ground

	public static bool Jump; // jump comand

	public float JumpTime = 1;

	public bool EquilibrarParaTras = false;
	
	public bool EquilibrarParaFrente = false;
	
	public bool EquilibrarParaDireita = false;
	
	public bool EquilibrarParaEsquerda = false;

	public static bool CanTurn; // see turnings

	public static bool IsTakeObjectP4;

	public static bool IsTakeFlag;

	public static bool IsDropFlag;

	public static bool IsThrowObject;

	public static bool IsDown;

	public static bool IsDead;

	public GameObject ColliderArena;

	public RaycastHit Colidido;

	public Transform RayTrans;

	public bool HitWall;

	public static bool IsStoppedStamina;

	public static bool IsWalkingStamina;

	public static bool IsRunningStamina;

	public Collider ThisCollider; // i used it to see the distance of this player for the ground
	
	
	/// <summary>
	/// Resets the shared static flags each time a player 4 spawns, so state left over from a
	/// previous round does not carry over.
	/// </summary>
	public virtual void  Start (){
		
		NetView = GetComponent<NetworkView>();

		ColliderArena = GameObject.Find("FightArenaRound0");

		IsDead = false;

		IsStoppedStamina = true;

		IsWalkingStamina = false;

		IsRunningStamina = false;

		IsThrowObject = false;

		IsTakeObjectP4 = false;

		IsTakeFlag = false;

		IsDropFlag = false;

		CanTurn = true;
		
		// distance to ground

		distToGround = ThisCollider.bounds.extents.y; 

		MovementType1 = true; // MOVEMENT TYPE 1
		
		EstaNoChao = true;
		
		IsRunning = false;
		
		Jump = false;



		// verifyng name of the current game
		if(GameObject.Find("FAFightArenaMiniGame") || GameObject.Find("FABasketBallMiniGame") || GameObject.Find("FADodgeBallMiniGame")) // verifica o minigame atual
		this.enabled = true;


		// verifyng name of the current game
		if(GameObject.Find("FA100MetersMiniGame")) // verifica o minigame atual
			Destroy(this); // verifying if this player is hitting 100 meter minigame





		
		// Only the owning client binds the on-screen joystick. Remote copies follow the speed sent
		// over RPC.
		if(NetView.isMine)
		if(GameObject.Find("LeftJoystick")) // use local joystick files, not the old Joystick files
			moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");	 // Left Joystick		
		
		thisTransform = transform;

		character = (CharacterController)GetComponent(typeof(CharacterController)); // atach character controler component to the this object

		GameObject Player4Spawn = GameObject.Find("PlayerSpawn"); // name of the face poses for minigames

		if(Player4Spawn) // verifica se ele existe
			thisTransform.position = Player4Spawn.transform.position; // player4 face poses
	}
	
	/// <summary>
	/// Below 0.1 horizontal speed the facing is left alone, because normalizing a near-zero vector
	/// gives an unstable direction.
	/// </summary>
	public virtual void  FaceMovementDirection (){
		Vector3 horizVelocity = character.velocity;
		horizVelocity.y = 0;
		
		if (horizVelocity.magnitude > 0.1)
			thisTransform.forward = horizVelocity.normalized;
	}
	
	public virtual void  OnEndGame (){
		moveJoystick.Disable(); // desabilitar movimento
		enabled = false;
	}
	
	/// <summary>
	/// Footstep timer counts from 1 down to 0.6, then wraps to 1. Walking takes 1x time and running
	/// 2x, so a cycle is about 0.4 s walking and 0.2 s running. The audio source is switched off on
	/// the step the timer sits at 1.
	/// </summary>
	public virtual void  FixedUpdate (){

		// -- SoundFootStep 
		if(Atualspeed == 0)
			TimeFootStepTime = 1;
		
		if(Atualspeed > 0 && Atualspeed <= 1.5f) // Minimun speed
			TimeFootStepTime-=Time.fixedDeltaTime; 
		
		if(Atualspeed > 1.5f)
			TimeFootStepTime-=2*Time.fixedDeltaTime; 
		
		if(TimeFootStepTime < 0.6f)
			TimeFootStepTime = 1;
		
		if(TimeFootStepTime < 1 && TimeFootStepTime > 0.6f)
			FootStepAudioSource.enabled = true;
		else
			FootStepAudioSource.enabled = false;
		// --
		if(NetView.isMine)
			NetView.RPC("MyAtualSpeed", RPCMode.All, Atualspeed); // transmit the current speed

		else
			MyAtualSpeed(Atualspeed); // not transmit



		print(Jump);






		// All movement runs only while a round of either game mode has started and not ended.
		if(OnlineRoundStartFA.RoundStartNow && !OnlineEndGameFA.EndGame ||OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame)
		{
			
			// Ray 0.55 units ahead. Touching the arena collider while carrying nothing brakes at 9
			// per second and plays wall state 10.
			if(Physics.Raycast(RayTrans.transform.position,RayTrans.transform.forward, out Colidido, 0.55f))
			{
				
				if(Colidido.transform.gameObject == ColliderArena)
				if(!TakeObjectP4.Pegou)
				if(!CaptureTheFlagP4.PegouFlag)
				{
					Atualspeed -= 9 * Time.fixedDeltaTime;
					HitWall = true;
					Player4Animations.AnimationEstado = 10;
					Jump = false;
				}
				else
				{
					HitWall = false;
				}
				
				else
				{
					HitWall = false;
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

			
			// A knockdown brakes only on the ground, not at a wall and not carrying. Any of those
			// conditions clears IsDown below.
			if(IsDown)
			if(!TakeObjectP4.Pegou)
			if(!CaptureTheFlagP4.PegouFlag)
			if(EstaNoChao)
			if(!HitWall)
			{
				Atualspeed -= 9 * Time.fixedDeltaTime;
				Player4Animations.AnimationEstado = 9;
			}
			
			if(TakeObjectP4.Pegou)				
			IsDown = false;
			
			if(CaptureTheFlagP4.PegouFlag)				
			IsDown = false;
			
			if(!EstaNoChao)
			IsDown = false;
			
			if(HitWall)
			IsDown = false;
			
			
			// Standing jump plays state 7. A moving jump plays state 8.
			if(Jump)
			if(Atualspeed == 0)
			if(EstaNoChao)
			if(!HitWall)
			if(!TakeObjectP4.Pegou)
			if(!CaptureTheFlagP4.PegouFlag)
			Player4Animations.AnimationEstado = 7;
			
			if(Jump)
			if(Atualspeed != 0)
			if(EstaNoChao)
			if(!HitWall)
			if(!TakeObjectP4.Pegou)
			if(!CaptureTheFlagP4.PegouFlag)
			Player4Animations.AnimationEstado = 8;
			
			// JumpTime counts down while the jump is held on the ground. After 0.3 s (below 0.7)
			// vertical velocity is forced to jumpSpeed until the player leaves the ground.
			if(Jump)
			if(EstaNoChao)
			if(!HitWall)
			if(!TakeObjectP4.Pegou)
			if(!CaptureTheFlagP4.PegouFlag)
			JumpTime -= Time.fixedDeltaTime;
			
			if(JumpTime < 0.7f && !HitWall)
			if(!TakeObjectP4.Pegou)
			if(!CaptureTheFlagP4.PegouFlag)
			{
				var vj = ThisRigidbody.velocity;
				vj.y = jumpSpeed; // Jump
				ThisRigidbody.velocity = vj;
			}
			
			if(TakeObjectP4.Pegou || CaptureTheFlagP4.PegouFlag) // if pï¿½ga o objeto para de pular
			Jump = false;
			
			// Leaving the ground clears jump and running and rearms JumpTime to 1.
			if(!EstaNoChao)
			{
				Jump = false;
				IsRunning = false;
				JumpTime = 1;
				Player4Animations.AnimationEstado = 0;
			}
			
			// -----------------------------------------------------
			
			if(Physics.Raycast(transform.position, -Vector3.up, distToGround+0.1f)) 
			EstaNoChao = true;
			else
			EstaNoChao = false;

			// Only the owner turns the body from the joystick angle.
			if(NetView.isMine) // sï¿½ envia os comandos para a cï¿½mera se o personagem desse objeto for o atual personagem da cï¿½mera
			{
				Vector3 v = new Vector3 (transform.rotation.x, angle, transform.rotation.z); // camera angle
				
				if(transform.position.y <= 5.92)
				{
					// cause maybe i havent perfect wall limits idea
					if(CanTurn)
					if(moveJoystick.position.x != 0 || moveJoystick.position.y != 0)// Direction of my camera if i stopped my joystick control 
					if(IsRunning)
					if(!IsDown)
					if(!LifeP4.Respaw)
					if(!IsThrowObject)
					{
						// In FixedUpdate, Time.deltaTime returns the fixed step. Running turns at
						// factor 2, walking at 5, so running turns more slowly.
						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(v), 2 * Time.deltaTime); // Turn the player to the new direction, if character is running
					}
					
					if(CanTurn)
					if(moveJoystick.position.x != 0 || moveJoystick.position.y != 0)// Direction of my camera if i stopped my joystick control 
					if(!IsRunning)
					if(!IsDown)
					if(!LifeP4.Respaw)
					if(Atualspeed >= 1)
					if(!IsThrowObject)
					{
						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(v), 5 * Time.deltaTime); // Turn the player to the new direction, if character is walking in verify max speed
					}
					
					if(CanTurn)
					if(moveJoystick.position.x != 0 || moveJoystick.position.y != 0)// Direction of my camera if i stopped my joystick control 
					if(!IsRunning)
					if(!IsDown)
					if(!LifeP4.Respaw)
					if(Atualspeed < 1)
					if(!IsThrowObject)
					{
						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(v), 5 * Time.deltaTime); // Turn the player to the new direction, if character is walking in verify min speed
					}
					
					// caso o personagem nï¿½o esteja andando a rotaï¿½ï¿½o se mantï¿½m do mesmo jeito
					if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0)
					{
						var ye = transform.rotation.eulerAngles.y;
						var qe = transform.rotation;
						var ee = qe.eulerAngles;
						ee.y = ye;
						qe.eulerAngles = ee;
						transform.rotation = qe;
					}
				}
			}

			
			
			// SPEED PLAYER
			if(NetView.isMine)
			if(moveJoystick.position.x != 0 || moveJoystick.position.y != 0)
			if(EstaNoChao)
			if(!IsDown)
			{
				// Both atan2 arguments are scaled by the same positive step, which cancels.
				// Joystick (0,1) gives atan2(-1,0) = -90 degrees. Speed then grows 4 per second.
				angle = Mathf.Atan2(-moveJoystick.position.y*Time.fixedDeltaTime, moveJoystick.position.x*Time.fixedDeltaTime) * Mathf.Rad2Deg; // Horizontal looking
				Atualspeed += 4 * Time.fixedDeltaTime;
			}
			
			if(EstaNoChao)
			{


				if(transform.rotation.eulerAngles.x < 359.5f)
				if(transform.rotation.eulerAngles.x > 0.5f)
				if(transform.rotation.eulerAngles.z < 359.5f)
				if(transform.rotation.eulerAngles.z > 0.5f)
				{
					EquilibrarParaTras = false;
					
					EquilibrarParaFrente = false;

					EquilibrarParaDireita = false;
					
					EquilibrarParaEsquerda = false;
				}
				



				// Euler x and z wrap to 0..360. A value of 0.8..23 is a tilt one way and
				// 322.5..359.5 the other. Each tilt rotates back at 65-70 degrees per second, e.g.
				// x=10 at a 0.02 step becomes 8.6.
				if(transform.rotation.eulerAngles.x > 0.8f)
				if(transform.rotation.eulerAngles.x <= 23)
				{
					EquilibrarParaTras = true;
				}
				else
				{
					EquilibrarParaTras = false;
				}
				else
				{
					EquilibrarParaTras = false;
				}

				
				if(transform.rotation.eulerAngles.x > 322.5f)
				if(transform.rotation.eulerAngles.x <= 359.5f)
				{
					EquilibrarParaFrente = true;
				}
				else
				{
					EquilibrarParaFrente = false;
				}
				else
				{
					EquilibrarParaFrente = false;
				}


				
				
				if(transform.rotation.eulerAngles.z > 0.8f)
				if(transform.rotation.eulerAngles.z <= 23)
				{
					EquilibrarParaDireita = true;
				}
				else
				{
					EquilibrarParaDireita = false;
				}
				else
				{
					EquilibrarParaDireita = false;
				}

				
				if(transform.rotation.eulerAngles.z > 322.5f)
				if(transform.rotation.eulerAngles.z <= 359.5f)
				{
					EquilibrarParaEsquerda = true;
				}
				else
				{
					EquilibrarParaEsquerda = false;
				}
				else
				{
					EquilibrarParaEsquerda = false;
				}
				
				
				
				
			}
			
			
			if(EquilibrarParaTras)
			if(!CaiuDeFrente)
			if(!CaiuDeCosta)
			{
				var xw = transform.rotation.eulerAngles.x - 70 * Time.fixedDeltaTime;
				var qw = transform.rotation;
				var ew = qw.eulerAngles;
				ew.x = xw;
				qw.eulerAngles = ew;
				transform.rotation = qw;
			}
			
			
			if(EquilibrarParaFrente)
			if(!CaiuDeFrente)
			if(!CaiuDeCosta)
			{
				var xr = transform.rotation.eulerAngles.x + 65 * Time.fixedDeltaTime;
				var qr = transform.rotation;
				var er = qr.eulerAngles;
				er.x = xr;
				qr.eulerAngles = er;
				transform.rotation = qr;
			}
			
			
			if(EquilibrarParaEsquerda)
			if(!CaiuDeFrente)
			if(!CaiuDeCosta)
			{
				var zy = transform.rotation.eulerAngles.z + 65 * Time.fixedDeltaTime;
				var qy = transform.rotation;
				var ey = qy.eulerAngles;
				ey.z = zy;
				qy.eulerAngles = ey;
				transform.rotation = qy;
			}
			
			
			if(EquilibrarParaDireita)
			if(!CaiuDeFrente)
			if(!CaiuDeCosta)
			{
				var zt = transform.rotation.eulerAngles.z - 65 * Time.fixedDeltaTime;
				var qt = transform.rotation;
				var et = qt.eulerAngles;
				et.z = zt;
				qt.eulerAngles = et;
				transform.rotation = qt;
			}



			// Lying forward (x 80..85) or back (x 270..275) stops the self-righting above.
			if(transform.rotation.eulerAngles.x > 80)
			if(transform.rotation.eulerAngles.x < 85)
			{
				CaiuDeFrente = true;
			}
			else
			{
				CaiuDeFrente = false;
			}
			else
			{
				CaiuDeFrente = false;
			}
			
			if(transform.rotation.eulerAngles.x > 270)
			if(transform.rotation.eulerAngles.x < 275)
			{
				CaiuDeCosta = true;
			}
			else
			{
				CaiuDeCosta = false;
			}
			else
			{
				CaiuDeCosta = false;
			}
			
			
			
			
			
			if(LifeP4.Respaw) // caso o player tenha sido morto pelo hack and slash
				Atualspeed -= 9 * Time.fixedDeltaTime;
			
			
			// These three brakes stack. Idle on the ground at speed up to 1.5, all three apply: 3
			// + 0.05 + 9 = 12.05 per second.
			if(NetView.isMine)//Verify if this a local player
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0)// If not running
			if(Atualspeed <= 1.5f && EstaNoChao || (IsTakeObjectP4 || IsTakeFlag || IsDropFlag))// 
			Atualspeed -= 3 * Time.fixedDeltaTime;// Slow Down the player
			
			if(NetView.isMine)//Verify if this a local player
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0)// If not running
			if(Atualspeed <= 1.5f && EstaNoChao || (!IsTakeObjectP4 || !IsTakeFlag))// 
			Atualspeed -= 0.05f * Time.fixedDeltaTime;// Slow Down the player
			
			if(NetView.isMine)//Verify if this a local player
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0)// If not running
			if(Atualspeed <= 1.5f && EstaNoChao || (IsTakeObjectP4 || IsDropFlag))// 
			Atualspeed -= 9 * Time.fixedDeltaTime;// Slow Down the player
			
			
			//
			if(NetView.isMine)
			if(IsTakeFlag || IsDropFlag)
			Atualspeed = 0;
			
			if(IsThrowObject || IsDead)
			Atualspeed = 0;

			
			
			if(!EstaNoChao) // If not on ground
				Atualspeed -= 1.6f * Time.fixedDeltaTime;// Slow Down the Person2
			
			// Caps are applied in order: 3.5 running, then 1.5 when walking on the ground or
			// carrying.
			if(Atualspeed >= 3.5f) 
				Atualspeed = 3.5f;
			
			
			
			if(!IsRunning && EstaNoChao || (TakeObjectP4.Pegou || CaptureTheFlagP4.PegouFlag))// Speed is limited to walking speed
			if(Atualspeed >= 1.5f)// If running slow down too brute
				Atualspeed = 1.5f;// Max walking speed
			


			// A body pitched near 90 or 270 degrees is lying over. It cannot move, and
			// self-righting is cancelled.
			if(transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105 || transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285)
			{
				Atualspeed = 0;
				EquilibrarParaTras = false;
				EquilibrarParaFrente = false;
				EquilibrarParaDireita = false;
				EquilibrarParaEsquerda = false;
			}

			// Clamp before translating, so the player never moves backwards along its local z.
			if(Atualspeed <= 0) 
				Atualspeed = 0;// Not negative speed
			
			if(Atualspeed > 0) 
				transform.Translate(0,0, Atualspeed * Time.fixedDeltaTime); // Player Move
			
			// ANIMATIONS -----------------------
			if(Atualspeed > 0)
			if(Atualspeed <= 1.5f)
			if(EstaNoChao)
			if(!Jump)
			if(!LifeP4.ContactAnim1)
			if(!LifeP4.ContactAnim2)
			{
				if(!TakeObjectP4.Pegou)
				if(!CaptureTheFlagP4.PegouFlag)
				{
					Player4Animations.AnimationEstado = 1;
					IsStoppedStamina = false;// stamina
					IsWalkingStamina = true;// stamina
					IsRunningStamina = false;// stamina
				}
				
				if(TakeObjectP4.Pegou)
				{
					IsStoppedStamina = false;// stamina
					IsWalkingStamina = true;// stamina
					IsRunningStamina = false;// stamina
					Player4Animations.AnimationEstado = 5;
				}
				
				if(CaptureTheFlagP4.PegouFlag)
				if(!IsDropFlag)
				{
					IsStoppedStamina = false;// stamina
					IsWalkingStamina = true;// stamina
					IsRunningStamina = false;// stamina
					Player4Animations.AnimationEstado = 15;
				}
				
				
			}
			
			if(Atualspeed == 0)
			if(!Jump)
			if(!IsDown)
			if(!HitWall)
			if(!LifeP4.ContactAnim1)
			if(!LifeP4.ContactAnim2)
			{
				IsStoppedStamina = true;// stamina
				IsWalkingStamina = false;// stamina
				IsRunningStamina = false;// stamina
				
				if(!IsTakeFlag)
				if(!IsDropFlag)
				Player4Animations.AnimationEstado = 0;
			}		
			
			if(Atualspeed > 1.5f)
			if(EstaNoChao)
			if(!Jump)
			if(!LifeP4.ContactAnim1)
			if(!LifeP4.ContactAnim2)
			{
				IsStoppedStamina = false;// stamina
				IsWalkingStamina = false;// stamina
				IsRunningStamina = true;// stamina
				Player4Animations.AnimationEstado = 2;
				
			}
			
			
			// -----------------------------------
			
			
			if(MovementType1) // If  player uses MOVEMENT TYPE 1
			{
				
			}
			
			if(MovementType2) // If player uses MOVEMENT TYPE 2
			{		
				
			}
			
			movement.y = 0; // no fly
			movement.Normalize();
			movement += velocity; // Finally JUMPING
			movement += Physics.gravity;
			movement *= Time.deltaTime;
			
		}//Update Max        
	}// End Function : Update
	
	
	//Network Functions
	[RPC]
	public virtual void  MyAtualSpeed ( float NewAtualspeed  ){
		// The owner's own broadcast returns here and must not overwrite its local speed.
		if(!NetView.isMine) // Verify if this is local Player
		Atualspeed = NewAtualspeed;
	}
}//End Script
