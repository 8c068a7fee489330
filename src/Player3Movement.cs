using UnityEngine;

/// <summary>
/// Drives the owner's character forward along its own facing by Atualspeed and publishes shared
/// state through static fields. Statics hold one value per running game, not one per instance.
/// </summary>
[System.Serializable]
public class Player3Movement : MonoBehaviour
{
	
	//Controls online
	public NetworkView NetView;
	
	//Sons
	public AudioSource FootStepAudioSource;
	public float TimeFootStepTime = 1;
	
	//Animator
	public Animator PlayerAnimator;
	//Unity visual components
	public Rigidbody ThisRigidbody;
	public Joystick moveJoystick;
	
	//GameObject da arena
	public GameObject ColliderArena;
	
	//Raio cast
	public RaycastHit Colidido;
	public Transform RayTrans;
	
	//Verifica se a parede esta na frente
	public bool HitWall;
	
	//Atual speed
	[System.NonSerialized]
	public static float speed = 4;	
	public float ChangeSpeedPlayerJoystick = 0.525f;
	public Transform cameraTransform;
	public Transform CenterofMass;
	
	public float Atualspeed = 0;

	public float jumpSpeed = 10;
	public float angle = 0;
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
	
	[System.NonSerialized]
	public static bool MovementType1 = false;
	[System.NonSerialized]
	public static bool MovementType2 = false;
	[System.NonSerialized]
	public static bool IsRunning = false;
	
	public float distToGround;
	public Collider ThisCollider;
	
	[System.NonSerialized]
	public static bool EstaNoChao = true;
	
	[System.NonSerialized]
	public static bool Jump = false;
	public float JumpTime = 1;
	
	public bool EquilibrarParaTras;
	public bool EquilibrarParaFrente;
	public bool EquilibrarParaDireita;
	public bool EquilibrarParaEsquerda;
	
	[System.NonSerialized]
	public static bool CanTurn;
	[System.NonSerialized]
	public static bool IsTakeObjectP3;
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
	public static bool IsStoppedStamina = true;
	[System.NonSerialized]
	public static bool IsWalkingStamina = false;
	[System.NonSerialized]
	public static bool IsRunningStamina = false;

	public virtual void Start ()
	{		

		//Busca o NetView na Entidade do player
		NetView = GetComponent<NetworkView>();
		
		//Seta o GameObject da arena
		ColliderArena = GameObject.Find("FightArenaRound0");
		
		// The statics outlive this object, so each Start resets them; otherwise a flag left from
		// an earlier round would carry into this one.
		IsDead = false;
		
		IsStoppedStamina = true;
		IsWalkingStamina = false;
		IsRunningStamina = false;
		
		IsThrowObject = false;
		IsTakeObjectP3 = false;
		IsTakeFlag = false;
		IsDropFlag = false;
		
		CanTurn = true;
		
		// The ground ray from the transform position reaches this half-height plus 0.1.
		distToGround = ThisCollider.bounds.extents.y;
		
		MovementType1 = true;
		
		EstaNoChao = true;
		
		IsRunning = false;
		
		Jump = false;
		
		if(GameObject.Find("FAFightArenaMiniGame") || GameObject.Find("FABasketBallMiniGame") || GameObject.Find("FADodgeBallMiniGame"))
			this.enabled = true;
		
		// Destroy runs after the current frame, so the rest of Start still executes.
		if(GameObject.Find("FA100MetersMiniGame"))
			Object.Destroy (this);	
		
		//Se eu for treinador sigo com as linhas dos scripts de movimento
		if( NetView.isMine && GameObject.Find ("LeftJoystick") )
			//Busca o controle do joystick virtual
			moveJoystick = (Joystick) GameObject.Find ("LeftJoystick").GetComponent ("Joystick");
		
		//Busca os componentes fisicos no Character Controller
		this.thisTransform = (Transform) GetComponent (typeof(Transform));
		this.character = (CharacterController) GetComponent (typeof(CharacterController));
		
		//Busca a posição inicial do ponto de movimento, para reposicionar o player.
		GameObject r = GameObject.Find ("PlayerSpawn");
		
		if(r)
			thisTransform.position = r.transform.position;
	}


