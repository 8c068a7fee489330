/*
 * Drives one networked player in a bomb arena. On the peer that owns the NetworkView, FixedUpdate
 * reads the on-screen joystick and the shared static flags (CreateBomb, KickBomb, Jump, IsDown) to
 * move, turn, jump, pick up, throw and kick bombs, then sets an animation state on
 * Player4Animations. Each bomb action runs locally and is repeated on other peers through RPCs
 * that find the bomb by its NetworkViewID, while LateUpdate keeps a fresh list of tagged bombs for
 * kick matching. Death is broadcast as Dead and then plays out on each peer: animator triggers,
 * component removal, a rise-and-tilt motion, and MyDeadEffect, which finally destroys the object.
 * Start must run before FixedUpdate because it fills NetView, the arena reference and the profile
 * values.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BomberChallengeP4 : MonoBehaviour
{
		public NetworkView NetView;
		public Rigidbody ThisRigidbody;
		public Animator Player4Animator;
		public Collider ThisCollider;
		public GameObject ColliderArena;
		public Joystick moveJoystick;
		/// <summary>
		/// Forward speed in units per second along local z, kept between 0 and 3.5 and capped at
		/// 1.5 on the ground unless IsRunning is set.
		/// </summary>
		public float Atualspeed;
		public float jumpSpeed = 10;
		/// <summary>
		/// Counts down from 1 while a jump is requested on the ground; once it drops below 0.7,
		/// which is 0.3 s later, upward velocity is applied, and it returns to 1 as soon as the
		/// player leaves the ground.
		/// </summary>
		public float JumpTime = 1;
		public float angle;
		/// <summary>
		/// Static flags like this one are shared by every instance of the class, so they act as one
		/// input channel read by FixedUpdate rather than as per-player state.
		/// </summary>
		public static bool IsRunning;
		public float distToGround;
		public static bool BolaColidiu;
		public float TempoDesequilibrio = 1;
		public bool EstaNoChao;
		public static bool Jump;
		public bool CanTurn;
		public static bool IsDown;
		/// <summary>
		/// Hit result reused by the kick ray and the wall ray.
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
		public GameObject[] Bombs2;
		/// <summary>
		/// Goes negative while a bomb is held; the bomb leaves the hand when the value lies between
		/// -0.5 and -0.6.
		/// </summary>
		public float TimeLargarBomba;
		/// <summary>
		/// Goes negative while kicking; the kick ray is cast when the value lies between -0.4 and
		/// -0.5.
		/// </summary>
		public float TimeKickBomb;
		public int i2;
		public Transform RayTrans;
		public Transform DropObject;
		public Transform MaoDireitaLanca;
		public Transform MaoDireita;
		public static int AtualBombs;
		public static int MaxBombs;
		public int MyBombRange;
		public int KickPower;
	
		public GameObject JetPackGO;
		public GameObject MyOnlineNameGO;
		public bool Dead;
		public bool CallDeadEffect;
		private float RotateDeadSpeed = 80;
		private float MoveDeadSpeed = 1;
		/// <summary>
		/// Counts down from 2 after death and schedules its stages: BOMDead above 0.9, FADead and
		/// component removal below 1, rise and tilt below 0.
		/// </summary>
		public float TimeExit = 2;
		
		public GameObject LifeGO;
		public static int Life = 10;
		public void Start ()
		{
				NetView = GetComponent<NetworkView>();
				ColliderArena = GameObject.Find("FightArenaRound0");
				CreateBomb = false;
				CanCreateBomb = true;
				CanTurn = true;
				// extents.y is half the collider height in world units; the ground ray is this
				// plus 0.2 long.
				distToGround = ThisCollider.bounds.extents.y;
				EstaNoChao = true;
				IsRunning = false;
				Jump = false;
				AtualBombs = 0;
				Life = 10;
				LifeGO = GameObject.Find("LifeP4");
		
				// Only the owner picks a profile and sends it with RPCMode.All, so it also applies
				// locally through OnlinePerfil.
				if(NetView.isMine)
				{
						if(GameObject.Find("LeftJoystick"))
								moveJoystick = GameObject.Find("LeftJoystick").GetComponent("Joystick") as Joystick;
			
						// Profile one, or no profile at all, gives 2 bombs, range 11 and kick 15;
						// the later ifs run afterwards, so Perfil3 overrides Perfil2 and both
						// override Perfil1 when several flags are set.
						if(BomberChallengeMenuToggle.Perfil1 || !BomberChallengeMenuToggle.Perfil1 && !BomberChallengeMenuToggle.Perfil2 && !BomberChallengeMenuToggle.Perfil3)
						{
								MaxBombs = 2;
								MyBombRange = 11;
								KickPower = 15;
						}
			
						if(BomberChallengeMenuToggle.Perfil2)
						{
								MaxBombs = 3;
								MyBombRange = 6;
								KickPower = 5;
						}
			
						if(BomberChallengeMenuToggle.Perfil3)
						{
								MaxBombs = 4;
								MyBombRange = 4;
								KickPower = 7;
						}
						NetView.RPC("OnlinePerfil", RPCMode.All, MaxBombs, MyBombRange, KickPower);
				} else{
								OnlinePerfil(MaxBombs, MyBombRange, KickPower);
				}
		}

		public void FixedUpdate ()
		{

				print(CreateBomb);
				if(NetView.isMine)
				{
						// While this flag is on, state 19 is forced and a StopAnimacao run starts
						// on each fixed step until the first run clears the flag 0.05 s later.
						if(CreateBombAnimacao == true)
						{
								Player4Animations.AnimationEstado = 19;
								StartCoroutine(StopAnimacao());
						}
		
						// A bomb is created only when the player is not at a wall, kicking or
						// down. CreateBomb is cleared at once so one request makes one bomb, and
						// CanCreateBomb stays false until StopAnimacao restores it.
						if(!HitWall && !KickBomb && !IsDown && CreateBomb == true)
						{
								CreateBombAnimacao = true;
								CanCreateBomb = false;
								CreateBomb=false;
								ThrowBomb = true;
								AtualBombs += 1;
								// The bomb is frozen, its collider is disabled and it is parented
								// to the right hand, so it rides along until it is released.
								Bombs = (GameObject)Network.Instantiate(BombPrefab, MaoDireita.position, BombPrefab.transform.rotation, 0);
								Bombs.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
								Bombs.GetComponent<Collider>().enabled = false;
								Bombs.transform.parent = MaoDireita;
								// All four ExplosionRange children get the profile range, e.g. 11
								// with the first profile.
								Bombs.transform.localPosition = new Vector3(-0.237f, 0.425f, 0.515f);
								((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange1").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
								((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange2").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
								((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange3").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
								((BombRange)Bombs.transform.Find("ExplosionRange/ExplosionRange4").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
                    
								// Others get the bomb's view ID so OnlineCreateBomb can repeat the
								// parenting and range setup there.
								NetView.RPC("OnlineCreateBomb", RPCMode.Others, Bombs.GetComponent<NetworkView>().viewID);                     
						}
		
		
						if(ThrowBomb == true)
								TimeLargarBomba -= Time.fixedDeltaTime;
		
						// With a 0.02 s step and the timer starting at 0, it reaches about -0.52
						// on the 26th step. The release then resets it to 0 and clears ThrowBomb,
						// so this block runs once per bomb.
						if(TimeLargarBomba < -0.5f && TimeLargarBomba > -0.6f && ThrowBomb == true)
						{
								Bombs.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
								Bombs.GetComponent<Collider>().enabled = true;
								Bombs.transform.parent = null;
								Bombs.GetComponent<Rigidbody>().velocity = MaoDireitaLanca.transform.forward * 3;
								ThrowBomb = false;
								TimeLargarBomba = 0;
								
								NetView.RPC("OnlineDropBomb", RPCMode.Others, Bombs.GetComponent<NetworkView>().viewID);
						}

			
						if(!HitWall && KickBomb == true)
						{
								Player4Animations.AnimationEstado = 20;
								TimeKickBomb -= Time.fixedDeltaTime;
						}
		
						// The kick lands 0.4 to 0.5 s after it starts. The 0.55 ray must hit an
						// object listed in Bombs2, which is then pushed along the ray at KickPower
						// (15 with the first profile), and other peers cast the same ray in
						// OnlineKickBomb.
						if(-0.5f < TimeKickBomb && TimeKickBomb < -0.4f && KickBomb == true)
						{
								KickBomb = false;
								TimeKickBomb = 0;
								if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
								{
										print(Colidido.transform.gameObject);
										for (i2 = 0; i2 < Bombs2.Length; i2++)
										{
												if (Colidido.transform.gameObject == Bombs2[i2])
												{
														Bombs2[i2].GetComponent<Rigidbody>().velocity = RayTrans.transform.forward * KickPower; 
														NetView.RPC("OnlineKickBomb", RPCMode.Others);
												}
										}
								}
						}
		
		
						// A 0.35 ray that hits the arena collider counts as a wall: speed drops 9
						// per second, any pending jump is cancelled, and HitWall blocks bomb
						// creation, the kick timer, jumping and the down state.
						if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f))
						{
								if (Colidido.transform.gameObject == ColliderArena)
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
						}
						else
						{
								HitWall = false;
						}

						// The down state brakes at 9 per second with state 9; IsDown is cleared
						// once the player is airborne or at a wall.
						if(IsDown == true && EstaNoChao == true && HitWall == false) 
						{
								Atualspeed -= 9 * Time.fixedDeltaTime;
								Player4Animations.AnimationEstado = 9;
						}
        
						if (EstaNoChao == false || HitWall == true)
								IsDown = false;
       
						if (Jump == true && Atualspeed == 0 && EstaNoChao == true && HitWall == false)
								Player4Animations.AnimationEstado = 7;

						if (Jump == true && Atualspeed != 0 && EstaNoChao == true && HitWall == false)
								Player4Animations.AnimationEstado = 8;
				
						if (Jump == true && EstaNoChao == true && HitWall == false)
								JumpTime -= Time.fixedDeltaTime;            
		
						// This check does not test Jump, so velocity.y is set to jumpSpeed on
						// every step while JumpTime stays under 0.7; only leaving the ground
						// resets JumpTime to 1.
						if (JumpTime < 0.7f && HitWall == false)
						{       
								Vector3 velocity = ThisRigidbody.velocity;
								velocity.y = jumpSpeed;
								ThisRigidbody.velocity = velocity;
						}
					
						if (EstaNoChao == false)
						{
								Jump = false;
								IsRunning = false;
								JumpTime = 1;
								Player4Animations.AnimationEstado = 0;
						}     
		
			
						// The ray starts at the object's position; because the checks above have
						// already run, the new EstaNoChao value only takes effect on the next
						// step.
						if (Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.2f))
								EstaNoChao = true;
						else
								EstaNoChao = false;    
		
								if(Dead == false)
								{
										Vector3 EulerString;
										EulerString = new Vector3(transform.rotation.x, angle, transform.rotation.z);
                						// The three turn rules differ only in Slerp rate: 1.5 when
                						// running, 3 when walking at speed 1 or more, and 5 below
                						// 1.
                						if(CanTurn == true && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning == true
                   							 && IsDown == false && EstaNoChao == true)
                    						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(EulerString), 1.5f * Time.deltaTime);
                        
                						if(CanTurn == true && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning == false
                   							 && IsDown == false && LifeP1.Respaw == false && Atualspeed >= 1 && EstaNoChao == true)
                    						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(EulerString), 3 * Time.deltaTime);
                
                						if(CanTurn == true && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning == false
                   							 && IsDown == false && LifeP1.Respaw == false && Atualspeed < 1 && EstaNoChao == true)
                    						transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(EulerString), 5 * Time.deltaTime);
                
                						if(moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && EstaNoChao == true)
                						{
												Quaternion rotation = transform.rotation;
												Vector3 eulerAngles = rotation.eulerAngles;
												eulerAngles.y = transform.rotation.eulerAngles.y;
												rotation.eulerAngles = eulerAngles;
												transform.rotation = rotation;
                						}
                
						
										// Any stick movement turns and speeds up the character,
										// but only on the ground and while not kicking or
										// creating a bomb.
										if((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao == true && KickBomb == false && CreateBomb == false)
										{
												// Both joystick axes are scaled by the same step, so
												// the step cancels in Atan2; Mathf.Rad2Deg converts
												// radians to degrees, and negating y makes forward
												// stick map to a heading about the vertical axis.
												angle = Mathf.Atan2(-moveJoystick.position.y * Time.fixedDeltaTime, moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
												// Speed grows by 4 per second; with a 0.02 s step
												// that is 0.08 a step, so speed goes from 0 to the
												// 1.5 walking cap in about 19 steps.
												Atualspeed += 4 * Time.fixedDeltaTime; 
										}       
        				}
        
								// With the stick idle on the ground, speed of 1.5 or less falls 3
								// per second; above 1.5 the next two rules both apply, so it falls
								// 9.05 per second.
								if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed <= 1.5f && EstaNoChao == true)
								Atualspeed -= 3 * Time.fixedDeltaTime;

								if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5f && EstaNoChao == true)
								Atualspeed -= 0.05f * Time.fixedDeltaTime;

								if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && Atualspeed > 1.5f && EstaNoChao == true)
								Atualspeed -= 9 * Time.fixedDeltaTime;
        
								if (KickBomb == true)
								Atualspeed -= 6 * Time.fixedDeltaTime;

								// Holding or throwing a bomb, or being dead, removes 9 per second;
								// being dead or creating a bomb then zeroes speed outright.
								if (CreateBomb == true || ThrowBomb == true || Dead == true)
								Atualspeed -= 9 * Time.fixedDeltaTime;

								if (Dead == true || CreateBomb == true)
								Atualspeed = 0;
                  
								if (EstaNoChao == false)
								Atualspeed -= 1.6f * Time.fixedDeltaTime;

								// The clamps run in this order: a 3.5 top, then 1.5 on the ground
								// when not running, then a floor at 0, so Translate below never
								// moves backward.
								if (Atualspeed >= 3.5)
								Atualspeed = 3.5f;

								if (IsRunning == false && EstaNoChao == true && Atualspeed >= 1.5)
								Atualspeed = 1.5f;
       
								if (Atualspeed <= 0)
								Atualspeed = 0;
                 
								if (Atualspeed > 0)
								transform.Translate(0, 0, Atualspeed * Time.fixedDeltaTime);
        
								// The state follows the final speed: 1 for up to 1.5, 2 above 1.5,
								// and 0 when stopped, while the bomb and kick exclusions keep
								// those states from being overwritten.
								if(Atualspeed > 0 && Atualspeed <= 1.5f && EstaNoChao == true && CreateBombAnimacao == false && KickBomb == false)
								Player4Animations.AnimationEstado = 1;
        
								if (Atualspeed == 0 && IsDown == false && HitWall == false && KickBomb == false && CreateBomb == false && CreateBombAnimacao == false)
								Player4Animations.AnimationEstado = 0;
        
								if(Atualspeed > 1.5f && EstaNoChao == true && CreateBombAnimacao == false && KickBomb == false)
								Player4Animations.AnimationEstado = 2;
		
								// At zero life, Dead is set and Life is sent to all peers; after
								// that the Dead RPC is sent again on every step.
								if(Life <= 0)
								{
										Dead = true;
										NetView.RPC("OnlineLifeCheck", RPCMode.All, Life);
								}
								if(Dead == true)
								NetView.RPC("OnlineDeadCheck", RPCMode.All, Dead);
				}
				else
				{
						OnlineDeadCheck(Dead);
						OnlineLifeCheck(Life);
				}
		
				// This runs on any peer where Dead is true. Starting from 2, BOMDead stays set for
				// the first 1.1 s, and the life bar shrinks by 1 unit per second until it stops at
				// 0.
				if(Dead == true)
				{
						TimeExit -= Time.fixedDeltaTime;
						if(TimeExit > 0.9f)
								Player4Animator.SetTrigger("BOMDead");
						else
								Player4Animator.ResetTrigger("BOMDead");
						OnlineEndGameBOC.Player4Dead = true;
				if(LifeGO.transform.localScale.x > 0)
								LifeGO.transform.localScale = new Vector3(LifeGO.transform.localScale.x - Time.fixedDeltaTime,LifeGO.transform.localScale.y,LifeGO.transform.localScale.z);
						
						if(LifeGO.transform.localScale.x <= 0)
								LifeGO.transform.localScale = new Vector3(0,LifeGO.transform.localScale.y,LifeGO.transform.localScale.z);
				}
		
				// After 2 s the name tag is hidden, the body tilts forward until x reaches 90 and
				// rises by MoveDeadSpeed; MyDeadEffect later changes these speeds to 25 and 15.
				if(Dead == true && TimeExit < 0)
				{
						MyOnlineNameGO.SetActive(false);
						if(transform.rotation.eulerAngles.x < 90)
						{
								Quaternion rotation = transform.rotation;
								Vector3 eulerAngles = rotation.eulerAngles;
								eulerAngles.x = transform.rotation.eulerAngles.x + RotateDeadSpeed * Time.fixedDeltaTime;
								rotation.eulerAngles = eulerAngles;
								transform.rotation = rotation;
						}
				transform.Translate(0, MoveDeadSpeed * Time.fixedDeltaTime, 0);		
				}
				// CallDeadEffect makes this run once, when TimeExit first drops below 1. Every
				// component outside the kept types is destroyed, so any Rigidbody or Collider
				// stops acting before the death motion.
				if(Dead == true && CallDeadEffect == false && TimeExit < 1)
				{
						Player4Animator.SetTrigger("FADead");

						Component[] components = GetComponents(typeof(Component));
						for (int i = 0; i < components.Length; i++)
						{
								if (!(components[i] is MeshFilter) && !(components[i] is BomberChallengeP4) && !(components[i] is NetworkView) && !(components[i] is Transform)
									&& !(components[i] is Animator) && !(components[i] is AudioSource))
										Destroy(components[i]);
						}
						StartCoroutine(MyDeadEffect());
						CallDeadEffect = true;
				}
		}
                
		public void LateUpdate ()
		{
				// Refreshed every frame so kicks are matched against the bombs in the scene now,
				// including bombs from other players.
				Bombs2 = GameObject.FindGameObjectsWithTag("Bomb");
		}

		/// <summary>
		/// Clears the creation animation after 0.05 s, then allows creation again 1 s after that,
		/// about 1.05 s in all.
		/// </summary>
		public IEnumerator StopAnimacao()
		{
				yield return new WaitForSeconds(0.05f);
				CreateBombAnimacao = false;
				yield return new WaitForSeconds(1);
				CanCreateBomb = true;
		}		

		/// <summary>
		/// Shows the jet pack, speeds up the rise after 1.5 s, raises the camera flag 5 s later and
		/// destroys the player 0.1 s after that, about 6.6 s in all.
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
		
		[RPC]
		public void OnlinePerfil(int NewMaxBombs, int NewMyBombRange, int NewKickPower)
		{
				MaxBombs = NewMaxBombs;
				MyBombRange = NewMyBombRange;
				KickPower = NewKickPower;
		}
		
		/// <summary>
		/// Runs on other peers for the owner's bomb. It repeats the freeze and parenting to this
		/// player's hand, and sets the range from this peer's MyBombRange, which OnlinePerfil has
		/// set to the owner's value.
		/// </summary>
		[RPC]
		public void OnlineCreateBomb(NetworkViewID id)
		{
				NetworkView ObjectPlacement = NetworkView.Find(id);
        
				ObjectPlacement.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				ObjectPlacement.GetComponent<Collider>().enabled = false;
				ObjectPlacement.transform.parent = MaoDireita;
				ObjectPlacement.transform.localPosition = new Vector3(-0.237f, 0.425f, 0.515f);
				((BombRange)ObjectPlacement.transform.Find("ExplosionRange/ExplosionRange1").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
				((BombRange)ObjectPlacement.transform.Find("ExplosionRange/ExplosionRange2").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
				((BombRange)ObjectPlacement.transform.Find("ExplosionRange/ExplosionRange3").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
				((BombRange)ObjectPlacement.transform.Find("ExplosionRange/ExplosionRange4").GetComponent(typeof(BombRange))).MaxRange = MyBombRange;
		}
		
		/// <summary>
		/// Releases the remote copy of the bomb the same way the owner does, and resets this copy's
		/// throw state.
		/// </summary>
		[RPC]
		public void OnlineDropBomb(NetworkViewID id)
		{
				NetworkView ObjectPlacement = NetworkView.Find(id);
        
				ObjectPlacement.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				ObjectPlacement.GetComponent<Collider>().enabled = true;
				ObjectPlacement.transform.parent = null;
				ObjectPlacement.GetComponent<Rigidbody>().velocity = MaoDireitaLanca.transform.forward * 3;
				ThrowBomb = false;
				TimeLargarBomba = 0;
		}
		
		[RPC]
		public void OnlineKickBomb()
		{
				// The kicked bomb is found as on the owner, by the ray in front of the player.
				if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
						for (i2 = 0; i2 < Bombs2.Length; i2++)
								if (Colidido.transform.gameObject == Bombs2[i2])
										Bombs2[i2].GetComponent<Rigidbody>().velocity = RayTrans.transform.forward * KickPower; 
		}

		[RPC]
		public void OnlineDeadCheck(bool NewDead)
		{
				Dead = NewDead;
		}
		
		/// <summary>
		/// Life is static, so this sets the value for every instance on the receiving peer.
		/// </summary>
		[RPC]
		public void OnlineLifeCheck(int NewLife)
		{
				Life = NewLife;
		}
}
