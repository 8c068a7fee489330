/*
 * Runs player three's character in a networked bomb game. On the machine that owns the object,
 * FixedUpdate reads the joystick and builds up a forward speed. It then turns and moves the body
 * and handles jumping and the wall and ground checks. It also spawns, throws and kicks bombs,
 * repeating each bomb action on other peers through RPCs. Other peers apply only the profile, life
 * and death values sent to them. The static flags CreateBomb, KickBomb, Jump and IsDown are shared
 * by all instances; this script reads and clears them but never sets them true. When Life reaches
 * zero, a timed death sequence runs that ends in destroying the object.
 */
using UnityEngine;
using System.Collections;

public class BomberChallengeP3 : MonoBehaviour 
{	
	public NetworkView NetView;
	public Rigidbody ThisRigidbody;
	public Animator Player3Animator;
	public Collider ThisCollider;
	public GameObject ColliderArena;	
	public Joystick moveJoystick;
	public float Atualspeed;
	public float jumpSpeed = 10.0f;
	public float JumpTime = 1;
	public float angle;
	public static bool	IsRunning;
	public float distToGround;
	public static bool BolaColidiu;
	public float TempoDesequilibrio = 1;
	public bool EstaNoChao;
	public static bool Jump;	
	public bool CanTurn;
	public static bool IsDown;
	/// <summary>
	/// Shared hit result that every raycast in this class overwrites, so each block reads only its
	/// own latest ray.
	/// </summary>
	public RaycastHit Colidido;
	public bool HitWall;
	
	public GameObject CameraPosition;
	public static bool CreateBomb;
	public static bool CanCreateBomb;
	public bool CreateBombAnimacao;
	public bool ThrowBomb;
	public static bool KickBomb;
	public GameObject BombPrefab;
	public GameObject Bombs;
	/// <summary>
	/// Rebuilt every frame in LateUpdate from all objects tagged Bomb; the kick code looks up
	/// raycast hits in it.
	/// </summary>
	public GameObject[] Bombs2;
	/// <summary>
	/// Countdown from grabbing a bomb to releasing it. Start never sets it, so the first throw
	/// begins from the inspector value.
	/// </summary>
	public float TimeLargarBomba;
	public float TimeKickBomb;
	public Transform RayTrans;
	public Transform DropObject;
	public Transform MaoDireitaLanca;
	public Transform MaoDireita;
	
	/// <summary>
	/// Static, so AtualBombs, MaxBombs and Life are shared by every instance of this class on a
	/// peer.
	/// </summary>
	public static int AtualBombs;
	public static int MaxBombs;
	public static int Life = 10;
	public int MyBombRange;
	public int KickPower;	
	
	public GameObject JetPackGO;
	public GameObject MyOnlineNameGO;
	
	/// <summary>
	/// Loop index kept as a field and shared by both kick loops.
	/// </summary>
	public int i2;
	
	public bool Dead;
	public bool CallDeadEffect;
	/// <summary>
	/// Tilt speed in degrees per second and rise speed used after death; MyDeadEffect raises the
	/// rise and lowers the tilt.
	/// </summary>
	private float RotateDeadSpeed = 80;
	private float MoveDeadSpeed = 1;
	public float TimeExit = 2;
	
	public GameObject LifeGO;
	
