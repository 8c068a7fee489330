/*
 * Drives an AI-controlled character on each physics step. It runs a fatigue timer that sets
 * IsRunning, gates footstep audio, raycasts forward against the arena object, times jumps and
 * checks for ground with a downward ray. It also slerps yaw toward angle, pushes small pitch and
 * roll tilts back upright, and builds a forward speed that is accelerated, damped and clamped to
 * 0..3 before being applied as a translation. State is shared through static flags read from
 * LifeP2IA, TakeObjectP2IA and CaptureTheFlagP1, and through
 * Player2AnimationsPractice.AnimationEstado; later writes in FixedUpdate override earlier ones in
 * the same step. Start must run first to reset the statics and cache components.
 */
using UnityEngine;

[System.Serializable]

public class Player2MovementIA : MonoBehaviour
{
	public AudioSource FootStepAudioSource;
	/// <summary>
	/// Footstep countdown: it falls from 1, the audio source is enabled only while it is strictly
	/// between 0.6 and 1, and it resets to 1 once it drops below 0.6 or the character stops.
	/// </summary>
	public float TimeFootStepTime = 1f;
	/// <summary>
	/// Fatigue countdown from 5. IsRunning is set while it is between 3 and 5, and it resets to 5
	/// below -4 or on respawn, so one cycle lasts about 9 seconds of physics time.
	/// </summary>
	public float TimeRunning = 5f;
	public Animator PlayerAnimator;

	//Start Girar Usando RigidBody
	public Rigidbody ThisRigidbody;
	//End

	//Variaveis Terceira Pessoa
	public Joystick moveJoystick;//Variavel do Joystick do SeuPlayer
	public float ChangeSpeedPlayerJoystick = 0.525f;//Velocidade do Player apartir de Porcentagem Do Joystick
	public Transform cameraTransform;//A Camera do Seu Player
	public Transform CenterofMass;
	/// <summary>
	/// Forward speed in units per second, fed to Translate. FixedUpdate clamps it to 0..3 and caps
	/// it at 1.5 while on the ground and not running, or while carrying an object or flag.
	/// </summary>
	public float Atualspeed; //A Velocidade Do SeuPlayer
	public static float speed = 4; //Velocidade Do seuPlayer
	public float jumpSpeed = 10; //A Velocidade Do Pulo Do SeuPlayer
	/// <summary>
	/// Target yaw in degrees that FixedUpdate slerps toward; this class only reads it.
	/// </summary>
	public float angle; //Um Angulo Para Rotacionar O Player
	public float inAirMultiplier = .25f; //A Velocidade Do SeuPlayer no Ar
	public Vector2 rotationSpeed = new Vector2(50,25);//A Velocidade De Rotação do SeuPlayer
	public Animator animator;//A Animação do SeuPlayer

	//Variavel Que Diz Sobre se o Player Caiu
	public bool CaiuDeFrente = false;
	public bool CaiuDeCosta = false;
	//
	private Transform thisTransform;
	private CharacterController character;
	private Vector3 velocity;
	private bool canJump = true;
	public bool RoundStartNow = false;
	//End

	public Vector3 movement;
	
	//Variaveis Dos dois Movimentos
	public static bool MovementType1;
	public static bool MovementType2;//False Para a Terceira Pessoa | True Para A Primeira Pessoa
	//End

	//Jump Variaveis
	public static bool IsRunning;

	/// <summary>
	/// Half the collider height, taken in Start; the ground ray is this length plus 0.1.
	/// </summary>
	public float distToGround;
	public Collider ThisCollider;

	public static bool EstaNoChao;

	public static bool Jump = false;

	//Inclinar Player
	public bool EquilibrarParaTras = false;
	public bool EquilibrarParaFrente = false;
	public bool EquilibrarParaDireita = false;
	public bool EquilibrarParaEsquerda = false;
	//End

	//Botar Esse Script of for PredIction para EstarCerto
	public static bool CanTurn;
	//End

	//Script para Pegar Objeto
	public static bool IsTakeObject;
	public static bool IsTakeFlag = false;
	public static bool IsDropFlag = false;//Script Para Largar as Bandeiras
	//End
	public static bool IsThrowObject;//Animação De Arremesso de Objeto
	public static bool IsDown;
	public static bool IsDead;
	public static bool IsStoppedStamina;
	public static bool IsWalkingStamina;
	public static bool IsRunningStamina;
	public float JumpTime = 1;
	//Script Para Bater Na Parede Da Arena e Começar a Correr No Chao

