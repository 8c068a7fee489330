/*
 * Runs a computer-controlled character that picks up one of eight balls, holds it in its right
 * hand and throws it, all as a fixed-step state machine in FixedUpdate. Start looks up the balls,
 * their rigidbodies and colliders, and three other characters by name. FixedUpdate then works in
 * order: it updates the timers, decides whether the mover may walk, turns toward a chosen ball or
 * the nearest character, raycasts to claim a ball, attaches it once TempoPegar is low enough, and
 * releases it inside the TempoLancar window. The PegueBolaPraiaNIA flags choose which ball to
 * chase and pass along fixed maps after a throw, a drop, or when the chased ball rises above 0.11.
 * Ownership and damage flags are shared with BallsCheckStatusPrincipalMenu, movement flags with
 * Player3MovementIA, and respawn state is read from LifeP3IA, while the ParentBolaPraiaN methods
 * and ParentNullBolaPraiaN coroutines turn ball-to-body collisions off on pickup and back on after
 * release.
 */
using UnityEngine;
using System;
using System.Collections;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
/// <summary>
/// Most groups of fields below hold one entry per ball, numbered to match the scene objects
/// BolaPraia through BolaPraia8. Each ball's handling is written out as its own block rather than
/// indexed, so changing how one ball behaves means editing eight parallel blocks.
/// </summary>
[System.Serializable]
public class TakeObjectP3IA : MonoBehaviour
{
	/// <summary>
	/// Start fills this from the AudioSource on the same object, replacing any Inspector value. It
	/// is used only to play AttackSound when a ball is thrown.
	/// </summary>
	public AudioSource ThisAudioSource;
	
	/// <summary>
	/// Played through PlayOneShot once per throw; a ball dropped during respawn plays nothing.
	/// </summary>
	public AudioClip AttackSound;
	
	/// <summary>
	/// PegueBolaPraiaN is set when the pickup timer TempoPegar passes through the window between
	/// 0.74 and 0.84 while the AI is looking at ball N. While it is true, the mover is kept still,
	/// the ball is snapped into the hand once TempoPegar is below 0.57, and a pending throw marks
	/// LanceBolaPraiaN. Only that ball's release or a respawn clears it.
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
	/// These are the chase targets. The flag for ball N allows turning toward ball N and claiming
	/// it by raycast. The reassignment blocks set one flag and clear the other seven. A throw or a
	/// respawn drop hands the chase to another ball, and every flag is cleared on each step a ball
	/// is held.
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
	/// Set when the raycast claims a ball and cleared when any ball is attached. While it is true,
	/// TempoPegar counts down and the mover is kept still. Once it is cleared, TempoPegar stays
	/// just below 0.57 until a release or respawn puts it back to 1.
	/// </summary>
	public bool TimeBoolPegueObject;
	
	/// <summary>
	/// These are static, so every instance of this component shares them. Each is set for the ball
	/// being held once LanceObjeto turns on. While any of them is true, TempoLancar counts down and
	/// the ThrowObject trigger is sent; the release block for ball N clears its own flag.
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
	/// Start looks these up by name once. FixedUpdate reads all eight on every step, so each named
	/// object has to exist when Start runs.
	/// </summary>
	private GameObject BolaPraiaGO;
	
	private GameObject BolaPraia2GO;
	
	private GameObject BolaPraia3GO;
	
	private GameObject BolaPraia4GO;
	
	private GameObject BolaPraia5GO;
	
	private GameObject BolaPraia6GO;
	
	private GameObject BolaPraia7GO;
	
	private GameObject BolaPraia8GO;
	
	/// <summary>
	/// Start caches these. On attach the code sets drag to 0.5, turns gravity off and freezes all
	/// motion. A throw or drop turns gravity back on, removes the constraints and sets the velocity
	/// directly.
	/// </summary>
	private Rigidbody BolaPraiaRig;
	
	private Rigidbody BolaPraia2Rig;
	
	private Rigidbody BolaPraia3Rig;
	
	private Rigidbody BolaPraia4Rig;
	
	private Rigidbody BolaPraia5Rig;
	
	private Rigidbody BolaPraia6Rig;
	
	private Rigidbody BolaPraia7Rig;
	
	private Rigidbody BolaPraia8Rig;
	
	/// <summary>
	/// Each ball's collider is paired with the four body colliders in Physics.IgnoreCollision, so a
	/// held ball does not collide with this character's own body.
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
	/// The three characters the AI turns toward while holding a ball; on each step the nearest one
	/// is chosen. PlayerIA3GO is the object named PlayerMenuP4.
	/// </summary>
	public GameObject PlayerIA1GO;
	
	public GameObject PlayerIA2GO;
	
	public GameObject PlayerIA3GO;
	
	/// <summary>
	/// The last rotation computed toward the chosen character; only its yaw is copied onto this
	/// transform.
	/// </summary>
	public Quaternion PlayerQuat;
	
	/// <summary>
	/// Records which of the three characters is strictly nearest, recomputed each step. When two
	/// distances tie, no branch fires and the previous choice stays.
	/// </summary>
	public bool OlhePlayerIA1Bool;
	
	public bool OlhePlayerIA2Bool;
	
	public bool OlhePlayerIA3Bool;
	
	/// <summary>
	/// The last rotation computed toward the ball being looked at; only its yaw is copied onto this
	/// transform.
	/// </summary>
	public Quaternion OlheBolaPraia;
	
	/// <summary>
	/// Look-at flags, one per ball. When one is true and no respawn is running, the AI turns toward
	/// that ball and Player3MovementIA.CanTurn is set false. The flag also gates the pickup window
	/// on TempoPegar. All of them are cleared while any ball is held and during respawn.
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
	/// Body colliders of this character. Their contacts with a ball are switched off while it is
	/// held and back on shortly after release.
	/// </summary>
	public Collider PeitoGO;
	
	public Collider BracoDireitoGO;
	
