/*
 * Runs a computer-controlled character, every physics step, that picks one of eight beach balls,
 * holds it in its right hand and throws it at whichever of three other players is nearest.
 * Per-ball flags pass a ball along a chain. A target flag (PegueBolaPraiaNIA) picks the ball, a
 * look flag turns the body toward it, and a raycast hit starts the TempoPegar take countdown. A
 * pick flag set inside that countdown attaches the ball to MaoDireita, then TimeIALanceObjeto and
 * TempoLancar time its release. Movement, turning and ownership are shared through static fields
 * of Player2MovementIA, LifeP2IA and BallsCheckStatusPrincipalMenu. Start must run first, since it
 * finds the balls and players by name and resets the shared flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TakeObjectP2IA : MonoBehaviour {

/// <summary>
/// Source for the throw sound; Start replaces any Inspector value with the AudioSource found on
/// this same GameObject.
/// </summary>
public AudioSource ThisAudioSource;
/// <summary>
/// Clip played once through ThisAudioSource at the moment a ball is released by a throw; a respawn
/// drop plays nothing.
/// </summary>
public AudioClip AttackSound;

 /// <summary>
 /// Static throw request for ball 1, shared by every instance of this class. It is set while
 /// LanceObjeto is on and PegueBolaPraia holds, keeps TempoLancar counting down and lets the throw
 /// window release the ball. It is cleared by that release, whenever nothing is held, or on
 /// respawn. LanceBolaPraia2 to 8 below follow the same pattern for their balls.
 /// </summary>
 [System.NonSerialized]
 public static bool LanceBolaPraia;
 /// <summary>
 /// Pick flag for ball 1, set when its look flag is on and TempoPegar is inside the 0.74 to 0.84
 /// window. While it stays set and TempoPegar is below 0.57, the ball is pinned to the hand on
 /// every step. Only a throw or a respawn clears it. The fields for balls 2 to 8 below match this.
 /// </summary>
 public bool PegueBolaPraia  = false;
  [System.NonSerialized]
  public static bool LanceBolaPraia2;
  public bool PegueBolaPraia2  = false;
   [System.NonSerialized]
   public static bool LanceBolaPraia3;
   public bool PegueBolaPraia3  = false;
    [System.NonSerialized]
    public static bool LanceBolaPraia4;
    public bool PegueBolaPraia4  = false;
     [System.NonSerialized]
     public static bool LanceBolaPraia5;
     public bool PegueBolaPraia5  = false;
      [System.NonSerialized]
      public static bool LanceBolaPraia6;
      public bool PegueBolaPraia6  = false;
       [System.NonSerialized]
       public static bool LanceBolaPraia7;
       public bool PegueBolaPraia7  = false;
        [System.NonSerialized]
        public static bool LanceBolaPraia8;
        public bool PegueBolaPraia8  = false;

        /// <summary>
        /// Target selectors: the one that is on names the ball the character goes for. A throw or
        /// respawn drop of ball N turns on ball N-1, with ball 1 wrapping to 8. Retargeting also
        /// moves it one number lower when the ball is lifted away, and holding any ball clears all
        /// eight.
        /// </summary>
        public bool PegueBolaPraiaIA  = false;
        public bool PegueBolaPraia2IA  = false;
        public bool PegueBolaPraia3IA  = false;
        public bool PegueBolaPraia4IA  = false;
        public bool PegueBolaPraia5IA  = false;
        public bool PegueBolaPraia6IA  = false;
        public bool PegueBolaPraia7IA  = false;
        public bool PegueBolaPraia8IA  = false;

 public bool ColididoBolaPraia  = false;
 public bool ColididoBolaPraia2  = false;
 public bool ColididoBolaPraia3  = false;
 public bool ColididoBolaPraia4  = false;
 public bool ColididoBolaPraia5  = false;
 public bool ColididoBolaPraia6  = false;
 public bool ColididoBolaPraia7  = false;
 public bool ColididoBolaPraia8  = false;


 /// <summary>
 /// Set by a pick-up raycast hit. While on, TempoPegar counts down and GoMoveIA is held false, and
 /// it is cleared in the step the ball is attached to the hand.
 /// </summary>
 public bool TimeBoolPegueObject  = false;

/// <summary>
/// Ball objects found by name in Start. Their parent Transform, either MaoDireita or something
/// else, is the signal used everywhere for whether a ball is held by this character.
/// </summary>
private GameObject  BolaPraiaGO;
private GameObject  BolaPraia2GO;
private GameObject  BolaPraia3GO;
private GameObject  BolaPraia4GO;
private GameObject  BolaPraia5GO;
private GameObject  BolaPraia6GO;
private GameObject  BolaPraia7GO;
private GameObject  BolaPraia8GO;
/// <summary>
/// Rigidbodies of the balls, frozen with no gravity while held and given gravity and a velocity
/// again on release or drop.
/// </summary>
Rigidbody BolaPraiaRig;
Rigidbody BolaPraia2Rig;
Rigidbody BolaPraia3Rig;
Rigidbody BolaPraia4Rig;
Rigidbody BolaPraia5Rig;
Rigidbody BolaPraia6Rig;
Rigidbody BolaPraia7Rig;
Rigidbody BolaPraia8Rig;
/// <summary>
/// Colliders of the balls. Their contacts with the four body colliders are switched off while a
/// ball is held and switched back on after it leaves.
/// </summary>
Collider  BolaPraiaCol;
Collider  BolaPraia2Col;
Collider  BolaPraia3Col;
Collider  BolaPraia4Col;
Collider  BolaPraia5Col;
Collider  BolaPraia6Col;
Collider  BolaPraia7Col;
Collider  BolaPraia8Col;

/// <summary>
/// The three players the character may face while holding a ball; Start finds them by exact object
/// name.
/// </summary>
public GameObject  PlayerIA1GO;
public GameObject  PlayerIA2GO;
public GameObject  PlayerIA3GO;
/// <summary>
/// Last rotation looking along the heading from a player toward this character; only its yaw is
/// read, and 180 degrees is added to turn it around.
/// </summary>
public Quaternion  PlayerQuat ;

/// <summary>
/// Which of the three players the character faces while holding a ball; written by the distance
/// comparison in FixedUpdate.
/// </summary>
public bool OlhePlayerIA1Bool;
public bool OlhePlayerIA2Bool;
public bool OlhePlayerIA3Bool;


 // OlheBolaPraia
public bool OlheBolaPraiaBool = false;
/// <summary>
/// Look flags, one per ball, with OlheBolaPraiaBool above included. The flag that is set turns the
/// character toward that ball and sets Player2MovementIA.CanTurn to false. Every block that sets
/// one clears the other seven, and a flag also clears once its ball is parented to MaoDireita.
/// </summary>
public bool OlheBolaPraia2Bool = false;
public bool OlheBolaPraia3Bool = false;
public bool OlheBolaPraia4Bool = false;
public bool OlheBolaPraia5Bool = false;
public bool OlheBolaPraia6Bool = false;
public bool OlheBolaPraia7Bool = false;
public bool OlheBolaPraia8Bool = false;

/// <summary>
/// Rotation looking along the heading from the chosen ball toward this character; its yaw plus 180
/// degrees is the facing toward the ball.
/// </summary>
public Quaternion OlheBolaPraia;

/// <summary>
/// Body colliders that must not touch a held ball. ParentBolaPraiaN makes physics ignore their
/// contacts with that ball, and ParentNullBolaPraiaN restores them.
/// </summary>
public Collider PeitoGO;
public Collider BracoDireitoGO;
public Collider BracoEsquerdoGO;
public Collider HeadGO;

/// <summary>
/// Origin and forward direction of the 0.35-unit pick-up raycast.
/// </summary>
public Transform RayTrans;
/// <summary>
/// Its forward axis is the direction of the slow drop on respawn, at 3 units per second.
/// </summary>
public Transform DropObject;
/// <summary>
/// Its forward axis is the throw direction; a released ball gets this forward vector times 23 as
/// its velocity.
/// </summary>
public Transform MaoDireitaLanca;
/// <summary>
/// Hand Transform a held ball is parented to. Comparing each ball's parent with it is how
/// FixedUpdate decides whether anything is held.
/// </summary>
public Transform MaoDireita;
public Animator PlayerAnimator;
/// <summary>
/// Result of the pick-up raycast, kept as a field so that the hit object can be compared with each
/// of the eight balls.
/// </summary>
public RaycastHit Colidido;
 /// <summary>
 /// Take countdown, reset to 1 by a throw or a respawn. It counts only while TimeBoolPegueObject is
 /// on. At a 0.02 s step the pick window opens near 0.82, about 0.18 s in, and the ball attaches
 /// below 0.57, about 0.44 s in. After that it stops counting and stays below 0.57 until reset.
 /// </summary>
 public float  TempoPegar = 1;
 /// <summary>
 /// Throw countdown that runs while any LanceBolaPraia flag is set. The release happens while it is
 /// between 0.62 and 0.72, which at 0.02 s steps is about 0.30 s after the request (value near
 /// 0.70), and the release sets it back to 1.
 /// </summary>
 public float  TempoLancar = 1;
 /// <summary>
 /// Hold timer: it runs down while a ball is held and turns LanceObjeto on once it falls between
 /// 0.2 and 0.5. At 0.02 s steps that is about 0.52 s in, near 0.48. It is rearmed at 1 whenever
 /// nothing is held.
 /// </summary>
 public float  TimeIALanceObjeto = 1;
 /// <summary>
 /// Post-throw pause flag, set on every step that LanceObjeto is on. While set it keeps GoMoveIA
 /// off and stops new look flags from being chosen, and it switches itself off once TimeLookBall is
 /// below 0.5.
 /// </summary>
 public bool StartTimeLookBall;
 /// <summary>
 /// Counts down only while StartTimeLookBall is on; a pick-up raycast hit puts it back to 1.
 /// </summary>
 public float TimeLookBall = 1;

/// <summary>
/// Shared throw trigger held as a boxed bool. Start writes false before any FixedUpdate, so the
/// (bool) casts always find a bool to unbox. It is set by the hold timer and cleared when nothing
/// is held, after a throw and on respawn.
/// </summary>
[System.NonSerialized]
 public static object LanceObjeto;
/// <summary>
/// Set 0.3 s after CallAnimationTakeBall fires the TakeObject trigger, and cleared again by a throw
/// or a drop. While it is set, a pick-up hit does not start another take animation.
/// </summary>
public bool EvitarLoop;
/// <summary>
/// Shared holding flag, recomputed at the top of each FixedUpdate from the balls' parents. Later
/// writes to it within a step only steer the rest of that same step.
/// </summary>
[System.NonSerialized]
 public static bool Pegou;
/// <summary>
/// Caches components and scene objects, then puts the shared static flags in their idle state;
/// because those flags are static, each instance's Start resets them for all instances.
/// GameObject.Find only sees active objects and returns null for a missing name. Every ball and
/// player must therefore exist and be active here, or the GetComponent chains and the later
/// FixedUpdate reads fail.
/// </summary>
public virtual
 void Start (){

  ThisAudioSource = (AudioSource) GetComponent( typeof( AudioSource ) );
  // Players are matched by exact object name; the same three references are kept for the life of
  // the component.
  PlayerIA1GO = GameObject.Find("PlayerMenuP1");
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

  // Ball handles whose parent and height FixedUpdate reads on every step for holding, retargeting
  // and look selection.
  BolaPraiaGO = GameObject.Find("BolaPraia");
  BolaPraia2GO = GameObject.Find("BolaPraia2");
  BolaPraia3GO = GameObject.Find("BolaPraia3");
  BolaPraia4GO = GameObject.Find("BolaPraia4");
  BolaPraia5GO = GameObject.Find("BolaPraia5");
  BolaPraia6GO = GameObject.Find("BolaPraia6");
  BolaPraia7GO = GameObject.Find("BolaPraia7");
  BolaPraia8GO = GameObject.Find("BolaPraia8");

  // Rigidbody and Collider of each ball, used for freezing, releasing and the collision on and off
  // switching.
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
  /// Runs the whole per-step state machine in a fixed order: pause timer, holding check, movement
  /// gate, hold timer, retargeting, look choice and throw request. Then come nearest-player choice,
  /// turning, the take and throw countdowns, the pick-up raycast, attach and release per ball, and
  /// respawn cleanup. Later stages read flags written earlier in the same step, so moving a block
  /// changes when picks and throws happen.
  /// </summary>
  public
  virtual void FixedUpdate()
  {
      // Example at a 0.02 s step: starting from 1 the pause lasts 26 steps, ending when
      // TimeLookBall reaches about 0.48.
      if (StartTimeLookBall) TimeLookBall -= Time.fixedDeltaTime;
      if (TimeLookBall < 0.5f) StartTimeLookBall = false;

    // Holding is derived from scene state rather than stored: it is true when any of the eight
    // balls has the hand as its parent.
    if( BolaPraiaGO.transform.parent == MaoDireita ||
        BolaPraia2GO.transform.parent == MaoDireita ||
        BolaPraia3GO.transform.parent == MaoDireita ||
        BolaPraia4GO.transform.parent == MaoDireita ||
        BolaPraia5GO.transform.parent == MaoDireita ||
        BolaPraia6GO.transform.parent == MaoDireita ||
        BolaPraia7GO.transform.parent == MaoDireita ||
        BolaPraia8GO.transform.parent == MaoDireita )
   {
     Pegou = true;
   }else
   {
     Pegou = false;
   }


      // This condition and the next are exact complements, so exactly one assignment to GoMoveIA
      // runs each step. The character may move only when it is not picking, throwing, pausing
      // after a throw or respawning.
      if ( !PegueBolaPraia && !PegueBolaPraia2 && !PegueBolaPraia3 && !PegueBolaPraia4 &&
      !PegueBolaPraia5 && !PegueBolaPraia6 && !PegueBolaPraia7 && !PegueBolaPraia8 &&
      !(bool)LanceObjeto && !StartTimeLookBall && !TimeBoolPegueObject && !LifeP2IA.Respaw)
      {
          Player2MovementIA.GoMoveIA = true;
        }


        if(  PegueBolaPraia || PegueBolaPraia2 || PegueBolaPraia3 || PegueBolaPraia4 ||
        PegueBolaPraia5 || PegueBolaPraia6 || PegueBolaPraia7 || PegueBolaPraia8 || (bool)LanceObjeto || StartTimeLookBall ||
        TimeBoolPegueObject || LifeP2IA.Respaw
          )
        {
            Player2MovementIA.GoMoveIA = false;
        }

 // With nothing in hand, any leftover throw request is dropped for every ball and the hold timer
 // is rearmed, so no request outlives the ball leaving the hand.
 if (!Pegou)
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

else if(Pegou){

// Example at 0.02 s steps: from 1 the value falls below 0.5 after 26 steps, near 0.48, and
// LanceObjeto turns on. The 0.2 bound only limits when it can be set; once on it stays on until a
// release clears it.
TimeIALanceObjeto -= Time.fixedDeltaTime;

if( TimeIALanceObjeto < 0.5f &&  TimeIALanceObjeto > 0.2f )
{
    LanceObjeto = true;
}

        // While holding, every look and target flag is cleared so no other ball is chased; the
        // release block later picks the next target.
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

  // IsThrowObject is written false here, but the LanceObjeto block further down sets it true again
  // in the same step once a throw request is on.
  Player2MovementIA.IsThrowObject = false;
  Player2MovementIA.GoMoveIA = false;
}

// Retargeting: when the targeted ball is not in this hand and is above height 0.11, the target
// moves to the ball one number lower, with ball 1 wrapping to 8. The checks run from ball 1 up to
// 8 in one pass. A move from 1 to 8 can therefore continue to 7 in the same step, while other
// moves are checked again on the next step.
if( PegueBolaPraiaIA || PegueBolaPraia2IA || PegueBolaPraia3IA || PegueBolaPraia4IA ||
PegueBolaPraia5IA || PegueBolaPraia6IA || PegueBolaPraia7IA || PegueBolaPraia8IA
)

{

  if( BolaPraiaGO.transform.parent != MaoDireita )
 {
        // Example: the target is ball 1 and ball 1 sits at height 0.5 away from this hand, so the
        // target becomes ball 8.
        if(PegueBolaPraiaIA == true && BolaPraiaGO.transform.position.y > 0.11f)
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


   if( BolaPraia2GO.transform.parent != MaoDireita )
  {

        // Ball 2 hands the target to ball 1; ball 1's check has already run in this pass, so it is
        // tested on the next step.
        if(PegueBolaPraia2IA == true && BolaPraia2GO.transform.position.y > 0.11f)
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

  if( BolaPraia3GO.transform.parent != MaoDireita )
 {

        if(PegueBolaPraia3IA == true && BolaPraia3GO.transform.position.y > 0.11f)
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

  if( BolaPraia4GO.transform.parent != MaoDireita )
 {
        if(PegueBolaPraia4IA == true && BolaPraia4GO.transform.position.y > 0.11f)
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

  if( BolaPraia5GO.transform.parent != MaoDireita )
 {

        if(PegueBolaPraia5IA == true && BolaPraia5GO.transform.position.y > 0.11f)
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

  if( BolaPraia6GO.transform.parent != MaoDireita )
 {

        if(PegueBolaPraia6IA == true && BolaPraia6GO.transform.position.y > 0.11f)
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


   if( BolaPraia7GO.transform.parent != MaoDireita )
  {

        if(PegueBolaPraia7IA == true && BolaPraia7GO.transform.position.y > 0.11f)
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

   if( BolaPraia8GO.transform.parent != MaoDireita )
  {

        if(PegueBolaPraia8IA == true && BolaPraia8GO.transform.position.y > 0.11f)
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

}


 // Look choice, made only with nothing in hand. The current target gets the look flag if it has no
 // parent, lies below height 0.11, and neither a throw request nor the post-throw pause is active.
 // Each branch clears the other seven flags, so if several match, the last in order wins.
 if (!Pegou){

     if( BolaPraiaGO.transform.parent == null )
    {
        if(BolaPraiaGO.transform.position.y < 0.11f && PegueBolaPraiaIA == true && !(bool)LanceObjeto && !StartTimeLookBall)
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

     if( BolaPraia2GO.transform.parent == null )
    {
        if(BolaPraia2GO.transform.position.y < 0.11f && PegueBolaPraia2IA == true && !(bool)LanceObjeto  && !StartTimeLookBall)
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

     if( BolaPraia3GO.transform.parent == null )
    {
        if(BolaPraia3GO.transform.position.y < 0.11f && PegueBolaPraia3IA == true && !(bool)LanceObjeto  && !StartTimeLookBall)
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

     if( BolaPraia4GO.transform.parent == null )
    {
        if(BolaPraia4GO.transform.position.y < 0.11f && PegueBolaPraia4IA == true && !(bool)LanceObjeto  && !StartTimeLookBall)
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

     if( BolaPraia5GO.transform.parent == null )
    {
        if(BolaPraia5GO.transform.position.y < 0.11f && PegueBolaPraia5IA == true && !(bool)LanceObjeto  && !StartTimeLookBall)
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

     if( BolaPraia6GO.transform.parent == null )
    {
        if(BolaPraia6GO.transform.position.y < 0.11f && PegueBolaPraia6IA == true && !(bool)LanceObjeto  && !StartTimeLookBall)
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

     if( BolaPraia7GO.transform.parent == null )
    {
        if(BolaPraia7GO.transform.position.y < 0.11f && PegueBolaPraia7IA == true && !(bool)LanceObjeto  && !StartTimeLookBall)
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

     if( BolaPraia8GO.transform.parent == null )
    {
        if(BolaPraia8GO.transform.position.y < 0.11f && PegueBolaPraia8IA == true && !(bool)LanceObjeto  && !StartTimeLookBall)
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

// A throw request starts the post-throw pause, marks every ball that has a pick flag for release
// and tells the movement script a throw is under way. IsThrowObject stays true for every step the
// request lasts.
if( (bool)LanceObjeto == true )
{
    StartTimeLookBall = true;
    if( PegueBolaPraia == true )
    {
      LanceBolaPraia = true;
    }

    if( PegueBolaPraia2 == true )
    {
      LanceBolaPraia2 = true;
    }

    if( PegueBolaPraia3 == true )
    {
      LanceBolaPraia3 = true;
    }

    if( PegueBolaPraia4 == true )
    {
      LanceBolaPraia4 = true;
    }

    if( PegueBolaPraia5 == true )
    {
      LanceBolaPraia5 = true;
    }

    if( PegueBolaPraia6 == true )
    {
      LanceBolaPraia6 = true;
    }

    if( PegueBolaPraia7 == true )
    {
      LanceBolaPraia7 = true;
    }

    if( PegueBolaPraia8 == true )
    {
      LanceBolaPraia8 = true;
    }

    Player2MovementIA.IsThrowObject = true;
}

else
{
  Player2MovementIA.IsThrowObject = false;
}

    // Distances choose the nearest player. The heading vectors point from each player and each
    // ball toward this character, which is why 180 degrees is added to the yaw below.
    float Dist1 = Vector3.Distance(transform.position, PlayerIA1GO.transform.position);
    float Dist2 = Vector3.Distance(transform.position, PlayerIA2GO.transform.position);
    float Dist3 = Vector3.Distance(transform.position, PlayerIA3GO.transform.position);

    Vector3 heading1 = transform.position - PlayerIA1GO.transform.position;
    Vector3 heading2 = transform.position - PlayerIA2GO.transform.position;
    Vector3 heading3 = transform.position - PlayerIA3GO.transform.position;

    Vector3 Bola1Dir = transform.position - BolaPraiaGO.transform.position;
    Vector3 Bola2Dir = transform.position - BolaPraia2GO.transform.position;
    Vector3 Bola3Dir = transform.position - BolaPraia3GO.transform.position;
    Vector3 Bola4Dir = transform.position - BolaPraia4GO.transform.position;
    Vector3 Bola5Dir = transform.position - BolaPraia5GO.transform.position;
    Vector3 Bola6Dir = transform.position - BolaPraia6GO.transform.position;
    Vector3 Bola7Dir = transform.position - BolaPraia7GO.transform.position;
    Vector3 Bola8Dir = transform.position - BolaPraia8GO.transform.position;

  // Strict comparisons mean that when two players tie for shortest distance, none of the three
  // blocks runs and the previous choice is kept.
  if( Dist1 < Dist2 && Dist1 < Dist3 )
  {
      OlhePlayerIA1Bool = true;
      OlhePlayerIA2Bool = false;
      OlhePlayerIA3Bool = false;
  }

  if( Dist2 < Dist1 && Dist2 < Dist3 )
  {
      OlhePlayerIA2Bool = true;
      OlhePlayerIA1Bool = false;
      OlhePlayerIA3Bool = false;
  }

  if( Dist3 < Dist2 && Dist3 < Dist1 )
  {
      OlhePlayerIA3Bool = true;
      OlhePlayerIA2Bool = false;
      OlhePlayerIA1Bool = false;
  }

// Turning happens only when not respawning. Holding a ball turns the body toward the chosen
// player, and a set look flag turns it toward a ball. The ball blocks come after the player
// blocks, so their rotation is the one that stays.
if( !LifeP2IA.Respaw )

{
  if( Pegou ){

    if( OlhePlayerIA1Bool == true )
    {
    // Only the yaw is replaced; the body's existing pitch and roll are kept. Example: with a
    // player straight along +Z, the heading is (0,0,-1) and LookRotation gives yaw 180. Adding 180
    // gives 360, the same as 0, so the body faces +Z toward the player.
    PlayerQuat = Quaternion.LookRotation(heading1);
    float Angle = PlayerQuat.eulerAngles.y + 180;
    Quaternion Tgo = transform.rotation;
    Vector3 Euler = Tgo.eulerAngles;
    Euler.y = Angle;
    Tgo.eulerAngles = Euler;
    transform.rotation = Tgo;
    }

    if( OlhePlayerIA2Bool == true )
    {
    PlayerQuat = Quaternion.LookRotation(heading2);
    float Angle = PlayerQuat.eulerAngles.y + 180;
    Quaternion Tgo = transform.rotation;
    Vector3 Euler = Tgo.eulerAngles;
    Euler.y = Angle;
    Tgo.eulerAngles = Euler;
    transform.rotation = Tgo;
    }

    if( OlhePlayerIA3Bool == true )
    {
    PlayerQuat = Quaternion.LookRotation(heading3);
    float Angle = PlayerQuat.eulerAngles.y + 180;
    Quaternion Tgo = transform.rotation;
    Vector3 Euler = Tgo.eulerAngles;
    Euler.y = Angle;
    Tgo.eulerAngles = Euler;
    transform.rotation = Tgo;
    }

}

if( OlheBolaPraiaBool == true ){

  // Stops Player2MovementIA from turning while the body is aimed at a ball; attaching a ball sets
  // CanTurn back to true.
  Player2MovementIA.CanTurn = false;

  // Same yaw-only turn as for players, using the heading from ball 1 toward this character.
  OlheBolaPraia = Quaternion.LookRotation(Bola1Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}

if( OlheBolaPraia2Bool == true ){

  Player2MovementIA.CanTurn = false;

  OlheBolaPraia = Quaternion.LookRotation(Bola2Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}

if( OlheBolaPraia3Bool == true ){

  Player2MovementIA.CanTurn = false;

  OlheBolaPraia = Quaternion.LookRotation(Bola3Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}

if( OlheBolaPraia4Bool == true ){

  Player2MovementIA.CanTurn = false;

  OlheBolaPraia = Quaternion.LookRotation(Bola4Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}

if( OlheBolaPraia5Bool == true ){

  Player2MovementIA.CanTurn = false;

  OlheBolaPraia = Quaternion.LookRotation(Bola5Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}

if( OlheBolaPraia6Bool == true ){

  Player2MovementIA.CanTurn = false;

  OlheBolaPraia = Quaternion.LookRotation(Bola6Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}

if( OlheBolaPraia7Bool == true ){

  Player2MovementIA.CanTurn = false;

  OlheBolaPraia = Quaternion.LookRotation(Bola7Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}

if( OlheBolaPraia8Bool == true ){

  Player2MovementIA.CanTurn = false;

  OlheBolaPraia = Quaternion.LookRotation(Bola8Dir);
  float angle = OlheBolaPraia.eulerAngles.y + 180;
  Quaternion tgo = transform.rotation;
  Vector3 euler = tgo.eulerAngles;
  euler.y = angle;
  tgo.eulerAngles = euler;
  transform.rotation = tgo;
}
}

// A look flag ends as soon as its ball is in the hand; MaoDireita.transform is MaoDireita itself.
if(OlheBolaPraiaBool == true && BolaPraiaGO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraiaBool = false;
}

if(OlheBolaPraia2Bool == true && BolaPraia2GO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraia2Bool = false;
}

if(OlheBolaPraia3Bool == true && BolaPraia3GO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraia3Bool = false;
}

if(OlheBolaPraia4Bool == true && BolaPraia4GO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraia4Bool = false;
}

if(OlheBolaPraia5Bool == true && BolaPraia5GO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraia5Bool = false;
}

if(OlheBolaPraia6Bool == true && BolaPraia6GO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraia6Bool = false;
}

if(OlheBolaPraia7Bool == true && BolaPraia7GO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraia7Bool = false;
}

if(OlheBolaPraia8Bool == true && BolaPraia8GO.transform.parent == MaoDireita.transform)
{
    OlheBolaPraia8Bool = false;
}

// The take countdown runs only between a pick-up raycast hit and the step the ball is attached.
if(TimeBoolPegueObject)
        TempoPegar -= Time.fixedDeltaTime;

        // While any throw request is set, the throw countdown runs and the ThrowObject animation
        // trigger is set again on every step.
        if( LanceBolaPraia  || LanceBolaPraia2 || LanceBolaPraia3 || LanceBolaPraia4 ||
        LanceBolaPraia5 || LanceBolaPraia6 || LanceBolaPraia7 || LanceBolaPraia8 )
        {
          TempoLancar -= Time.fixedDeltaTime;

          PlayerAnimator.SetTrigger("ThrowObject");
        }

// Pick window: if the look flag is still on while TempoPegar is between 0.74 and 0.84, the pick
// flag is set, about five steps at 0.02 s. If the look flag is off for the whole window, no pick
// flag is set and this countdown never leads to an attach.
if( OlheBolaPraiaBool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia == false  )
{
PegueBolaPraia = true;
}

if( OlheBolaPraia2Bool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia2 == false  )
{
PegueBolaPraia2 = true;
}

if( OlheBolaPraia3Bool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia3 == false )
{
PegueBolaPraia3 = true;
}

if( OlheBolaPraia4Bool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia4 == false )
{
PegueBolaPraia4 = true;
}

if( OlheBolaPraia5Bool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia5 == false )
{
PegueBolaPraia5 = true;
}

if( OlheBolaPraia6Bool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia6 == false )
{
PegueBolaPraia6 = true;
}

if( OlheBolaPraia7Bool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia7 == false )
{
PegueBolaPraia7 = true;
}

if( OlheBolaPraia8Bool == true && TempoPegar < 0.84f &&  TempoPegar > 0.74f && PegueBolaPraia8 == false )
{
PegueBolaPraia8 = true;
}

////// RAYCAST

if( Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f )){

    // Pick-up: the short ray must hit the targeted ball while nothing is held and the ball has no
    // owner and no damage flag. The owner flag is set at once, so this branch cannot fire again
    // for that ball until a release or drop clears it. TimeBoolPegueObject starts the take
    // countdown and TimeLookBall goes back to 1.
    if(Colidido.transform.gameObject == BolaPraiaGO && BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraiaTemDono == false && Pegou == false  && PegueBolaPraiaIA == true)
    {
      // Tells the movement script a pick-up is in progress; attaching the ball clears it again.
      Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = true;
       // Only the StartCoroutine call is guarded by EvitarLoop, since the if has no braces; the
       // two lines after it run on every hit.
       if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          TimeLookBall = 1;
    }
    // Balls 2 to 8 also require CaptureTheFlagP1.PegouFlag to be false, and their branches stop
    // movement directly through GoMoveIA.
    if(Colidido.transform.gameObject == BolaPraia2GO && BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraia2TemDono == false && Pegou == false && CaptureTheFlagP1.PegouFlag == false && PegueBolaPraia2IA == true)
    {
        Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = true;
        if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          Player2MovementIA.GoMoveIA = false;
          TimeLookBall = 1;
    }

    if(Colidido.transform.gameObject == BolaPraia3GO && BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraia3TemDono == false && Pegou == false && CaptureTheFlagP1.PegouFlag == false && PegueBolaPraia3IA == true)
    {
              Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = true;
        if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          Player2MovementIA.GoMoveIA = false;
          TimeLookBall = 1;
    }

    if(Colidido.transform.gameObject == BolaPraia4GO && BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraia4TemDono == false && Pegou == false && CaptureTheFlagP1.PegouFlag == false && PegueBolaPraia4IA == true)
    {
              Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = true;
        if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          Player2MovementIA.GoMoveIA = false;
          TimeLookBall = 1;
    }

    if(Colidido.transform.gameObject == BolaPraia5GO && BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraia5TemDono == false && Pegou == false && CaptureTheFlagP1.PegouFlag == false && PegueBolaPraia5IA == true)
    {
              Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = true;
        if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          Player2MovementIA.GoMoveIA = false;
          TimeLookBall = 1;
    }

    if(Colidido.transform.gameObject == BolaPraia6GO && BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraia6TemDono == false && Pegou == false && CaptureTheFlagP1.PegouFlag == false && PegueBolaPraia6IA == true)
    {
              Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = true;
        if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          Player2MovementIA.GoMoveIA = false;
          TimeLookBall = 1;
    }

    if(Colidido.transform.gameObject == BolaPraia7GO && BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraia7TemDono == false && Pegou == false && CaptureTheFlagP1.PegouFlag == false && PegueBolaPraia7IA == true)
    {
              Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = true;
        if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          Player2MovementIA.GoMoveIA = false;
          TimeLookBall = 1;
    }

    if(Colidido.transform.gameObject == BolaPraia8GO && BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos == false
          && BallsCheckStatusPrincipalMenu.BolaPraia8TemDono == false && Pegou == false  && CaptureTheFlagP1.PegouFlag == false
          && PegueBolaPraia8IA == true)
    {
              Player2MovementIA.IsTakeObject = true;
       BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = true;
        if(!EvitarLoop)
        StartCoroutine(CallAnimationTakeBall());
          TimeBoolPegueObject = true;
          Player2MovementIA.GoMoveIA = false;
          TimeLookBall = 1;
    }

}



    // Attach: runs on every step while the pick flag is on and TempoPegar is below 0.57. That
    // lasts until a throw or respawn, because clearing TimeBoolPegueObject here stops TempoPegar
    // from counting. The ball is parented to the hand, its contacts with the body are switched
    // off, and it is placed at a fixed local offset. Gravity and all axes are then frozen so
    // physics does not move it.
    if( TempoPegar < 0.57f && PegueBolaPraia )
    {
      Player2MovementIA.IsTakeObject = false;
      // Parenting comes before the position write, so the offset below is measured in the hand's
      // local space.
      BolaPraiaGO.transform.parent = MaoDireita;
      ParentBolaPraia();
      TimeBoolPegueObject = false;
      BolaPraiaRig.drag = 0.5f;
      BolaPraiaGO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      // Only ball 1 also has its local rotation zeroed here; the other balls keep theirs.
      Vector3 Euler = new Vector3(0,0,0);
      Quaternion tgo = BolaPraiaGO.transform.localRotation ;
      tgo.eulerAngles = Euler;
      BolaPraiaGO.transform.localRotation  = tgo;
      BolaPraiaRig.useGravity = false;
      BolaPraiaRig.freezeRotation = true;
      // Every position and rotation axis is frozen as well as freezeRotation, so only the
      // transform writes above place the ball.
      BolaPraiaRig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      // Pegou is set here too, so the rest of this step already treats the ball as held.
      Pegou = true;
      // Releases the turn lock set while the body was aimed at the ball.
      Player2MovementIA.CanTurn = true;

    }

    // Release: fires once, because it first clears its own throw request. The ball gets
    // MaoDireitaLanca forward times 23 as velocity, and gravity and free axes come back. Ownership
    // is given up, the damage flag is set, and a coroutine restores body collisions on a later
    // frame. Timers go back to 1, and the target moves to ball 8.
    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia == true )
    {
      LanceBolaPraia = false;
      BolaPraiaRig.freezeRotation = false;
      BolaPraiaRig.constraints = RigidbodyConstraints.None;
      BolaPraiaRig.velocity = MaoDireitaLanca.transform.forward * 23;
      ThisAudioSource.PlayOneShot(AttackSound);
      // The pick-up raycast needs both flags false, so this character cannot grab the ball again
      // while BolaPraiaCauseDanos stays true.
      BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
      StartCoroutine(ParentNullBolaPraia());
      BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos = true;
      // Rearms the take animation for the next pick-up.
      EvitarLoop = false;
      BolaPraiaRig.useGravity = true;
      TempoLancar = 1;
      TempoPegar = 1;
      PegueBolaPraia = false;
      // With the parent cleared, the next step's holding check finds nothing in hand, which resets
      // LanceObjeto and the hold timer.
      BolaPraiaGO.transform.parent = null;
      Pegou = false;
      LanceObjeto = false;

      PegueBolaPraia8IA = true;
    }


    // Attach and release for balls 2 to 8 repeat the ball 1 steps without the rotation reset. Each
    // release hands the target to the ball one number lower.
    if( TempoPegar < 0.57f && PegueBolaPraia2 )
    {
      Player2MovementIA.IsTakeObject = false;
      BolaPraia2GO.transform.parent = MaoDireita;
      ParentBolaPraia2();
      TimeBoolPegueObject = false;
      BolaPraia2Rig.drag = 0.5f;
      BolaPraia2GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      BolaPraia2Rig.useGravity = false;
      BolaPraia2Rig.freezeRotation = true;
      BolaPraia2Rig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      Pegou = true;
      Player2MovementIA.CanTurn = true;

    }


    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia2 == true )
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

      // Ball 2's release makes ball 1 the next target.
      PegueBolaPraiaIA = true;
    }


    // Attach for ball 3, same steps as ball 2.
    if( TempoPegar < 0.57f && PegueBolaPraia3 )
    {
      Player2MovementIA.IsTakeObject = false;
      BolaPraia3GO.transform.parent = MaoDireita;
      ParentBolaPraia3();
      TimeBoolPegueObject = false;
      BolaPraia3Rig.drag = 0.5f;
      BolaPraia3GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      BolaPraia3Rig.useGravity = false;
      BolaPraia3Rig.freezeRotation = true;
      BolaPraia3Rig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      Pegou = true;
      Player2MovementIA.CanTurn = true;

    }


    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia3 == true )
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

      // Ball 3's release makes ball 2 the next target.
      PegueBolaPraia2IA = true;
    }


    if( TempoPegar < 0.57f && PegueBolaPraia4 )
    {
      Player2MovementIA.IsTakeObject = false;
      BolaPraia4GO.transform.parent = MaoDireita;
      ParentBolaPraia4();
      TimeBoolPegueObject = false;
      BolaPraia4Rig.drag = 0.5f;
      BolaPraia4GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      BolaPraia4Rig.useGravity = false;
      BolaPraia4Rig.freezeRotation = true;
      BolaPraia4Rig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      Pegou = true;
      Player2MovementIA.CanTurn = true;

    }


    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia4 == true )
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

      // Ball 4's release makes ball 3 the next target.
      PegueBolaPraia3IA = true;
    }


    if( TempoPegar < 0.57f && PegueBolaPraia5 )
    {
      Player2MovementIA.IsTakeObject = false;
      BolaPraia5GO.transform.parent = MaoDireita;
      ParentBolaPraia5();
      TimeBoolPegueObject = false;
      BolaPraia5Rig.drag = 0.5f;
      BolaPraia5GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      BolaPraia5Rig.useGravity = false;
      BolaPraia5Rig.freezeRotation = true;
      BolaPraia5Rig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      Pegou = true;
      Player2MovementIA.CanTurn = true;

    }


    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia5 == true )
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

      // Ball 5's release makes ball 4 the next target.
      PegueBolaPraia4IA = true;
    }


    if( TempoPegar < 0.57f && PegueBolaPraia6 )
    {
      Player2MovementIA.IsTakeObject = false;
      BolaPraia6GO.transform.parent = MaoDireita;
      ParentBolaPraia6();
      TimeBoolPegueObject = false;
      BolaPraia6Rig.drag = 0.5f;
      BolaPraia6GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      BolaPraia6Rig.useGravity = false;
      BolaPraia6Rig.freezeRotation = true;
      BolaPraia6Rig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      Pegou = true;
      Player2MovementIA.CanTurn = true;

    }


    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia6 == true )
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

      // Ball 6's release makes ball 5 the next target.
      PegueBolaPraia5IA = true;
    }


    if( TempoPegar < 0.57f && PegueBolaPraia7 )
    {
      Player2MovementIA.IsTakeObject = false;
      BolaPraia7GO.transform.parent = MaoDireita;
      ParentBolaPraia7();
      TimeBoolPegueObject = false;
      BolaPraia7Rig.drag = 0.5f;
      BolaPraia7GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      BolaPraia7Rig.useGravity = false;
      BolaPraia7Rig.freezeRotation = true;
      BolaPraia7Rig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      Pegou = true;
      Player2MovementIA.CanTurn = true;

    }


    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia7 == true )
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

      // Ball 7's release makes ball 6 the next target.
      PegueBolaPraia6IA = true;
    }


    if( TempoPegar < 0.57f && PegueBolaPraia8 )
    {
      Player2MovementIA.IsTakeObject = false;
      BolaPraia8GO.transform.parent = MaoDireita;
      ParentBolaPraia8();
      TimeBoolPegueObject = false;
      BolaPraia8Rig.drag = 0.5f;
      BolaPraia8GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
      BolaPraia8Rig.useGravity = false;
      BolaPraia8Rig.freezeRotation = true;
      BolaPraia8Rig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      Pegou = true;
      Player2MovementIA.CanTurn = true;

    }


    if( TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia8 == true )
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

      // Ball 8's release makes ball 7 the next target.
      PegueBolaPraia7IA = true;
    }

// Respawn: every countdown goes back to 1 and every pick, look and throw flag is cleared. Any ball
// still in the hand is then dropped: unparented, given physics again, pushed along DropObject
// forward at 3 units per second, released from ownership, and allowed body collisions again.
// Unlike a throw, the drop plays no sound and sets no damage flag. The next lower ball becomes the
// target, as after a throw.
if(LifeP2IA.Respaw){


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


      // Dropping ball 1 makes ball 8 the next target, matching the throw order.
      if( BolaPraiaGO.transform.parent == MaoDireita)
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

            PegueBolaPraia8IA = true;
      }

          if( BolaPraia2GO.transform.parent == MaoDireita)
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

            PegueBolaPraiaIA = true;
      }

            if( BolaPraia3GO.transform.parent == MaoDireita)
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

            PegueBolaPraia2IA = true;
      }

            if( BolaPraia4GO.transform.parent == MaoDireita)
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

            PegueBolaPraia3IA = true;
      }

            if( BolaPraia5GO.transform.parent == MaoDireita)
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

            PegueBolaPraia4IA = true;
      }

            if( BolaPraia6GO.transform.parent == MaoDireita)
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

            PegueBolaPraia5IA = true;
      }

            if( BolaPraia7GO.transform.parent == MaoDireita)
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

            PegueBolaPraia6IA = true;
      }

            if( BolaPraia8GO.transform.parent == MaoDireita)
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

            PegueBolaPraia7IA = true;
      }


  }





  }

 /// <summary>
 /// Switches off contacts between ball 1 and the chest, both arms and the head, so the ball held
 /// inside the hand does not collide with the character's own body. ParentNullBolaPraia switches
 /// them back on.
 /// </summary>
 public virtual
  void ParentBolaPraia ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraiaCol);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol);
           Physics.IgnoreCollision(HeadGO, BolaPraiaCol);
}

 /// <summary>
 /// Same as ParentBolaPraia, for ball 2.
 /// </summary>
 public virtual
  void ParentBolaPraia2 ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraia2Col);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia2Col);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia2Col);
           Physics.IgnoreCollision(HeadGO, BolaPraia2Col);
}

 /// <summary>
 /// Same as ParentBolaPraia, for ball 3.
 /// </summary>
 public virtual
  void ParentBolaPraia3 ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraia3Col);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia3Col);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia3Col);
           Physics.IgnoreCollision(HeadGO, BolaPraia3Col);
}

 /// <summary>
 /// Same as ParentBolaPraia, for ball 4.
 /// </summary>
 public virtual
  void ParentBolaPraia4 ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraia4Col);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia4Col);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia4Col);
           Physics.IgnoreCollision(HeadGO, BolaPraia4Col);
}

 /// <summary>
 /// Same as ParentBolaPraia, for ball 5.
 /// </summary>
 public virtual
  void ParentBolaPraia5 ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraia5Col);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia5Col);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia5Col);
           Physics.IgnoreCollision(HeadGO, BolaPraia5Col);
}

 /// <summary>
 /// Same as ParentBolaPraia, for ball 6.
 /// </summary>
 public virtual
  void ParentBolaPraia6 ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraia6Col);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia6Col);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia6Col);
           Physics.IgnoreCollision(HeadGO, BolaPraia6Col);
}

 /// <summary>
 /// Same as ParentBolaPraia, for ball 7.
 /// </summary>
 public virtual
  void ParentBolaPraia7 ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraia7Col);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia7Col);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia7Col);
           Physics.IgnoreCollision(HeadGO, BolaPraia7Col);
}

 /// <summary>
 /// Same as ParentBolaPraia, for ball 8.
 /// </summary>
 public virtual
  void ParentBolaPraia8 ()
{
           Physics.IgnoreCollision(PeitoGO, BolaPraia8Col);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col);
           Physics.IgnoreCollision(HeadGO, BolaPraia8Col);
}


 /// <summary>
 /// Started at release or drop. WaitForSeconds(0.001f) resumes on a later frame, and only then may
 /// the four body colliders hit ball 1 again, so collisions return after the step in which the ball
 /// leaves the hand.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia ()
  {
    yield return new WaitForSeconds(0.001f);
           Physics.IgnoreCollision(PeitoGO, BolaPraiaCol, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol, false);
           Physics.IgnoreCollision(HeadGO, BolaPraiaCol, false);
  }


 /// <summary>
 /// Same delayed restore for ball 2.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia2 ()
  {
    yield return new WaitForSeconds(0.001f);
           Physics.IgnoreCollision(PeitoGO, BolaPraia2Col, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia2Col, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia2Col, false);
           Physics.IgnoreCollision(HeadGO, BolaPraia2Col, false);
  }


 /// <summary>
 /// Same delayed restore for ball 3.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia3 ()
  {
    yield return new WaitForSeconds(0.001f);
           Physics.IgnoreCollision(PeitoGO, BolaPraia3Col, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia3Col, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia3Col, false);
           Physics.IgnoreCollision(HeadGO, BolaPraia3Col, false);
  }


 /// <summary>
 /// Same delayed restore for ball 4.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia4 ()
  {
    yield return new WaitForSeconds(0.001f);
           Physics.IgnoreCollision(PeitoGO, BolaPraia4Col, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia4Col, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia4Col, false);
           Physics.IgnoreCollision(HeadGO, BolaPraia4Col, false);
  }


 /// <summary>
 /// Same delayed restore for ball 5, which also prints a console message when it resumes.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia5 ()
  {
    yield return new WaitForSeconds(0.001f);
          print("volte a colidir");
           Physics.IgnoreCollision(PeitoGO, BolaPraia5Col, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia5Col, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia5Col, false);
           Physics.IgnoreCollision(HeadGO, BolaPraia5Col, false);
  }


 /// <summary>
 /// Same delayed restore for ball 6.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia6 ()
  {
    yield return new WaitForSeconds(0.001f);
           Physics.IgnoreCollision(PeitoGO, BolaPraia6Col, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia6Col, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia6Col, false);
           Physics.IgnoreCollision(HeadGO, BolaPraia6Col, false);
  }


 /// <summary>
 /// Same delayed restore for ball 7.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia7 ()
  {
    yield return new WaitForSeconds(0.001f);
           Physics.IgnoreCollision(PeitoGO, BolaPraia7Col, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia7Col, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia7Col, false);
           Physics.IgnoreCollision(HeadGO, BolaPraia7Col, false);
  }


 /// <summary>
 /// Same delayed restore for ball 8.
 /// </summary>
 public virtual
  IEnumerator ParentNullBolaPraia8 ()
  {
    yield return new WaitForSeconds(0.001f);
           Physics.IgnoreCollision(PeitoGO, BolaPraia8Col, false);
           Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col, false);
           Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col, false);
           Physics.IgnoreCollision(HeadGO, BolaPraia8Col, false);
  }

/// <summary>
/// Fires the TakeObject animation trigger once, then waits 0.3 s and sets EvitarLoop. No further
/// take animation starts until a throw or drop clears it. During the 0.3 s wait EvitarLoop is still
/// false.
/// </summary>
public virtual
IEnumerator CallAnimationTakeBall()
{

            PlayerAnimator.SetTrigger("TakeObject");
      yield return new WaitForSeconds(0.3f);
           EvitarLoop = true;
}


 public
 virtual
  void Main ()
{
}
}