	// Use this for initialization
	void Start () 
	{			
		//--------------------Achando o Networkview---------------------//		
		NetView = GetComponent<NetworkView>();
		//--------------------Achando o Networkview---------------------//
		
		//------------Achando o collider da arena à ser destruida-------//
		ColliderArena = GameObject.Find("FightArenaRound0");
		//------------Achando o collider da arena à ser destruida-------//
		
		//------------------------Setando Booleanas--------------------//
		CreateBomb = false;
		CanCreateBomb = true;
		CanTurn = true;
		//----------------Achando a distancia do chão------------------//
		distToGround = ThisCollider.bounds.extents.y;
		//--------------------Verificando se está no chão--------------//
		EstaNoChao = true;
		//--------------------Verificando se está correndo-------------//
		IsRunning = false;
		//--------------------Verificando se está pulando--------------//
		Jump = false;
		//----------Colocando o Life e Bombas4 em zero----------------//
		AtualBombs = 0;
		Life = 10;
		//----------------------Achando Vida---------------------------//
		LifeGO = GameObject.Find("LifeP3");
		//------------------Se for Meu Personagem----------------------//
		if(NetView.isMine)
		{
		//------------------achando o joystick-------------------------//
		if(GameObject.Find("LeftJoystick"))
		moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
		//-----------------Verificando Perfil 1------------------------//
		if(BomberChallengeMenuToggle.Perfil1 == true ||
		!BomberChallengeMenuToggle.Perfil1 && 
		!BomberChallengeMenuToggle.Perfil2 && 
		!BomberChallengeMenuToggle.Perfil3 )
		{
		// Profile 1 values, also used when no profile is selected. The later blocks overwrite
		// them, so if several flags are set, Perfil3 wins. For example, Perfil2 alone gives 3
		// bombs, range 6 and kick 5.
		MaxBombs = 2;
		MyBombRange = 11;
		KickPower = 15;
		}
		//-----------------Verificando Perfil 2------------------------//
		if(BomberChallengeMenuToggle.Perfil2 == true)
		{
		MaxBombs = 3;
		MyBombRange = 6;
		KickPower = 5;
		}
		//-----------------Verificando Perfil 3------------------------//
		if(BomberChallengeMenuToggle.Perfil3 == true)
		{
		MaxBombs = 4;
		MyBombRange = 4;
		KickPower = 7;
		}
		// RPCMode.All includes the sender, so the owner also runs OnlinePerfil on itself.
		NetView.RPC("OnlinePerfil", RPCMode.All, 
		MaxBombs, MyBombRange, KickPower);		
		}	
	else
	{		
	// A non-owner applies the values it already holds until the owner's OnlinePerfil RPC replaces
	// them.
	OnlinePerfil(MaxBombs, MyBombRange, KickPower);	
	}
	}
	
