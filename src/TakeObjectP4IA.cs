/*
 * Runs an AI character's pick-up-and-throw cycle over eight balls found by name, all inside
 * FixedUpdate. Start caches each ball's GameObject, Rigidbody and Collider and three other
 * characters, and clears the static flags. Each step, a short forward ray on a targeted, free ball
 * claims it in BallsCheckStatusPrincipalMenu and starts a take animation. The TempoPegar countdown
 * then parents the ball to MaoDireita and freezes it, and TimeIALanceObjeto later sets
 * LanceObjeto, which arms TempoLancar to launch the ball along MaoDireitaLanca while the body
 * faces the nearest other character. Movement is gated through Player4MovementIA statics, and
 * LifeP4IA.Respaw drops the ball and resets everything.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class TakeObjectP4IA : MonoBehaviour
{
	/// <summary>
	/// Start overwrites any inspector value with the AudioSource on this GameObject. AttackSound is
	/// played once per throw through PlayOneShot.
	/// </summary>
	public AudioSource ThisAudioSource;
	public AudioClip AttackSound;
	
	/// <summary>
	/// Set inside the grab window of TempoPegar while facing that ball. While set and TempoPegar is
	/// below 0.57, the ball is held in MaoDireita, and LanceObjeto copies it into the matching
	/// static LanceBolaPraia flag. Only a throw or a respawn clears it.
	/// </summary>
	public bool PegueBolaPraia;
	public bool PegueBolaPraia2;
	public bool PegueBolaPraia3;
	public bool PegueBolaPraia4;
	public bool PegueBolaPraia5;
	public bool PegueBolaPraia6;
	public bool PegueBolaPraia7;
	public bool PegueBolaPraia8;

	/// <summary>
	/// The ball the AI is currently after. Both the look-at selection and the ray pick-up need the
	/// matching flag. Each throw or drop sets another index true, holding a ball clears all eight,
	/// and a targeted ball rising above 0.11 passes the target on to another index.
	/// </summary>
	public bool PegueBolaPraiaIA;
	public bool PegueBolaPraia2IA;
	public bool PegueBolaPraia3IA;
	public bool PegueBolaPraia4IA;
	public bool PegueBolaPraia5IA;
	public bool PegueBolaPraia6IA;
	public bool PegueBolaPraia7IA;
	public bool PegueBolaPraia8IA;

	
	public bool ColididoBolaPraia;
	public bool ColididoBolaPraia2;
	public bool ColididoBolaPraia3;
	public bool ColididoBolaPraia4;
	public bool ColididoBolaPraia5;
	public bool ColididoBolaPraia6;
	public bool ColididoBolaPraia7;
	public bool ColididoBolaPraia8;

	
	/// <summary>
	/// Set when a ray pick-up starts. While it is true, TempoPegar counts down and GoMoveIA is held
	/// false. It is cleared when the ball is parented to the hand or on respawn.
	/// </summary>
	public bool TimeBoolPegueObject;
	/// <summary>
	/// Static throw flags shared by every instance of this class. While LanceObjeto is true, each
	/// one is set from its PegueBolaPraia flag, and it is consumed in the TempoLancar window. While
	/// any of them is set, TempoLancar counts down and the ThrowObject trigger is fired on every
	/// step.
	/// </summary>
	[System.NonSerialized]
	public static bool LanceBolaPraia;
	[System.NonSerialized]
	public static bool LanceBolaPraia2;
	[System.NonSerialized]
	public static bool LanceBolaPraia3;
	[System.NonSerialized]
	public static bool LanceBolaPraia4;
	[System.NonSerialized]
	public static bool LanceBolaPraia5;
	[System.NonSerialized]
	public static bool LanceBolaPraia6;
	[System.NonSerialized]
	public static bool LanceBolaPraia7;
	[System.NonSerialized]
	public static bool LanceBolaPraia8;
	/// <summary>
	/// Cached by GameObject.Find in Start. Every step reads their parent and position, so the eight
	/// balls must exist before this component starts.
	/// </summary>
	private  GameObject BolaPraiaGO;
	private  GameObject BolaPraia2GO;
	private  GameObject BolaPraia3GO;
	private  GameObject BolaPraia4GO;
	private  GameObject BolaPraia5GO;
	private  GameObject BolaPraia6GO;
	private  GameObject BolaPraia7GO;
	private  GameObject BolaPraia8GO;
	/// <summary>
	/// Changed by holding and throwing: drag 0.5, gravity off and FreezeAll while in hand, then
	/// constraints cleared and a new velocity on release.
	/// </summary>
	private  Rigidbody BolaPraiaRig;
	private  Rigidbody BolaPraia2Rig;
	private  Rigidbody BolaPraia3Rig;
	private  Rigidbody BolaPraia4Rig;
	private  Rigidbody BolaPraia5Rig;
	private  Rigidbody BolaPraia6Rig;
	private  Rigidbody BolaPraia7Rig;
	private  Rigidbody BolaPraia8Rig;
	/// <summary>
	/// Passed to Physics.IgnoreCollision so a held ball does not collide with the four body
	/// colliders.
	/// </summary>
	private Collider BolaPraiaCol;
	private Collider BolaPraia2Col;
	private Collider BolaPraia3Col;
	private Collider BolaPraia4Col;
	private Collider BolaPraia5Col;
	private Collider BolaPraia6Col;
	private Collider BolaPraia7Col;
	private Collider BolaPraia8Col;

	/// <summary>
	/// Start overwrites these by name lookup. Each step their distances decide which one this
	/// character faces while it holds a ball.
	/// </summary>
	public GameObject PlayerIA1GO;
	public GameObject PlayerIA2GO;
	public GameObject PlayerIA3GO;

	/// <summary>
	/// Scratch look rotation. Only its yaw is copied into transform.rotation.
	/// </summary>
	public Quaternion PlayerQuat;
	
	/// <summary>
	/// At most one of these is true, and it marks the nearest of the three characters. The
	/// comparisons are strict, so on a tie the values from the previous step are kept.
	/// </summary>
	public bool OlhePlayerIA1Bool;
	public bool OlhePlayerIA2Bool;
	public bool OlhePlayerIA3Bool;
	
	/// <summary>
	/// Scratch look rotation for facing a ball. Only its yaw is used.
	/// </summary>
	public Quaternion OlheBolaPraia;
	/// <summary>
	/// Set when the targeted ball is loose on the ground. While one is set, the body turns to face
	/// that ball and the TempoPegar grab window can set the matching PegueBolaPraia flag. It is
	/// cleared once that ball is in the hand, when any ball is held, or on respawn.
	/// </summary>
	public bool OlheBolaPraiaBool;
	public bool OlheBolaPraia2Bool;
	public bool OlheBolaPraia3Bool;
	public bool OlheBolaPraia4Bool;
	public bool OlheBolaPraia5Bool;
	public bool OlheBolaPraia6Bool;
	public bool OlheBolaPraia7Bool;
	public bool OlheBolaPraia8Bool;
	
	/// <summary>
	/// Body colliders that ignore collisions with a held ball and collide with it again after a
	/// throw or drop.
	/// </summary>
	public Collider PeitoGO;
	public Collider BracoDireitoGO;
	public Collider BracoEsquerdoGO;
	public Collider HeadGO;
	
	/// <summary>
	/// Origin and direction of the 0.35-unit pick-up ray cast every physics step.
	/// </summary>
	public Transform RayTrans;
	
	/// <summary>
	/// Its forward axis, times 3, sets the velocity of a ball dropped on respawn.
	/// </summary>
	public Transform DropObject;
	/// <summary>
	/// Its forward axis, times 23, sets the launch velocity of a thrown ball.
	/// </summary>
	public Transform MaoDireitaLanca;
	/// <summary>
	/// Parent of a held ball. Being a child of this transform is how every check decides that a
	/// ball is in hand.
	/// </summary>
	public Transform MaoDireita;
	
	/// <summary>
	/// Receives the TakeObject trigger when a pick-up starts and the ThrowObject trigger on every
	/// step a throw flag is pending.
	/// </summary>
	public Animator PlayerAnimator;
	
	/// <summary>
	/// Filled by the pick-up raycast. It is only read when that raycast hits.
	/// </summary>
	public RaycastHit Colidido;
	
	/// <summary>
	/// Counts down from 1 while TimeBoolPegueObject is set. Between 0.74 and 0.84 it sets the grab
	/// flag, and below 0.57 the ball is parented. With a 0.02 s fixed step, the value first drops
	/// below 0.84 at about step 9 (0.82) and below 0.57 at about step 22 (0.56). It stays there
	/// until a throw or drop resets it to 1.
	/// </summary>
	public float TempoPegar = 1;
	/// <summary>
	/// Counts down from 1 while any LanceBolaPraia flag is set. The ball is released while the
	/// value is between 0.62 and 0.72, which at a 0.02 s step is reached at about step 15 (0.70).
	/// The release resets it to 1.
	/// </summary>
	public float TempoLancar = 1;
	/// <summary>
	/// Counts down from 1 while a ball is held and goes back to 1 whenever none is held. Between
	/// 0.2 and 0.5 it sets LanceObjeto, which at a 0.02 s step happens from about step 26 (0.48),
	/// roughly half a second after the pick-up.
	/// </summary>
	public float TimeIALanceObjeto = 1;
	
	/// <summary>
	/// Set on every step LanceObjeto is true. While set, TimeLookBall counts down, movement stays
	/// blocked and no ball can be chosen to look at. It clears itself once TimeLookBall drops below
	/// 0.5.
	/// </summary>
	public bool StartTimeLookBall;
	/// <summary>
	/// Reset to 1 by each ray pick-up, so the wait after the following throw starts from 1. Without
	/// that reset, a value already below 0.5 would clear StartTimeLookBall on the same step it is
	/// set.
	/// </summary>
	public float TimeLookBall = 1;

	/// <summary>
	/// Static, typed as object and holding a boxed bool, so every read goes through IsTrue. When
	/// true, the held ball's throw flag is armed. It is cleared whenever no ball is in hand and
	/// after each release.
	/// </summary>
	[System.NonSerialized]
	public static object LanceObjeto;
	
	/// <summary>
	/// Set by CallAnimationTakeBall 0.3 s after the TakeObject trigger. While true, later ray hits
	/// start no new take animation. A throw or respawn drop sets it back to false.
	/// </summary>
	public bool EvitarLoop;
    /// <summary>
    /// Static, shared by every instance, and recomputed at the top of each step from whether any
    /// ball's parent is MaoDireita. The parenting and release blocks also write it mid-step so the
    /// later checks in that step see the new state.
    /// </summary>
    [System.NonSerialized]
    public static bool Pegou;

	/// <summary>
	/// LanceObjeto is stored as object, so this helper treats any non-bool value, including null,
	/// as false.
	/// </summary>
	private static bool IsTrue(object value)
	{
		return value is bool && (bool)value;
	}

	/// <summary>
	/// Must finish before the first FixedUpdate, which uses every cached reference without a null
	/// check. GameObject.Find returns null when no active object has the name, and the chained
	/// GetComponent calls would then throw.
	/// </summary>
	public virtual void Start()
	{
		// Replaces the inspector reference, so an AudioSource has to sit on this same GameObject.
		ThisAudioSource = GetComponent<AudioSource>();
		// The three other characters are found by name. Distances to them pick the facing while a
		// ball is held.
		PlayerIA1GO = GameObject.Find("PlayerMenuP2");
		PlayerIA2GO = GameObject.Find("PlayerMenuP3");
		PlayerIA3GO = GameObject.Find("PlayerMenuP1");

		// Statics keep their values across scene loads, so Start clears the shared throw and hold
		// state. Each instance that starts clears it again.
		LanceObjeto = false;

		Pegou = false;

		
		LanceBolaPraia = false;
		LanceBolaPraia2 = false;
		LanceBolaPraia3 = false;
		LanceBolaPraia4 = false;
		LanceBolaPraia5 = false;
		LanceBolaPraia6 = false;
		LanceBolaPraia7 = false;
		LanceBolaPraia8 = false;
		
		// Each ball is looked up again for its Rigidbody and its Collider below. All three lookups
		// depend on the same eight names.
		BolaPraiaGO = GameObject.Find("BolaPraia");
		BolaPraia2GO = GameObject.Find("BolaPraia2");
		BolaPraia3GO = GameObject.Find("BolaPraia3");
		BolaPraia4GO = GameObject.Find("BolaPraia4");
		BolaPraia5GO = GameObject.Find("BolaPraia5");
		BolaPraia6GO = GameObject.Find("BolaPraia6");
		BolaPraia7GO = GameObject.Find("BolaPraia7");
		BolaPraia8GO = GameObject.Find("BolaPraia8");

		BolaPraiaRig = GameObject.Find("BolaPraia").GetComponent<Rigidbody>();
		BolaPraia2Rig = GameObject.Find("BolaPraia2").GetComponent<Rigidbody>();
		BolaPraia3Rig = GameObject.Find("BolaPraia3").GetComponent<Rigidbody>();
		BolaPraia4Rig = GameObject.Find("BolaPraia4").GetComponent<Rigidbody>();
		BolaPraia5Rig = GameObject.Find("BolaPraia5").GetComponent<Rigidbody>();
		BolaPraia6Rig = GameObject.Find("BolaPraia6").GetComponent<Rigidbody>();
		BolaPraia7Rig = GameObject.Find("BolaPraia7").GetComponent<Rigidbody>();
		BolaPraia8Rig = GameObject.Find("BolaPraia8").GetComponent<Rigidbody>();

		
		BolaPraiaCol = GameObject.Find("BolaPraia").GetComponent<Collider>();
		BolaPraia2Col = GameObject.Find("BolaPraia2").GetComponent<Collider>();
		BolaPraia3Col = GameObject.Find("BolaPraia3").GetComponent<Collider>();
		BolaPraia4Col = GameObject.Find("BolaPraia4").GetComponent<Collider>();
		BolaPraia5Col = GameObject.Find("BolaPraia5").GetComponent<Collider>();
		BolaPraia6Col = GameObject.Find("BolaPraia6").GetComponent<Collider>();
		BolaPraia7Col = GameObject.Find("BolaPraia7").GetComponent<Collider>();
		BolaPraia8Col = GameObject.Find("BolaPraia8").GetComponent<Collider>();

	}

	/// <summary>
	/// One physics step of the cycle, in a fixed order: timers, hold state, movement gating,
	/// retargeting, look-at choice, throw arming, facing, grab window, ray pick-up, parenting,
	/// release, and respawn reset. Later sections read flags set earlier in the same step, so
	/// moving a block changes when each stage fires.
	/// </summary>
	public virtual void FixedUpdate()
	{
		
		// The wait after a throw is armed. With a 0.02 s step, starting from 1, it ends after
		// about 26 steps.
		if(StartTimeLookBall)
		{
			TimeLookBall -= Time.fixedDeltaTime;
		}
		
		if(TimeLookBall >= 0.5f)
		{
			
		}
		else
		{
			StartTimeLookBall = false;
		}
		
		// A ball counts as held only when its parent is exactly MaoDireita. A ball parented
		// elsewhere, or loose, leaves this false.
		if(BolaPraiaGO.transform.parent == MaoDireita || BolaPraia2GO.transform.parent == MaoDireita || BolaPraia3GO.transform.parent == MaoDireita || BolaPraia4GO.transform.parent == MaoDireita || BolaPraia5GO.transform.parent == MaoDireita || BolaPraia6GO.transform.parent == MaoDireita || BolaPraia7GO.transform.parent == MaoDireita || BolaPraia8GO.transform.parent == MaoDireita)
		{
			Pegou = true;
		}
		else
		{
			Pegou = false;
		}
		
		// This test and the next are exact negations of each other, so GoMoveIA is written on
		// every step. Later blocks in the step may still set it false again.
		if(!PegueBolaPraia && !PegueBolaPraia2 && !PegueBolaPraia3 && !PegueBolaPraia4  && !PegueBolaPraia5 && !PegueBolaPraia6 && !PegueBolaPraia7 && !PegueBolaPraia8 && !IsTrue(LanceObjeto) && !StartTimeLookBall && !TimeBoolPegueObject && !LifeP4IA.Respaw)
		{
			Player4MovementIA.GoMoveIA = true;
		}
		
		if(PegueBolaPraia || PegueBolaPraia2 || PegueBolaPraia3 || PegueBolaPraia4 || PegueBolaPraia5 || PegueBolaPraia6 || PegueBolaPraia7 || PegueBolaPraia8 || IsTrue(LanceObjeto) || StartTimeLookBall || TimeBoolPegueObject || LifeP4IA.Respaw)
		{
			Player4MovementIA.GoMoveIA = false;
		}
		
		// With nothing in hand, any pending throw state is dropped, and the throw delay is rearmed
		// to 1 for the next hold.
		if(!IsTrue(Pegou))
		{
			LanceObjeto = false;
			LanceBolaPraia = false;
			LanceBolaPraia2 = false;
			LanceBolaPraia3 = false;
			LanceBolaPraia4 = false;
			LanceBolaPraia5 = false;
			LanceBolaPraia6 = false;
			LanceBolaPraia7 = false;
			LanceBolaPraia8 = false;
			TimeIALanceObjeto = 1;
		}
		else
		{
			// The throw is armed inside a window rather than at a single threshold. LanceObjeto
			// stays true after the timer leaves the window and is cleared only when the ball is
			// released or no longer held.
			TimeIALanceObjeto -= Time.fixedDeltaTime;
			
			if(TimeIALanceObjeto >= 0.5f || TimeIALanceObjeto <= 0.2f )
			{
			}
			else
			{
				LanceObjeto = true;
			}
			
			// Holding a ball clears every look and target flag. A new target appears only when a
			// throw or respawn drop sets one.
			OlheBolaPraiaBool = false;
			OlheBolaPraia2Bool = false;
			OlheBolaPraia3Bool = false;
			OlheBolaPraia4Bool = false;
			OlheBolaPraia5Bool = false;
			OlheBolaPraia6Bool = false;
			OlheBolaPraia7Bool = false;
			OlheBolaPraia8Bool = false;
			
			PegueBolaPraiaIA = false;
			PegueBolaPraia2IA = false;
			PegueBolaPraia3IA = false;
			PegueBolaPraia4IA = false;
			PegueBolaPraia5IA = false;
			PegueBolaPraia6IA = false;
			PegueBolaPraia7IA = false;
			PegueBolaPraia8IA = false;
			
			// Cleared here, but set true again further down in the same step when LanceObjeto is
			// true.
			Player4MovementIA.IsThrowObject = false;
			
			Player4MovementIA.GoMoveIA = false;
		}
		
		// If the targeted ball is not in this hand and its height is above 0.11, the target moves
		// on, here from ball 1 to ball 5. These checks run in order, so a target moved to a later
		// index can be passed on again in the same step.
		if(PegueBolaPraiaIA && BolaPraiaGO.transform.parent != MaoDireita)
		{
			if(BolaPraiaGO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = false;
				PegueBolaPraia2IA = false;
				PegueBolaPraia3IA = false;
				PegueBolaPraia4IA = false;
				PegueBolaPraia5IA = true;
				PegueBolaPraia6IA = false;
				PegueBolaPraia7IA = false;
				PegueBolaPraia8IA = false;
			}
			
		}
		if(PegueBolaPraia2IA && BolaPraia2GO.transform.parent != MaoDireita)
		{
			if(BolaPraia2GO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = false;
				PegueBolaPraia2IA = false;
				PegueBolaPraia3IA = false;
				PegueBolaPraia4IA = false;
				PegueBolaPraia5IA = false;
				PegueBolaPraia6IA = true;
				PegueBolaPraia7IA = false;
				PegueBolaPraia8IA = false;
			}
			
		}
		if(PegueBolaPraia3IA && BolaPraia3GO.transform.parent != MaoDireita)
		{
			if(BolaPraia3GO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = false;
				PegueBolaPraia2IA = false;
				PegueBolaPraia3IA = false;
				PegueBolaPraia4IA = false;
				PegueBolaPraia5IA = false;
				PegueBolaPraia6IA = false;
				PegueBolaPraia7IA = true;
				PegueBolaPraia8IA = false;
			}
			
		}
		// This branch sets two targets at once, ball 5 and ball 8.
		if(PegueBolaPraia4IA && BolaPraia4GO.transform.parent != MaoDireita)
		{
			if(BolaPraia4GO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = false;
				PegueBolaPraia2IA = false;
				PegueBolaPraia3IA = false;
				PegueBolaPraia4IA = false;
				PegueBolaPraia5IA = true;
				PegueBolaPraia6IA = false;
				PegueBolaPraia7IA = false;
				PegueBolaPraia8IA = true;
			}
			
		}
		if(PegueBolaPraia5IA && BolaPraia5GO.transform.parent != MaoDireita)
		{
			if(BolaPraia5GO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = false;
				PegueBolaPraia2IA = false;
				PegueBolaPraia3IA = false;
				PegueBolaPraia4IA = true;
				PegueBolaPraia5IA = false;
				PegueBolaPraia6IA = false;
				PegueBolaPraia7IA = false;
				PegueBolaPraia8IA = false;
			}
			
		}
		if(PegueBolaPraia6IA && BolaPraia6GO.transform.parent != MaoDireita)
		{
			if(BolaPraia6GO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = false;
				PegueBolaPraia2IA = false;
				PegueBolaPraia3IA = true;
				PegueBolaPraia4IA = false;
				PegueBolaPraia5IA = false;
				PegueBolaPraia6IA = false;
				PegueBolaPraia7IA = false;
				PegueBolaPraia8IA = false;
			}
			
		}
		if(PegueBolaPraia7IA && BolaPraia7GO.transform.parent != MaoDireita)
		{
			if(BolaPraia7GO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = true;
				PegueBolaPraia2IA = false;
				PegueBolaPraia3IA = false;
				PegueBolaPraia4IA = false;
				PegueBolaPraia5IA = false;
				PegueBolaPraia6IA = false;
				PegueBolaPraia7IA = false;
				PegueBolaPraia8IA = false;
			}
			
		}
		if(PegueBolaPraia8IA && BolaPraia8GO.transform.parent != MaoDireita)
		{
			if(BolaPraia8GO.transform.position.y <= 0.11f)
			{
				
			}
			else
			{
				PegueBolaPraiaIA = false;
				PegueBolaPraia2IA = true;
				PegueBolaPraia3IA = false;
				PegueBolaPraia4IA = false;
				PegueBolaPraia5IA = false;
				PegueBolaPraia6IA = false;
				PegueBolaPraia7IA = false;
				PegueBolaPraia8IA = false;
			}
		}

		// A ball becomes the one to face only when nothing is held, the ball has no parent, its
		// height is below 0.11, it is the current target, and no throw or post-throw wait is
		// pending. Each branch makes its flag the only one set.
		if(!IsTrue(Pegou) && BolaPraiaGO.transform.parent == null)
		{
			if(BolaPraiaGO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraiaIA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = true;
					OlheBolaPraia2Bool = false;
					OlheBolaPraia3Bool = false;
					OlheBolaPraia4Bool = false;
					OlheBolaPraia5Bool = false;
					OlheBolaPraia6Bool = false;
					OlheBolaPraia7Bool = false;
					OlheBolaPraia8Bool = false;
				}
				
			}
		}
		if(!IsTrue(Pegou) && BolaPraia2GO.transform.parent == null)
		{
			if(BolaPraia2GO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraia2IA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = false;
					OlheBolaPraia2Bool = true;
					OlheBolaPraia3Bool = false;
					OlheBolaPraia4Bool = false;
					OlheBolaPraia5Bool = false;
					OlheBolaPraia6Bool = false;
					OlheBolaPraia7Bool = false;
					OlheBolaPraia8Bool = false;
				}
				
			}
		}
		if(!IsTrue(Pegou) && BolaPraia3GO.transform.parent == null)
		{
			if(BolaPraia3GO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraia3IA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = false;
					OlheBolaPraia2Bool = false;
					OlheBolaPraia3Bool = true;
					OlheBolaPraia4Bool = false;
					OlheBolaPraia5Bool = false;
					OlheBolaPraia6Bool = false;
					OlheBolaPraia7Bool = false;
					OlheBolaPraia8Bool = false;
				}
				
			}
		}
		if(!IsTrue(Pegou) && BolaPraia4GO.transform.parent == null)
		{
			if(BolaPraia4GO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraia4IA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = false;
					OlheBolaPraia2Bool = false;
					OlheBolaPraia3Bool = false;
					OlheBolaPraia4Bool = true;
					OlheBolaPraia5Bool = false;
					OlheBolaPraia6Bool = false;
					OlheBolaPraia7Bool = false;
					OlheBolaPraia8Bool = false;
				}
				
			}
		}
		if(!IsTrue(Pegou) && BolaPraia5GO.transform.parent == null)
		{
			if(BolaPraia5GO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraia5IA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = false;
					OlheBolaPraia2Bool = false;
					OlheBolaPraia3Bool = false;
					OlheBolaPraia4Bool = false;
					OlheBolaPraia5Bool = true;
					OlheBolaPraia6Bool = false;
					OlheBolaPraia7Bool = false;
					OlheBolaPraia8Bool = false;
				}
				
			}
		}
		if(!IsTrue(Pegou) && BolaPraia6GO.transform.parent == null)
		{
			if(BolaPraia6GO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraia6IA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = false;
					OlheBolaPraia2Bool = false;
					OlheBolaPraia3Bool = false;
					OlheBolaPraia4Bool = false;
					OlheBolaPraia5Bool = false;
					OlheBolaPraia6Bool = true;
					OlheBolaPraia7Bool = false;
					OlheBolaPraia8Bool = false;
				}
				
			}
		}
		if(!IsTrue(Pegou) && BolaPraia7GO.transform.parent == null)
		{
			if(BolaPraia7GO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraia7IA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = false;
					OlheBolaPraia2Bool = false;
					OlheBolaPraia3Bool = false;
					OlheBolaPraia4Bool = false;
					OlheBolaPraia5Bool = false;
					OlheBolaPraia6Bool = false;
					OlheBolaPraia7Bool = true;
					OlheBolaPraia8Bool = false;
				}
				
			}
		}
		if(!IsTrue(Pegou) && BolaPraia8GO.transform.parent == null)
		{
			if(BolaPraia8GO.transform.position.y >= 0.11f)
			{
				
			}
			else
			{
				if(PegueBolaPraia8IA && !IsTrue(LanceObjeto) && !StartTimeLookBall)
				{
					OlheBolaPraiaBool = false;
					OlheBolaPraia2Bool = false;
					OlheBolaPraia3Bool = false;
					OlheBolaPraia4Bool = false;
					OlheBolaPraia5Bool = false;
					OlheBolaPraia6Bool = false;
					OlheBolaPraia7Bool = false;
					OlheBolaPraia8Bool = true;
				}
			}
		}
		
		// While the throw is armed, every grab flag that is set becomes the matching static throw
		// flag, and the post-throw look timer starts.
		if(IsTrue(LanceObjeto))
		{
			StartTimeLookBall = true;
			if(PegueBolaPraia)
			{
				LanceBolaPraia = true;
			}
			if(PegueBolaPraia2)
			{
				LanceBolaPraia2 = true;
			}
			if(PegueBolaPraia3)
			{
				LanceBolaPraia3 = true;
			}
			if(PegueBolaPraia4)
			{
				LanceBolaPraia4 = true;
			}
			if(PegueBolaPraia5)
			{
				LanceBolaPraia5 = true;
			}
			if(PegueBolaPraia6)
			{
				LanceBolaPraia6 = true;
			}
			if(PegueBolaPraia7)
			{
				LanceBolaPraia7 = true;
			}
			if(PegueBolaPraia8)
			{
				LanceBolaPraia8 = true;
			}

			
			Player4MovementIA.IsThrowObject = true;
		}
		else
		{
			Player4MovementIA.IsThrowObject = false;
		}
		
		// Each vector runs from the other object to this one, so LookRotation gives the direction
		// facing away. Adding 180 to the yaw turns it around. For example, another character
		// straight ahead on +Z gives a vector along -Z and a yaw of 180, and 180 + 180 = 360,
		// which faces +Z.
		float distance1 = Vector3.Distance(transform.position, PlayerIA1GO.transform.position);
		float distance2 = Vector3.Distance(transform.position, PlayerIA2GO.transform.position);
		float distance3 = Vector3.Distance(transform.position, PlayerIA3GO.transform.position);
		
		Vector3 relativeCoords1 = transform.position - PlayerIA1GO.transform.position;
		Vector3 relativeCoords2 = transform.position - PlayerIA2GO.transform.position;
		Vector3 relativeCoords3 = transform.position - PlayerIA3GO.transform.position;
		
		Vector3 relativeCoordsBolaPraia = transform.position - BolaPraiaGO.transform.position;
		Vector3 relativeCoordsBolaPraia2 = transform.position - BolaPraia2GO.transform.position;
		Vector3 relativeCoordsBolaPraia3 = transform.position - BolaPraia3GO.transform.position;
		Vector3 relativeCoordsBolaPraia4 = transform.position - BolaPraia4GO.transform.position;
		Vector3 relativeCoordsBolaPraia5 = transform.position - BolaPraia5GO.transform.position;
		Vector3 relativeCoordsBolaPraia6 = transform.position - BolaPraia6GO.transform.position;
		Vector3 relativeCoordsBolaPraia7 = transform.position - BolaPraia7GO.transform.position;
		Vector3 relativeCoordsBolaPraia8 = transform.position - BolaPraia8GO.transform.position;
		
		
		// Exactly one flag is chosen only when one distance is strictly smallest. Equal distances
		// leave the previous choice in place.
		if(distance1 < distance2 && distance1 < distance3)
		{
			OlhePlayerIA1Bool = true;
			OlhePlayerIA2Bool = false;
			OlhePlayerIA3Bool = false;
		}
		if(distance2 < distance1 && distance2 < distance3)
		{
			OlhePlayerIA2Bool = true;
			OlhePlayerIA1Bool = false;
			OlhePlayerIA3Bool = false;
		}
		if(distance3 < distance2 && distance3 < distance1)
		{
			OlhePlayerIA3Bool = true;
			OlhePlayerIA2Bool = false;
			OlhePlayerIA1Bool = false;
		}
		
		// No turning happens while the respawn flag is set.
		if(!LifeP4IA.Respaw)
		{
			// While holding, only the yaw is replaced, so pitch and roll from the current rotation
			// are kept.
			if(IsTrue(Pegou))
			{
				if(OlhePlayerIA1Bool)
				{
					PlayerQuat = Quaternion.LookRotation(relativeCoords1);
					Quaternion rotation = transform.rotation;
					Vector3 euler = rotation.eulerAngles;
					euler.y = PlayerQuat.eulerAngles.y + 180;
					rotation.eulerAngles = euler;
					transform.rotation = rotation;
					
				}
				if(OlhePlayerIA2Bool)
				{
					
					PlayerQuat = Quaternion.LookRotation(relativeCoords2);
					Quaternion rotation = transform.rotation;
					Vector3 euler = rotation.eulerAngles;
					euler.y = PlayerQuat.eulerAngles.y + 180;
					rotation.eulerAngles = euler;
					transform.rotation = rotation;
					
				}
				if(OlhePlayerIA3Bool)
				{
					
					PlayerQuat = Quaternion.LookRotation(relativeCoords3);
					Quaternion rotation = transform.rotation;
					Vector3 euler = rotation.eulerAngles;
					euler.y = PlayerQuat.eulerAngles.y + 180;
					rotation.eulerAngles = euler;
					transform.rotation = rotation;
					
				}
			}
			
			// CanTurn is cleared while facing a ball, and it is set back to true on each step a
			// ball is held in the hand.
			if(OlheBolaPraiaBool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
			if(OlheBolaPraia2Bool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia2);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
			if(OlheBolaPraia3Bool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia3);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
			if(OlheBolaPraia4Bool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia4);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
			if(OlheBolaPraia5Bool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia5);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
			if(OlheBolaPraia6Bool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia6);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
			if(OlheBolaPraia7Bool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia7);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
			if(OlheBolaPraia8Bool)
			{
				Player4MovementIA.CanTurn = false;
				
				OlheBolaPraia = Quaternion.LookRotation(relativeCoordsBolaPraia8);
				Quaternion rotation = transform.rotation;
				Vector3 euler = rotation.eulerAngles;
				euler.y = OlheBolaPraia.eulerAngles.y + 180;
				rotation.eulerAngles = euler;
				transform.rotation = rotation;
				
			}
		}
		
		// Facing stops once that ball is parented to the hand.
		if(OlheBolaPraiaBool)
		{
			if(BolaPraiaGO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraiaBool = false;
			}
		}
		if(OlheBolaPraia2Bool)
		{
			if(BolaPraia2GO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraia2Bool = false;
			}
		}
		if(OlheBolaPraia3Bool)
		{
			if(BolaPraia3GO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraia3Bool = false;
			}
		}
		if(OlheBolaPraia4Bool)
		{
			if(BolaPraia4GO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraia4Bool = false;
			}
		}
		if(OlheBolaPraia5Bool)
		{
			if(BolaPraia5GO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraia5Bool = false;
			}
		}
		if(OlheBolaPraia6Bool)
		{
			if(BolaPraia6GO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraia6Bool = false;
			}
		}
		if(OlheBolaPraia7Bool)
		{
			if(BolaPraia7GO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraia7Bool = false;
			}
		}
		if(OlheBolaPraia8Bool)
		{
			if(BolaPraia8GO.transform.parent == MaoDireita.transform)
			{
				OlheBolaPraia8Bool = false;
			}
		}
		
		
		if(TimeBoolPegueObject)
		{
			TempoPegar -= Time.fixedDeltaTime;
		}

		// ThrowObject is triggered on every step a throw flag stays set, until the release window
		// clears the flag.
		if(LanceBolaPraia || LanceBolaPraia2 ||LanceBolaPraia3 ||LanceBolaPraia4 ||LanceBolaPraia5 ||LanceBolaPraia6 ||LanceBolaPraia7 ||LanceBolaPraia8)
		{
			TempoLancar -= Time.fixedDeltaTime;
			PlayerAnimator.SetTrigger("ThrowObject");
		}


		// The grab flag is set only inside this window, and only while the body is facing that
		// ball. If the look flag is cleared before TempoPegar passes 0.84, the ball is never
		// grabbed.
		if(OlheBolaPraiaBool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia)
				{
					PegueBolaPraia = true;
				}
			}
		}
		if(OlheBolaPraia2Bool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia2)
				{
					PegueBolaPraia2 = true;
				}
			}
		}
		if(OlheBolaPraia3Bool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia3)
				{
					PegueBolaPraia3 = true;
				}
			}
		}
		if(OlheBolaPraia4Bool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia4)
				{
					PegueBolaPraia4 = true;
				}
			}
		}
		if(OlheBolaPraia5Bool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia5)
				{
					PegueBolaPraia5 = true;
				}
			}
		}
		if(OlheBolaPraia6Bool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia6)
				{
					PegueBolaPraia6 = true;
				}
			}
		}
		if(OlheBolaPraia7Bool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia7)
				{
					PegueBolaPraia7 = true;
				}
			}
		}
		if(OlheBolaPraia8Bool)
		{
			if(TempoPegar >= 0.84f || TempoPegar <= 0.74f )
			{
				
			}
			else
			{
				if(!PegueBolaPraia8)
				{
					PegueBolaPraia8 = true;
				}
			}
		}
		
		// The ray only reaches 0.35 units along RayTrans.forward, so the body has to be facing the
		// ball and almost touching it. Only the first collider hit is compared with the eight
		// balls.
		if (Physics.Raycast (RayTrans.transform.position,RayTrans.transform.forward , out Colidido,0.35f)) 
		{
			if(Colidido.transform.gameObject == BolaPraiaGO)
			{
				// The ball must not be marked as causing damage or as owned, nothing may be held,
				// and it must be the current target. Balls 2 to 8 additionally need
				// CaptureTheFlagP1.PegouFlag not to be true.
				if(!BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraiaTemDono && !IsTrue(Pegou) && PegueBolaPraiaIA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					// The same test requires the ownership flag to be false, so setting it here
					// makes the block run once per pick-up even if the ray keeps hitting the ball.
					BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = true;
					
					// Starts the take animation only if no earlier one has finished its 0.3 s wait
					// without a throw or drop since.
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
					}
					
					// Starts the TempoPegar countdown that drives the grab window and the
					// parenting.
					TimeBoolPegueObject = true;
					
					TimeLookBall = 1;
				}
					
			}
			
			if(Colidido.transform.gameObject == BolaPraia2GO)
			{
				if(!BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia2TemDono && !IsTrue(Pegou) && !IsTrue(CaptureTheFlagP1.PegouFlag) && PegueBolaPraia2IA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = true;
					
					
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
					}
					
					TimeBoolPegueObject = true;
					
					Player4MovementIA.GoMoveIA = false;
					
					TimeLookBall = 1;
				}
					
			}
			if(Colidido.transform.gameObject == BolaPraia3GO)
			{
				if(!BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia3TemDono && !IsTrue(Pegou) && !IsTrue(CaptureTheFlagP1.PegouFlag) && PegueBolaPraia3IA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = true;
					
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
					}
					
					TimeBoolPegueObject = true;
					
					Player4MovementIA.GoMoveIA = false;
					
					TimeLookBall = 1;
				}
					
			}
			if(Colidido.transform.gameObject == BolaPraia4GO)
			{
				if(!BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia4TemDono && !IsTrue(Pegou) && !IsTrue(CaptureTheFlagP1.PegouFlag) && PegueBolaPraia4IA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = true;
					
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
					}
					
					TimeBoolPegueObject = true;
					
					Player4MovementIA.GoMoveIA = false;
					
					TimeLookBall = 1;
				}
					
			}
			if(Colidido.transform.gameObject == BolaPraia5GO)
			{
				if(!BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia5TemDono && !IsTrue(Pegou) && !IsTrue(CaptureTheFlagP1.PegouFlag) && PegueBolaPraia5IA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = true;
					
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
					}
					
					TimeBoolPegueObject = true;
					
					Player4MovementIA.GoMoveIA = false;
					
					TimeLookBall = 1;
				}
					
			}
			if(Colidido.transform.gameObject == BolaPraia6GO)
			{
				if(!BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia6TemDono && !IsTrue(Pegou) && !IsTrue(CaptureTheFlagP1.PegouFlag) && PegueBolaPraia6IA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = true;
					
					
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
					}
					
					TimeBoolPegueObject = true;
					
					Player4MovementIA.GoMoveIA = false;
					
					TimeLookBall = 1;
				}
					
			}
			if(Colidido.transform.gameObject == BolaPraia7GO)
			{
				if(!BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia7TemDono && !IsTrue(Pegou) && !IsTrue(CaptureTheFlagP1.PegouFlag) && PegueBolaPraia7IA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = true;
					
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
					}
					
					TimeBoolPegueObject = true;
					
					Player4MovementIA.GoMoveIA = false;
					
					TimeLookBall = 1;
				}
					
			}
			if(Colidido.transform.gameObject == BolaPraia8GO)
			{
				if(!BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia8TemDono && !IsTrue(Pegou) && !IsTrue(CaptureTheFlagP1.PegouFlag) && PegueBolaPraia8IA)
				{
					Player4MovementIA.IsTakeObject = true;
					
					BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = true;
					
					if(!EvitarLoop)
					{
						StartCoroutine(CallAnimationTakeBall());
						
					}
					
					TimeBoolPegueObject = true;
					
					Player4MovementIA.GoMoveIA = false;
					
					TimeLookBall = 1;
				}
					
			}
		}
		// TempoPegar is not reset by parenting, and it stops counting once TimeBoolPegueObject is
		// cleared. This block therefore runs again on every step until a throw or drop resets the
		// timer, reapplying the parent, the local offset, IgnoreCollision and CanTurn each time.
		if(TempoPegar >= 0.57f )
		{

		}
		else
		{
			if(PegueBolaPraia)
			{
				Player4MovementIA.IsTakeObject = false;
				// The ball is parented before it is placed, because localPosition is measured from
				// MaoDireita.
				BolaPraiaGO.transform.parent = MaoDireita;
				
				ParentBolaPraia();
				
				TimeBoolPegueObject = false;
				
				BolaPraiaRig.drag = (0.5f);
				BolaPraiaGO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				// Only ball 1 also has its local rotation reset, to zero.
				Quaternion rotation = BolaPraiaGO.transform.localRotation;
				Vector3 euler = new Vector3(0, 0, 0);
				rotation.eulerAngles = euler;
				BolaPraiaGO.transform.localRotation = rotation;
				BolaPraiaRig.useGravity = false;
				BolaPraiaRig.freezeRotation = true;
				// FreezeAll together with gravity off keeps the physics engine from moving the
				// ball away from the hand while it is carried.
				BolaPraiaRig.constraints = RigidbodyConstraints.FreezeAll;
				Pegou = true;
				
				Player4MovementIA.CanTurn = true;
				
			}
			if(PegueBolaPraia2)
			{
				Player4MovementIA.IsTakeObject = false;
				BolaPraia2GO.transform.parent = MaoDireita;
				
				ParentBolaPraia2();
				
				TimeBoolPegueObject = false;
				
				BolaPraia2Rig.drag = (0.5f);
				BolaPraia2GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				
				BolaPraia2Rig.useGravity = false;
				BolaPraia2Rig.freezeRotation = true;
				BolaPraia2Rig.constraints = RigidbodyConstraints.FreezeAll;
				Pegou = true;
				
				Player4MovementIA.CanTurn = true;
				
			}
			if(PegueBolaPraia3)
			{
				Player4MovementIA.IsTakeObject = false;
				BolaPraia3GO.transform.parent = MaoDireita;
				
				ParentBolaPraia3();
				
				TimeBoolPegueObject = false;
				
				BolaPraia3Rig.drag = (0.5f);
				BolaPraia3GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				
				BolaPraia3Rig.useGravity = false;
				BolaPraia3Rig.freezeRotation = true;
				BolaPraia3Rig.constraints = RigidbodyConstraints.FreezeAll;
				Pegou = true;
				
				Player4MovementIA.CanTurn = true;
				
			}
			if(PegueBolaPraia4)
			{
				Player4MovementIA.IsTakeObject = false;
				BolaPraia4GO.transform.parent = MaoDireita;
				
				ParentBolaPraia4();
				
				TimeBoolPegueObject = false;
				
				BolaPraia4Rig.drag = (0.5f);
				BolaPraia4GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				
				BolaPraia4Rig.useGravity = false;
				BolaPraia4Rig.freezeRotation = true;
				BolaPraia4Rig.constraints = RigidbodyConstraints.FreezeAll;
				
				Pegou = true;

				Player4MovementIA.CanTurn = true;
				
			}
			if(PegueBolaPraia5)
			{
				Player4MovementIA.IsTakeObject = false;
				BolaPraia5GO.transform.parent = MaoDireita;
				
				ParentBolaPraia5();
				
				TimeBoolPegueObject = false;
				
				BolaPraia5Rig.drag = (0.5f);
				BolaPraia5GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				
				BolaPraia5Rig.useGravity = false;
				BolaPraia5Rig.freezeRotation = true;
				BolaPraia5Rig.constraints = RigidbodyConstraints.FreezeAll;
				Pegou = true;


				Player4MovementIA.CanTurn = true;


			}
			if(PegueBolaPraia6)
			{
				Player4MovementIA.IsTakeObject = false;
				BolaPraia6GO.transform.parent = MaoDireita;
				
				ParentBolaPraia6();
				
				TimeBoolPegueObject = false;
				
				BolaPraia6Rig.drag = (0.5f);
				BolaPraia6GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				
				
				BolaPraia6Rig.useGravity = false;
				BolaPraia6Rig.freezeRotation = true;
				BolaPraia6Rig.constraints = RigidbodyConstraints.FreezeAll;
				Pegou = true;

				Player4MovementIA.CanTurn = true;
			}
			if(PegueBolaPraia7)
			{
				Player4MovementIA.IsTakeObject = false;
				BolaPraia7GO.transform.parent = MaoDireita;
				
				ParentBolaPraia7();
				
				TimeBoolPegueObject = false;
				
				BolaPraia7Rig.drag = (0.5f);
				BolaPraia7GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				
				BolaPraia7Rig.useGravity = false;
				BolaPraia7Rig.freezeRotation = true;
				BolaPraia7Rig.constraints = RigidbodyConstraints.FreezeAll;
				Pegou = true;


				Player4MovementIA.CanTurn = true;

			}
			if(PegueBolaPraia8)
			{
				Player4MovementIA.IsTakeObject = false;
				BolaPraia8GO.transform.parent = MaoDireita;
				
				ParentBolaPraia8();
				
				TimeBoolPegueObject = false;
				
				BolaPraia8Rig.drag = (0.5f);
				BolaPraia8GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
				
				BolaPraia8Rig.useGravity = false;
				BolaPraia8Rig.freezeRotation = true;
				BolaPraia8Rig.constraints = RigidbodyConstraints.FreezeAll;
				Pegou = true;

				Player4MovementIA.CanTurn = true;

			}
		}
		
		
		// The release window is 0.62 to 0.72 on TempoLancar, and the release resets it to 1, so
		// each ball is released once per throw.
		if(TempoLancar >= 0.72f || TempoLancar <= 0.62f )
		{
			
		}
		else
		{
			// The ball is released in this order: unfreeze, launch at 23 units per second along
			// MaoDireitaLanca, play the sound, free ownership, restore collisions later, mark it
			// as causing damage, reset both timers and clear the hold. The velocity is set before
			// the ball is unparented, and the new target is set at the end.
			if(LanceBolaPraia)
			{
				LanceBolaPraia = false;
				BolaPraiaRig.freezeRotation = false;
				BolaPraiaRig.constraints = RigidbodyConstraints.None;
				BolaPraiaRig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
				
				// Runs after this step, so the body colliders keep ignoring the ball until the
				// coroutine resumes on a later frame.
				StartCoroutine(ParentNullBolaPraia());
				
				BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraiaRig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia = false;
				
				BolaPraiaGO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				// The next target after throwing ball 1 is ball 5. Each release names a fixed next
				// ball: 2 goes to 6, 3 to 7, 4 to 8, 5 to 4, 6 to 3, 7 to 1 and 8 to 2.
				PegueBolaPraia5IA = true;
			}
			if(LanceBolaPraia2)
			{
				LanceBolaPraia2 = false;
				BolaPraia2Rig.freezeRotation = false;
				BolaPraia2Rig.constraints = RigidbodyConstraints.None;
				BolaPraia2Rig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia2());
				
				BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraia2Rig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia2 = false;
				
				BolaPraia2GO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia6IA = true;
			}
			if(LanceBolaPraia3)
			{
				LanceBolaPraia3 = false;
				BolaPraia3Rig.freezeRotation = false;
				BolaPraia3Rig.constraints = RigidbodyConstraints.None;
				BolaPraia3Rig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia3());
				
				BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraia3Rig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia3 = false;
				
				BolaPraia3GO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia7IA = true;
			}
			if(LanceBolaPraia4)
			{
				LanceBolaPraia4 = false;
				BolaPraia4Rig.freezeRotation = false;
				BolaPraia4Rig.constraints = RigidbodyConstraints.None;
				BolaPraia4Rig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia4());
				
				BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraia4Rig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia4 = false;
				
				BolaPraia4GO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia8IA = true;
			}
			if(LanceBolaPraia5)
			{
				LanceBolaPraia5 = false;
				BolaPraia5Rig.freezeRotation = false;
				BolaPraia5Rig.constraints = RigidbodyConstraints.None;
				BolaPraia5Rig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia5());
				
				BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraia5Rig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia5 = false;
				
				BolaPraia5GO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia4IA = true;
			}
			if(LanceBolaPraia6)
			{
				LanceBolaPraia6 = false;
				BolaPraia6Rig.freezeRotation = false;
				BolaPraia6Rig.constraints = RigidbodyConstraints.None;
				BolaPraia6Rig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia6());
				
				BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraia6Rig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia6 = false;
				
				BolaPraia6GO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia3IA = true;
			}
			if(LanceBolaPraia7)
			{
				LanceBolaPraia7 = false;
				BolaPraia7Rig.freezeRotation = false;
				BolaPraia7Rig.constraints = RigidbodyConstraints.None;
				BolaPraia7Rig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia7());
				
				BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraia7Rig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia7 = false;
				
				BolaPraia7GO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraiaIA = true;
			}
			
			if(LanceBolaPraia8)
			{
				LanceBolaPraia8 = false;
				BolaPraia8Rig.freezeRotation = false;
				BolaPraia8Rig.constraints = RigidbodyConstraints.None;
				BolaPraia8Rig.velocity = MaoDireitaLanca.transform.forward * 23;
				ThisAudioSource.PlayOneShot(AttackSound);
				BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia8());
				
				BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos = true;
				
				EvitarLoop = false;
				
				BolaPraia8Rig.useGravity = true;
				
				TempoLancar = 1;
				
				TempoPegar = 1;
				
				PegueBolaPraia8 = false;
				
				BolaPraia8GO.transform.parent = null;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia2IA = true;
			}
		}
		
		// On respawn every timer and flag is reset, whether or not a ball is held. Any ball still
		// in the hand is then dropped.
		if(LifeP4IA.Respaw)
		{
			TimeBoolPegueObject = false;

			TempoLancar = 1;
				
			TempoPegar = 1;
			
			TimeIALanceObjeto = 1;
			
			OlheBolaPraiaBool = false;
			OlheBolaPraia2Bool = false;
			OlheBolaPraia3Bool = false;
			OlheBolaPraia4Bool = false;
			OlheBolaPraia5Bool = false;
			OlheBolaPraia6Bool = false;
			OlheBolaPraia7Bool = false;
			OlheBolaPraia8Bool = false;
			
			PegueBolaPraia = false;
			PegueBolaPraia2 = false;
			PegueBolaPraia3 = false;
			PegueBolaPraia4 = false;
			PegueBolaPraia5 = false;
			PegueBolaPraia6 = false;
			PegueBolaPraia7 = false;
			PegueBolaPraia8 = false;
			
			LanceBolaPraia = false;
			LanceBolaPraia2 = false;
			LanceBolaPraia3 = false;
			LanceBolaPraia4 = false;
			LanceBolaPraia5 = false;
			LanceBolaPraia6 = false;
			LanceBolaPraia7 = false;
			LanceBolaPraia8 = false;
			
			Pegou = false;
			LanceObjeto = false;

			// A drop uses a slow push of 3 along DropObject and, unlike a throw, does not mark the
			// ball as causing damage. The next target here is ball 7.
			if(BolaPraiaGO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraiaGO.transform.parent = null;
				
				
				BolaPraiaRig.useGravity = true;
				
				BolaPraiaRig.freezeRotation = false;
				BolaPraiaRig.constraints = RigidbodyConstraints.None;
				BolaPraiaRig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
				
				StartCoroutine(ParentNullBolaPraia());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia7IA = true;
				
			}
			if(BolaPraia2GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraia2GO.transform.parent = null;
				
				
				BolaPraia2Rig.useGravity = true;
				
				BolaPraia2Rig.freezeRotation = false;
				BolaPraia2Rig.constraints = RigidbodyConstraints.None;
				BolaPraia2Rig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia2());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia2 = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia8IA = true;
				
			}
			if(BolaPraia3GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraia3GO.transform.parent = null;
				
				
				BolaPraia3Rig.useGravity = true;
				
				BolaPraia3Rig.freezeRotation = false;
				BolaPraia3Rig.constraints = RigidbodyConstraints.None;
				BolaPraia3Rig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia3());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia3 = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia5IA = true;
				
			}
			if(BolaPraia4GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraia4GO.transform.parent = null;
				
				
				BolaPraia4Rig.useGravity = true;
				
				BolaPraia4Rig.freezeRotation = false;
				BolaPraia4Rig.constraints = RigidbodyConstraints.None;
				BolaPraia4Rig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia4());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia4 = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia6IA = true;
				
			}
			if(BolaPraia5GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraia5GO.transform.parent = null;
				
				
				BolaPraia5Rig.useGravity = true;
				
				BolaPraia5Rig.freezeRotation = false;
				BolaPraia5Rig.constraints = RigidbodyConstraints.None;
				BolaPraia5Rig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia5());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia5 = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraiaIA = true;
				
			}
			if(BolaPraia6GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraia6GO.transform.parent = null;
				
				
				BolaPraia6Rig.useGravity = true;
				
				BolaPraia6Rig.freezeRotation = false;
				BolaPraia6Rig.constraints = RigidbodyConstraints.None;
				BolaPraia6Rig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia6());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia6 = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia3IA = true;
				
			}
			if(BolaPraia7GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraia7GO.transform.parent = null;
				
				
				BolaPraia7Rig.useGravity = true;
				
				BolaPraia7Rig.freezeRotation = false;
				BolaPraia7Rig.constraints = RigidbodyConstraints.None;
				BolaPraia7Rig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia7());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia7 = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia2IA = true;
				
			}
			if(BolaPraia8GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				
				
				BolaPraia8GO.transform.parent = null;
				
				
				BolaPraia8Rig.useGravity = true;
				
				BolaPraia8Rig.freezeRotation = false;
				BolaPraia8Rig.constraints = RigidbodyConstraints.None;
				BolaPraia8Rig.velocity = DropObject.transform.forward * 3;
				
				BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = false;
				
				StartCoroutine(ParentNullBolaPraia8());
				
				EvitarLoop = false;
				
				TempoLancar = 1;
				TempoPegar = 1;
				
				PegueBolaPraia8 = false;
				
				Pegou = false;
				
				LanceObjeto = false;
				
				PegueBolaPraia4IA = true;
				
			}


		}
	}

	/// <summary>
	/// Stops the held ball from colliding with the chest, both arms and the head. The parenting
	/// block calls it on every step the ball is held.
	/// </summary>
	public virtual void ParentBolaPraia()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraiaCol);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol);
		Physics.IgnoreCollision(HeadGO, BolaPraiaCol);
	}

	public virtual void ParentBolaPraia2()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia2Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia2Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia2Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia2Col);
	}

	public virtual void ParentBolaPraia3()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia3Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia3Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia3Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia3Col);
	}

	public virtual void ParentBolaPraia4()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia4Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia4Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia4Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia4Col);
	}

	public virtual void ParentBolaPraia5()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia5Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia5Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia5Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia5Col);
	}

	public virtual void ParentBolaPraia6()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia6Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia6Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia6Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia6Col);
	}

	public virtual void ParentBolaPraia7()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia7Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia7Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia7Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia7Col);
	}

	public virtual void ParentBolaPraia8()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia8Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia8Col);
	}

	/// <summary>
	/// WaitForSeconds never resumes before a later frame, so collisions come back only after the
	/// ball has been unparented and given its velocity. Each throw or drop starts its own instance.
	/// </summary>
	public virtual IEnumerator ParentNullBolaPraia()
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraiaCol, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol, false);
		Physics.IgnoreCollision(HeadGO, BolaPraiaCol, false);
	}

	public virtual IEnumerator ParentNullBolaPraia2()
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia2Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia2Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia2Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia2Col, false);
	}

	public virtual IEnumerator ParentNullBolaPraia3()
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia3Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia3Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia3Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia3Col, false);
	}

	public virtual IEnumerator ParentNullBolaPraia4()
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia4Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia4Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia4Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia4Col, false);
	}

	public virtual IEnumerator ParentNullBolaPraia5()
	{
		yield return new WaitForSeconds(0.001f);
		print("volte a colidir");
		Physics.IgnoreCollision(PeitoGO, BolaPraia5Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia5Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia5Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia5Col, false);
	}

	public virtual IEnumerator ParentNullBolaPraia6()
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia6Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia6Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia6Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia6Col, false);
	}

	public virtual IEnumerator ParentNullBolaPraia7()
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia7Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia7Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia7Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia7Col, false);
	}

	public virtual IEnumerator ParentNullBolaPraia8()
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia8Col, false);
	}

	/// <summary>
	/// Fires the TakeObject trigger. After 0.3 s it sets EvitarLoop, which stops further take
	/// animations until a throw or respawn drop sets it back to false.
	/// </summary>
	public virtual IEnumerator CallAnimationTakeBall()
	{
		PlayerAnimator.SetTrigger("TakeObject");
		yield return new WaitForSeconds(0.3f);
		EvitarLoop = true;
	}
}