	public GameObject ColliderArena;
	public RaycastHit Colidido;
	public Transform RayTrans;
	public bool HitWall;
	/// <summary>
	/// Static gate: while false, FixedUpdate neither steers toward angle nor accelerates.
	/// </summary>
	public static bool GoMoveIA;
	public void Start()
	{
		// Objects hit by the forward ray are compared by reference with this object to detect the
		// arena wall; if the lookup finds nothing, no hit can match.
		ColliderArena = (GameObject)GameObject.Find("FightArenaRound0");
		IsDead = false;
		IsStoppedStamina = true;
		IsWalkingStamina = false;
		IsRunningStamina = false;
		IsThrowObject = false;
		IsTakeObject = false;
		IsTakeFlag = false;
		IsDropFlag = false;
		CanTurn = true;
		// extents.y is half the bounds height, so a ray from the transform reaching 0.1 past it
		// registers ground just under the feet when the pivot sits at the collider centre.
		distToGround = ThisCollider.bounds.extents.y;
		MovementType1 = true;
		EstaNoChao = true;
		IsRunning = false;
		Jump = false;
		// The joystick lookup is optional; without that object the inspector value is kept.
		if((bool)GameObject.Find("LeftJoystick"))
			moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");

		thisTransform = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
		//Botar em seu player uma tag para poder se respawnar no unity
		GameObject PlayerSpawn = (GameObject)GameObject.Find("PlayerSpawn");
		if((bool)PlayerSpawn)
			thisTransform.position = PlayerSpawn.transform.position;
	}

	/// <summary>
	/// Turns the character to face its CharacterController velocity with the vertical part removed;
	/// below 0.1 magnitude it returns early, so a near-zero vector is never normalized.
	/// </summary>
	public virtual void FaceMovementDirection ()
	{
		Vector3 flatVelocity = character.velocity;
		flatVelocity.y=0;	
		if( flatVelocity.magnitude <= 0.1f)
			return;
		
		thisTransform.forward= flatVelocity.normalized;
	}

	/// <summary>
	/// Disabling the component stops FixedUpdate, which ends all movement driven here.
	/// </summary>
	public void OnEndGame ()
	{
		// disable joystick when the game ends
		moveJoystick.Disable();
		// don't allow control
		enabled= false;
	}

