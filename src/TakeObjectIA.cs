/*
 * Drives a computer-controlled player that picks up, carries and throws eight scene balls,
 * advancing one physics step at a time. Start caches each ball's GameObject, Rigidbody and
 * Collider by name. FixedUpdate then runs its stages in a fixed order: rotate the target ball,
 * face it, confirm a grab with a short forward ray, attach the ball to MaoDireita, turn toward the
 * nearest of three other players, and launch it. Countdown timers start at 1, fall by
 * fixedDeltaTime and gate each stage. Static flags here and on PlayerMovementIA,
 * BallsCheckStatusPrincipalMenu, LifeP1IA and CaptureTheFlagP1 carry state between this and other
 * scripts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TakeObjectIA : MonoBehaviour {

public AudioSource ThisAudioSource;
public AudioClip AttackSound;
/// <summary>
/// Per-ball throw request, in the same 1 to 8 order as every per-ball group below. Being static,
/// one copy is shared by all instances and visible to other classes. It is raised while LanceObjeto
/// is true for the ball whose PegueBolaPraia flag is still set. It is cleared by the launch, by
/// respawn, or on any step that starts with empty hands.
/// </summary>
public  static  bool LanceBolaPraia  ;//bola da praia esta lancado
public  static  bool LanceBolaPraia2  ;
public  static  bool LanceBolaPraia3  ;
public  static  bool LanceBolaPraia4  ;
public  static  bool LanceBolaPraia5  ;
public  static  bool LanceBolaPraia6  ;
public  static  bool LanceBolaPraia7  ;
public  static  bool LanceBolaPraia8  ;
/// <summary>
/// Per-ball grab flag. It is raised in the TempoPegar window for the ball being faced and stays
/// true for the whole hold, which is how the throw stage knows which ball to launch. Only a throw
/// or respawn clears it.
/// </summary>
public bool PegueBolaPraia  ;
public bool PegueBolaPraia2  ;
public bool PegueBolaPraia3  ;
public bool PegueBolaPraia4  ;
public bool PegueBolaPraia5  ;
public bool PegueBolaPraia6  ;
public bool PegueBolaPraia7  ;
public bool PegueBolaPraia8  ;
/// <summary>
/// Target selectors. They rotate 1 to 8 and back to 1 as targets rise above y 0.11. All of them are
/// cleared on every step a ball is held, and a throw or drop then switches on the next one, so
/// after a throw exactly one is true. They start false unless set in the Inspector.
/// </summary>
public bool PegueBolaPraiaIA  ;
public bool PegueBolaPraia2IA  ;
public bool PegueBolaPraia3IA  ;
public bool PegueBolaPraia4IA  ;
public bool PegueBolaPraia5IA  ;
public bool PegueBolaPraia6IA  ;
public bool PegueBolaPraia7IA  ;
public bool PegueBolaPraia8IA  ;
public bool ColididoBolaPraia  ;
public bool ColididoBolaPraia2  ;
public bool ColididoBolaPraia3  ;
public bool ColididoBolaPraia4  ;
public bool ColididoBolaPraia5  ;
public bool ColididoBolaPraia6  ;
public bool ColididoBolaPraia7  ;
public bool ColididoBolaPraia8  ;
/// <summary>
/// True from the step the ray confirms a grab until the attach block runs. While it is true,
/// TempoPegar falls and GoMoveIA is held false.
/// </summary>
public bool TimeBoolPegueObject = false;
/// <summary>
/// While true, a ray hit does not start CallAnimationTakeBall. That coroutine sets it 0.3 s after
/// firing its trigger, and only a throw or respawn drop clears it.
/// </summary>
public bool EvitarLoop  ;
/// <summary>
/// Declared as object but only ever holds a boxed bool. Every read therefore needs the (bool)
/// cast, and reading it before Start runs would throw.
/// </summary>
public static object LanceObjeto ;
/// <summary>
/// Static: true when any ball is a child of MaoDireita. It is recomputed from the hierarchy at the
/// top of each step. The attach, throw and drop blocks also write it mid-step, so later stages in
/// the same call see the new state.
/// </summary>
public static bool Pegou ;
/// <summary>
/// Filled in Start by scene name. The GO, Rig and Col fields that share a digit all refer to the
/// same ball.
/// </summary>
private GameObject BolaPraiaGO  ;
private GameObject BolaPraia2GO  ;
private GameObject BolaPraia3GO  ;
private GameObject BolaPraia4GO  ;
private GameObject BolaPraia5GO  ;
private GameObject BolaPraia6GO  ;
private GameObject BolaPraia7GO  ;
private GameObject BolaPraia8GO  ;
private Rigidbody BolaPraiaRig  ;
private Rigidbody BolaPraia2Rig  ;
private Rigidbody BolaPraia3Rig  ;
private Rigidbody BolaPraia4Rig  ;
private Rigidbody BolaPraia5Rig  ;
private Rigidbody BolaPraia6Rig  ;
private Rigidbody BolaPraia7Rig  ;
private Rigidbody BolaPraia8Rig  ;
private Collider BolaPraiaCol  ;
private Collider BolaPraia2Col  ;
private Collider BolaPraia3Col  ;
private Collider BolaPraia4Col  ;
private Collider BolaPraia5Col  ;
private Collider BolaPraia6Col  ;
private Collider BolaPraia7Col  ;
private Collider BolaPraia8Col  ;
/// <summary>
/// Found by name in Start. Only their positions are read, to choose which player to face while
/// holding a ball.
/// </summary>
public GameObject PlayerIA1GO  ;
public GameObject PlayerIA2GO  ;
public GameObject PlayerIA3GO  ;
/// <summary>
/// Scratch look rotation toward the nearest player; only its yaw is copied onto this transform.
/// </summary>
public Quaternion PlayerQuat  ;
/// <summary>
/// When one player is strictly nearest, that player's flag alone is true. On a distance tie none of
/// the three tests fires and the previous choice stands.
/// </summary>
public bool OlhePlayerIA1Bool  ;
public bool OlhePlayerIA2Bool   ;
public bool OlhePlayerIA3Bool   ;
/// <summary>
/// Scratch look rotation shared by all eight ball-facing blocks.
/// </summary>
public Quaternion OlheBolaPraia  ;
/// <summary>
/// Face-this-ball flags; each setter clears the other seven. A flag is set only with empty hands,
/// for the current target lying loose below y 0.11. It is cleared once that ball is in the hand. A
/// true flag also opens the grab window for its ball.
/// </summary>
public bool OlheBolaPraiaBool   ;
public bool OlheBolaPraia2Bool   ;
public bool OlheBolaPraia3Bool   ;
public bool OlheBolaPraia4Bool   ;
public bool OlheBolaPraia5Bool   ;
public bool OlheBolaPraia6Bool   ;
public bool OlheBolaPraia7Bool   ;
public bool OlheBolaPraia8Bool   ;
/// <summary>
/// Body colliders that a grabbed ball is made to ignore, so the ball held at the hand offset does
/// not collide with its carrier.
/// </summary>
public Collider PeitoGO  ;
public Collider BracoDireitoGO  ;
public Collider BracoEsquerdoGO  ;
public Collider HeadGO  ;
/// <summary>
/// Origin and direction of the 0.35-unit pickup ray.
/// </summary>
public Transform RayTrans  ;
/// <summary>
/// Its forward vector times 3 is the velocity given to a ball dropped on respawn.
/// </summary>
public Transform DropObject  ;
/// <summary>
/// Its forward vector times 23 is the launch velocity of a thrown ball.
/// </summary>
public Transform MaoDireitaLanca  ;
/// <summary>
/// Parent of a held ball. Comparing each ball's parent with it is how this class decides whether a
/// ball is held.
/// </summary>
public Transform MaoDireita  ;
public Animator PlayerAnimator  ;
/// <summary>
/// Written by Physics.Raycast each step; read only inside the hit branch.
/// </summary>
public RaycastHit Colidido  ;
/// <summary>
/// Grab timer, reset to 1 by a throw or respawn; see the grab-window and attach blocks for the
/// thresholds.
/// </summary>
public float TempoPegar = 1 ;
/// <summary>
/// Throw timer, falling while any LanceBolaPraia flag is up and reset to 1 at launch.
/// </summary>
public float TempoLancar = 1 ;
/// <summary>
/// Hold timer: it falls only while a ball is held and returns to 1 on any step with empty hands, so
/// the delay is measured from each catch.
/// </summary>
public float TimeIALanceObjeto = 1;
/// <summary>
/// While true, TimeLookBall counts down and the AI neither walks nor selects a ball to face. It is
/// set on every step LanceObjeto is true.
/// </summary>
public bool StartTimeLookBall  ;
/// <summary>
/// Set back to 1 by each ray-confirmed grab, so every post-throw pause counts from 1 down past 0.5.
/// At 0.02 s steps that is about 26 steps, against about 15 for the launch, so the AI stays still
/// briefly after letting go.
/// </summary>
public float TimeLookBall = 1 ;	

/// <summary>
/// Statics outlive scene loads and are shared by every instance, so the flags are reset here before
/// the players and balls are looked up.
/// </summary>
public void Start (){
// String-based component lookup. The AudioSource found here plays AttackSound on each throw.
ThisAudioSource = (AudioSource) GetComponent("AudioSource");
PlayerIA1GO = GameObject.Find("PlayerMenuP2");
PlayerIA2GO = GameObject.Find("PlayerMenuP3");
PlayerIA3GO = GameObject.Find("PlayerMenuP4");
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
// GameObject.Find only returns active objects. If a ball name is missing, the chained GetComponent
// calls below dereference null and Start throws, leaving the later fields unset.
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
/// Runs the whole AI once per physics step. Many stages read flags written earlier in the same
/// call, so block order is part of the behaviour. For example, the hold branch clears the target
/// selectors before the throw block picks the next one, and the attach block sets Pegou after the
/// ray test has read it.
/// </summary>
public void FixedUpdate (){
// The decrement comes before the check below, while StartTimeLookBall is only set later in this
// call, so a new pause's first decrement happens on the following step.
if (StartTimeLookBall)
{
	TimeLookBall-=Time.fixedDeltaTime;
}
// The timer is not reset when the pause ends. It keeps its sub-0.5 value until the next
// ray-confirmed grab sets it to 1.
if (!(TimeLookBall>= 0.5f))
{
	StartTimeLookBall=false;
}
// Pegou is rebuilt from the hierarchy rather than carried over. A ball unparented anywhere else
// therefore ends the hold on this step.
if ((BolaPraiaGO.transform.parent==MaoDireita)||(BolaPraia2GO.transform.parent==MaoDireita)||(BolaPraia3GO.transform.parent==MaoDireita)||(BolaPraia4GO.transform.parent==MaoDireita)||(BolaPraia5GO.transform.parent==MaoDireita)||(BolaPraia6GO.transform.parent==MaoDireita)||(BolaPraia7GO.transform.parent==MaoDireita)||(BolaPraia8GO.transform.parent==MaoDireita))
{
	Pegou=true;
}
else
{
	Pegou=false;	
}
// Debug log of the shared movement flag, every physics step.
print("GO MOVE"+PlayerMovementIA.GoMoveIA);
// This test and the next are exact complements, so exactly one of them writes GoMoveIA each step.
// While a ball is held, the hold branch below overwrites the value with false later in this call.
if (!(PegueBolaPraia)&&!(PegueBolaPraia2)&&!(PegueBolaPraia3)&&!(PegueBolaPraia4)&&!(PegueBolaPraia5)&&!(PegueBolaPraia6)&&!(PegueBolaPraia7)&&!(PegueBolaPraia8)&&!(bool) LanceObjeto&&!StartTimeLookBall&&!TimeBoolPegueObject&&!LifeP1IA.Respaw)
{
	PlayerMovementIA.GoMoveIA = true;	
}
if ((PegueBolaPraia)||(PegueBolaPraia2)||(PegueBolaPraia3)||(PegueBolaPraia4)||(PegueBolaPraia5)||(PegueBolaPraia6)||(PegueBolaPraia7)||(PegueBolaPraia8)||(bool) LanceObjeto||StartTimeLookBall||TimeBoolPegueObject||LifeP1IA.Respaw)
{
	PlayerMovementIA.GoMoveIA = false;
}
// With empty hands, any pending throw is discarded and the hold timer restarts from 1.
if (!Pegou )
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
	TimeIALanceObjeto-=Time.fixedDeltaTime;
// The window is strict at both ends and only switches LanceObjeto on; it stays on until the launch
// or a respawn. Example: at 0.02 s steps the timer first reads 0.48 on the 26th held step, inside
// (0.2, 0.5), so the throw starts about half a second after the catch.
if (!(TimeIALanceObjeto >= 0.5f) && !(TimeIALanceObjeto <= 0.2f))
{
	LanceObjeto = true;
}
OlheBolaPraiaBool = false;
OlheBolaPraia2Bool = false;
OlheBolaPraia3Bool = false;
OlheBolaPraia4Bool = false;
OlheBolaPraia5Bool = false;
OlheBolaPraia6Bool = false;
OlheBolaPraia7Bool = false;
OlheBolaPraia8Bool = false;
// Clearing every selector here is what lets the throw or drop block below make its next-ball
// choice the only target.
PegueBolaPraiaIA = false;
PegueBolaPraia2IA = false;
PegueBolaPraia3IA = false;
PegueBolaPraia4IA = false;
PegueBolaPraia5IA = false;
PegueBolaPraia6IA = false;
PegueBolaPraia7IA = false;
PegueBolaPraia8IA = false;
// The LanceObjeto block later in this call sets this true again when a throw is pending, and that
// later write is the value the step ends with.
PlayerMovementIA.IsThrowObject = false;
PlayerMovementIA.GoMoveIA = false;
}
// Target rotation: if the current target is not in the hand and sits above y 0.11, the target
// moves to the next ball. The tests run in sequence, so a switch can cascade. With balls 1 and 2
// both high, the target goes 1 to 2 to 3 in one step. A ball at exactly 0.11 neither advances the
// target nor gets faced.
if ((PegueBolaPraiaIA)&&BolaPraiaGO.transform.parent!=MaoDireita)
{
	if (BolaPraiaGO.transform.position.y > 0.11f)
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
if ((PegueBolaPraia2IA)&&BolaPraia2GO.transform.parent!=MaoDireita)
{
	if (BolaPraia2GO.transform.position.y > 0.11f)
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
if ((PegueBolaPraia3IA)&&BolaPraia3GO.transform.parent!=MaoDireita)
{
	if (BolaPraia3GO.transform.position.y > 0.11f)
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
if ((PegueBolaPraia4IA)&&BolaPraia4GO.transform.parent!=MaoDireita)
{
	if (BolaPraia4GO.transform.position.y > 0.11f)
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
if ((PegueBolaPraia5IA)&&BolaPraia5GO.transform.parent!=MaoDireita)
{
	if (BolaPraia5GO.transform.position.y > 0.11f)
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
if ((PegueBolaPraia6IA)&&BolaPraia6GO.transform.parent!=MaoDireita)
{
	if (BolaPraia6GO.transform.position.y > 0.11f)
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
if ((PegueBolaPraia7IA)&&BolaPraia7GO.transform.parent!=MaoDireita)
{
		if (BolaPraia7GO.transform.position.y > 0.11f)
	{
PegueBolaPraiaIA = false;
PegueBolaPraia2IA = false;
PegueBolaPraia3IA = false;
PegueBolaPraia4IA = false;
PegueBolaPraia5IA = false;
PegueBolaPraia6IA = false;
PegueBolaPraia7IA = false;
PegueBolaPraia8IA = true;
	}
}
// Wraps back to the first ball. Its test has already run this step, so any cascade pauses there
// until the next call.
if ((PegueBolaPraia8IA)&&BolaPraia8GO.transform.parent!=MaoDireita)
{
	if (BolaPraia8GO.transform.position.y > 0.11f)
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

// Facing selection: only with empty hands, for a loose ball below y 0.11 that is the current
// target. It is skipped while a throw is pending or the post-throw pause runs. Each block clears
// the other seven flags, so at most one ball is faced.
if (!Pegou && BolaPraiaGO.transform.parent==null)
{
	if (BolaPraiaGO.transform.position.y < 0.11f && PegueBolaPraiaIA && !(bool) LanceObjeto && !StartTimeLookBall)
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
if (!Pegou && BolaPraia2GO.transform.parent==null)
{
	if (BolaPraia2GO.transform.position.y < 0.11f && PegueBolaPraia2IA && !(bool) LanceObjeto && !StartTimeLookBall)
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
if (!Pegou && BolaPraia3GO.transform.parent==null)
{
	if (BolaPraia3GO.transform.position.y < 0.11f && PegueBolaPraia3IA && !(bool) LanceObjeto && !StartTimeLookBall)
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

if (!Pegou && BolaPraia4GO.transform.parent==null)
{
	if (BolaPraia4GO.transform.position.y < 0.11f && PegueBolaPraia4IA && !(bool) LanceObjeto && !StartTimeLookBall)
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

if (!Pegou && BolaPraia5GO.transform.parent==null)
{
	if (BolaPraia5GO.transform.position.y < 0.11f && PegueBolaPraia5IA && !(bool) LanceObjeto && !StartTimeLookBall)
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


if (!Pegou && BolaPraia6GO.transform.parent==null)
{
	if (BolaPraia6GO.transform.position.y < 0.11f && PegueBolaPraia6IA && !(bool) LanceObjeto && !StartTimeLookBall)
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

if (!Pegou && BolaPraia7GO.transform.parent==null)
{
	if (BolaPraia7GO.transform.position.y < 0.11f && PegueBolaPraia7IA && !(bool) LanceObjeto && !StartTimeLookBall)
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

if (!Pegou && BolaPraia8GO.transform.parent==null)
{
	if (BolaPraia8GO.transform.position.y < 0.11f && PegueBolaPraia8IA && !(bool) LanceObjeto && !StartTimeLookBall)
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


// Pending throw: starts the post-throw pause and raises the throw flag for the ball whose grab
// flag is still set, which is the held one. It also marks the throw on PlayerMovementIA.
if ((bool) LanceObjeto)
{
StartTimeLookBall = true;
if (PegueBolaPraia)
{
	LanceBolaPraia = true;
}
if (PegueBolaPraia2)
{
	LanceBolaPraia2 = true;
}
if (PegueBolaPraia3)
{
	LanceBolaPraia3 = true;
}
if (PegueBolaPraia4)
{
	LanceBolaPraia4 = true;
}
if (PegueBolaPraia5)
{
	LanceBolaPraia5 = true;
}
if (PegueBolaPraia6)
{
	LanceBolaPraia6 = true;
}
if (PegueBolaPraia7)
{
	LanceBolaPraia7 = true;
}
if (PegueBolaPraia8)
{
	LanceBolaPraia8 = true;
}
PlayerMovementIA.IsThrowObject = true;
}
else
{
PlayerMovementIA.IsThrowObject = false;
}
// Each difference vector below points from the other object to this player. The turning code
// therefore adds 180 degrees to the yaw it derives.
float distPlayerIA1 = Vector3.Distance(transform.position, PlayerIA1GO.transform.position);
float distPlayerIA2 = Vector3.Distance(transform.position, PlayerIA2GO.transform.position);
float distPlayerIA3 = Vector3.Distance(transform.position, PlayerIA3GO.transform.position);

Vector3 DistPlayerIAVect = transform.position - PlayerIA1GO.transform.position ;
Vector3 DistPlayerIAVect2 = transform.position - PlayerIA2GO.transform.position ;
Vector3 DistPlayerIAVect3 = transform.position - PlayerIA3GO.transform.position ;
Vector3 DistPlayerIAVect4 = transform.position - BolaPraiaGO.transform.position ;
Vector3 DistPlayerIAVect5 = transform.position - BolaPraia2GO.transform.position ;
Vector3 DistPlayerIAVect6 = transform.position - BolaPraia3GO.transform.position ;
Vector3 DistPlayerIAVect7 = transform.position - BolaPraia4GO.transform.position ;
Vector3 DistPlayerIAVect8 = transform.position - BolaPraia5GO.transform.position ;
Vector3 DistPlayerIAVect9 = transform.position - BolaPraia6GO.transform.position ;
Vector3 DistPlayerIAVect10 = transform.position - BolaPraia7GO.transform.position ;
Vector3 DistPlayerIAVect11 = transform.position - BolaPraia8GO.transform.position ;

// Only a strict minimum counts. With distances 4, 4 and 6, none of the three blocks fires and last
// step's flags remain.
if (distPlayerIA1 < distPlayerIA2 && distPlayerIA1 < distPlayerIA3)                
{
OlhePlayerIA1Bool = true;
OlhePlayerIA2Bool  = false;
OlhePlayerIA3Bool  = false;
}

if (distPlayerIA2 < distPlayerIA1 && distPlayerIA2 < distPlayerIA3)                
{	
OlhePlayerIA2Bool  = true;
OlhePlayerIA1Bool = false;
OlhePlayerIA3Bool  = false;
}

if (distPlayerIA3 < distPlayerIA2 && distPlayerIA3 < distPlayerIA1)                
{
OlhePlayerIA3Bool  = true;
OlhePlayerIA2Bool  = false;
OlhePlayerIA1Bool = false;
}

// All turning is skipped while LifeP1IA.Respaw is set.
if(((!LifeP1IA.Respaw)))
{
// Holding: turn toward the nearest player, changing yaw only. Example: a player straight ahead on
// +Z gives the vector (0,0,-d). LookRotation yields yaw 180, and adding 180 gives 360, the same
// heading as 0, which faces that player.
if (Pegou)
{
if (OlhePlayerIA1Bool)
{
PlayerQuat = Quaternion.LookRotation(DistPlayerIAVect);
var zAxis = PlayerQuat.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis, transform.rotation.eulerAngles.z);
} 
if (OlhePlayerIA2Bool)
{
PlayerQuat = Quaternion.LookRotation(DistPlayerIAVect2);
var zAxis2 = PlayerQuat.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis2, transform.rotation.eulerAngles.z);
} 
if (OlhePlayerIA3Bool)
{
PlayerQuat = Quaternion.LookRotation(DistPlayerIAVect3);
var zAxis3 = PlayerQuat.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis3, transform.rotation.eulerAngles.z);
} 

}

// Facing a ball uses the same reversed vector and yaw turn. CanTurn stays false from here until
// the attach block sets it true.
if (OlheBolaPraiaBool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect4);
var zAxis1 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis1, transform.rotation.eulerAngles.z);
}

if (OlheBolaPraia2Bool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect5);
var zAxis2 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis2, transform.rotation.eulerAngles.z);
}

if (OlheBolaPraia3Bool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect6);
var zAxis3 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis3, transform.rotation.eulerAngles.z);
}
if (OlheBolaPraia4Bool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect7);
var zAxis4 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis4, transform.rotation.eulerAngles.z);
}

if (OlheBolaPraia5Bool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect8);
var zAxis5 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis5, transform.rotation.eulerAngles.z);
}

if (OlheBolaPraia6Bool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect9);
var zAxis6 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis6, transform.rotation.eulerAngles.z);
}

if (OlheBolaPraia7Bool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect10);
var zAxis7 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis7, transform.rotation.eulerAngles.z);
}

if (OlheBolaPraia8Bool)
{
PlayerMovementIA.CanTurn = false;
OlheBolaPraia = Quaternion.LookRotation(DistPlayerIAVect11);
var zAxis8 = OlheBolaPraia.eulerAngles.y + 180;//SOMA 180 GRAUS NO EIXO Y
transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, zAxis8, transform.rotation.eulerAngles.z);
}

}

// Once the faced ball is in the hand its flag is dropped, which also closes that ball's grab
// window below.
if (OlheBolaPraiaBool && BolaPraiaGO.transform.parent==MaoDireita.transform)
{
OlheBolaPraiaBool = false;
}
if (OlheBolaPraia2Bool && BolaPraia2GO.transform.parent==MaoDireita.transform)
{
OlheBolaPraia2Bool = false;
}
if (OlheBolaPraia3Bool && BolaPraia3GO.transform.parent==MaoDireita.transform)
{
OlheBolaPraia3Bool = false;
}
if (OlheBolaPraia4Bool && BolaPraia4GO.transform.parent==MaoDireita.transform)
{
OlheBolaPraia4Bool = false;
}
if (OlheBolaPraia5Bool && BolaPraia5GO.transform.parent==MaoDireita.transform)
{
OlheBolaPraia5Bool = false;
}
if (OlheBolaPraia6Bool && BolaPraia6GO.transform.parent==MaoDireita.transform)
{
OlheBolaPraia6Bool = false;
}
if (OlheBolaPraia7Bool && BolaPraia7GO.transform.parent==MaoDireita.transform)
{
OlheBolaPraia7Bool = false;
}
if (OlheBolaPraia8Bool && BolaPraia8GO.transform.parent==MaoDireita.transform)
{
OlheBolaPraia8Bool = false;
}

// The grab timer runs only between a confirmed ray hit and attachment.
if (TimeBoolPegueObject)
{
TempoPegar-=Time.fixedDeltaTime;	
}
// The ThrowObject trigger is set on every step a throw flag is up, until the launch clears that
// flag.
if(LanceBolaPraia||LanceBolaPraia2||LanceBolaPraia3||LanceBolaPraia4||LanceBolaPraia5||LanceBolaPraia6||LanceBolaPraia7||LanceBolaPraia8)
{
TempoLancar-=Time.fixedDeltaTime;	
PlayerAnimator.SetTrigger("ThrowObject");
}

// Grab window: while facing a ball and with TempoPegar strictly between 0.74 and 0.84, that ball's
// grab flag is raised. Counting from 1 at 0.02 s steps, this is about steps 9 to 12 after the ray
// hit. If TimeBoolPegueObject never starts, TempoPegar stays at 1 and no grab flag is set.
if (OlheBolaPraiaBool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia)
			{
				PegueBolaPraia = true;
			}
		}
}
if (OlheBolaPraia2Bool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia2)
			{
				PegueBolaPraia2 = true;
			}
		}
}
if (OlheBolaPraia3Bool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia3)
			{
				PegueBolaPraia3 = true;
			}
		}
}
if (OlheBolaPraia4Bool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia4)
			{
				PegueBolaPraia4 = true;
			}
		}
}
if (OlheBolaPraia5Bool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia5)
			{
				PegueBolaPraia5 = true;
			}
		}
}

if (OlheBolaPraia6Bool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia6)
			{
				PegueBolaPraia6 = true;
			}
		}
}

if (OlheBolaPraia7Bool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia7)
			{
				PegueBolaPraia7 = true;
			}
		}
}

if (OlheBolaPraia8Bool)
{
		if (!(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f))
		{
			if (!PegueBolaPraia8)
			{
				PegueBolaPraia8 = true;
			}
		}
}



// Pickup ray from RayTrans along its forward axis. A hit on the current target claims it for this
// player when the ball is not flagged CauseDanos, has no owner and the hands are empty. TemDono is
// set at once, so later hits on the same ball fail this test, and the grab timer starts.
if ((Physics.Raycast ( RayTrans.position,RayTrans.forward,out Colidido,0.35f)))  
{
// For this ball GoMoveIA is not written here. It drops to false at the top of the next step
// through the TimeBoolPegueObject test.
if ((Colidido.transform.gameObject == BolaPraiaGO)&&!(BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraiaTemDono)&&!Pegou&&PegueBolaPraiaIA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		// Gives the next post-throw pause a full count from 1.
		TimeLookBall = 1;
	}
// The tests for balls 2 to 8 also require CaptureTheFlagP1.PegouFlag to be false, and they clear
// GoMoveIA in the same step.
if ((Colidido.transform.gameObject == BolaPraia2GO)&&!(BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraia2TemDono)&&!Pegou&&!CaptureTheFlagP1.PegouFlag&&PegueBolaPraia2IA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		PlayerMovementIA.GoMoveIA = false;
		TimeLookBall = 1;
	}
if ((Colidido.transform.gameObject == BolaPraia3GO)&&!(BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraia3TemDono)&&!Pegou&&!CaptureTheFlagP1.PegouFlag&&PegueBolaPraia3IA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		PlayerMovementIA.GoMoveIA = false;
		TimeLookBall = 1;
	}
	
if ((Colidido.transform.gameObject == BolaPraia4GO)&&!(BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraia4TemDono)&&!Pegou&&!CaptureTheFlagP1.PegouFlag&&PegueBolaPraia4IA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		PlayerMovementIA.GoMoveIA = false;
		TimeLookBall = 1;
	}
	
	if ((Colidido.transform.gameObject == BolaPraia5GO)&&!(BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraia5TemDono)&&!Pegou&&!CaptureTheFlagP1.PegouFlag&&PegueBolaPraia5IA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		PlayerMovementIA.GoMoveIA = false;
		TimeLookBall = 1;
	}
	
	
	if ((Colidido.transform.gameObject == BolaPraia6GO)&&!(BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraia6TemDono)&&!Pegou&&!CaptureTheFlagP1.PegouFlag&&PegueBolaPraia6IA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		PlayerMovementIA.GoMoveIA = false;
		TimeLookBall = 1;
	}
	
	if ((Colidido.transform.gameObject == BolaPraia7GO)&&!(BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraia7TemDono)&&!Pegou&&!CaptureTheFlagP1.PegouFlag&&PegueBolaPraia7IA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		PlayerMovementIA.GoMoveIA = false;
		TimeLookBall = 1;
	}
	
	if ((Colidido.transform.gameObject == BolaPraia8GO)&&!(BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos)&&!(BallsCheckStatusPrincipalMenu.BolaPraia8TemDono)&&!Pegou&&!CaptureTheFlagP1.PegouFlag&&PegueBolaPraia8IA)
	{
		PlayerMovementIA.IsTakeObject = true;
		BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = true;
		if (!EvitarLoop)
		{
			StartCoroutine(CallAnimationTakeBall());
		}
		TimeBoolPegueObject = true;
		PlayerMovementIA.GoMoveIA = false;
		TimeLookBall = 1;
	}
}

// Attach: below 0.57, about step 22 at 0.02 s, the ball being grabbed is parented to MaoDireita
// and placed at a fixed local offset. Its body collisions are ignored and its Rigidbody is frozen.
// Clearing TimeBoolPegueObject stops TempoPegar, which stays under 0.57, so this block reapplies
// every step until the throw resets the timer to 1.
if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraiaGO.transform.parent=MaoDireita;
ParentBolaPraia();
TimeBoolPegueObject = false;
BolaPraiaRig.drag=0.5f;
BolaPraiaGO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraiaGO.transform.localRotation = Quaternion.Euler(0,0,0);
BolaPraiaRig.useGravity = false;
BolaPraiaRig.freezeRotation = true;
BolaPraiaRig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}

// Launch window, strictly between 0.72 and 0.62; at 0.02 s steps TempoLancar first reads 0.70 on
// the 15th step after the throw flag was raised.
if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia)
	{
LanceBolaPraia = false;
BolaPraiaRig.freezeRotation = false;
BolaPraiaRig.constraints = RigidbodyConstraints.None;
// Velocity is set after constraints are released; its speed is 23 along the unit forward vector.
BolaPraiaRig.velocity = MaoDireitaLanca.transform.forward*23;
ThisAudioSource.PlayOneShot(AttackSound);
BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
// The collision restore runs in a coroutine that resumes on a later frame, so the body colliders
// still ignore the ball just after launch.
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
// Advances the target to the next ball; because the hold branch cleared every selector this step,
// it becomes the only target.
PegueBolaPraia2IA = true;
	}
}

// Same attach steps for the second ball, except that its local rotation is left as it is.
if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia2)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraia2GO.transform.parent=MaoDireita;
ParentBolaPraia2();
TimeBoolPegueObject = false;
BolaPraia2Rig.drag=0.5f;
BolaPraia2GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraia2Rig.useGravity = false;
BolaPraia2Rig.freezeRotation = true;
BolaPraia2Rig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}
if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia2)
	{
LanceBolaPraia2 = false;
BolaPraia2Rig.freezeRotation = false;
BolaPraia2Rig.constraints = RigidbodyConstraints.None;
BolaPraia2Rig.velocity = MaoDireitaLanca.transform.forward*23;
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
PegueBolaPraia3IA = true;
	}
}
if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia3)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraia3GO.transform.parent=MaoDireita;
ParentBolaPraia3();
TimeBoolPegueObject = false;
BolaPraia3Rig.drag=0.5f;
BolaPraia3GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraia3Rig.useGravity = false;
BolaPraia3Rig.freezeRotation = true;
BolaPraia3Rig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}
if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia3)
	{
LanceBolaPraia3 = false;
BolaPraia3Rig.freezeRotation = false;
BolaPraia3Rig.constraints = RigidbodyConstraints.None;
BolaPraia3Rig.velocity = MaoDireitaLanca.transform.forward*23;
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
PegueBolaPraia4IA = true;
	}
}
if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia4)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraia4GO.transform.parent=MaoDireita;
ParentBolaPraia4();
TimeBoolPegueObject = false;
BolaPraia4Rig.drag=0.5f;
BolaPraia4GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraia4Rig.useGravity = false;
BolaPraia4Rig.freezeRotation = true;
BolaPraia4Rig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}
if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia4)
	{
LanceBolaPraia4 = false;
BolaPraia4Rig.freezeRotation = false;
BolaPraia4Rig.constraints = RigidbodyConstraints.None;
BolaPraia4Rig.velocity = MaoDireitaLanca.transform.forward*23;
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
PegueBolaPraia5IA = true;
	}
}
if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia5)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraia5GO.transform.parent=MaoDireita;
ParentBolaPraia5();
TimeBoolPegueObject = false;
BolaPraia5Rig.drag=0.5f;
BolaPraia5GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraia5Rig.useGravity = false;
BolaPraia5Rig.freezeRotation = true;
BolaPraia5Rig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}
if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia5)
	{
LanceBolaPraia5 = false;
BolaPraia5Rig.freezeRotation = false;
BolaPraia5Rig.constraints = RigidbodyConstraints.None;
BolaPraia5Rig.velocity = MaoDireitaLanca.transform.forward*23;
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
PegueBolaPraia6IA = true;
	}
}

if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia6)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraia6GO.transform.parent=MaoDireita;
ParentBolaPraia6();
TimeBoolPegueObject = false;
BolaPraia6Rig.drag=0.5f;
BolaPraia6GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraia6Rig.useGravity = false;
BolaPraia6Rig.freezeRotation = true;
BolaPraia6Rig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}

if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia6)
	{
LanceBolaPraia6 = false;
BolaPraia6Rig.freezeRotation = false;
BolaPraia6Rig.constraints = RigidbodyConstraints.None;
BolaPraia6Rig.velocity = MaoDireitaLanca.transform.forward*23;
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
PegueBolaPraia7IA = true;
	}
}

if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia7)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraia7GO.transform.parent=MaoDireita;
ParentBolaPraia7();
TimeBoolPegueObject = false;
BolaPraia7Rig.drag=0.5f;
BolaPraia7GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraia7Rig.useGravity = false;
BolaPraia7Rig.freezeRotation = true;
BolaPraia7Rig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}

if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia7)
	{
LanceBolaPraia7 = false;
BolaPraia7Rig.freezeRotation = false;
BolaPraia7Rig.constraints = RigidbodyConstraints.None;
BolaPraia7Rig.velocity = MaoDireitaLanca.transform.forward*23;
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
PegueBolaPraia8IA = true;
	}
}

if (!(TempoPegar >= 0.57f))
{
	if (PegueBolaPraia8)
	{
PlayerMovementIA.IsTakeObject = false;
BolaPraia8GO.transform.parent=MaoDireita;
ParentBolaPraia8();
TimeBoolPegueObject = false;
BolaPraia8Rig.drag=0.5f;
BolaPraia8GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
BolaPraia8Rig.useGravity = false;
BolaPraia8Rig.freezeRotation = true;
BolaPraia8Rig.constraints = RigidbodyConstraints.FreezePosition|RigidbodyConstraints.FreezeRotation;
Pegou = true;
PlayerMovementIA.CanTurn = true;
	}
}

if (!(TempoLancar >= 0.72f) && !(TempoLancar <= 0.62f))
{
	if (LanceBolaPraia8)
	{
LanceBolaPraia8 = false;
BolaPraia8Rig.freezeRotation = false;
BolaPraia8Rig.constraints = RigidbodyConstraints.None;
BolaPraia8Rig.velocity = MaoDireitaLanca.transform.forward*23;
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
// The last ball's throw wraps the target back to the first ball.
PegueBolaPraiaIA = true;
	}
}

// Respawn: on every step LifeP1IA.Respaw is true, the timers and all grab, throw and facing flags
// are reset.
if ((LifeP1IA.Respaw))
{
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
// A ball still in the hand is dropped rather than thrown: gravity comes on, constraints are
// removed and it gets velocity 3 along DropObject's forward. Ownership is released and the next
// ball is targeted, but unlike a throw CauseDanos is not set. Once unparented, this test fails on
// later respawn steps, so the drop happens once.
if (BolaPraiaGO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
BolaPraiaGO.transform.parent = null;
BolaPraiaRig.useGravity = true;
BolaPraiaRig.freezeRotation = false;
BolaPraiaRig.constraints = RigidbodyConstraints.None;
BolaPraiaRig.velocity = DropObject.transform.forward*3;
StartCoroutine(ParentNullBolaPraia());
BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
EvitarLoop = false;
TempoLancar = 1;
TempoPegar = 1;
PegueBolaPraia = false;
Pegou = false;
LanceObjeto = false;
PegueBolaPraia2IA = true;
}
if (BolaPraia2GO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
BolaPraia2GO.transform.parent = null;
BolaPraia2Rig.useGravity = true;
BolaPraia2Rig.freezeRotation = false;
BolaPraia2Rig.constraints = RigidbodyConstraints.None;
BolaPraia2Rig.velocity = DropObject.transform.forward*3;
StartCoroutine(ParentNullBolaPraia2());
BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = false;
EvitarLoop = false;
TempoLancar = 1;
TempoPegar = 1;
PegueBolaPraia2 = false;
Pegou = false;
LanceObjeto = false;
PegueBolaPraia3IA = true;
}
if (BolaPraia3GO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
BolaPraia3GO.transform.parent = null;
BolaPraia3Rig.useGravity = true;
BolaPraia3Rig.freezeRotation = false;
BolaPraia3Rig.constraints = RigidbodyConstraints.None;
BolaPraia3Rig.velocity = DropObject.transform.forward*3;
StartCoroutine(ParentNullBolaPraia3());
BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = false;
EvitarLoop = false;
TempoLancar = 1;
TempoPegar = 1;
PegueBolaPraia3 = false;
Pegou = false;
LanceObjeto = false;
PegueBolaPraia4IA = true;
}
if (BolaPraia4GO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
BolaPraia4GO.transform.parent = null;
BolaPraia4Rig.useGravity = true;
BolaPraia4Rig.freezeRotation = false;
BolaPraia4Rig.constraints = RigidbodyConstraints.None;
BolaPraia4Rig.velocity = DropObject.transform.forward*3;
StartCoroutine(ParentNullBolaPraia4());
BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = false;
EvitarLoop = false;
TempoLancar = 1;
TempoPegar = 1;
PegueBolaPraia4 = false;
Pegou = false;
LanceObjeto = false;
PegueBolaPraia5IA = true;
}
if (BolaPraia5GO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
    BolaPraia5GO.transform.parent = null;
    BolaPraia5Rig.useGravity = true;
    BolaPraia5Rig.freezeRotation = false;
    BolaPraia5Rig.constraints = RigidbodyConstraints.None;
    BolaPraia5Rig.velocity = DropObject.transform.forward*3;
    StartCoroutine(ParentNullBolaPraia5());
    BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = false;
    EvitarLoop = false;
    TempoLancar = 1;
    TempoPegar = 1;
    PegueBolaPraia5 = false;
    Pegou = false;
    LanceObjeto = false;
    PegueBolaPraia6IA = true;
}
if (BolaPraia6GO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
    BolaPraia6GO.transform.parent = null;
    BolaPraia6Rig.useGravity = true;
    BolaPraia6Rig.freezeRotation = false;
    BolaPraia6Rig.constraints = RigidbodyConstraints.None;
    BolaPraia6Rig.velocity = DropObject.transform.forward*3;
    StartCoroutine(ParentNullBolaPraia6());
    BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = false;
    EvitarLoop = false;
    TempoLancar = 1;
    TempoPegar = 1;
    PegueBolaPraia6 = false;
    Pegou = false;
    LanceObjeto = false;
    PegueBolaPraia7IA = true;
}
if (BolaPraia7GO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
    BolaPraia7GO.transform.parent = null;
    BolaPraia7Rig.useGravity = true;
    BolaPraia7Rig.freezeRotation = false;
    BolaPraia7Rig.constraints = RigidbodyConstraints.None;
    BolaPraia7Rig.velocity = DropObject.transform.forward*3;
    StartCoroutine(ParentNullBolaPraia7());
    BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = false;
    EvitarLoop = false;
    TempoLancar = 1;
    TempoPegar = 1;
    PegueBolaPraia7 = false;
    Pegou = false;
    LanceObjeto = false;
    PegueBolaPraia8IA = true;
}
if (BolaPraia8GO.transform.parent == MaoDireita)
{
	print("Bola de Praia e filha da mao direita");
    BolaPraia8GO.transform.parent = null;
    BolaPraia8Rig.useGravity = true;
    BolaPraia8Rig.freezeRotation = false;
    BolaPraia8Rig.constraints = RigidbodyConstraints.None;
    BolaPraia8Rig.velocity = DropObject.transform.forward*3;
    StartCoroutine(ParentNullBolaPraia8());
    BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = false;
    EvitarLoop = false;
    TempoLancar = 1;
    TempoPegar = 1;
    PegueBolaPraia8 = false;
    Pegou = false;
    LanceObjeto = false;
    PegueBolaPraiaIA = true;
}

}
}

/// <summary>
/// Tells the physics engine to ignore contacts between the first ball and the four body colliders.
/// The attach block calls it on every step it runs, and ParentNullBolaPraia undoes it.
/// </summary>
public void ParentBolaPraia (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraiaCol );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraiaCol );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraiaCol );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraiaCol );
}

/// <summary>
/// Same four ignore pairs for the second ball; the versions for balls 3 to 8 below follow the same
/// pattern.
/// </summary>
public void ParentBolaPraia2 (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia2Col );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia2Col );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia2Col );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia2Col );
}

public void ParentBolaPraia3 (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia3Col );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia3Col );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia3Col );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia3Col );
}

public void ParentBolaPraia4 (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia4Col );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia4Col );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia4Col );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia4Col );
}

public void ParentBolaPraia5 (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia5Col );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia5Col );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia5Col );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia5Col );
}

public void ParentBolaPraia6 (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia6Col );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia6Col );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia6Col );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia6Col );
}

public void ParentBolaPraia7 (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia7Col );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia7Col );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia7Col );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia7Col );
}

public void ParentBolaPraia8 (){
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia8Col );
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia8Col );
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia8Col );
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia8Col );
}


/// <summary>
/// Re-enables contacts between the first ball and the four body colliders. WaitForSeconds resumes
/// no earlier than a later frame, so even 0.001 s defers the restore past the physics step that
/// launched or dropped the ball. Both the throw and the respawn drop start it.
/// </summary>
public IEnumerator ParentNullBolaPraia (){
yield return new WaitForSeconds (0.001f);;
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraiaCol,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraiaCol,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraiaCol,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraiaCol,false);
}

public IEnumerator ParentNullBolaPraia2 (){
yield return new WaitForSeconds (0.001f);
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia2Col,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia2Col,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia2Col,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia2Col,false);
}

public IEnumerator ParentNullBolaPraia3 (){
yield return new WaitForSeconds (0.001f);
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia3Col,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia3Col,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia3Col,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia3Col,false);
}

public IEnumerator ParentNullBolaPraia4 (){
yield return new WaitForSeconds (0.001f);
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia4Col,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia4Col,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia4Col,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia4Col,false);
}

public IEnumerator ParentNullBolaPraia5 (){
yield return new WaitForSeconds (0.001f);
print("volte a colidir");
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia5Col,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia5Col,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia5Col,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia5Col,false);
} 

public IEnumerator ParentNullBolaPraia6 (){
yield return new WaitForSeconds (0.001f);
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia6Col,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia6Col,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia6Col,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia6Col,false);
}

public IEnumerator ParentNullBolaPraia7 (){
yield return new WaitForSeconds (0.001f);
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia7Col,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia7Col,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia7Col,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia7Col,false);
}

public IEnumerator ParentNullBolaPraia8 (){
yield return new WaitForSeconds (0.001f);
Physics.IgnoreCollision(PeitoGO as Collider ,BolaPraia8Col,false);
Physics.IgnoreCollision(BracoDireitoGO as Collider ,BolaPraia8Col,false);
Physics.IgnoreCollision(BracoEsquerdoGO as Collider ,BolaPraia8Col,false);
Physics.IgnoreCollision(HeadGO as Collider ,BolaPraia8Col,false);
}

/// <summary>
/// Fires the TakeObject animator trigger, then after 0.3 s sets EvitarLoop. Until then, EvitarLoop
/// is still false.
/// </summary>
public IEnumerator CallAnimationTakeBall (){
PlayerAnimator.SetTrigger("TakeObject");
yield return new WaitForSeconds ( 0.3f );
EvitarLoop =true;
}

public void Main (){
}
}