	public Collider BracoEsquerdoGO;
	
	public Collider HeadGO;
	
	/// <summary>
	/// Origin and direction of the 0.35-unit pickup raycast; a ball is claimed only when this ray
	/// hits it.
	/// </summary>
	public Transform RayTrans;
	
	/// <summary>
	/// Its forward direction times 3 gives the velocity of a held ball dropped during respawn.
	/// </summary>
	public Transform DropObject;
	
	/// <summary>
	/// Its forward direction times 23 gives the launch velocity of a throw.
	/// </summary>
	public Transform MaoDireitaLanca;
	
	/// <summary>
	/// The parent a held ball is attached to. Pegou and the look-flag clearing both test whether a
	/// ball's direct parent is this transform.
	/// </summary>
	public Transform MaoDireita;
	
	/// <summary>
	/// Receives the TakeObject trigger from CallAnimationTakeBall, and the ThrowObject trigger on
	/// every step that a LanceBolaPraiaN flag is set.
	/// </summary>
	public Animator PlayerAnimator;
	
	/// <summary>
	/// Hit result of the pickup raycast; it is only written on steps where the ray hits something.
	/// </summary>
	public RaycastHit Colidido;
	
	/// <summary>
	/// Pickup timer in seconds, counting down from 1 while TimeBoolPegueObject is set. With a 0.02
	/// s fixed step it enters the window between 0.74 and 0.84 after about 9 steps (0.82), where
	/// the looked-at ball is chosen. It falls below 0.57 after about 22 steps (0.56), where that
	/// ball is attached. Any release or respawn resets it to 1.
	/// </summary>
	public float TempoPegar = 1;
	
	/// <summary>
	/// Throw timer, counting down from 1 while any LanceBolaPraiaN is set. The ball is released on
	/// the step where it lies strictly between 0.62 and 0.72. With a 0.02 s step that is the 15th
	/// step (0.70), because the 14th gives exactly 0.72. The release resets it to 1.
	/// </summary>
	public float TempoLancar = 1;
	
	/// <summary>
	/// Hold timer. While a ball is held it counts down from 1, and LanceObjeto turns on while it
	/// lies between 0.2 and 0.5. It goes back to 1 on every step in which nothing is held.
	/// </summary>
	public float TimeIALanceObjeto = 1;
	
	/// <summary>
	/// While true, the AI does not start looking at a ball and the mover is kept still. It is set
	/// on every step LanceObjeto is true and cleared at the top of FixedUpdate once TimeLookBall is
	/// below 0.5.
	/// </summary>
	public bool StartTimeLookBall;
	
	/// <summary>
	/// Reset to 1 whenever the raycast claims a ball, and counted down only while StartTimeLookBall
	/// is true. It is not reset by a throw, so the look delay after a throw lasts until the total
	/// counted time since the last claim passes 0.5 s.
	/// </summary>
	public float TimeLookBall = 1;
	
	/// <summary>
	/// A static boxed bool, read through RuntimeServices.ToBool and shared by all instances. It
	/// turns on inside the hold-timer window and turns off on release, on respawn, or on any step
	/// nothing is held. While it is true, it marks the LanceBolaPraiaN flags and
	/// Player3MovementIA.IsThrowObject.
	/// </summary>
	[System.NonSerialized]
	public static object LanceObjeto;
	