	//Vira para a direcao do movimento
	public virtual void FaceMovementDirection ()
	{
		//Pega o movment manualmente
		Vector3 v = character.velocity;
		
		//Ignora a altura
		v.y = 0;
		
		//Vira para a direcao do moviment
		if (v.magnitude > 0.1f)
			thisTransform.forward = v.normalized;
	}
	
	public virtual void OnEndGame ()
	{
		moveJoystick.Disable ();
		
		//Anula o Player
		this.enabled = false;
	}
	
	///Executa o Codigo
	public virtual void FixedUpdate ()
	{
		// Footstep timer: speed 0 holds it at 1. Walking drains it 1/s and running 2/s. Below 0.6
		// it jumps back to 1, so a cycle lasts about 0.4 s walking and 0.2 s running.
		if(Atualspeed == 0)
		{
			TimeFootStepTime = 1;
		}
		
		if(Atualspeed > 0 && Atualspeed <= 1.5f)
		{
			TimeFootStepTime -= Time.fixedDeltaTime;
		}
		
		if(Atualspeed > 1.5f)
		{
			TimeFootStepTime -= (2*Time.fixedDeltaTime);	
		}
		
		if(TimeFootStepTime < 0.6f)
		{
			TimeFootStepTime = 1;
		}
		///
		if(TimeFootStepTime < 1 && TimeFootStepTime > 0.6f)
		{
			// The source is on only while the timer is strictly between 0.6 and 1. The one step
			// spent at exactly 1 after a reset is the gap between steps.
			FootStepAudioSource.enabled = true;
		}
		
		else
		{
			FootStepAudioSource.enabled = false;
		}
		
		//Se for online mande ao servidor as informacoes de minha velocidade
		if(NetView.isMine)
		{
			//Seta a variavel do dono para informar a ele mesmo
			NetView.RPC("MyAtualSpeed", RPCMode.Others, Atualspeed);
		}
		
		else
		{
			MyAtualSpeed (Atualspeed);	
		}
		
		print (Jump);
		
		// Everything below runs only while a round of either mode is live; before the start or
		// after the end, speed and position stay frozen.
		if(( OnlineRoundStartFA.RoundStartNow && !OnlineEndGameFA.EndGame) || (OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame))
		{
			// Only the arena collider within 0.55 ahead counts as a wall, and not while carrying
			// an object or the flag. The 9/s loss outweighs the 4/s joystick gain, so pushing into
			// a wall still slows the player.
			if(Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
			{
				if(Colidido.transform.gameObject == ColliderArena && !TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag)
				{
					Atualspeed -= 9 * Time.fixedDeltaTime;
					HitWall = true;
					Player3Animations.AnimationEstado = 10;
					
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
			
			// The down state only lasts on the ground; carrying, being airborne or hitting a wall
			// clears it.
			if(IsDown && !TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag && EstaNoChao && !HitWall)
			{
				Atualspeed -= 9 * Time.fixedDeltaTime;
				Player3Animations.AnimationEstado = 9;
			}
			
			if(TakeObjectP3.Pegou || CaptureTheFlagP3.PegouFlag || !EstaNoChao || HitWall)
			{
				IsDown = false;	
			}
			
			// Jump pose: state 7 when still, 8 when moving.
			if(Jump && Atualspeed == 0 && EstaNoChao && !HitWall && !TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag)
			{
				Player3Animations.AnimationEstado = 7;	
			}
			
			if(Jump && Atualspeed != 0 && EstaNoChao && !HitWall && !TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag)
			{
				Player3Animations.AnimationEstado = 8;	
			}
			
			//Segura no ar ate terminar o timer
			if(Jump && EstaNoChao && !HitWall && !TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag)
			{
				// JumpTime starts at 1. After about 0.3 s of Jump on the ground it drops below
				// 0.7, and from then on vertical velocity is forced to jumpSpeed each step.
				JumpTime -= Time.fixedDeltaTime;
			}
			
			if(JumpTime < 0.7f && !HitWall && !TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag)
			{
				ThisRigidbody.velocity = new Vector3 (ThisRigidbody.velocity.x, jumpSpeed, ThisRigidbody.velocity.z);
			}
			
			if(TakeObjectP3.Pegou || CaptureTheFlagP3.PegouFlag)
			{
				Jump = false;
			}			
			
			//Verifica se o Player esta tocando no chao
			if(EstaNoChao == false)
			{
				// This reads last step's ground result, since the ray below updates EstaNoChao
				// only afterwards; leaving the ground resets the jump timer to 1.
				Jump = false;
				IsRunning = false;
				JumpTime = 1;
				Player3Animations.AnimationEstado = 0;
			}
			
			//raio fisico pare saber se o player esta no ar
			if(Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f)) 
			{
				EstaNoChao = true;
			}
			
			else 
			{
				EstaNoChao = false;
			}
			
			//Movimenta na direcao do movimento
			if(NetView.isMine)
			{
				//Vira na direcao do movimento
				Vector3 c = new Vector3(transform.rotation.x,angle,transform.rotation.z);
				
				//Vira na direcao do movimento
				if(transform.position.y <= 5.92f && CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && !IsDown && !LifeP3.Respaw && !IsThrowObject)
				{
					// Turn rate drops as speed rises: factor 9 below speed 1, 5 for walking, 2 for
					// running. Inside FixedUpdate, Time.deltaTime equals the fixed step.
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (c), 2 * Time.deltaTime);
				}
				
				//Vira na direcao do movimento
				if(transform.position.y <= 5.92f && CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP3.Respaw && Atualspeed >= 1 && !IsThrowObject)
				{
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (c), 5 * Time.deltaTime);
				}
				
				//Vira na direcao do movimento
				if(transform.position.y <= 5.92f && CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP3.Respaw && Atualspeed < 1 && !IsThrowObject)
				{
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (c), 9 * Time.deltaTime);
				}
				
				if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0)
				{
					float g = transform.rotation.eulerAngles.y;
					Quaternion Alvo = transform.rotation;
					Vector3 wtfa = Alvo.eulerAngles;
					
					wtfa.y = g;
					Alvo.eulerAngles = wtfa;
					
					transform.rotation = Alvo;
				}
				
				/// Calcula o angulo de acordo com o joystick
				if((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao && !IsDown)
				{
					// Mathf.Rad2Deg converts radians to degrees. Scaling both arguments by the step
					// leaves the angle unchanged: stick (1,0) gives 0°, (0,1) gives -90°.
					angle = Mathf.Atan2(-moveJoystick.position.y * Time.fixedDeltaTime,moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
					
					// Holding the stick adds 4/s; the caps further down keep the result in range.
					Atualspeed += 4 * Time.fixedDeltaTime;
				}    
			}		
			
			//Quando o player ficar de ponta cabeca, ele pode se equilibrar para nao cair tao facilmente
			if(EstaNoChao)
			{
				//Nao Esta de ponta cabeça
				if(transform.rotation.eulerAngles.x >= 359.5f && transform.rotation.eulerAngles.x <= 0.5f && transform.rotation.eulerAngles.z >= 359.5f && transform.rotation.eulerAngles.z <= 0.5f)
				{
					EquilibrarParaTras = false;
					EquilibrarParaFrente = false;
					EquilibrarParaDireita = false;
					EquilibrarParaEsquerda = false;					
				}
				
				//Esta de frente para baixo
				if(transform.rotation.eulerAngles.x > 0.8f && transform.rotation.eulerAngles.x <= 23f)
				{
					// Euler angles run 0–360, so a forward lean of 0.8–23° is pitched back at
					// 70°/s. The flags are re-evaluated only on the ground and keep their last
					// value in the air.
					EquilibrarParaTras = true;
				}
				
				else 
				{
					EquilibrarParaTras = false;
				}
				
				//Esta de costas para baixo
				if(transform.rotation.eulerAngles.x > 322.5f && transform.rotation.eulerAngles.x <= 359.5f)
				{
					// 322.5–359.5 is a backward lean of 0.5–37.5°.
					EquilibrarParaFrente = true;
				}
				
				else 
				{
					EquilibrarParaFrente = false;
				}
				
				//Equilibrar de direita
				if(transform.rotation.eulerAngles.z > 0.8f && transform.rotation.eulerAngles.z <= 23f)
				{
					EquilibrarParaDireita = true;
				}
				
				else 
				{
					EquilibrarParaDireita = false;
				}
				
				//Equilibrar de esquerda
				if(transform.rotation.eulerAngles.z > 322.5f && transform.rotation.eulerAngles.z <= 359.5f)
				{
					EquilibrarParaEsquerda = true;
				}
				
				else 
				{
					EquilibrarParaEsquerda = false;
				}
			}	
			
			// No balancing once the player counts as fallen.
			if(EquilibrarParaTras && !CaiuDeFrente && !CaiuDeCosta)
			{
				//Seta a rotacao geral
				Vector3 Angulos = transform.rotation.eulerAngles;
				Angulos.x -= 70 * Time.fixedDeltaTime;
				transform.rotation = Quaternion.Euler (Angulos);
			}	
			
			if(EquilibrarParaFrente && !CaiuDeFrente && !CaiuDeCosta)
			{
				//Seta a rotacao geral
				Vector3 Angulos = transform.rotation.eulerAngles;
				Angulos.x += 65 * Time.fixedDeltaTime;
				transform.rotation = Quaternion.Euler (Angulos);
			}
			
			if(EquilibrarParaEsquerda && !CaiuDeFrente && !CaiuDeCosta)
			{
				//Seta a rotacao geral
				Vector3 Angulos = transform.rotation.eulerAngles;
				Angulos.z += 65 * Time.fixedDeltaTime;
				transform.rotation = Quaternion.Euler (Angulos);
			}
			
			if(EquilibrarParaDireita && !CaiuDeFrente && !CaiuDeCosta)
			{
				//Seta a rotacao geral
				Vector3 Angulos = transform.rotation.eulerAngles;
				Angulos.z -= 65 * Time.fixedDeltaTime;
				transform.rotation = Quaternion.Euler (Angulos);
			}
			
			//Verifica se o player caiu de frente para o chao
			if(transform.rotation.eulerAngles.x > 80 && transform.rotation.eulerAngles.x < 85)
			{
				// These 5° windows mark a fall; the wider 60–105 and 240–285 bands further down
				// are what zero the speed.
				CaiuDeFrente = true;
			}
			
			else
			{
				CaiuDeFrente = false;
			}
			
			//Verifica se o player caiu de costas para o chao
			if(transform.rotation.eulerAngles.x > 270 && transform.rotation.eulerAngles.x < 275)
			{
				CaiuDeCosta = true;
			}
			
			else
			{
				CaiuDeCosta = false;
			}		
			
			if(LifeP3.Respaw)
			{
				Atualspeed -= 9 * Time.fixedDeltaTime;				
			}
			
			//Slew To 0
			if(NetView.isMine && (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed <= 1.5f && EstaNoChao || (IsTakeObjectP3 || IsTakeFlag || IsDropFlag)))
			{
				Atualspeed -= 3 * Time.fixedDeltaTime;
			}
			
			if(NetView.isMine && (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5f && EstaNoChao || (!IsTakeObjectP3 || !IsTakeFlag)))
			{
				Atualspeed -= (0.05f * Time.fixedDeltaTime);
			}
			
			if(NetView.isMine && (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5f && EstaNoChao || (IsTakeObjectP3 || IsDropFlag)))
			{
				Atualspeed -= 9 * Time.fixedDeltaTime;
			}
			
			// Flag take or drop overrides every deceleration above by pinning the speed to 0.
			if(NetView.isMine && (IsTakeFlag || IsDropFlag))
			{
				Atualspeed = 0;	
			}
			
			if(IsThrowObject || IsDead)
			{
				Atualspeed = 0;
			}
			
			//Anda mais devagar no ar
			if(!EstaNoChao)
			{
				Atualspeed -= 1.6f * Time.fixedDeltaTime;			
			}
			
			//Speed == 3.5
			if(Atualspeed >= 3.5f)
			{
				// Caps apply after all gains and losses and before the move: 3.5 overall, and 1.5
				// when not running on the ground or when carrying.
				Atualspeed = 3.5f;
			}
			
			//Speed >= 1.5f
			if(IsRunning ==  false && EstaNoChao || TakeObjectP3.Pegou || CaptureTheFlagP3.PegouFlag)
			{
				if(Atualspeed >= 1.5f)
				{
					Atualspeed = 1.5f;
				}
			}
			
			//Caiu na costa ou na frente
			if((transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105) || (transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285))
			{
				Atualspeed = 0;	
				
				EquilibrarParaTras = false;
				EquilibrarParaFrente = false;
				EquilibrarParaDireita = false;
				EquilibrarParaEsquerda = false;
			}
			
			//Impede de ficar com speed negativa
			if(Atualspeed <= 0)
			{
				// Clamping before Translate means the player never moves backwards.
				Atualspeed = 0;	
			}
			
			//Move o player para frente
			if(Atualspeed > 0)
			{
				// Moves along local forward, e.g. speed 3.5 at a 0.02 s step covers 0.07 units.
				// Remote copies move with the received speed too.
				transform.Translate (0, 0, Atualspeed * Time.fixedDeltaTime);
			}
			
			// Speed bands: up to 1.5 is walking, above 1.5 running. Each branch sets exactly one
			// stamina flag, which StaminaP3 reads.
			if(Atualspeed > 0 && Atualspeed <= 1.5f && EstaNoChao && !Jump && !LifeP3.ContactAnim1 && !LifeP3.ContactAnim2)
			{
				if(!TakeObjectP3.Pegou && !CaptureTheFlagP3.PegouFlag)
				{
					//Seta o Animator Local
					Player3Animations.AnimationEstado = 1;
					
					//Seta o Stamina
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
				}
				
				if(TakeObjectP3.Pegou)
				{
					//Seta o Stamina
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
					
					Player3Animations.AnimationEstado = 5;
				}
				
				if(CaptureTheFlagP3.PegouFlag && !IsDropFlag)
				{
					//Seta o Stamina
					IsStoppedStamina = false;
					IsWalkingStamina = true;
					IsRunningStamina = false;
					
					Player3Animations.AnimationEstado = 15;
				}
				
			}
			
			if(Atualspeed == 0 && !Jump && !IsDown & !HitWall && !LifeP3.ContactAnim1 && !LifeP3.ContactAnim2)
			{
				//Seta o Stamina
				IsStoppedStamina = true;
				IsWalkingStamina = false;
				IsRunningStamina = false;
				
				if(!IsTakeFlag && !IsDropFlag)
				{
					//Seta o Animator Local
					Player3Animations.AnimationEstado = 0;
				}
			}
			
			if(Atualspeed > 1.5f && EstaNoChao && !Jump && !LifeP3.ContactAnim1 && !LifeP3.ContactAnim2)
			{
				
				//Seta o Stamina
				IsStoppedStamina = false;
				IsWalkingStamina = false;
				IsRunningStamina = true;
				
				//Seta o Animator Local
				Player3Animations.AnimationEstado = 2;
			}
			
			//Grava no eixo xz
			movement.y = 0;
			
			// Atualiza o vetor de movimento
			movement.Normalize();
			
			movement += velocity;
			movement += Physics.gravity;
			movement *= Time.deltaTime;
		}
	}
	
	/// <summary>
	/// The owner sends this every physics step; the owner itself ignores incoming values.
	/// </summary>
	[RPC]
	public virtual void MyAtualSpeed (float NewAtualspeed)
	{
		if(!NetView.isMine)
			Atualspeed = NewAtualspeed;
	}
}
