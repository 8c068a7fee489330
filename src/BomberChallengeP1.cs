using UnityEngine;
using System;
using System.Collections;

[System.Serializable]public class BomberChallengeP1 : MonoBehaviour
{
	public NetworkView NetView;
	
	/// <summary>
	/// Static, so every instance shares one value, and each Start sets it back to 10.
	/// </summary>
	[NonSerialized]public static int Life = 10;
	
	public Rigidbody ThisRigidbody;
	public Animator PlayerAnimator;
	public Collider ThisCollider;
	public GameObject ColliderArena;
	public Joystick moveJoystick;
	
	public float Atualspeed;
	public float jumpSpeed = 10;
	public float JumpTime = 1;
	public float angle; 
	
	[NonSerialized]public static bool IsRunning;
	
	public float distToGround;
	
	[NonSerialized]public static bool BolaColidiu;
	public float TempoDesequilibrio = 1;
	public bool EstaNoChao;
	
	[NonSerialized]public static bool Jump;
	public bool CanTurn;
	
	[NonSerialized]public static bool IsDown;
	
	// COLLISION 
	public RaycastHit Colidido;
	
	public bool HitWall;
	
	// IN GAME CAMERA
	public GameObject CameraPosition;
	
	// BOMB CREATION
	[NonSerialized]public static bool CreateBomb;
	/// <summary>
	/// Cleared when a bomb is made and set again by StopAnimacao 1.05 s later.
	/// </summary>
	[NonSerialized]public static bool CanCreateBomb=true;
	public bool CreateBombAnimacao;
	public bool ThrowBomb;
	
	// BOMB KICK
	[NonSerialized]public static bool KickBomb;
	
	// BOMB
	public GameObject BombPrefab;
	public GameObject Bombs;
	public GameObject[] Bombs2;
	public float TimeLargarBomba;
	public float TimeKickBomb;
	
	// LOOP FOR BOMBS
	public int i2=0;
	
	// RAKE
	public Transform RayTrans;
			
	// DROP OBJECT (BOMB)
	public  Transform DropObject;
	public Transform MaoDireitaLanca;
	public Transform MaoDireita;
	
	// PLAYER BOMB PERFIL
	[NonSerialized]public static int AtualBombs;
	[NonSerialized]public static int MaxBombs; 
	
	public int MyBombRange; 
	public int KickPower;  
	
	// DEAD
	public GameObject JetPackGO;
	public GameObject MyOnlineNameGO;
	public bool Dead = false;
	public bool CallDeadEffect = false;
	private float RotateDeadSpeed = 80;
	private float MoveDeadSpeed = 1;
	public float TimeExit = 2;
	
	//LIFEBAR
	public GameObject LifeGO;		

	// Use this for initialization
	public virtual void Start ()
	{	
		//Sync
		NetView=this.gameObject.GetComponent<NetworkView>();

		ColliderArena = GameObject.Find("FightArenaRound0");
								
		//Define bool so he can create the first bomb
		CreateBomb = false;
		CanCreateBomb = true;
		
		//Collision
		CanTurn = true;
							
		//gets plxayer centro/pe
		distToGround = ThisCollider.bounds.extents.y;
		EstaNoChao = true;
		
		IsRunning = false;
		
		// jump
		Jump = false;
		
		// Perfil 
		AtualBombs = 0;
		
		//Life
		Life = 10;
		LifeGO = GameObject.Find("LifeP1");
		
		// ACESSING PARTS THAT WILL BE USED FROM OTHER SCRIPTS
		if(NetView.isMine)
		{
		 	// MOVEMENT JOYSTICKS
		 	if(GameObject.Find("LeftJoystick"))
				moveJoystick = GameObject.Find("LeftJoystick").GetComponent("Joystick") as Joystick;
		
		 	// BOMB PERFIL
		 	if(BomberChallengeMenuToggle.Perfil1 == true || (!BomberChallengeMenuToggle.Perfil1 && !BomberChallengeMenuToggle.Perfil2 && !BomberChallengeMenuToggle.Perfil3))
			{
	   			// Perfil1 values also apply when no profile is chosen. If several flags are set,
	   			// the later blocks overwrite the earlier ones.
	   			MaxBombs = 2;
	   			MyBombRange = 11;
	   			KickPower = 15;   
			}
		
		 	if(BomberChallengeMenuToggle.Perfil2 == true)
			{
	   			MaxBombs = 3;
	   			MyBombRange = 6;
	   			KickPower = 5;   	
			}
	 
		 	if(BomberChallengeMenuToggle.Perfil3 == true)
			{
		  		MaxBombs = 4;
		  		MyBombRange = 4;
		  		KickPower = 7;  
			}
			
			// RPCMode.All runs OnlinePerfil on the owner too, so every peer stores the same
			// limits.
			NetView.RPC("OnlinePerfil",RPCMode.All,MaxBombs,MyBombRange,KickPower);
		}
		else
			OnlinePerfil(MaxBombs,MyBombRange,KickPower);
		
	}
	
	
	public virtual void FixedUpdate ()
	{
		print(CreateBomb);
		if(NetView.isMine)
		{
          if(CreateBombAnimacao)
	      {
		  PlayerAnimations.AnimationEstado = 19;
			
		  	StartCoroutine(StopAnimacao());
          }
		
			// CREATE BOMB	
          if(!HitWall && !KickBomb)
	  	  if(!IsDown)
	  	  if(CreateBomb)
	      {
		  	CreateBombAnimacao = true;
		  	CanCreateBomb = false;
		  	ThrowBomb = true;
			
		  	CreateBomb = false;
		
		  	//Add 1 to gets atual number of bombs dropped
		  	AtualBombs++;	
		
		  	//Instantiate the Bomb and get position
		  	Bombs=(GameObject)Network.Instantiate(BombPrefab, MaoDireita.transform.position, BombPrefab.transform.rotation,0);
		  	// A frozen body with no collider rides in the right hand without pushing the player.
		  	// The offset places it in the palm.
		  	Bombs.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		  	Bombs.GetComponent<Collider>().enabled = false;
		  	Bombs.transform.parent=MaoDireita;
		  	Bombs.transform.localPosition = new Vector3(-0.237f,0.425f,0.515f);
		
		  	(Bombs.transform.Find("ExplosionRange/ExplosionRange1").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
		  	(Bombs.transform.Find("ExplosionRange/ExplosionRange2").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
		  	(Bombs.transform.Find("ExplosionRange/ExplosionRange3").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
	  	  	(Bombs.transform.Find("ExplosionRange/ExplosionRange4").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
		
			//Online
			NetView.RPC("OnlineCreateBomb",RPCMode.Others, Bombs.GetComponent<NetworkView>().viewID);
	      }
		
	      // THROW BOMB
	      if(ThrowBomb)
			TimeLargarBomba-=Time.fixedDeltaTime;
		
	      // TimeLargarBomba counts down from 0 while a bomb is held, and the bomb is released
	      // inside the -0.5 to -0.6 window. With a 0.02 s step, the first value in the window is
	      // -0.52, 26 steps after the bomb appears. The window must stay wider than one fixed step
	      // or the countdown can skip it.
	      if(TimeLargarBomba<-0.5f && TimeLargarBomba>-0.6f)
		  if(ThrowBomb)
	      {
		  	// resets constraint so bomb can move
		  	Bombs.GetComponent<Rigidbody>().constraints=0;
		  	Bombs.GetComponent<Collider>().enabled = true;
		  	Bombs.transform.parent=null;
			
		  	//Drop the bombs on hand
		  	Bombs.GetComponent<Rigidbody>().velocity = MaoDireitaLanca.transform.forward*3;
		  	ThrowBomb = false;	
		  	TimeLargarBomba = 0;
		
		
		  	//OnlineDropBomb
		  	NetView.RPC("OnlineDropBomb",RPCMode.Others, Bombs.GetComponent<NetworkView>().viewID);
	      }
		
	      //Bomb Kick
		
	      // animaçao do kick
	      if(!HitWall)
	  	  if(KickBomb)
	      {
		  	PlayerAnimations.AnimationEstado = 20;
		  	// TimeKickBomb only counts down while KickBomb is set and no wall is hit. The kick
		  	// fires inside the -0.4 to -0.5 window; with a 0.02 s step that is at -0.42, 21 steps
		  	// in.
		  	TimeKickBomb-=Time.fixedDeltaTime;
		
		
	      }
		
	      // aqui acontece o kick
	      if(TimeKickBomb>-0.5f && TimeKickBomb<-0.4f)
		  if(KickBomb)
	      {
		  	KickBomb = false;
		  	TimeKickBomb = 0;
		
		  	// checks collision on front
		  	if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
		  	{
			
			 	print(Colidido.transform.gameObject);
			
			
			 	// checks if player hit is a bomb
			 	for(i2=0; i2 < Bombs2.Length; i2++)
	    		if(Colidido.transform.gameObject == Bombs2[i2])
 				{	
			 		// The kick speed is KickPower along the ray: 15 with Perfil1, 5 with Perfil2,
			 		// 7 with Perfil3.
			 		Bombs2[i2].GetComponent<Rigidbody>().velocity = RayTrans.transform.forward* KickPower;
			
			 		// Online data
			 		NetView.RPC("OnlineKickBomb",RPCMode.Others);
				}
		  	}
	  	  }
		
	  	// COLLISION 
	  	if(Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f))		
          if(Colidido.transform.gameObject == ColliderArena)
	  	  {
		  	// The wall bump is only for the arena object found in Start, and it brakes at 9 per
		  	// second.
		  	Atualspeed -= 9 * Time.fixedDeltaTime;
		  	HitWall=true;
		  	PlayerAnimations.AnimationEstado =10;
		  	Jump = false;
	  	  }
	  	  else
			HitWall=false;
	  	else
			HitWall=false;
		
	  	// CHECK IF PLAYER IS DOWN
		if(IsDown)
		if(EstaNoChao)
		if(!HitWall)
	  	{
			Atualspeed -= 9 * Time.fixedDeltaTime;
		  	PlayerAnimations.AnimationEstado = 9;
	  	}
		
		// CHECK IF PLAYER IS DOWN
		if(!EstaNoChao || HitWall)
	  		IsDown=false;
	  
	  	// CHECK IF PLAYER IS JUMPING
	  	if(Jump)
		if(Atualspeed==0)
		if(EstaNoChao)
		if(!HitWall)
	  		PlayerAnimations.AnimationEstado = 7;
	  
	
	 	// CHECK IF PLAYER IS JUMPING
	 	if(Jump)
		if(Atualspeed!=0)
		if(EstaNoChao)
		if(!HitWall)
			PlayerAnimations.AnimationEstado = 8;
		
		// JUMP
		if(Jump)
	    if(EstaNoChao)			
		if(!HitWall)
	    	JumpTime-=Time.fixedDeltaTime;

		// JumpTime starts at 1 and drops only while jumping on the ground. Below 0.7 (0.3 s of
		// input, 15 steps at 0.02 s) upward velocity is forced every step until the player leaves
		// the ground and JumpTime returns to 1.
		if(JumpTime<0.7f)
		if(!HitWall)
		{
			ThisRigidbody.velocity = new Vector3(ThisRigidbody.velocity.x, jumpSpeed, ThisRigidbody.velocity.z);
		}
			 
		// RESET JUMP
	  	if(!EstaNoChao)
	  	{
		  	// EstaNoChao here still holds the previous step's ground ray, because the ray is cast
		  	// further down.
		  	Jump = false;
		  	IsRunning = false;
		  	JumpTime = 1;
		  	PlayerAnimations.AnimationEstado = 0;
	  	}
		
		// gets distGround
		if(Physics.Raycast(transform.position,-Vector3.up, distToGround + 0.2f))
		 	EstaNoChao=true;
	 	else
		 	EstaNoChao=false;
			
		// PLAYER MOVEMENT
			
		if(!Dead)
		{
	  		//  makes the players rotatiosn with physic
			Vector3 FTurn = new Vector3(this.transform.rotation.x, angle, this.transform.rotation.z);
		
			// Turn rate depends on state: 1.5 while running, 3 at a walk of 1 or more, and 5 below
			// that.
			if(CanTurn)
			if(moveJoystick.position.x!=0 || moveJoystick.position.y!=0)
			if(IsRunning)
			if(!IsDown)
			if(EstaNoChao)
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(FTurn), 1.5f * Time.deltaTime);
			
			if(CanTurn)
			if(moveJoystick.position.x!=0 || moveJoystick.position.y!=0)
			if(!IsRunning)
			if(!IsDown)
			if(!LifeP1.Respaw)
			if(Atualspeed >=1)
			if(EstaNoChao)
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(FTurn), 3 * Time.deltaTime);
			
			if(CanTurn)
			if(moveJoystick.position.x!=0 || moveJoystick.position.y!=0)
			if(!IsRunning)
			if(!IsDown)
			if(!LifeP1.Respaw)
			if(Atualspeed <1)
			if(EstaNoChao)
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(FTurn), 5 * Time.deltaTime);
		
			if(moveJoystick.position.x==0)
			 if(moveJoystick.position.y==0)
			 if(EstaNoChao)
		 	 {
				float rotY = this.transform.rotation.eulerAngles.y;
				
		 		Quaternion rot = this.transform.rotation;
		 		Vector3 euler = rot.eulerAngles;
		 		euler.y = rotY;  
		 		rot.eulerAngles = euler;
		 		this.transform.rotation = rot;
		 	}
		 
		 	// if player is running then add more speed
		 	if(moveJoystick.position.x!=0 || moveJoystick.position.y!=0)
		 	 if(EstaNoChao)
				if(!KickBomb)
				if(!CreateBomb)
		 	 {
			 	// Both Atan2 arguments carry the same fixedDeltaTime, so it cancels. Mathf.Rad2Deg
			 	// turns radians into degrees. Joystick (1,0) gives 0° and (0,1) gives -90° because
			 	// y is negated.
			 	angle = Mathf.Atan2(-moveJoystick.position.y * Time.fixedDeltaTime,moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
			
			
				// The gain is 4 per second, capped later at 3.5, or at 1.5 when not running. From
				// rest a walk reaches 1.5 in 0.375 s.
				Atualspeed += 4 * Time.fixedDeltaTime;
		 	 }
		}

		// if not running then slow down
	 	if(moveJoystick.position.x==0)
	 	 if(moveJoystick.position.y==0)
	 	 if(Atualspeed <= 1.5f)
		 if(EstaNoChao)
		 	Atualspeed -= 3 * Time.fixedDeltaTime;
		
		// This and the next block both apply above 1.5, so the total braking is 9.05 per second.
		if(moveJoystick.position.x==0)
	 	if(moveJoystick.position.y==0)
	 	if(Atualspeed > 1.5f)
		 if(EstaNoChao)
		 	Atualspeed -= 0.05f* Time.fixedDeltaTime;
		
		
		
	 	if(moveJoystick.position.x==0)
	 	 if(moveJoystick.position.y==0)
	 	 if(Atualspeed > 1.5f)
		 if(EstaNoChao)
	 	 {
	 		// slows his atual speed
 			Atualspeed -= 9 * Time.fixedDeltaTime; 
	 	}
	
	 	// slows down
	 	if(KickBomb)
	 		Atualspeed -= 6 * Time.fixedDeltaTime;
		
		// slows down when creat or throw bombs, or hes dead
	 	if(CreateBomb || ThrowBomb || Dead)
	 		Atualspeed -= 9 * Time.fixedDeltaTime;
	
		// A dead player or one making a bomb cannot move at all, whatever the braking above.
		if(Dead || CreateBomb)
		 	Atualspeed = 0;
		
		// if is at the air then lower his atualspeed with less power
		if(!EstaNoChao)
	 		Atualspeed -= 1.6f * Time.fixedDeltaTime; 
	 
	 	// check the atualspeed, so it will keep it under 3.5
	 	if(Atualspeed >= 3.5f)
		 	Atualspeed = 3.5f;
		
	 	// keeps the speed at 1.5 m/s when he is not running
	 	if(!IsRunning)
		 if(EstaNoChao)
	 	 if(Atualspeed >= 1.5f)
		 	Atualspeed = 1.5f;

		// stops player if going slower
	 	if(Atualspeed <= 0)
		 	Atualspeed = 0;
	 

	 
		// player movement
		if(Atualspeed > 0)
		 this.transform.Translate (0, 0, Atualspeed * Time.fixedDeltaTime);
		
	 	// Handles the animations
	 	// WALK
	 	if(Atualspeed > 0)
	 	if(Atualspeed <= 1.5f)
		 if(EstaNoChao)
		 if(!CreateBombAnimacao)
		 if(!KickBomb)
	 		PlayerAnimations.AnimationEstado = 1;
		
	 	// IDLE
	 	if(Atualspeed == 0)
		 if(!IsDown)
	 	 if(!HitWall)
		 if(!KickBomb)
		 if(!CreateBomb)
		 if(!CreateBombAnimacao)
 		 	PlayerAnimations.AnimationEstado = 0;
		
	 	// RUN
	 	if(Atualspeed > 1.5f)
	 	if(EstaNoChao)
	 	if(!CreateBombAnimacao)
		 if(!KickBomb)
	 		PlayerAnimations.AnimationEstado = 2;

		
		// Check calling to dead
		if(Life <= 0)
		{
			Dead = true;
			
			// Life and Dead go to every peer each step while the player is dead.
			NetView.RPC("OnlineLifeCheck",RPCMode.All,Life);
		}
			
		// Sets player dead
		if(Dead)		
		  NetView.RPC("OnlineDeadCheck",RPCMode.All, Dead);
		}
		// On Network Syncronizate this with other computer
		else
		{
			// Peers that do not own this player apply the values they last received.
			OnlineDeadCheck(Dead);
			OnlineLifeCheck(Life);
		}
	
		// DEAD STUFF
		if(Dead == true)
		{
			// TimeExit counts down from 2. BOMDead is held for the first 1.1 s, the jet pack
			// starts below 1, and the fly-away starts below 0.
			TimeExit-=Time.fixedDeltaTime;
			
			if(TimeExit > 0.9f)
			PlayerAnimator.SetTrigger("BOMDead");
			
			else 
			PlayerAnimator.ResetTrigger("BOMDead");
			
			
			OnlineEndGameBOC.Player1Dead = true;
			
			// lowers LifeBar
			if(LifeGO.transform.localScale.x > 0)
			{
				Vector3 lifeScale = LifeGO.transform.localScale;
				// The bar shrinks by one unit of x scale per second. The next block clamps it at
				// 0.
				lifeScale.x = LifeGO.transform.localScale.x - Time.fixedDeltaTime;
				LifeGO.transform.localScale = lifeScale;
			}

			// resets lifebar
			if(LifeGO.transform.localScale.x <= 0)
			{
				Vector3 emptyScale = LifeGO.transform.localScale;
				emptyScale.x = 0;
				LifeGO.transform.localScale = emptyScale;
			}
			
		}
		
		// Animation Dead
		if(Dead == true)
		if(TimeExit < 0)
		{	
			MyOnlineNameGO.SetActive(false);
			
			// The body tilts forward until its x angle reaches 90 and keeps rising while it does.
			if(this.transform.rotation.eulerAngles.x < 90)
			{
				Quaternion deadRot = this.transform.rotation;
				Vector3 deadEuler = deadRot.eulerAngles;
				deadEuler.x = this.transform.rotation.eulerAngles.x + RotateDeadSpeed*Time.fixedDeltaTime;
				deadRot.eulerAngles = deadEuler;
				this.transform.rotation = deadRot;
			}
			
			
			this.transform.Translate (0 ,MoveDeadSpeed * Time.fixedDeltaTime,0);
		}
		

		// Jet pack 
		if(Dead == true)	
	    if(TimeExit < 1)
		if(CallDeadEffect == false)
		{
			PlayerAnimator.SetTrigger("FADead");
			// Every component outside this list is removed, Rigidbody and Collider included. From
			// here on, Translate alone moves the body. CallDeadEffect keeps this to a single run.
			Component[] components = this.GetComponents(typeof(Component));
			foreach(Component component2 in components)
			{
				if(!(component2 is MeshFilter) 
				&& !(component2 is BomberChallengeP1)
				&& !(component2 is NetworkView)
				&& !(component2 is Transform)
				&& !(component2 is Animator)
				&& !(component2 is AudioSource))
				Destroy(component2);
			}
			
			StartCoroutine(MyDeadEffect());
			
			CallDeadEffect = true;
		}
	}
	
	
	// LateUpdate is caled after Update an FixedUpdate
	public virtual void LateUpdate ()
	{
		// Refreshed every frame so the kick test compares against bombs that currently exist.
		Bombs2 = GameObject.FindGameObjectsWithTag("Bomb");
	}

	
	// CO-ROUTINE: ends the bomb animation and allows a new bomb
	public virtual IEnumerator StopAnimacao ()
	{
		yield return new WaitForSeconds(0.05f);
		
		CreateBombAnimacao = false;
		
		yield return new WaitForSeconds(1);
		
		CanCreateBomb = true;
	}
	
	public virtual IEnumerator MyDeadEffect ()
	{
		JetPackGO.SetActive(true);
		
		yield return new WaitForSeconds(1.5f);
		
		// After 1.5 s the flight speeds up and the tilt slows.
		MoveDeadSpeed = 25;
		RotateDeadSpeed = 15;
			
		yield return new WaitForSeconds(5);

		// The camera is told 6.5 s after the effect starts, and the object is removed 0.1 s later.
		BOCCamera.PlayerDead = true;
		
		yield return new WaitForSeconds(0.1f);
		
		Destroy(this.gameObject);
	}
	
	
	
	
	//
	//	ONLINE STUFF
	//
	[RPC] public virtual void OnlinePerfil (int NewMaxBombs,int NewMyBombRange, int NewKickPower)
	{
		MaxBombs = NewMaxBombs;
		MyBombRange = NewMyBombRange; 
		KickPower = NewKickPower;  	
	}
	
	[RPC] public virtual void OnlineCreateBomb (NetworkViewID id)
	{
		 NetworkView PlayerNetwork = NetworkView.Find(id);
	

		 // This mirrors the owner's bomb creation on other peers, using the view id sent with the
		 // RPC.
		 PlayerNetwork.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		 
		 PlayerNetwork.GetComponent<Collider>().enabled = false;
		 
		 PlayerNetwork.transform.parent=MaoDireita;
		 PlayerNetwork.transform.localPosition = new Vector3(-0.237f,0.425f,0.515f);
		
		 (PlayerNetwork.transform.Find("ExplosionRange/ExplosionRange1").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
		 (PlayerNetwork.transform.Find("ExplosionRange/ExplosionRange2").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
		 (PlayerNetwork.transform.Find("ExplosionRange/ExplosionRange3").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
	  	 (PlayerNetwork.transform.Find("ExplosionRange/ExplosionRange4").GetComponent(typeof(BombRange)) as BombRange).MaxRange=MyBombRange;
	}
	
	// OnlineDropBomb
	[RPC] public virtual void OnlineDropBomb (NetworkViewID id)
	{
		 NetworkView PlayerNetwork = NetworkView.Find(id);
	
		 // resets constraint so bomb can move
		 PlayerNetwork.GetComponent<Rigidbody>().constraints=0;
		 PlayerNetwork.GetComponent<Collider>().enabled = true;
		 PlayerNetwork.transform.parent=null;
			
		 //Drop the bombs on hand
		 PlayerNetwork.GetComponent<Rigidbody>().velocity = MaoDireitaLanca.transform.forward*3;
		 // These flags are reset so a remote copy does not release the bomb again.
		 ThrowBomb = false;	
		 TimeLargarBomba = 0;
	}
	
	// Online Kick
	[RPC] public virtual void OnlineKickBomb ()
	{
		 // The kicked bomb is found the same way as on the owner, by the ray in front of the player.
		 if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
		 for(i2=0; i2 < Bombs2.Length; i2++)
		 if(Colidido.transform.gameObject == Bombs2[i2])
		 	Bombs2[i2].GetComponent<Rigidbody>().velocity = RayTrans.transform.forward* KickPower;
	}
	
	[RPC] public virtual void OnlineDeadCheck (bool NewDead)
	{
		Dead = NewDead;
	}
	
	[RPC] public virtual void OnlineLifeCheck (int NewLife)
	{
		Life = NewLife;
	}
}
