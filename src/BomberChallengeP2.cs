/*
 * Drives a networked player in a bomb arena. On the owning peer, FixedUpdate reads the joystick
 * and the static flags CreateBomb, KickBomb, IsDown and Jump, moves the body with a speed that
 * accelerates, decays and is clamped each step, and sets Player2Animations.AnimationEstado. Bombs
 * are created, released and kicked locally, then replayed on other peers by RPCs that find the
 * bomb by its NetworkViewID. Start picks and broadcasts a profile. Death is synced by RPC, then
 * runs a timed sequence ending in destruction. Static flags are shared by every instance of this
 * class.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BomberChallengeP2 : MonoBehaviour
{
	public NetworkView NetView ;
	
	public Rigidbody ThisRigidbody ;
	public  Animator Player2Animator  ;
	
	public Collider ThisCollider  ;
	
	public GameObject ColliderArena  ;
	
	public Joystick moveJoystick ;
	
	/// <summary>
	/// Forward speed in units per second; FixedUpdate keeps it between 0 and 3.5, and at most 1.5
	/// when on the ground and not running.
	/// </summary>
	public float Atualspeed  ;
	public float jumpSpeed=10  ;
	public float JumpTime=1  ;
	
	public float angle ;
	
	[System.NonSerialized]
	public static bool IsRunning ;
	
	/// <summary>
	/// Half the collider height, set in Start; the ground ray is this plus 0.2 long.
	/// </summary>
	public float distToGround  ;

	[System.NonSerialized]
	public static bool BolaColidiu  ;
	
	public float TempoDesequilibrio=1  ;
	
	
	public  bool EstaNoChao  ;
	
	
	[System.NonSerialized]
	public static  bool Jump  ;
	
	public bool CanTurn  ;
	
	[System.NonSerialized]
	public static  bool IsDown  ;

	public RaycastHit Colidido  ;
	
	public  bool HitWall  ;
	
	public GameObject CameraPosition  ;

	[System.NonSerialized]
	public static bool CreateBomb  ;
	
	[System.NonSerialized]
	public static bool CanCreateBomb  ;
	
	public bool CreateBombAnimacao  ;
	
	public bool ThrowBomb  ;
	
	[System.NonSerialized]
	public static bool KickBomb  ;
	
	public GameObject BombPrefab ;
	
	public GameObject Bombs ;
	
	/// <summary>
	/// Refilled every LateUpdate with all objects tagged "Bomb"; kick raycast hits are matched
	/// against it.
	/// </summary>
	public GameObject[] Bombs2  ;
	
	/// <summary>
	/// Counts down from 0 while ThrowBomb is set; the bomb leaves the hand when it falls between
	/// -0.5 and -0.6.
	/// </summary>
	public float TimeLargarBomba ;
	public float TimeKickBomb ;
	
	public int i2  ;
	
	public Transform RayTrans  ;
	
	public Transform DropObject  ;
	public Transform MaoDireitaLanca ;
	public Transform MaoDireita ;
	
	[System.NonSerialized]
	static public int AtualBombs ;
	
	[System.NonSerialized]
	static public int MaxBombs ;
	
	public int MyBombRange ;
	public int KickPower ;
	
	public GameObject JetPackGO ;
	
	public GameObject MyOnlineNameGO  ;
	
	/// <summary>
	/// Reset to 10 in Start; on the owner a value of 0 or less sets Dead.
	/// </summary>
	[System.NonSerialized]
	static public int Life = 10 ;
	public bool Dead ;
	public bool CallDeadEffect ;
	
	private float RotateDeadSpeed = 80 ;
	private float MoveDeadSpeed = 1 ;
	
	/// <summary>
	/// Counts down once Dead; the thresholds 0.9, 1 and 0 stage the death sequence.
	/// </summary>
	public float TimeExit = 2 ;
	
	public GameObject LifeGO  ;
	
	public virtual void  Start (){
		// Stands for true in the profile comparisons below.
		var I = true ;
		
		NetView = gameObject.GetComponent<NetworkView> ();
		
		
		// Wall detection compares forward ray hits against this object.
		ColliderArena = (GameObject) GameObject.Find ("FightArenaRound0");
		
		CreateBomb = false;
		CanCreateBomb = true;
		
		CanTurn = true;
		distToGround = ThisCollider.bounds.extents.y;
		
		EstaNoChao = true;
		
		IsRunning = false;
		
		Jump = (false);
		
		AtualBombs = (0);
		
		Life = (10);
		
		LifeGO = (GameObject)GameObject.Find ("LifeP2");
		
		if (NetView.isMine) {
			if(GameObject.Find ("LeftJoystick")) moveJoystick = (Joystick)GameObject.Find ("LeftJoystick").GetComponent ("Joystick");
				
			// Perfil1, or no profile chosen, gives 2 bombs, range 11 and kick power 12; a later
			// true profile overrides the earlier ones, so Perfil3 wins if several are set.
			if(BomberChallengeMenuToggle.Perfil1 == I || BomberChallengeMenuToggle.Perfil1 == false && BomberChallengeMenuToggle.Perfil2 == false && BomberChallengeMenuToggle.Perfil3 == false){
				MaxBombs = 2 ;
				MyBombRange = 11 ;
				KickPower = 12 ;
			}
			
			if(BomberChallengeMenuToggle.Perfil2 == I){
				MaxBombs = 3 ;
				MyBombRange = 6 ;
				KickPower = 5 ;
			}
			
			if(BomberChallengeMenuToggle.Perfil3 == I){
				MaxBombs = 4 ;
				MyBombRange = 4 ;
				KickPower = 5 ;
			}
			
			// RPCMode.All also runs OnlinePerfil on this peer.
			NetView.RPC ("OnlinePerfil" , RPCMode.All , MaxBombs , MyBombRange , KickPower);
		}else{
			// A copy not owned here applies the values it currently holds.
			OnlinePerfil (MaxBombs , MyBombRange , KickPower);
		}
	}
	
	public virtual void  FixedUpdate (){
		print (CreateBomb);

		// Only the owner reads input and simulates; other peers reapply Dead and Life, which the
		// owner's RPCs keep setting.
		if (NetView.isMine) {
			
			// A new StopAnimacao coroutine starts on each step until the first one clears the flag
			// 0.05 s later.
			if(CreateBombAnimacao == true){
				
				Player2Animations.AnimationEstado = (19) ;
				StartCoroutine (StopAnimacao());
			}
			
			// Clearing CreateBomb in this block means one request yields one bomb.
			if(HitWall == false && KickBomb == false && IsDown == false && CreateBomb == true){
				CreateBombAnimacao = true ;
				CanCreateBomb = false ;
				ThrowBomb = true ;
				CreateBomb = false ;
			
				AtualBombs += 1 ;
			
				// The bomb is frozen with its collider off so it rides the hand until release.
				Bombs = (GameObject)(Network.Instantiate(BombPrefab, MaoDireita.transform.position, BombPrefab.transform.rotation , 0));
				Bombs.GetComponent<Rigidbody>().constraints = (RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ);
				Bombs.GetComponent<Collider>().enabled = (false);
			
				Bombs.transform.parent = (MaoDireita);
				// Fixed offset inside the hand; the four ExplosionRange children then get this
				// player's range.
				Bombs.transform.localPosition = new Vector3 (-0.237f,0.425f,0.515f);
				
				((BombRange)Bombs.transform.Find ("ExplosionRange/ExplosionRange1").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
				((BombRange)Bombs.transform.Find ("ExplosionRange/ExplosionRange2").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
				((BombRange)Bombs.transform.Find ("ExplosionRange/ExplosionRange3").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
				((BombRange)Bombs.transform.Find ("ExplosionRange/ExplosionRange4").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
			
				// Other peers attach their copy of the bomb to this player's hand in the same way.
				NetView.RPC ("OnlineCreateBomb" , RPCMode.Others , Bombs.networkView.viewID);
			}
			
			// With a 0.02 s step the timer reaches about -0.52 after 26 steps, inside the 0.1-wide
			// release window.
			if(ThrowBomb == true) TimeLargarBomba -= Time.fixedDeltaTime;
			if(TimeLargarBomba < -0.5 && TimeLargarBomba > -0.6 && ThrowBomb == true){
				// Release: unfreeze, collider on, detach, and push at 3 units per second along the
				// throwing hand's forward.
				Bombs.GetComponent<Rigidbody>().constraints = (RigidbodyConstraints.None);
				Bombs.GetComponent<Collider>().enabled = (true);
				
				Bombs.transform.parent = null;
				
				Bombs.GetComponent<Rigidbody>().velocity = (MaoDireitaLanca.transform.forward * 3);
				
				ThrowBomb = false ;
				TimeLargarBomba = 0 ;
				
				NetView.RPC ("OnlineDropBomb" , RPCMode.Others , Bombs.networkView.viewID);
			}
			
			// Kick timer; at 0.02 s per step it reaches about -0.42 after 21 steps, inside the
			// -0.4 to -0.5 window.
			if(HitWall == false && KickBomb == true){Player2Animations.AnimationEstado = (20) ; TimeKickBomb -= Time.fixedDeltaTime;}
			if(TimeKickBomb > -0.5 && TimeKickBomb < -0.4 && KickBomb == true){
				KickBomb = false;
				TimeKickBomb = 0 ;
				
				// A 0.55-long ray finds a bomb directly ahead; a match gets KickPower along the
				// ray, and other peers repeat the raycast through OnlineKickBomb.
				if(Physics.Raycast (RayTrans.transform.position , RayTrans.transform.forward,out Colidido , 0.55f)){
					print (Colidido.transform.gameObject);
					for (i2 = 0; i2< Bombs2.Length ;i2++){
						if(Colidido.transform.gameObject == Bombs2 [i2]){
							Bombs2 [i2].GetComponent<Rigidbody>().velocity = (RayTrans.transform.forward * KickPower);
							NetView.RPC ("OnlineKickBomb" , RPCMode.Others);
						}
					}
				}
			}
			
			// A shorter 0.35 ray detects the arena wall; hitting it brakes at 9 per second and
			// cancels the jump.
			if(Physics.Raycast (RayTrans.transform.position , RayTrans.transform.forward,out Colidido , 0.35f)){
				if(Colidido.transform.gameObject == ColliderArena) {
					Atualspeed -= 9 * Time.fixedDeltaTime;
					HitWall = true ;
					Player2Animations.AnimationEstado = (10) ;
					Jump = false ;
				}else{
					HitWall = false ;
				}
			}else{
				HitWall = false ;
			}
			
			if(IsDown == true && EstaNoChao == true && HitWall == false){
				Atualspeed -= 9 * Time.fixedDeltaTime ;
				Player2Animations.AnimationEstado = (9) ;
			}
			
			// IsDown is dropped while airborne or against a wall.
			if(EstaNoChao == false || HitWall == true) IsDown = false ;
			
			if(Jump == true && Atualspeed == 0 && EstaNoChao == true && HitWall == false) Player2Animations.AnimationEstado = (7) ;
			if(Jump == true && Atualspeed != 0 && EstaNoChao == true && HitWall == false) Player2Animations.AnimationEstado = (8) ;
			
			// JumpTime starts at 1; once under 0.7, about 0.3 s of holding, vertical velocity is
			// set to jumpSpeed every step until the player leaves the ground and the block below
			// resets it.
			if(Jump == true && EstaNoChao == true && HitWall == false) JumpTime -= Time.fixedDeltaTime ;
			
			if(JumpTime < 0.7 && HitWall == false) {
				ThisRigidbody.velocity = new Vector3(ThisRigidbody.velocity.x , jumpSpeed , ThisRigidbody.velocity.z);
			}
			
			if(EstaNoChao == false){
				Jump = false ;
				IsRunning = false ;
				JumpTime = 1 ;
				
				Player2Animations.AnimationEstado = (0) ;
			}
			
			// The ground test runs after the checks above, so they used the previous step's
			// EstaNoChao.
			if(Physics.Raycast(transform.position , -Vector3.up , distToGround + 0.2f)){
				EstaNoChao = true ;
			}else{
				EstaNoChao = false ;
			}
			
			if(Dead == false){
				
			var localRotation = new Vector3(transform.rotation.x , angle ,transform.rotation.z);
			// Turn rate toward the joystick yaw: 1.5 while running, 3 when walking at speed 1 or
			// more, 5 below that.
			if(CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && IsDown == false && EstaNoChao) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler( localRotation),  1.5f*Time.deltaTime);
			if(CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning == false && IsDown == false && LifeP1.Respaw == false && Atualspeed >= 1 && EstaNoChao) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler( localRotation),  3*Time.deltaTime);
			if(CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning == false && IsDown == false && LifeP1.Respaw == false && Atualspeed < 1 && EstaNoChao) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler( localRotation),  5*Time.deltaTime);

			
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && EstaNoChao) {
				Quaternion stillRotation = transform.rotation;
				Vector3 stillEuler = stillRotation.eulerAngles;
				stillEuler.y = transform.rotation.eulerAngles.y;
				stillRotation.eulerAngles = stillEuler;
				transform.rotation = stillRotation;
			}
			
			
			if((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao && KickBomb == false && CreateBomb == false) {
				// atan2(-y, x) in degrees; the fixedDeltaTime factor cancels out. A stick at (1,0)
				// gives 0°, (0,1) gives -90°. Speed rises by 4 per second.
				angle = Mathf.Atan2 (-moveJoystick.position.y*Time.fixedDeltaTime,moveJoystick.position.x*Time.fixedDeltaTime)*Mathf.Rad2Deg;
				Atualspeed += 4*Time.fixedDeltaTime;
			}
			
			}
			
			// With the stick centred, speeds up to 1.5 drop 3 per second; above 1.5 both following
			// lines apply, 9.05 per second in total.
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed <= 1.5 && EstaNoChao) Atualspeed -= 3*Time.fixedDeltaTime;
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5 && EstaNoChao) Atualspeed -= 0.05f*Time.fixedDeltaTime;
			if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5 && EstaNoChao) Atualspeed -= 9*Time.fixedDeltaTime;
			
			if(KickBomb == true) Atualspeed -= 6 * Time.fixedDeltaTime ;

			// Order matters: brakes first, then a hard zero for Dead or CreateBomb, air drag, the
			// 3.5 and 1.5 caps, then the floor at 0. From 3.5 with the stick released and a 0.02 s
			// step, speed becomes 3.5 - 0.181 = 3.319, then the 1.5 cap applies unless running.
			if(CreateBomb == true || ThrowBomb == true || Dead == true) Atualspeed -= 9 * Time.fixedDeltaTime ;
			
			if(Dead == true || CreateBomb == true) Atualspeed = (0);
			
			if(EstaNoChao == false) Atualspeed -= 1.6f*Time.fixedDeltaTime ;
			
			if(Atualspeed >= 3.5) Atualspeed = (3.5f);
			
			if(IsRunning == false && EstaNoChao && Atualspeed >= 1.5) Atualspeed = (1.5f);
			
			if(Atualspeed <= 0) Atualspeed = 0 ;
			
			// Moves along the local forward axis.
			if(Atualspeed > 0) transform.Translate(0 ,0, Atualspeed * Time.fixedDeltaTime);
			
			if(Atualspeed > 0 && Atualspeed <= 1.5 && EstaNoChao && CreateBombAnimacao == false && KickBomb == false) Player2Animations.AnimationEstado = (1) ;
			if(Atualspeed == 0 && IsDown == false && HitWall == false && KickBomb == false && CreateBomb == false && CreateBombAnimacao == false) Player2Animations.AnimationEstado = (0) ;
			if(Atualspeed > 1.5 && EstaNoChao && CreateBombAnimacao == false && KickBomb == false) Player2Animations.AnimationEstado = (2) ;
			
			// Once dead, the Dead RPC is sent to all peers on every step.
			if(Life <= 0){
				Dead = true ;
				NetView.RPC ("OnlineLifeCheck" , RPCMode.All , Life);
			}
			
			if(Dead == true) NetView.RPC ("OnlineDeadCheck" , RPCMode.All , Dead);
		}else{
			OnlineDeadCheck (Dead);
			OnlineLifeCheck (Life);
		}
		
		// Runs on every peer. TimeExit starts at 2, so the trigger is held for about 1.1 s.
		if(Dead == true){
			
			TimeExit -= Time.fixedDeltaTime ;
			if(TimeExit > 0.9) Player2Animator.SetTrigger("BOMDead");
			if(TimeExit <= 0.9) Player2Animator.ResetTrigger("BOMDead");
			
			OnlineEndGameBOC.Player2Dead = true ;
			
			// The life bar's x scale shrinks by 1 per second and is clamped at 0.
			if(LifeGO.transform.localScale.x > 0) {
				Vector3 lifeScale = LifeGO.transform.localScale;
				lifeScale.x = LifeGO.transform.localScale.x - Time.fixedDeltaTime;
				LifeGO.transform.localScale = lifeScale;
			}
			if(LifeGO.transform.localScale.x <= 0) {
				Vector3 emptyScale = LifeGO.transform.localScale;
				emptyScale.x = 0;
				LifeGO.transform.localScale = emptyScale;
			}
		}
		
		// After TimeExit passes 0: hide the name, tilt forward until x reaches 90° and rise;
		// MyDeadEffect later raises both speeds.
		if(Dead == true && TimeExit < 0){
			MyOnlineNameGO.SetActive(false);
			if(transform.rotation.eulerAngles.x < 90) {
				Quaternion deadRotation = transform.rotation;
				Vector3 deadEuler = deadRotation.eulerAngles;
				deadEuler.x = transform.rotation.eulerAngles.x + RotateDeadSpeed * Time.fixedDeltaTime;
				deadRotation.eulerAngles = deadEuler;
				transform.rotation = deadRotation;
			}
			
			transform.Translate( 0 , MoveDeadSpeed * Time.fixedDeltaTime , 0) ;
		}
		
		// Runs once, guarded by CallDeadEffect, when TimeExit drops under 1; every component
		// except the listed types is destroyed, so physics and colliders stop.
		if(Dead == true && CallDeadEffect == false && TimeExit < 1){
			Player2Animator.SetTrigger("FADead");
			
			var components = gameObject.GetComponents(typeof(Component));
			foreach(var component in components){
				if ( !(component is MeshFilter) && !(component is BomberChallengeP2) && !(component is NetworkView) && !(component is Transform) && !(component is Animator) && !(component is AudioSource) ) {
					Destroy(component);
				}
			}
			
			StartCoroutine(MyDeadEffect());
			CallDeadEffect = true ;
		}
		
	}
	
	public virtual void  LateUpdate (){
	
		// Rescans tags each frame so bombs spawned by any player can be kicked.
		Bombs2 = GameObject.FindGameObjectsWithTag ("Bomb");
	}
	
	/// <summary>
	/// Clears the animation flag after 0.05 s and allows another bomb a further 1 s later.
	/// </summary>
	public virtual IEnumerator StopAnimacao(){
		yield return new WaitForSeconds (0.05f);
		CreateBombAnimacao = false ;
		
		yield return new WaitForSeconds (1);
		CanCreateBomb = true ;
		
	}
	
	/// <summary>
	/// Shows the jetpack, speeds up rise and tilt after 1.5 s, sets the camera flag 5 s later and
	/// destroys the object 0.1 s after that.
	/// </summary>
	public virtual IEnumerator MyDeadEffect(){
		JetPackGO.SetActive(true);
		yield return new WaitForSeconds (1.5f);
		
		MoveDeadSpeed = 25 ;
		RotateDeadSpeed = 15 ;
		
		yield return new WaitForSeconds (5);
		
		BOCCamera.PlayerDead = true ;
		yield return new WaitForSeconds (0.1f);
		Destroy (this.gameObject);
	}

	[RPC]
	public virtual void OnlinePerfil(int NewMaxBombs , int NewMyBombRange , int NewKickPower){
		
		MaxBombs = NewMaxBombs ;
		MyBombRange = NewMyBombRange ;
		KickPower = NewKickPower ;
		
	}
	
	/// <summary>
	/// Mirrors bomb creation on other peers, using this instance's hand and MyBombRange.
	/// </summary>
	[RPC]
	public virtual void  OnlineCreateBomb (NetworkViewID id){
		NetworkView NetViews = NetworkView.Find (id);
		
		NetViews.GetComponent<Rigidbody>().constraints = (RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ);
		NetViews.GetComponent<Collider>().enabled = (false);
			
		NetViews.transform.parent = MaoDireita;
		NetViews.transform.localPosition = new Vector3 (-0.237f,0.425f,0.515f);
				
		((BombRange)NetViews.transform.Find ("ExplosionRange/ExplosionRange1").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
		((BombRange)NetViews.transform.Find ("ExplosionRange/ExplosionRange2").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
		((BombRange)NetViews.transform.Find ("ExplosionRange/ExplosionRange3").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
		((BombRange)NetViews.transform.Find ("ExplosionRange/ExplosionRange4").GetComponent (typeof(BombRange))).MaxRange = MyBombRange;
	}
	
	[RPC]
	public virtual void  OnlineDropBomb (NetworkViewID id){
		NetworkView NetViews = NetworkView.Find (id);
				
		NetViews.GetComponent<Rigidbody>().constraints = (RigidbodyConstraints.None);
		NetViews.GetComponent<Collider>().enabled = (true);
				
		NetViews.transform.parent = null;
				
		NetViews.GetComponent<Rigidbody>().velocity = (MaoDireitaLanca.transform.forward * 3);
				
		ThrowBomb = false ;
		TimeLargarBomba = 0 ;
	}

	/// <summary>
	/// The receiving peer repeats the raycast with its own positions, so a bomb moves there only if
	/// its copy is within 0.55 ahead.
	/// </summary>
	[RPC]
	public virtual void OnlineKickBomb(){
		if(Physics.Raycast (RayTrans.transform.position , RayTrans.transform.forward,out Colidido , 0.55f)){
			for (i2 = 0; i2< Bombs2.Length ;i2++){
				if(Colidido.transform.gameObject == Bombs2 [i2]) Bombs2 [i2].GetComponent<Rigidbody>().velocity = (RayTrans.transform.forward * KickPower);
			}
		}
	}
	
	[RPC]
	public virtual void  OnlineDeadCheck (bool NewDead){
		Dead = NewDead ;
	}
	
	[RPC]
	public virtual void  OnlineLifeCheck (int NewLife){
		Life = NewLife ;
	}
}