	void FixedUpdate() //função dos calculos
	{	
	print(CreateBomb);
	//-----------Se for meu personagem, for o Online---------------//
	if(NetView.isMine)
	{
	//--------------------------Animação--------------------------//
	if(CreateBombAnimacao)
	{
		// On every step while the flag stays set, this starts another StopAnimacao. The flag
		// clears 0.05 s after the first one starts, and CanCreateBomb comes back one second later.
		Player3Animations.AnimationEstado = 19;
		StartCoroutine(StopAnimacao());		
	}	
	//--------------Verificando se pode criar uma Bomba-----------//
	if(!HitWall && !KickBomb && !IsDown && CreateBomb)
	{
	CreateBombAnimacao = true;
	CanCreateBomb = false;
	ThrowBomb = true;
	CreateBomb = false;
	AtualBombs ++;
	// Network.Instantiate creates the bomb on all peers in group 0. This client then fixes it in
	// the right hand, with physics frozen and the collider off so it cannot push against its
	// holder.
	Bombs = (GameObject)Network.Instantiate(BombPrefab,
	MaoDireita.transform.position, BombPrefab.transform.rotation,0);
	Bombs.GetComponent<Rigidbody>().constraints = 
	RigidbodyConstraints.FreezeRotation | 
	RigidbodyConstraints.FreezePositionY |
	RigidbodyConstraints.FreezePositionX |
	RigidbodyConstraints.FreezePositionZ;
	Bombs.GetComponent<Collider>().enabled = false;
	Bombs.transform.parent = MaoDireita;
	Bombs.transform.localPosition = new Vector3(-0.237f,0.425f,0.515f);	
	((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange1").
	GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
	((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange2").
	GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
	((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange3").
	GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
	((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange4").
	GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
	// Sends the new bomb's view ID so other peers attach their copy to this player's hand the same
	// way.
	NetView.RPC("OnlineCreateBomb", RPCMode.Others, Bombs.networkView.viewID);	
	}	
	//--------------Soltando a Bomba---------------///
	if(ThrowBomb)TimeLargarBomba -= Time.fixedDeltaTime;	
	// Release fires once the countdown is between 0 and -0.5. After release the timer is reset to
	// 0, so on later throws it reaches -fixedDeltaTime on the first step and the bomb leaves at
	// once.
	if(TimeLargarBomba <= 0f && TimeLargarBomba >= -0.5f && ThrowBomb)
	{		
	// Gives the bomb full physics again, detaches it and lobs it forward at 3 units per second.
	Bombs.GetComponent<Rigidbody>().constraints =  RigidbodyConstraints.None;	
	Bombs.GetComponent<Collider>().enabled = true;
	Bombs.transform.parent = null;	
	Bombs.GetComponent<Rigidbody>().velocity = MaoDireitaLanca.transform.forward*3;	
	ThrowBomb = false;
	TimeLargarBomba = 0;
	NetView.RPC("OnlineDropBomb", RPCMode.Others, Bombs.networkView.viewID);
	}	
	//------------Kickar a Bomba--------------------///
	if(!HitWall && KickBomb)
	{
	Player3Animations.AnimationEstado = 20;	
	// Counts down only while the kick runs and no wall is hit.
	TimeKickBomb -= Time.fixedDeltaTime;
	}	
	// The kick lands when the timer is between -0.4 and -0.5. With a 0.02 s step and a start of 0,
	// that is the 21st step, at about -0.42.
	if(KickBomb && TimeKickBomb > -0.5f && TimeKickBomb < -0.4f)
	{			
	KickBomb = false;
	TimeKickBomb = 0;	
	// Looks 0.55 ahead. The bomb is pushed only if the hit object is in Bombs2, at KickPower along
	// the ray.
	if(Physics.Raycast(RayTrans.transform.position, 
	RayTrans.transform.forward, out Colidido, 0.55f))		
	{
	print(Colidido.transform.gameObject);	
	for(i2 = 0; i2 < Bombs2.Length; i2++)
	{
	if(Colidido.transform.gameObject == Bombs2[i2])
	{	
	Bombs2[i2].GetComponent<Rigidbody>().velocity = RayTrans.transform.forward*KickPower;
	// Other peers repeat the raycast with their own copies, since no bomb ID is sent.
	NetView.RPC("OnlineKickBomb", RPCMode.Others);	
	}	
	}	
	}									
	}						
	//---------------Verificando se está batendo de frente em um colider----------------------//
	if(Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 
	0.35f)) if(Colidido.transform.gameObject == ColliderArena)		
	{
	// Running into the arena collider within 0.35 brakes at 9 per second, sets HitWall and cancels
	// the jump. Any other hit, or no hit, clears HitWall.
	Atualspeed -= 9*Time.fixedDeltaTime;				
	HitWall = true;	
	Player3Animations.AnimationEstado = 10;	
	Jump = false;
	}	 
	else
	{
	HitWall = false;
	}
	else HitWall = false;	
	//----------------------------------------------------------------------------------------//
	//---------------Verificando se está caindo-----------//
	if(IsDown && EstaNoChao && !HitWall)
	{	
	// Being down on the ground brakes at 9 per second until IsDown is cleared elsewhere or by
	// leaving the ground.
	Atualspeed -= 9*Time.fixedDeltaTime;
	Player3Animations.AnimationEstado = 9;	
	}	
	//---------Verificando se está tropeçando-------------//
	if(!EstaNoChao || HitWall) IsDown = false;		
	//------------Verificando se está pulando--------------//
	if(Jump && Atualspeed == 0 && 
	EstaNoChao && !HitWall) Player3Animations.AnimationEstado = 7;	
	if(Jump && Atualspeed != 0 && 
	EstaNoChao && !HitWall) Player3Animations.AnimationEstado = 8;	
	//---------------Pulo----------//
	if(Jump && EstaNoChao && !HitWall)JumpTime -= Time.fixedDeltaTime;			
	// JumpTime starts at 1 and drops only during a grounded jump. With a 0.02 s step it falls
	// below 0.7 after 16 steps (0.68). From then on, every step sets the upward speed to jumpSpeed
	// until the body is airborne and JumpTime is reset to 1.
	if(JumpTime < 0.7 && !HitWall)
	{
	float velociness = jumpSpeed;
	// Only the vertical component is replaced, so horizontal velocity is kept.
	Vector3 Velocidades = ThisRigidbody.velocity;
	float YY= Velocidades.y;
	YY = velociness;
	Velocidades.y = YY;
	ThisRigidbody.velocity = Velocidades;
	}
	//---------Caso nao esteja no chao----//		
	if(!EstaNoChao)
	{	
	Jump = false;	
	IsRunning = false;	
	JumpTime = 1;
	Player3Animations.AnimationEstado = 0;	
	}
	//---Verificando se está no chão-----//
	if  (Physics.Raycast(transform.position,-Vector3.up,distToGround + 0.2f)) 
    {
    // This ground result is read by the checks above on the next step, so they always see the
    // previous step's state.
    EstaNoChao = true;
    } 
      else EstaNoChao = false;	
	//------Função que gira o personagem com o Joystick(mover)-----// 
	if(!Dead)
	{
	Vector3 moveVector = new Vector3(transform.rotation.x,angle,transform.rotation.z);	
	// Turn rate depends on state: 1.5 while running, 3 below speed 1 and 5 at or above it when not
	// running. Time.deltaTime inside FixedUpdate returns the fixed step.
	if(CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning &&
	!IsDown && EstaNoChao)transform.rotation = Quaternion.Slerp(transform.rotation, 
	Quaternion.Euler(moveVector), 
	1.5f * Time.deltaTime);
	if(CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning &&
	!IsDown && !LifeP1.Respaw && Atualspeed < 1 && EstaNoChao)transform.rotation = 
	Quaternion.Slerp(transform.rotation, Quaternion.Euler(moveVector),3* Time.deltaTime);
	if(CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning &&
	!IsDown && !LifeP1.Respaw && Atualspeed >= 1 && EstaNoChao)transform.rotation = 
	Quaternion.Slerp(transform.rotation, Quaternion.Euler(moveVector),5* Time.deltaTime);
	//------------Caso não tenha nada-----------------//
	if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && EstaNoChao)
	{
	float eulerY = transform.rotation.eulerAngles.y;
	Quaternion rotation =  transform.rotation;
	Vector3 euler = rotation.eulerAngles;
	euler.y = eulerY;
	rotation.eulerAngles = euler;
	transform.rotation = rotation;	
	}	
	//---------Caso aperte o joystick--------------//	
	if((moveJoystick.position.x != 0 || moveJoystick.position.y != 0)  && EstaNoChao && 
	!KickBomb && !CreateBomb)
	{
	// The step time multiplies both arguments and cancels out. For example, stick (1,0) gives 0
	// degrees and stick (0,1) gives -90.
	angle = Mathf.Atan2
	(-moveJoystick.position.y * Time.fixedDeltaTime,moveJoystick.position.x
	*Time.fixedDeltaTime)*(180/Mathf.PI);
	// Holding the stick speeds up at 4 per second. From rest, 1.5 is reached after 0.375 s.
	Atualspeed+= 4*Time.fixedDeltaTime;
	}
	}				
	//---Caso não aperte o Joystick e a Atual speed seja maior que 0 ---//
	//---No chao -------------------------------------------------------//
	if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 &&
	Atualspeed <= 1.5f && Atualspeed > 0 && EstaNoChao) Atualspeed -= 3*Time.fixedDeltaTime;
	//---Caso não aperte o Joystick e a Atual Speed seja menor ou igual à 1,5---//
	//---------No chao-----------------------//
	if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 &&
	Atualspeed  <= 1.5f && EstaNoChao) Atualspeed -= 0.05f*Time.fixedDeltaTime;	
	//------------Quando está parado-----------//	
	if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0  
	&& !(Atualspeed <= 1.5f) && EstaNoChao) Atualspeed -= 9*Time.fixedDeltaTime;	
	//------Quando está Kickando a Bomba-------------//
	if(KickBomb)Atualspeed -= 6*Time.fixedDeltaTime;	
	//------Quando está criando uma Bomba-------------//
	if(CreateBomb || ThrowBomb || Dead) Atualspeed -= 9*Time.fixedDeltaTime;
	//--------------------------------------//
	if(Dead || CreateBomb) Atualspeed = 0;
	//---Quando não está no chão-------------//
	if(!EstaNoChao)Atualspeed-= 1.6f*Time.fixedDeltaTime;	
	//----Limitando a Atual Speed-----------//	
	if(Atualspeed >= 3.5f)Atualspeed = 3.5f;							//-Força Atual nâo maior que 3.5
	// The released-stick checks above brake at 9 per second above 1.5 and at about 3.05 per second
	// below it. This cap holds walking at 1.5 unless IsRunning, while the 3.5 cap limits running.
	if(!IsRunning && EstaNoChao && !(Atualspeed < 1.5f))Atualspeed = 1.5f;
	// Keeps speed from going negative, so the body never moves backward.
	if(Atualspeed <= 0)Atualspeed = 0;
	//------Movendo---------------//	
	if(Atualspeed > 0)transform.Translate(0,0, Atualspeed * Time.fixedDeltaTime);
	//----Verificando animação-------------//
	if(Atualspeed > 0 && Atualspeed <= 1.5f
	&& EstaNoChao && !CreateBombAnimacao && !KickBomb) 
	Player3Animations.AnimationEstado = 1;	
	if(Atualspeed == 0  && !IsDown && !HitWall && !KickBomb && !CreateBomb && !CreateBombAnimacao) 
	Player3Animations.AnimationEstado = 0;	
	if(Atualspeed > 1.5f && EstaNoChao && !CreateBombAnimacao && !KickBomb)
	Player3Animations.AnimationEstado = 2;	
	if(Life <= 0)
	{
	Dead = true;
	// Life is pushed to all peers each step once it is zero or below.
	NetView.RPC("OnlineLifeCheck", RPCMode.All, Life);
	}	
	if(Dead)	NetView.RPC("OnlineDeadCheck", RPCMode.All, Dead);
	}
	else
	{
	// Non-owners feed their current values back in, so they keep whatever the owner's RPCs last
	// set.
	OnlineDeadCheck(Dead);
	OnlineLifeCheck(Life);
	}	
	if(Dead)
	{
	// TimeExit starts at 2. The death trigger is held for about the first 1.1 s and then reset.
	TimeExit -= Time.fixedDeltaTime;
	if(TimeExit > 0.9f) Player3Animator.SetTrigger("BOMDead"); 
	else Player3Animator.ResetTrigger("BOMDead");
	OnlineEndGameBOC.Player3Dead = true;
	// The life bar shrinks by one unit of scale per second and is clamped at zero.
	if(LifeGO.transform.localScale.x > 0)
	LifeGO.transform.localScale = new Vector3	
	(LifeGO.transform.localScale.x - Time.fixedDeltaTime,
	LifeGO.transform.localScale.y,LifeGO.transform.localScale.z);
	if(LifeGO.transform.localScale.x <= 0)	
	LifeGO.transform.localScale = new Vector3(0,
	LifeGO.transform.localScale.y,LifeGO.transform.localScale.z);
	}
	if(Dead && TimeExit <= 0)
	{
	MyOnlineNameGO.SetActive(false);	
	// After TimeExit reaches zero, the body tips forward until its x angle reaches 90 and rises at
	// MoveDeadSpeed.
	if(transform.rotation.eulerAngles.x < 90)
	transform.rotation = Quaternion.Euler
	(transform.rotation.eulerAngles.x + (RotateDeadSpeed * Time.fixedDeltaTime),
	transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z); 
	transform.Translate(0,MoveDeadSpeed * Time.fixedDeltaTime,0);		
	}
	// Runs once, about one second after death and before the rise. It removes every component
	// except the listed kinds, including the Rigidbody and Collider, so physics stops acting on
	// the body.
	if(Dead && !CallDeadEffect && TimeExit < 1)
	{
	Player3Animator.SetTrigger("FADead");	
	var components = GetComponents(typeof(Component));	
	foreach (var comp in components) 
	{
    if(!(comp is MeshFilter) && 
	!(comp is BomberChallengeP3) &&
	!(comp is NetworkView) &&
	!(comp is Transform) &&
	!(comp is Animator) &&	
    !(comp is AudioSource))         
    {
    Destroy (comp);		
    }	
	}	
	StartCoroutine(MyDeadEffect());		
	CallDeadEffect = true;
	}	
	}

void LateUpdate()
{
// Fills the list each frame, so the kick code in the next FixedUpdate sees bombs from the last
// frame.
Bombs2 = GameObject.FindGameObjectsWithTag("Bomb");
}

/// <summary>
/// Clears the spawn animation flag after 0.05 s and allows spawning again one second after that.
/// </summary>
public IEnumerator StopAnimacao()
{
yield return new WaitForSeconds(0.05f);
CreateBombAnimacao = false;
yield return new WaitForSeconds(1);	
CanCreateBomb = true;	
}

/// <summary>
/// Shows the jetpack and, after 1.5 s, switches to a fast rise with slow tilt. Five seconds later
/// it tells the camera the player is dead, and 0.1 s after that it destroys the object, 6.6 s after
/// starting.
/// </summary>
public IEnumerator MyDeadEffect()
{
JetPackGO.SetActive(true);
yield return new WaitForSeconds(1.5f);
MoveDeadSpeed = 25;
RotateDeadSpeed = 15;
yield return new WaitForSeconds(5);
BOCCamera.PlayerDead = true;
yield return new WaitForSeconds(0.1f);
Destroy(gameObject);
}

/// <summary>
/// Sets the profile on each peer. MaxBombs is static, so it applies to every instance on that peer.
/// </summary>
[RPC] //Novo Perfil do Personagem Online!
void OnlinePerfil(int NewMaxBombs, int NewMyBombRange, int NewKickPower)
{
MaxBombs = NewMaxBombs;
MyBombRange = NewMyBombRange;
KickPower = NewKickPower;
}

/// <summary>
/// Receiver side of bomb creation: finds the bomb by view ID, puts it in this player's hand frozen
/// and without collision, and sets its range from the MyBombRange synced by OnlinePerfil.
/// </summary>
[RPC] //Bomba Criada Online!
void OnlineCreateBomb(NetworkViewID id)
{
NetworkView netViewB = NetworkView.Find(id);
netViewB.GetComponent<Rigidbody>().constraints = 
RigidbodyConstraints.FreezeRotation | 
RigidbodyConstraints.FreezePositionY |
RigidbodyConstraints.FreezePositionX |
RigidbodyConstraints.FreezePositionZ;
netViewB.GetComponent<Collider>().enabled = false;
netViewB.transform.parent = MaoDireita;
netViewB.transform.localPosition = new Vector3(-0.237f,0.425f,0.515f);	
((BombRange)netViewB.transform.Find("ExplosionRange/ExplosionRange1").
GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
((BombRange)netViewB.transform.Find("ExplosionRange/ExplosionRange2").
GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
((BombRange)netViewB.transform.Find("ExplosionRange/ExplosionRange3").
GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
((BombRange)netViewB.transform.Find("ExplosionRange/ExplosionRange4").
GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
}

[RPC] //Soltar a Bomba Online
void OnlineDropBomb(NetworkViewID id)
{
NetworkView netViewB = NetworkView.Find(id);
netViewB.GetComponent<Rigidbody>().constraints =  RigidbodyConstraints.None;	
netViewB.GetComponent<Collider>().enabled = true;
netViewB.transform.parent = null;			
netViewB.GetComponent<Rigidbody>().velocity = MaoDireitaLanca.transform.forward*3;		
// Also clears this peer's throw state, so its own FixedUpdate does not release the bomb a second
// time.
ThrowBomb = false;
TimeLargarBomba = 0;
}

[RPC] //Kickar a Bomba Online
void OnlineKickBomb()
{
// Kicks a bomb only if this peer's own ray, from its copy of the player, also hits a bomb in its
// Bombs2 list.
if(Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
for(i2 = 0; i2 < Bombs2.Length; i2++)
if(Colidido.transform.gameObject == Bombs2[i2])
Bombs2[i2].GetComponent<Rigidbody>().velocity = RayTrans.transform.forward * KickPower;
}

[RPC] //Verificar se estou morto Online!
void OnlineDeadCheck(bool NewDead)
{
Dead = NewDead;
}

[RPC] //Verificar minha vida Online!
void OnlineLifeCheck(int NewLife)
{
Life = NewLife;
}
}