	public TakeObjectP3IA() {
	}
	/// <summary>
	/// Caches components and scene objects and clears the shared static flags before the first
	/// physics step. GameObject.Find returns null for a missing name, so a missing ball makes the
	/// GetComponent lookups here throw.
	/// </summary>
	public virtual  void  Start (){
		ThisAudioSource = ((AudioSource)(GetComponent(typeof(AudioSource))));
		PlayerIA1GO = GameObject.Find("PlayerMenuP1");
		PlayerIA2GO = GameObject.Find("PlayerMenuP2");
		PlayerIA3GO = GameObject.Find("PlayerMenuP4");
		// Static fields keep their values across scene loads, so they are cleared here; otherwise
		// a throw flag left over from an earlier run could release a ball on the first step.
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
		BolaPraiaGO = GameObject.Find("BolaPraia");
		BolaPraia2GO = GameObject.Find("BolaPraia2");
		BolaPraia3GO = GameObject.Find("BolaPraia3");
		BolaPraia4GO = GameObject.Find("BolaPraia4");
		BolaPraia5GO = GameObject.Find("BolaPraia5");
		BolaPraia6GO = GameObject.Find("BolaPraia6");
		BolaPraia7GO = GameObject.Find("BolaPraia7");
		BolaPraia8GO = GameObject.Find("BolaPraia8");
		BolaPraiaRig = GameObject.Find("BolaPraia").GetComponent<Rigidbody> ();
		BolaPraia2Rig = GameObject.Find("BolaPraia2").GetComponent<Rigidbody> ();
		BolaPraia3Rig = GameObject.Find("BolaPraia3").GetComponent<Rigidbody> ();
		BolaPraia4Rig = GameObject.Find("BolaPraia4").GetComponent<Rigidbody> ();
		BolaPraia5Rig = GameObject.Find("BolaPraia5").GetComponent<Rigidbody> ();
		BolaPraia6Rig = GameObject.Find("BolaPraia6").GetComponent<Rigidbody> ();
		BolaPraia7Rig = GameObject.Find("BolaPraia7").GetComponent<Rigidbody> ();
		BolaPraia8Rig = GameObject.Find("BolaPraia8").GetComponent<Rigidbody> ();
		BolaPraiaCol = GameObject.Find("BolaPraia").GetComponent<Collider> ();
		BolaPraia2Col = GameObject.Find("BolaPraia2").GetComponent<Collider> ();
		BolaPraia3Col = GameObject.Find("BolaPraia3").GetComponent<Collider> ();
		BolaPraia4Col = GameObject.Find("BolaPraia4").GetComponent<Collider> ();
		BolaPraia5Col = GameObject.Find("BolaPraia5").GetComponent<Collider> ();
		BolaPraia6Col = GameObject.Find("BolaPraia6").GetComponent<Collider> ();
		BolaPraia7Col = GameObject.Find("BolaPraia7").GetComponent<Collider> ();
		BolaPraia8Col = GameObject.Find("BolaPraia8").GetComponent<Collider> ();
	}
	/// <summary>
	/// Runs the whole pickup and throw cycle once per physics step, and the order of its blocks
	/// matters. Pegou is recomputed first from the hand's children, so every later block sees
	/// whether a ball was held at the start of the step. The Pegou values written by the attach and
	/// release blocks near the end only last until the next step's recompute. The respawn block
	/// runs last and overrides whatever the earlier blocks set.
	/// </summary>
	public virtual  void  FixedUpdate (){
		// The clear check below runs whether or not the countdown is active. Once TimeLookBall is
		// under 0.5, a StartTimeLookBall set later in a step lasts only until the next step's
		// check, unless a claim resets the timer to 1.
		if (StartTimeLookBall) {
			TimeLookBall -= Time.fixedDeltaTime;
		}
		if (TimeLookBall < 0.5f) {
			StartTimeLookBall = false;
		}
		// A ball counts as held only when its direct parent is MaoDireita, whoever put it there.
		// Pegou is stored as a boxed bool in a static field and read back with
		// RuntimeServices.ToBool.
		if ((BolaPraiaGO.transform.parent == MaoDireita) || (BolaPraia2GO.transform.parent == MaoDireita) || (BolaPraia3GO.transform.parent == MaoDireita) || (BolaPraia4GO.transform.parent == MaoDireita) || (BolaPraia5GO.transform.parent == MaoDireita) || (BolaPraia6GO.transform.parent == MaoDireita) || (BolaPraia7GO.transform.parent == MaoDireita) || (BolaPraia8GO.transform.parent == MaoDireita)) {
			Pegou = true;
		} else {
			Pegou = false;
		}
		// This condition and the next one are exact opposites, so exactly one of them assigns
		// GoMoveIA each step. The mover may walk only when no ball is being picked up, no throw is
		// pending, no look delay or pickup countdown is running and no respawn is under way.
		if (!PegueBolaPraia && !PegueBolaPraia2 && !PegueBolaPraia3 && !PegueBolaPraia4 && !PegueBolaPraia5 && !PegueBolaPraia6 && !PegueBolaPraia7 && !PegueBolaPraia8 && !RuntimeServices.ToBool(LanceObjeto) && !StartTimeLookBall && !TimeBoolPegueObject && (!LifeP3IA.Respaw)) {
			Player3MovementIA.GoMoveIA = true;
		}
		if (PegueBolaPraia || PegueBolaPraia2 || PegueBolaPraia3 || PegueBolaPraia4 || PegueBolaPraia5 || PegueBolaPraia6 || PegueBolaPraia7 || PegueBolaPraia8 || RuntimeServices.ToBool(LanceObjeto) || StartTimeLookBall || TimeBoolPegueObject || LifeP3IA.Respaw) {
			Player3MovementIA.GoMoveIA = false;
		}
		// When nothing is held, all throw state is cleared and the hold timer restarts. When a
		// ball is held, the hold timer counts down and every look and chase flag is dropped, so
		// the AI neither turns to nor claims another ball. IsThrowObject is forced off here but
		// set again from LanceObjeto later in the same step.
		if (!RuntimeServices.ToBool(Pegou)) {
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
		} else {
			TimeIALanceObjeto -= Time.fixedDeltaTime;
			// With a 0.02 s step the timer goes 0.98, 0.96, and so on, first reading below 0.5 at
			// 0.48 after 26 steps. LanceObjeto then stays true even after the timer drops under
			// 0.2, because only a release, a respawn or an empty hand turns it off.
			if (TimeIALanceObjeto < 0.5f && TimeIALanceObjeto > 0.2f) {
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
			PegueBolaPraiaIA = false;
			PegueBolaPraia2IA = false;
			PegueBolaPraia3IA = false;
			PegueBolaPraia4IA = false;
			PegueBolaPraia5IA = false;
			PegueBolaPraia6IA = false;
			PegueBolaPraia7IA = false;
			PegueBolaPraia8IA = false;
			Player3MovementIA.IsThrowObject = false;
			Player3MovementIA.GoMoveIA = false;
		}
		// Chase reassignment: if the chased ball is not in this hand and its height is above 0.11,
		// the chase moves to another ball. The map is 1 to 7, 2 to 8, 3 to 6, 4 to 5, 5 to 1, 6 to
		// 2, 7 to 3 and 8 to 4. The blocks run in ball order, so one step can hop more than once.
		// For example, with ball 1 chased and balls 7 and 3 both high, the chase goes from 1 to 7
		// and then from 7 to 3.
		if (PegueBolaPraiaIA && BolaPraiaGO.transform.parent != MaoDireita) {
			if (BolaPraiaGO.transform.position.y > 0.11f) {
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
		if (PegueBolaPraia2IA && BolaPraia2GO.transform.parent != MaoDireita) {
			if (BolaPraia2GO.transform.position.y > 0.11f) {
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
		if (PegueBolaPraia3IA && BolaPraia3GO.transform.parent != MaoDireita) {
			if (BolaPraia3GO.transform.position.y > 0.11f) {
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
		if (PegueBolaPraia4IA && BolaPraia4GO.transform.parent != MaoDireita) {
			if (BolaPraia4GO.transform.position.y > 0.11f) {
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
		if (PegueBolaPraia5IA && BolaPraia5GO.transform.parent != MaoDireita) {
			if (BolaPraia5GO.transform.position.y > 0.11f) {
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
		if (PegueBolaPraia6IA && BolaPraia6GO.transform.parent != MaoDireita) {
			if (BolaPraia6GO.transform.position.y > 0.11f) {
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
		if (PegueBolaPraia7IA && BolaPraia7GO.transform.parent != MaoDireita) {
			if (BolaPraia7GO.transform.position.y > 0.11f) {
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
		if (PegueBolaPraia8IA && BolaPraia8GO.transform.parent != MaoDireita) {
			if (BolaPraia8GO.transform.position.y > 0.11f) {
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
		// Look selection: the AI starts facing the chased ball only when nothing is held, the ball
		// has no parent, its height is below 0.11, no throw is pending and no look delay is
		// running. Each block clears the other seven look flags, and a later block in ball order
		// wins if several qualify.
		if (!RuntimeServices.ToBool(Pegou) && BolaPraiaGO.transform.parent == null) {
			if (!(BolaPraiaGO.transform.position.y >= 0.11f) && PegueBolaPraiaIA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		if (!RuntimeServices.ToBool(Pegou) && BolaPraia2GO.transform.parent == null) {
			if (!(BolaPraia2GO.transform.position.y >= 0.11f) && PegueBolaPraia2IA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		if (!RuntimeServices.ToBool(Pegou) && BolaPraia3GO.transform.parent == null) {
			if (!(BolaPraia3GO.transform.position.y >= 0.11f) && PegueBolaPraia3IA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		if (!RuntimeServices.ToBool(Pegou) && BolaPraia4GO.transform.parent == null) {
			if (!(BolaPraia4GO.transform.position.y >= 0.11f) && PegueBolaPraia4IA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		if (!RuntimeServices.ToBool(Pegou) && BolaPraia5GO.transform.parent == null) {
			if (!(BolaPraia5GO.transform.position.y >= 0.11f) && PegueBolaPraia5IA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		if (!RuntimeServices.ToBool(Pegou) && BolaPraia6GO.transform.parent == null) {
			if (!(BolaPraia6GO.transform.position.y >= 0.11f) && PegueBolaPraia6IA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		if (!RuntimeServices.ToBool(Pegou) && BolaPraia7GO.transform.parent == null) {
			if (!(BolaPraia7GO.transform.position.y >= 0.11f) && PegueBolaPraia7IA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		if (!RuntimeServices.ToBool(Pegou) && BolaPraia8GO.transform.parent == null) {
			if (!(BolaPraia8GO.transform.position.y >= 0.11f) && PegueBolaPraia8IA) {
				if (!RuntimeServices.ToBool(LanceObjeto)) {
					if (!StartTimeLookBall) {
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
		}
		// While a throw is pending, the throw flag is marked for whichever ball has its
		// PegueBolaPraiaN set, and the look delay is restarted. IsThrowObject follows LanceObjeto
		// on every step.
		if (RuntimeServices.ToBool(LanceObjeto)) {
			StartTimeLookBall = true;
			if (PegueBolaPraia) {
				LanceBolaPraia = true;
			}
			if (PegueBolaPraia2) {
				LanceBolaPraia2 = true;
			}
			if (PegueBolaPraia3) {
				LanceBolaPraia3 = true;
			}
			if (PegueBolaPraia4) {
				LanceBolaPraia4 = true;
			}
			if (PegueBolaPraia5) {
				LanceBolaPraia5 = true;
			}
			if (PegueBolaPraia6) {
				LanceBolaPraia6 = true;
			}
			if (PegueBolaPraia7) {
				LanceBolaPraia7 = true;
			}
			if (PegueBolaPraia8) {
				LanceBolaPraia8 = true;
			}
			Player3MovementIA.IsThrowObject = true;
		} else {
			Player3MovementIA.IsThrowObject = false;
		}
		// Distances decide which of the three characters is nearest. The difference vectors point
		// from each character to this one and feed LookRotation below.
		float OlheP1 = Vector3.Distance(transform.position, PlayerIA1GO.transform.position);
		float OlheP2 = Vector3.Distance(transform.position, PlayerIA2GO.transform.position);
		float OlheP4 = Vector3.Distance(transform.position, PlayerIA3GO.transform.position);
		// The comparisons are strict. With distances 3, 3 and 5, none of the three blocks fires
		// and the flags from the previous step are kept.
		Vector3 OlheP1olha = transform.position - PlayerIA1GO.transform.position;
		Vector3 OlheP2olha = transform.position - PlayerIA2GO.transform.position;
		Vector3 OlheP4olha = transform.position - PlayerIA3GO.transform.position;
		//OLHAR LANÇAMENTO DOS JOGADORES
		if (OlheP1 < OlheP2 && OlheP1 < OlheP4) {
			OlhePlayerIA1Bool = true;
			OlhePlayerIA2Bool = false;
			OlhePlayerIA3Bool = false;
		}
		if (OlheP2 < OlheP1 && OlheP2 < OlheP4) {
			OlhePlayerIA2Bool = true;
			OlhePlayerIA1Bool = false;
			OlhePlayerIA3Bool = false;
		}
		if (OlheP4 < OlheP2 && OlheP4 < OlheP1) {
			OlhePlayerIA3Bool = true;
			OlhePlayerIA2Bool = false;
			OlhePlayerIA1Bool = false;
		}
		// Vectors from each ball to this character, computed every step whether or not any ball is
		// being looked at.
		Vector3 OlheBolaPraiaOlha = transform.position - BolaPraiaGO.transform.position;
		Vector3 OlheBolaPraia2Olha = transform.position - BolaPraia2GO.transform.position;
		Vector3 OlheBolaPraia3Olha = transform.position - BolaPraia3GO.transform.position;
		Vector3 OlheBolaPraia4Olha = transform.position - BolaPraia4GO.transform.position;
		Vector3 OlheBolaPraia5Olha = transform.position - BolaPraia5GO.transform.position;
		Vector3 OlheBolaPraia6Olha = transform.position - BolaPraia6GO.transform.position;
		Vector3 OlheBolaPraia7Olha = transform.position - BolaPraia7GO.transform.position;
		Vector3 OlheBolaPraia8Olha = transform.position - BolaPraia8GO.transform.position;
		// Turning is skipped entirely during respawn. While holding, the AI faces the nearest
		// character. The look-at-ball blocks run after this and would override it, but the holding
		// branch above has already cleared every look flag on those steps.
		if (!LifeP3IA.Respaw) {
			if (RuntimeServices.ToBool(Pegou)) {
				if (OlhePlayerIA1Bool) {
					// LookRotation of a vector pointing from the target to this character faces
					// away from the target, so 180 is added to the yaw. Example: a character
					// straight ahead along +z gives a vector along -z, yaw 180, plus 180 is 360,
					// the same as 0, which faces +z. Only the y angle is replaced, so any x and z
					// tilt is kept.
					PlayerQuat = Quaternion.LookRotation(OlheP1olha);
					float y = (PlayerQuat.eulerAngles.y + 180);
					Quaternion transformRotation = transform.rotation;
					Vector3 eulerAngles = transformRotation.eulerAngles;
					eulerAngles.y = y;
					transformRotation.eulerAngles = eulerAngles;
					transform.rotation = transformRotation;
				}
				if (OlhePlayerIA2Bool) {
					PlayerQuat = Quaternion.LookRotation(OlheP2olha);
					float y = (PlayerQuat.eulerAngles.y + 180);
					Quaternion transformRotation = transform.rotation;
					Vector3 eulerAngles = transformRotation.eulerAngles;
					eulerAngles.y = y;
					transformRotation.eulerAngles = eulerAngles;
					transform.rotation = transformRotation;
				}
				if (OlhePlayerIA3Bool) {
					PlayerQuat = Quaternion.LookRotation(OlheP4olha);
					float y = (PlayerQuat.eulerAngles.y + 180);
					Quaternion transformRotation = transform.rotation;
					Vector3 eulerAngles = transformRotation.eulerAngles;
					eulerAngles.y = y;
					transformRotation.eulerAngles = eulerAngles;
					transform.rotation = transformRotation;
				}
			}
			// Each look flag turns the AI toward its ball with the same yaw rule and sets
			// Player3MovementIA.CanTurn false. An attach sets CanTurn back to true.
			if (OlheBolaPraiaBool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraiaOlha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
			if (OlheBolaPraia2Bool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraia2Olha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
			if (OlheBolaPraia3Bool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraia3Olha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
			if (OlheBolaPraia4Bool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraia4Olha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
			if (OlheBolaPraia5Bool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraia5Olha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
			if (OlheBolaPraia6Bool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraia6Olha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
			if (OlheBolaPraia7Bool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraia7Olha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
			if (OlheBolaPraia8Bool) {
				Player3MovementIA.CanTurn = false;
				OlheBolaPraia = Quaternion.LookRotation(OlheBolaPraia8Olha);
				float y = (OlheBolaPraia.eulerAngles.y + 180);
				Quaternion transformRotation = transform.rotation;
				Vector3 eulerAngles = transformRotation.eulerAngles;
				eulerAngles.y = y;
				transformRotation.eulerAngles = eulerAngles;
				transform.rotation = transformRotation;
			}
		}
		if (OlheBolaPraiaBool && BolaPraiaGO.transform.parent == MaoDireita.transform) {
			OlheBolaPraiaBool = false;
		}
		if (OlheBolaPraia2Bool && BolaPraia2GO.transform.parent == MaoDireita.transform) {
			OlheBolaPraia2Bool = false;
		}
		if (OlheBolaPraia3Bool && BolaPraia3GO.transform.parent == MaoDireita.transform) {
			OlheBolaPraia3Bool = false;
		}
		if (OlheBolaPraia4Bool && BolaPraia4GO.transform.parent == MaoDireita.transform) {
			OlheBolaPraia4Bool = false;
		}
		if (OlheBolaPraia5Bool && BolaPraia5GO.transform.parent == MaoDireita.transform) {
			OlheBolaPraia5Bool = false;
		}
		if (OlheBolaPraia6Bool && BolaPraia6GO.transform.parent == MaoDireita.transform) {
			OlheBolaPraia6Bool = false;
		}
		if (OlheBolaPraia7Bool && BolaPraia7GO.transform.parent == MaoDireita.transform) {
			OlheBolaPraia7Bool = false;
		}
		if (OlheBolaPraia8Bool && BolaPraia8GO.transform.parent == MaoDireita.transform) {
			OlheBolaPraia8Bool = false;
		}
		//TempoPegarObjeto
		if (TimeBoolPegueObject) {
			TempoPegar -= Time.fixedDeltaTime;
		}
		//TempoLancarObjeto
		if (LanceBolaPraia || LanceBolaPraia2 || LanceBolaPraia3 || LanceBolaPraia4 || LanceBolaPraia5 || LanceBolaPraia6 || LanceBolaPraia7 || LanceBolaPraia8) {
			// The trigger is sent again on every step of the countdown, not just once, for as long
			// as a throw flag remains set.
			TempoLancar -= Time.fixedDeltaTime;
			PlayerAnimator.SetTrigger("ThrowObject");
		}
		// Pickup window: while the AI faces ball N and TempoPegar is strictly between 0.74 and
		// 0.84, ball N is marked for pickup. TempoPegar only moves after a raycast claim, so
		// marking a ball needs both a claim and a look flag.
		if (OlheBolaPraiaBool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia) {
					PegueBolaPraia = true;
				}
			}
		}
		if (OlheBolaPraia2Bool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia2) {
					PegueBolaPraia2 = true;
				}
			}
		}
		if (OlheBolaPraia3Bool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia3) {
					PegueBolaPraia3 = true;
				}
			}
		}
		if (OlheBolaPraia4Bool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia4) {
					PegueBolaPraia4 = true;
				}
			}
		}
		if (OlheBolaPraia5Bool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia5) {
					PegueBolaPraia5 = true;
				}
			}
		}
		if (OlheBolaPraia6Bool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia6) {
					PegueBolaPraia6 = true;
				}
			}
		}
		if (OlheBolaPraia7Bool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia7) {
					PegueBolaPraia7 = true;
				}
			}
		}
		if (OlheBolaPraia8Bool) {
			if (TempoPegar < 0.84f && TempoPegar > 0.74f) {
				if (!PegueBolaPraia8) {
					PegueBolaPraia8 = true;
				}
			}
		}
		// The ray reaches 0.35 units from RayTrans. A ball is claimed only if it is the hit
		// object, is not flagged as owned or damaging in BallsCheckStatusPrincipalMenu, nothing is
		// held, and it is the chased ball. Claiming marks the ball as owned, so the same block
		// cannot pass again on later steps. It also starts the pickup countdown and resets
		// TimeLookBall to 1.
		if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f)) {
			if (Colidido.transform.gameObject == BolaPraiaGO && !BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraiaTemDono && !RuntimeServices.ToBool(Pegou) && PegueBolaPraiaIA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = true;
				// While EvitarLoop is true, no new TakeObject coroutine starts. It becomes true
				// only when the coroutine's 0.3 s wait ends, and a throw or a respawn drop sets it
				// back to false.
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				TimeLookBall = 1;
			}
			if (Colidido.transform.gameObject == BolaPraia2GO && !BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia2TemDono && !RuntimeServices.ToBool(Pegou) && !CaptureTheFlagP1.PegouFlag && PegueBolaPraia2IA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = true;
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				Player3MovementIA.GoMoveIA = false;
				TimeLookBall = 1;
			}
			if (Colidido.transform.gameObject == BolaPraia3GO && !BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia3TemDono && !RuntimeServices.ToBool(Pegou) && !CaptureTheFlagP1.PegouFlag && PegueBolaPraia3IA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = true;
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				Player3MovementIA.GoMoveIA = false;
				TimeLookBall = 1;
			}
			if (Colidido.transform.gameObject == BolaPraia4GO && !BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia4TemDono && !RuntimeServices.ToBool(Pegou) && !CaptureTheFlagP1.PegouFlag && PegueBolaPraia4IA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = true;
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				Player3MovementIA.GoMoveIA = false;
				TimeLookBall = 1;
			}
			if (Colidido.transform.gameObject == BolaPraia5GO && !BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia5TemDono && !RuntimeServices.ToBool(Pegou) && !CaptureTheFlagP1.PegouFlag && PegueBolaPraia5IA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = true;
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				Player3MovementIA.GoMoveIA = false;
				TimeLookBall = 1;
			}
			if (Colidido.transform.gameObject == BolaPraia6GO && !BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia6TemDono && !RuntimeServices.ToBool(Pegou) && !CaptureTheFlagP1.PegouFlag && PegueBolaPraia6IA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = true;
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				Player3MovementIA.GoMoveIA = false;
				TimeLookBall = 1;
			}
			if (Colidido.transform.gameObject == BolaPraia7GO && !BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia7TemDono && !RuntimeServices.ToBool(Pegou) && !CaptureTheFlagP1.PegouFlag && PegueBolaPraia7IA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = true;
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				Player3MovementIA.GoMoveIA = false;
				TimeLookBall = 1;
			}
			if (Colidido.transform.gameObject == BolaPraia8GO && !BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos && !BallsCheckStatusPrincipalMenu.BolaPraia8TemDono && !RuntimeServices.ToBool(Pegou) && !CaptureTheFlagP1.PegouFlag && PegueBolaPraia8IA) {
				Player3MovementIA.IsTakeObject = true;
				BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = true;
				if (!EvitarLoop) {
					StartCoroutine(CallAnimationTakeBall());
				}
				TimeBoolPegueObject = true;
				Player3MovementIA.GoMoveIA = false;
				TimeLookBall = 1;
			}
		}
		// Once TempoPegar drops below 0.57, ball 1 is parented to the hand, its body collisions
		// are switched off, and it is pinned at a fixed local offset with gravity off and all
		// motion frozen. PegueBolaPraia stays true and TempoPegar stays below 0.57 until the
		// throw, so this block repeats every step and re-snaps the ball to the same offset. It
		// also clears IsTakeObject, which the raycast claim had set.
		if (TempoPegar < 0.57f && PegueBolaPraia) {
			Player3MovementIA.IsTakeObject = false;
			BolaPraiaGO.transform.parent = MaoDireita;
			ParentBolaPraia();
			TimeBoolPegueObject = false;
			BolaPraiaRig.drag = 0.5f;
			BolaPraiaGO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			// Ball 1's local rotation is also zeroed, so its orientation matches the hand's.
			Vector3 localRotation = new Vector3((0),(0),(0));
			Quaternion ballRotation = BolaPraiaGO.transform.localRotation;
			ballRotation.eulerAngles = localRotation;
			BolaPraiaGO.transform.localRotation = ballRotation;
			BolaPraiaRig.useGravity = false;
			BolaPraiaRig.freezeRotation = true;
			BolaPraiaRig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 1 is released when TempoLancar is strictly between 0.62 and 0.72 and its throw flag
		// is set; clearing the flag first keeps the block from running twice. The ball is
		// unfrozen, launched along MaoDireitaLanca's forward at 23, marked unowned and damaging,
		// and unparented, and the chase passes from ball 1 to ball 7. Both timers return to 1 and
		// EvitarLoop to false, so the next claim can start the animation again.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia) {
			LanceBolaPraia = false;
			BolaPraiaRig.freezeRotation = false;
			BolaPraiaRig.constraints = RigidbodyConstraints.None;
			BolaPraiaRig.velocity = MaoDireitaLanca.transform.forward * 23;
			ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
			// Body collisions come back only after the coroutine's wait, which resumes on a later
			// frame, while the launch velocity is applied in this step.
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
			PegueBolaPraia7IA = true;
		}
		//BOLA2
		if (TempoPegar < 0.57f && PegueBolaPraia2) {
			// Ball 2 is attached in the same way as ball 1 once TempoPegar is below 0.57, and is
			// re-snapped every step until it is thrown.
			Player3MovementIA.IsTakeObject = false;
			BolaPraia2GO.transform.parent = MaoDireita;
			ParentBolaPraia2();
			TimeBoolPegueObject = false;
			BolaPraia2Rig.drag = 0.5f;
			BolaPraia2GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			BolaPraia2Rig.useGravity = false;
			BolaPraia2Rig.freezeRotation = true;
			BolaPraia2Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 2 is released in the same throw window and the same way; the chase passes to ball
		// 8.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia2) {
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
			PegueBolaPraia8IA = true;
		}
		//BOLA3
		if (TempoPegar < 0.57f && PegueBolaPraia3) {
			// Ball 3 is attached in the same way and re-snapped every step while held.
			Player3MovementIA.IsTakeObject = false;
			BolaPraia3GO.transform.parent = MaoDireita;
			ParentBolaPraia3();
			TimeBoolPegueObject = false;
			BolaPraia3Rig.drag = 0.5f;
			BolaPraia3GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			BolaPraia3Rig.useGravity = false;
			BolaPraia3Rig.freezeRotation = true;
			BolaPraia3Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 3 is released in the same way; the chase passes to ball 6.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia3) {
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
			PegueBolaPraia6IA = true;
		}
		//BOLA4
		if (TempoPegar < 0.57f && PegueBolaPraia4) {
			// Ball 4 is attached in the same way and re-snapped every step while held.
			Player3MovementIA.IsTakeObject = false;
			BolaPraia4GO.transform.parent = MaoDireita;
			ParentBolaPraia4();
			TimeBoolPegueObject = false;
			BolaPraia4Rig.drag = 0.5f;
			BolaPraia4GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			BolaPraia4Rig.useGravity = false;
			BolaPraia4Rig.freezeRotation = true;
			BolaPraia4Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 4 is released in the same way; the chase passes to ball 5.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia4) {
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
			PegueBolaPraia5IA = true;
		}
		//BOLA5
		if (TempoPegar < 0.57f && PegueBolaPraia5) {
			// Ball 5 is attached in the same way and re-snapped every step while held.
			Player3MovementIA.IsTakeObject = false;
			BolaPraia5GO.transform.parent = MaoDireita;
			ParentBolaPraia5();
			TimeBoolPegueObject = false;
			BolaPraia5Rig.drag = 0.5f;
			BolaPraia5GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			BolaPraia5Rig.useGravity = false;
			BolaPraia5Rig.freezeRotation = true;
			BolaPraia5Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 5 is released in the same way; the chase passes to ball 1.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia5) {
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
			PegueBolaPraiaIA = true;
		}
		//BOLA6
		if (TempoPegar < 0.57f && PegueBolaPraia6) {
			// Ball 6 is attached in the same way and re-snapped every step while held.
			Player3MovementIA.IsTakeObject = false;
			BolaPraia6GO.transform.parent = MaoDireita;
			ParentBolaPraia6();
			TimeBoolPegueObject = false;
			BolaPraia6Rig.drag = 0.5f;
			BolaPraia6GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			BolaPraia6Rig.useGravity = false;
			BolaPraia6Rig.freezeRotation = true;
			BolaPraia6Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 6 is released in the same way; the chase passes to ball 2.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia6) {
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
			PegueBolaPraia2IA = true;
		}
		//BOLA7
		if (TempoPegar < 0.57f && PegueBolaPraia7) {
			// Ball 7 is attached in the same way and re-snapped every step while held.
			Player3MovementIA.IsTakeObject = false;
			BolaPraia7GO.transform.parent = MaoDireita;
			ParentBolaPraia7();
			TimeBoolPegueObject = false;
			BolaPraia7Rig.drag = 0.5f;
			BolaPraia7GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			BolaPraia7Rig.useGravity = false;
			BolaPraia7Rig.freezeRotation = true;
			BolaPraia7Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 7 is released in the same way; the chase passes to ball 3.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia7) {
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
			PegueBolaPraia3IA = true;
		}
		//BOLA8
		if (TempoPegar < 0.57f && PegueBolaPraia8) {
			// Ball 8 is attached in the same way and re-snapped every step while held.
			Player3MovementIA.IsTakeObject = false;
			BolaPraia8GO.transform.parent = MaoDireita;
			ParentBolaPraia8();
			TimeBoolPegueObject = false;
			BolaPraia8Rig.drag = 0.5f;
			BolaPraia8GO.transform.localPosition = new Vector3(0.003f,0.199f,0.335f);
			BolaPraia8Rig.useGravity = false;
			BolaPraia8Rig.freezeRotation = true;
			BolaPraia8Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			Player3MovementIA.CanTurn = true;
		}
		// Ball 8 is released in the same way; the chase passes to ball 4.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia8) {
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
			PegueBolaPraia4IA = true;
		}
		// While LifeP3IA.Respaw is set, all timers go back to 1 and every look, pickup and throw
		// flag is cleared, overriding the rest of this step. A ball still in the hand is
		// unparented and dropped with gravity at 3 along DropObject's forward, and is marked
		// unowned without being marked as damaging. The chase then passes along this map: 1 to 5,
		// 2 to 4, 3 to 6, 4 to 7, 5 to 8, 6 to 2, 7 to 1 and 8 to 3.
		if (LifeP3IA.Respaw) {
			//RESPAWN AQUI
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
			// The print writes a line to the Unity console each time a held ball is dropped here.
			if (BolaPraiaGO.transform.parent == MaoDireita) {
				print("Bola de Praia e filha da mao direita");
				BolaPraiaGO.transform.parent = null;
				BolaPraiaRig.useGravity = true;
				BolaPraiaRig.freezeRotation = false;
				BolaPraiaRig.constraints = RigidbodyConstraints.None;
				// The velocity is set directly rather than added as a force, so the drop speed
				// does not depend on the ball's mass.
				BolaPraiaRig.velocity = DropObject.transform.forward * 3;
				BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
				StartCoroutine(ParentNullBolaPraia());
				EvitarLoop = false;
				TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia = false;
				Pegou = false;
				LanceObjeto = false;
				PegueBolaPraia5IA = true;
			}
			if (BolaPraia2GO.transform.parent == MaoDireita) {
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
				PegueBolaPraia4IA = true;
			}
			if (BolaPraia3GO.transform.parent == MaoDireita) {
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
				PegueBolaPraia6IA = true;
			}
			if (BolaPraia4GO.transform.parent == MaoDireita) {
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
				PegueBolaPraia7IA = true;
			}
			if (BolaPraia5GO.transform.parent == MaoDireita) {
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
				PegueBolaPraia8IA = true;
			}
			if (BolaPraia6GO.transform.parent == MaoDireita) {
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
				PegueBolaPraia2IA = true;
			}
			if (BolaPraia7GO.transform.parent == MaoDireita) {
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
				PegueBolaPraiaIA = true;
			}
			if (BolaPraia8GO.transform.parent == MaoDireita) {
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
				PegueBolaPraia3IA = true;
			}
		}
	}
	/// <summary>
	/// Switches off contacts between ball 1 and the four body colliders; Physics.IgnoreCollision
	/// without a third argument ignores the pair. It is called on every step ball 1 is attached,
	/// and the seven methods below do the same for balls 2 to 8.
	/// </summary>
	public virtual  void  ParentBolaPraia (){
		Physics.IgnoreCollision(PeitoGO, BolaPraiaCol);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol);
		Physics.IgnoreCollision(HeadGO, BolaPraiaCol);
	}
	public virtual  void  ParentBolaPraia2 (){
		Physics.IgnoreCollision(PeitoGO, BolaPraia2Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia2Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia2Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia2Col);
	}
	public virtual  void  ParentBolaPraia3 (){
		Physics.IgnoreCollision(PeitoGO, BolaPraia3Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia3Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia3Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia3Col);
	}
	public virtual  void  ParentBolaPraia4 (){
		Physics.IgnoreCollision(PeitoGO, BolaPraia4Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia4Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia4Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia4Col);
	}
	public virtual  void  ParentBolaPraia5 (){
		Physics.IgnoreCollision(PeitoGO, BolaPraia5Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia5Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia5Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia5Col);
	}
	public virtual  void  ParentBolaPraia6 (){
		Physics.IgnoreCollision(PeitoGO, BolaPraia6Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia6Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia6Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia6Col);
	}
	public virtual  void  ParentBolaPraia7 (){
		Physics.IgnoreCollision(PeitoGO, BolaPraia7Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia7Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia7Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia7Col);
	}
	public virtual  void  ParentBolaPraia8 (){
		Physics.IgnoreCollision(PeitoGO, BolaPraia8Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia8Col);
	}
	/// <summary>
	/// Restores ball 1's contacts with the four body colliders after WaitForSeconds(0.001), which
	/// resumes on a later frame rather than inside the step that started it. It is started on a
	/// throw and on a respawn drop, and the seven coroutines below do the same for their balls.
	/// </summary>
	public virtual  IEnumerator  ParentNullBolaPraia (){
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraiaCol, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol, false);
		Physics.IgnoreCollision(HeadGO, BolaPraiaCol, false);
	}
	public virtual  IEnumerator  ParentNullBolaPraia2 (){
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia2Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia2Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia2Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia2Col, false);
	}
	public virtual  IEnumerator  ParentNullBolaPraia3 (){
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia3Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia3Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia3Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia3Col, false);
	}
	public virtual  IEnumerator  ParentNullBolaPraia4 (){
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia4Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia4Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia4Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia4Col, false);
	}
	public virtual  IEnumerator  ParentNullBolaPraia5 (){
		yield return new WaitForSeconds(0.001f);
		// Ball 5's restore also writes a message to the console.
		print("volte a colidir");
		Physics.IgnoreCollision(PeitoGO, BolaPraia5Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia5Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia5Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia5Col, false);
	}
	public virtual  IEnumerator  ParentNullBolaPraia6 (){
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia6Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia6Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia6Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia6Col, false);
	}
	public virtual  IEnumerator  ParentNullBolaPraia7 (){
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia7Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia7Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia7Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia7Col, false);
	}
	public virtual  IEnumerator  ParentNullBolaPraia8 (){
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia8Col, false);
	}
	/// <summary>
	/// Static and boxed, like LanceObjeto, so every instance of this component shares one value.
	/// FixedUpdate recomputes it at the start of each step from the hand's children, so the true or
	/// false written by the attach and release blocks lasts only until that recompute.
	/// </summary>
	[System.NonSerialized]
	public static object Pegou;
	/// <summary>
	/// Sends the TakeObject animation trigger, then after 0.3 s sets EvitarLoop, which stops the
	/// raycast blocks from starting new copies until a throw or respawn drop clears it.
	/// </summary>
	public virtual  IEnumerator  CallAnimationTakeBall (){
		PlayerAnimator.SetTrigger("TakeObject");
		yield return new WaitForSeconds(0.3f);
		EvitarLoop = true;
	}
	public virtual  void  Main (){
	}

	/// <summary>
	/// Guards CallAnimationTakeBall: while it is false a claim may start the coroutine, and while
	/// it is true it may not.
	/// </summary>
	public bool EvitarLoop;
}