	public void FixedUpdate()
	{
		//Variavel Para Fazer Um Som De Cansaço
		TimeRunning = TimeRunning - Time.fixedDeltaTime;
		if(TimeRunning < 5 && TimeRunning > 3  && !LifeP2IA.Respaw)
		{
			IsRunning = true;
		}
		if(LifeP2IA.Respaw)
		{
			IsRunning = false;
		}
		if(TimeRunning < -4 || LifeP2IA.Respaw)
		{
			TimeRunning = 5;
		}
		//End
		//Variavel Pra Fazer um Som De Passos
		if(Atualspeed == 0)
		{
			TimeFootStepTime = 1;
		}
		if(Atualspeed > 0 && Atualspeed <= 1.5f)
		{
			TimeFootStepTime = TimeFootStepTime - Time.fixedDeltaTime;
		}
		if(Atualspeed > 1.5f)
		{
			TimeFootStepTime = TimeFootStepTime - 2* Time.fixedDeltaTime;
		}
		if(TimeFootStepTime < 0.6f)
		{
			TimeFootStepTime = 1;
		}
		if(TimeFootStepTime < 1 && TimeFootStepTime > 0.6f)
		{
			FootStepAudioSource.enabled = true;
		}
		else 
		{
			FootStepAudioSource.enabled = false;
		}
		//Script Pegar Vidas e Bater Na Parede
		if(Physics.Raycast(RayTrans.transform.position,RayTrans.transform.forward, out Colidido, 0.55f))
		{
			if(Colidido.transform.gameObject == ColliderArena && !TakeObjectP2IA.Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				Atualspeed = Atualspeed - 9 * Time.fixedDeltaTime;
				HitWall = true;
				Player2AnimationsPractice.AnimationEstado = 10;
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
		//End
		if(IsDown)
		{
			// While down on the ground, speed bleeds off at 9 per second and the fallen animation
			// (state 9) is requested.
			if(!TakeObjectP2IA.Pegou && EstaNoChao && !HitWall)
			{
				Atualspeed = Atualspeed - 9 * Time.fixedDeltaTime;
				Player2AnimationsPractice.AnimationEstado = 9;
			}
		}
		// Being knocked down is cancelled when carrying, airborne or against the wall.
		if(TakeObjectP2IA.Pegou || CaptureTheFlagP1.PegouFlag || !EstaNoChao || HitWall)
		{
			IsDown = false;
		}
		// A jump request picks state 7 when standing still and state 8 when moving.
		if((Jump && Atualspeed == 0) && EstaNoChao && !HitWall && !TakeObjectP2IA.Pegou && !CaptureTheFlagP1.PegouFlag)
		{
			Player2AnimationsPractice.AnimationEstado = 7; 
		}
		if(Jump && Atualspeed != 0 && EstaNoChao && !HitWall && !TakeObjectP2IA.Pegou && !CaptureTheFlagP1.PegouFlag)
		{
			Player2AnimationsPractice.AnimationEstado = 8; 
		}

		// JumpTime drains only while a jump is requested on the ground. After about 0.3 s it is
		// below 0.7, and from then on each step sets the vertical rigidbody velocity to jumpSpeed
		// until the character is airborne, which resets JumpTime to 1.
		if(Jump && EstaNoChao && !HitWall && !TakeObjectP2IA.Pegou && !CaptureTheFlagP1.PegouFlag)
		{
			JumpTime = JumpTime - Time.fixedDeltaTime;
		}
		if(JumpTime < 0.7f && !HitWall && !TakeObjectP2IA.Pegou && !CaptureTheFlagP1.PegouFlag)
		{
			//Jump Library Of Unity3D
			Vector3 rigidbodyVelocity = ThisRigidbody.velocity;
			rigidbodyVelocity.y = jumpSpeed;
			ThisRigidbody.velocity = rigidbodyVelocity;
			//End
		}
		if(TakeObjectP2IA.Pegou || CaptureTheFlagP1.PegouFlag)
		{
			Jump = false;
		}
		// This check uses the ground result from the previous step, because the ray below updates
		// EstaNoChao afterwards.
		if(!EstaNoChao)
		{
			Jump = false;
			IsRunning = false;
			JumpTime = 1;
			Player2AnimationsPractice.AnimationEstado = 0;
		}
		if(Physics.Raycast(transform.position, -Vector3.up, (float)(distToGround + 0.1f)))
		{
			EstaNoChao = true;
		}
		else
		{
			EstaNoChao = false;
		}

		float targetAngle,rotationX,rotationZ;
		rotationX = transform.rotation.x;
		targetAngle = angle;
		Quaternion currentRotation = transform.rotation;
		rotationZ = currentRotation.z;
		Vector3 targetEuler;
		targetEuler = new Vector3(rotationX, targetAngle, rotationZ);

		// Turn rate depends on state: 2 while running, 5 when walking at 1 or more, 9 below 1.
		// Turning happens only below height 5.92 and when not down, respawning or throwing.
		if(transform.position.y <= 5.92f && CanTurn && IsRunning == true && IsDown == false && LifeP2IA.Respaw == false && IsThrowObject == false && GoMoveIA)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(targetEuler), 2 * Time.deltaTime);
		}
		if(transform.position.y <= 5.92f && CanTurn && IsRunning == false && IsDown == false && LifeP2IA.Respaw == false && Atualspeed >= 1 && IsThrowObject == false && GoMoveIA)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(targetEuler), 5 * Time.deltaTime);
		}
		if(transform.position.y <= 5.92f && CanTurn && IsRunning == false && IsDown == false && LifeP2IA.Respaw == false && Atualspeed < 1 && IsThrowObject == false && GoMoveIA)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(targetEuler), 9 * Time.deltaTime);
		}
		// Accelerates at 4 per second: from 0 it reaches the 1.5 walking cap in 0.375 s and the 3
		// cap in 0.75 s.
		if(GoMoveIA && EstaNoChao && !IsDown)
		{
			Atualspeed = Atualspeed + 4 * Time.fixedDeltaTime;
		}


		if(EstaNoChao)
		{
			if(!(transform.rotation.eulerAngles.x < 359.5f) && !(transform.rotation.eulerAngles.x > 0.5f)
			   && !(transform.rotation.eulerAngles.z < 359.5f) && !(transform.rotation.eulerAngles.z > 0.5f))
			{
				//Parar Duas Safas do Programa
				EquilibrarParaTras = false;
				EquilibrarParaFrente = false;
				EquilibrarParaDireita = false;
				EquilibrarParaEsquerda = false;
			}
			// Pitch between 0.8 and 23 degrees is corrected backward at 70 degrees per second, for
			// example 10 becomes 8.6 after one 0.02 s step. Pitch between 322.5 and 359.5 is
			// pushed up by 65 degrees per second toward 360, which wraps to 0.
			if(transform.rotation.eulerAngles.x > 0.8f && transform.rotation.eulerAngles.x <= 23)
			{
				EquilibrarParaTras = true;
			}
			else
			{
				EquilibrarParaTras = false;
			}
			if(transform.rotation.eulerAngles.x > 322.5f && transform.rotation.eulerAngles.x <= 359.5f)
			{
				EquilibrarParaFrente = true;
			}
			else
			{
				EquilibrarParaFrente = false;
			}
			// Roll is treated the same way: 0.8 to 23 degrees is reduced and 322.5 to 359.5 is
			// increased, both at 65 degrees per second.
			if(transform.rotation.eulerAngles.z > 0.8f && transform.rotation.eulerAngles.z <= 23)
			{
				EquilibrarParaDireita = true;
			}
			else
			{
				EquilibrarParaDireita = false;
			}
			if(transform.rotation.eulerAngles.z > 322.5f && transform.rotation.eulerAngles.z <= 359.5f)
			{
				EquilibrarParaEsquerda = true;
			}
			else
			{
				EquilibrarParaEsquerda = false;
			}
		}
		// Self-righting is skipped while CaiuDeFrente or CaiuDeCosta is set.
		if(EquilibrarParaTras && !CaiuDeFrente && !CaiuDeCosta)
		{
			float newAngle;
			newAngle = transform.rotation.eulerAngles.x - 70 * Time.fixedDeltaTime;
			Quaternion balanceRotation = transform.rotation;
			Vector3 balanceEuler = balanceRotation.eulerAngles;
			balanceEuler.x = newAngle;
			balanceRotation.eulerAngles = balanceEuler;
			transform.rotation = balanceRotation;
		}
		if(EquilibrarParaFrente && !CaiuDeFrente && !CaiuDeCosta)
		{
			float newAngle;
			newAngle = transform.rotation.eulerAngles.x + 65 * Time.fixedDeltaTime;
			Quaternion balanceRotation = transform.rotation;
			Vector3 balanceEuler = balanceRotation.eulerAngles;
			balanceEuler.x = newAngle;
			balanceRotation.eulerAngles = balanceEuler;
			transform.rotation = balanceRotation;
		}
		if(EquilibrarParaEsquerda && !CaiuDeFrente && !CaiuDeCosta)
		{
			float newAngle;
			newAngle = transform.rotation.eulerAngles.z + 65 * Time.fixedDeltaTime;
			Quaternion balanceRotation = transform.rotation;
			Vector3 balanceEuler = balanceRotation.eulerAngles;
			balanceEuler.z = newAngle;
			balanceRotation.eulerAngles = balanceEuler;
			transform.rotation = balanceRotation;
		}
		if(EquilibrarParaDireita && !CaiuDeFrente && !CaiuDeCosta)
		{
			float newAngle;
			newAngle = transform.rotation.eulerAngles.z - 65 * Time.fixedDeltaTime;
			Quaternion balanceRotation = transform.rotation;
			Vector3 balanceEuler = balanceRotation.eulerAngles;
			balanceEuler.z = newAngle;
			balanceRotation.eulerAngles = balanceEuler;
			transform.rotation = balanceRotation;
		}

		// Narrow 5-degree pitch windows near 80 and near 270 degrees mark the character as fallen
		// forward or backward.
		if(transform.rotation.eulerAngles.x > 80 && transform.rotation.eulerAngles.x < 85)
		{
			CaiuDeFrente = true;
		}
		else
		{
			CaiuDeFrente = false;
		}
		if(transform.rotation.eulerAngles.x > 270 && transform.rotation.eulerAngles.x < 275)
		{
			CaiuDeCosta= true;
		}
		else
		{
			CaiuDeCosta= false;
		}

		if(LifeP2IA.Respaw)
		{
			// Respawning brakes hard, at 15 per second.
			Atualspeed = Atualspeed - 15 * Time.fixedDeltaTime;
		}
		// Picking up an object or flag stops the character outright at walking speed and brakes it
		// at 9 per second above that; flag actions then force 0 regardless.
		if(Atualspeed <= 1.5f && EstaNoChao)
		{
			if(IsTakeObject || IsTakeFlag || IsDropFlag)
			{
				Atualspeed = 0;
			}
		}
		if(Atualspeed > 1.5f && EstaNoChao)
		{
			if(IsTakeObject || IsDropFlag)
			{
				Atualspeed = Atualspeed - 9 * Time.fixedDeltaTime;
			}
		}
		if(IsTakeFlag || IsDropFlag)
		{
			Atualspeed = 0;
		}
		if(IsThrowObject || IsDead)
		{
			Atualspeed = 0;
		}
		if(!EstaNoChao)
		{
			// In the air, speed decays at 1.6 per second.
			Atualspeed = Atualspeed - 1.6f * Time.fixedDeltaTime;
		}
		//Put Max And Min To Speed Character
		if(Atualspeed > 3)
		{
			Atualspeed = 3;
		}
		if((!IsRunning && EstaNoChao || TakeObjectP2IA.Pegou || CaptureTheFlagP1.PegouFlag) && Atualspeed > 1.5f)
		{
			Atualspeed = 1.5f;
		}
		//End
		//Parar Enquanto o Jogador Estiver Mais que 90 graus
		if((transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105) || (transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285))
		{
			Atualspeed = 0;
			//Parar Duas Safas do Programa
			EquilibrarParaTras = false;
			EquilibrarParaFrente = false;
			EquilibrarParaDireita = false;
			EquilibrarParaEsquerda = false;
		}
		// The final lower clamp keeps the translation below from ever moving the character
		// backward.
		if(Atualspeed < 0)
		{
			Atualspeed = 0;
		}

		//End
		//Variavel Transform Que Mexe Com O Player
		if(Atualspeed > 0)
		{
			// Translate works in local space here, so the character moves along its own forward
			// axis.
			transform.Translate(0, (float)0, Atualspeed * Time.fixedDeltaTime);
		}
		//Animação De Andar E Correr O Player
		if(Atualspeed > 0 && Atualspeed <= 1.5f && EstaNoChao == true && Jump == false && !LifeP2IA.ContactAnim1 && !LifeP2IA.ContactAnim2)
		{
			if(!TakeObjectP2IA.Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				Player2AnimationsPractice.AnimationEstado = 1;
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
			}
			if(TakeObjectP2IA.Pegou)
			{
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
				Player2AnimationsPractice.AnimationEstado = 5;
			}
			if(CaptureTheFlagP1.PegouFlag && !IsDropFlag)
			{
				IsStoppedStamina = false;
				IsWalkingStamina = true;
				IsRunningStamina = false;
				Player2AnimationsPractice.AnimationEstado = 15;
			}
		}
		//End
		if(Atualspeed == 0 && Jump == false && IsDown == false && !HitWall && !LifeP2IA.ContactAnim1 && !LifeP2IA.ContactAnim2)
		{
			IsStoppedStamina = true;
			IsWalkingStamina = false;
			IsRunningStamina = false;
			if(!IsTakeFlag && !IsDropFlag)
				Player2AnimationsPractice.AnimationEstado = 0;
		}
		//Animação De Correr
		if(Atualspeed > 1.5f && EstaNoChao == true && Jump == false && !LifeP2IA.ContactAnim1 && !LifeP2IA.ContactAnim2)
		{
			IsStoppedStamina = false;
			IsWalkingStamina = false;
			IsRunningStamina = true;
			Player2AnimationsPractice.AnimationEstado = 2;
		}
		//End

				movement.y = 0;
				movement.Normalize();
				//All Go To Here
				movement += velocity;
				movement += Physics.gravity;
				movement *= Time.deltaTime;
		//End
	}
}
