/*
 * Drives the player's pick-up and throw of eight named balls, all inside FixedUpdate as a per-step
 * state machine. A short forward raycast claims a free ball, turns the player toward it and starts
 * a grab countdown. Partway down that countdown the ball is flagged, and below a lower mark it is
 * parented to the right hand, frozen and kept from colliding with the body colliders. A throw
 * begins when the shared LanceObjeto becomes true: each flagged ball's throw flag is set, a second
 * countdown starts, and a window in that countdown launches the ball at a stamina-based speed.
 * Static flags here and on other classes carry state between scripts, and a respawn check at the
 * end of each step drops any held ball and resets everything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every per-ball field and block exists eight times, once per ball suffix (none, then 2 to 8). The
/// copies differ only in which ball they touch, apart from the first attach block's rotation reset
/// and a log line in ParentNullBolaPraia5.
/// </summary>
public class TakeObjectPractice : MonoBehaviour 
{
	/// <summary>
	/// Must be an AudioSource on this GameObject; Start fetches it, and each throw plays
	/// AttackSound through it.
	/// </summary>
	public AudioSource ThisAudioSource;
	public AudioClip AttackSound;
	/// <summary>
	/// PegueBolaPraiaN becomes true inside the grab window and stays true while that ball is held.
	/// Only a throw or a respawn clears it. During a throw, it also selects which Lance flag gets
	/// set.
	/// </summary>
	public bool PegueBolaPraia, PegueBolaPraia2, PegueBolaPraia3, PegueBolaPraia4,
	PegueBolaPraia5, PegueBolaPraia6, PegueBolaPraia7, PegueBolaPraia8;
	public bool ColididoBolaPraia, ColididoBolaPraia2, ColididoBolaPraia3, ColididoBolaPraia4,
	ColididoBolaPraia5, ColididoBolaPraia6, ColididoBolaPraia7, ColididoBolaPraia8;
	/// <summary>
	/// True from a raycast claim until the ball is attached. While it is true, TempoPegar counts
	/// down by the fixed step each physics step.
	/// </summary>
	public bool TimeBoolPegueObject;
	/// <summary>
	/// Static, so every instance and other scripts share these. Each is copied from its Pegue flag
	/// when LanceObjeto is true. While any of them is true, TempoLancar counts down, and the ball
	/// is released inside that countdown's window. All are cleared on any step in which no ball is
	/// held.
	/// </summary>
	[System.NonSerialized]
	public static bool LanceBolaPraia, LanceBolaPraia2, LanceBolaPraia3, LanceBolaPraia4, 
	LanceBolaPraia5, LanceBolaPraia6, LanceBolaPraia7, LanceBolaPraia8;
	/// <summary>
	/// Cached by Start with GameObject.Find. FixedUpdate dereferences them every step with no null
	/// check.
	/// </summary>
	private GameObject BolaPraiaGO, BolaPraia2GO, BolaPraia3GO, BolaPraia4GO,
	BolaPraia5GO, BolaPraia6GO, BolaPraia7GO, BolaPraia8GO;
	/// <summary>
	/// Driven directly by this class: drag while a ball is being taken, gravity and constraints
	/// while it is held, and velocity on a throw or drop.
	/// </summary>
	private Rigidbody BolaPraiaRig, BolaPraia2Rig, BolaPraia3Rig, BolaPraia4Rig,
	BolaPraia5Rig, BolaPraia6Rig, BolaPraia7Rig, BolaPraia8Rig;
	/// <summary>
	/// The colliders that are exempted from collisions with the four body colliders while the ball
	/// is in the hand.
	/// </summary>
	private Collider BolaPraiaCol, BolaPraia2Col, BolaPraia3Col, BolaPraia4Col,
	BolaPraia5Col, BolaPraia6Col, BolaPraia7Col, BolaPraia8Col;
	/// <summary>
	/// Scratch rotation, overwritten by whichever look block runs.
	/// </summary>
	public Quaternion OlheBolaPraia;
	/// <summary>
	/// Set by a raycast claim. While one is set, the player's yaw is snapped toward that ball every
	/// step. It is cleared once that ball is parented to the hand, and all of them are cleared on
	/// any step in which a ball is held.
	/// </summary>
	public bool OlheBolaPraiaBool, OlheBolaPraia2Bool, OlheBolaPraia3Bool, OlheBolaPraia4Bool,
	OlheBolaPraia5Bool, OlheBolaPraia6Bool, OlheBolaPraia7Bool, OlheBolaPraia8Bool;
	/// <summary>
	/// Body colliders that stop colliding with a held ball. ParentBolaPraiaN turns collisions off
	/// and ParentNullBolaPraiaN turns them back on, so every one must be assigned.
	/// </summary>
	public Collider PeitoGO,BracoDireitoGO, BracoEsquerdoGO, HeadGO;
	/// <summary>
	/// Countdown timers in seconds, both reset to 1 after each throw and on respawn. Grab: the flag
	/// window is between 0.74 and 0.84, and the ball attaches below 0.57. Throw: the release window
	/// is between 0.62 and 0.72.
	/// </summary>
	public float TempoPegar = 1f, TempoLancar = 1f;
    /// <summary>
    /// RayTrans gives the origin and direction of the pick-up raycast. DropObject's forward gives
    /// the direction of the respawn drop.
    /// </summary>
    public Transform RayTrans, DropObject;
	/// <summary>
	/// MaoDireita is the parent given to a held ball, and parenting to it is what counts as
	/// holding. MaoDireitaLanca's forward is the throw direction.
	/// </summary>
	public Transform MaoDireitaLanca, MaoDireita;
	/// <summary>
	/// Receives the TakeObject trigger on a claim and the ThrowObject trigger on every step of a
	/// throw countdown.
	/// </summary>
	public Animator PlayerAnimator;
	/// <summary>
	/// Filled by the raycast on each step it hits; only the hit transform is read.
	/// </summary>
	public RaycastHit Colidido;
	/// <summary>
	/// Stored as object but read through a (bool) cast, so it must always hold a boxed bool; Start
	/// assigns false before the first FixedUpdate. This class only ever assigns false, so a true
	/// value set elsewhere is what starts a throw.
	/// </summary>
	[System.NonSerialized]
    public static object LanceObjeto;
    /// <summary>
    /// Set true 0.3 s after CallAnimationTakeBall fires the TakeObject trigger. While it is true, a
    /// raycast claim does not start that coroutine again. Each throw and each respawn drop clears
    /// it.
    /// </summary>
    public bool EvitarLoop;
    /// <summary>
    /// FixedUpdate recomputes this at the top of each step from whether any ball is parented to
    /// MaoDireita, so the parenting is what actually decides it.
    /// </summary>
    [System.NonSerialized]
    public static bool Pegou;
	// Start is called before the first frame update
	public virtual void  Start()
	{
		// Non-generic GetComponent with an explicit cast; it needs an AudioSource on the same
		// GameObject for throws to play their sound.
		ThisAudioSource = (AudioSource) GetComponent(typeof(AudioSource));
        // Static fields keep their values across scene loads within a play session, so the shared
        // flags are cleared here before this instance uses them.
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
		// Each ball must be active and carry exactly this name when Start runs. Otherwise Find
		// returns null, and the GetComponent calls below throw and leave the later fields unset.
		BolaPraiaGO = GameObject.Find("BolaPraia");
		BolaPraia2GO = GameObject.Find("BolaPraia2");
		BolaPraia3GO = GameObject.Find("BolaPraia3");
		BolaPraia4GO = GameObject.Find("BolaPraia4");
		BolaPraia5GO = GameObject.Find("BolaPraia5");
		BolaPraia6GO = GameObject.Find("BolaPraia6");
		BolaPraia7GO = GameObject.Find("BolaPraia7");
		BolaPraia8GO = GameObject.Find("BolaPraia8");
		// Each Find is repeated for the Rigidbody and Collider lookups, so each ball name is
		// searched three times.
		BolaPraiaRig = GameObject.Find("BolaPraia").GetComponent<Rigidbody>();
		BolaPraia2Rig = GameObject.Find("BolaPraia2").GetComponent<Rigidbody>();
		BolaPraia3Rig = GameObject.Find("BolaPraia3").GetComponent<Rigidbody>();
		BolaPraia4Rig = GameObject.Find("BolaPraia4").GetComponent<Rigidbody>();
		BolaPraia5Rig = GameObject.Find("BolaPraia5").GetComponent<Rigidbody>();
		BolaPraia6Rig = GameObject.Find("BolaPraia6").GetComponent<Rigidbody>();
		BolaPraia7Rig = GameObject.Find("BolaPraia7").GetComponent<Rigidbody>();
		BolaPraia8Rig = GameObject.Find("BolaPraia8").GetComponent<Rigidbody>();
		// These colliders are passed to Physics.IgnoreCollision together with the body colliders.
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
	/// Runs each physics step in a fixed order: derive the held state, clear or route throw
	/// requests, snap facing, stop looking, tick timers, check the grab window, raycast for a
	/// claim, attach, release, then the respawn drop. Later stages see values changed by earlier
	/// ones in the same step.
	/// </summary>
	public virtual void  FixedUpdate()
	{
		// Held state comes only from the hierarchy. A ball counts as held only while its parent is
		// exactly MaoDireita, not a deeper child of it.
		if (BolaPraiaGO.transform.parent == MaoDireita ||
		BolaPraia2GO.transform.parent == MaoDireita ||
		BolaPraia3GO.transform.parent == MaoDireita ||
		BolaPraia4GO.transform.parent == MaoDireita ||
		BolaPraia5GO.transform.parent == MaoDireita ||
		BolaPraia6GO.transform.parent == MaoDireita ||
		BolaPraia7GO.transform.parent == MaoDireita ||
		BolaPraia8GO.transform.parent == MaoDireita)
        Pegou = true; else Pegou = false;
		// With nothing held, a throw request and any throw flags are discarded. So LanceObjeto set
		// while empty-handed never starts the throw countdown.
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
		}
		else
		{
			// While a ball is held, every look flag is dropped, so nothing snaps the player's
			// facing.
			OlheBolaPraiaBool = false;
			OlheBolaPraia2Bool = false;
			OlheBolaPraia3Bool = false;
			OlheBolaPraia4Bool = false;
			OlheBolaPraia5Bool = false;
			OlheBolaPraia6Bool = false;
			OlheBolaPraia7Bool = false;
			OlheBolaPraia8Bool = false;
			PlayerMovementPractice.IsThrowObject = false;
		}
        // Each ball whose Pegue flag is set gets its Lance flag. IsThrowObject on
        // PlayerMovementPractice mirrors LanceObjeto on every step.
        if ((bool) LanceObjeto) 
		{
			if (PegueBolaPraia == true) LanceBolaPraia = true;
			if (PegueBolaPraia2 == true) LanceBolaPraia2 = true;
			if (PegueBolaPraia3 == true) LanceBolaPraia3 = true;
			if (PegueBolaPraia4 == true) LanceBolaPraia4 = true;
			if (PegueBolaPraia5 == true) LanceBolaPraia5 = true;
			if (PegueBolaPraia6 == true) LanceBolaPraia6 = true;
			if (PegueBolaPraia7 == true) LanceBolaPraia7 = true;
			if (PegueBolaPraia8 == true) LanceBolaPraia8 = true;
			PlayerMovementPractice.IsThrowObject = true;
		} else
		{
			PlayerMovementPractice.IsThrowObject = false;
		}
		//olhar para localização do objeto
		Vector3 TargetScale = transform.position - BolaPraiaGO.transform.position;
		Vector3 TargetScale2 = transform.position - BolaPraia2GO.transform.position;
		Vector3 TargetScale3 = transform.position - BolaPraia3GO.transform.position;
		Vector3 TargetScale4 = transform.position - BolaPraia4GO.transform.position;
		Vector3 TargetScale5 = transform.position - BolaPraia5GO.transform.position;
		Vector3 TargetScale6 = transform.position - BolaPraia6GO.transform.position;
		Vector3 TargetScale7 = transform.position - BolaPraia7GO.transform.position;
		Vector3 TargetScale8 = transform.position - BolaPraia8GO.transform.position;
		
		// LookRotation of the ball-to-player vector faces away from the ball, so adding 180
		// degrees to its yaw faces the ball, while the current x and z angles are kept. Example:
		// player at the origin, ball at (0,0,5): the vector is (0,0,-5), yaw 180, plus 180 gives
		// 360, facing +z toward the ball. CanTurn is held false so movement code leaves the
		// rotation alone.
		if (OlheBolaPraiaBool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		// Same snap for the second ball. If several look flags are set at once, the block that
		// runs last sets the final rotation.
		if (OlheBolaPraia2Bool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale2);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		if (OlheBolaPraia3Bool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale3);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		if (OlheBolaPraia4Bool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale4);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		if (OlheBolaPraia5Bool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale5);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		if (OlheBolaPraia6Bool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale6);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		if (OlheBolaPraia7Bool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale7);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		if (OlheBolaPraia8Bool)
		{
			PlayerMovementPractice.CanTurn = false;
			OlheBolaPraia = Quaternion.LookRotation(TargetScale8);
			var targetAngles = OlheBolaPraia.eulerAngles.y + 180;
			var euler = transform.rotation.eulerAngles;
			euler.y = targetAngles;
			transform.rotation = Quaternion.Euler(euler);
		}
		//desativa o olhar para o objeto
		if (OlheBolaPraiaBool && BolaPraiaGO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraiaBool = false;
		}
		if (OlheBolaPraia2Bool && BolaPraia2GO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraia2Bool = false;
		}
		if (OlheBolaPraia3Bool && BolaPraia3GO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraia3Bool = false;
		}
		if (OlheBolaPraia4Bool && BolaPraia4GO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraia4Bool = false;
		}
		if (OlheBolaPraia5Bool && BolaPraia5GO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraia5Bool = false;
		}
		if (OlheBolaPraia6Bool && BolaPraia6GO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraia6Bool = false;
		}
		if (OlheBolaPraia7Bool && BolaPraia7GO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraia7Bool = false;
		}
		if (OlheBolaPraia8Bool && BolaPraia8GO.transform.parent == MaoDireita.transform)
		{
			OlheBolaPraia8Bool = false;
		}
		//condição de tempo
		if (TimeBoolPegueObject) TempoPegar = TempoPegar - Time.fixedDeltaTime;
		// While any throw flag is set, the timer ticks and the ThrowObject trigger is set again on
		// every step, not once.
		if (LanceBolaPraia || LanceBolaPraia2 || LanceBolaPraia3 || 
		LanceBolaPraia4 || LanceBolaPraia5 || LanceBolaPraia6 ||
		LanceBolaPraia7 || LanceBolaPraia8)
		{
			TempoLancar = TempoLancar - Time.fixedDeltaTime;
            PlayerAnimator.SetTrigger("ThrowObject");
		}
		//pegue o objeto
		if (OlheBolaPraiaBool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia == false) PegueBolaPraia = true;
			}
		}
		// Same window for the second ball; the == false test only avoids rewriting a flag that is
		// already true.
		if (OlheBolaPraia2Bool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia2 == false) PegueBolaPraia2 = true;
			}
		}
		if (OlheBolaPraia3Bool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia3 == false) PegueBolaPraia3 = true;
			}
		}
		if (OlheBolaPraia4Bool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia4 == false) PegueBolaPraia4 = true;
			}
		}
		if (OlheBolaPraia5Bool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia5 == false) PegueBolaPraia5 = true;
			}
		}
		if (OlheBolaPraia6Bool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia6 == false) PegueBolaPraia6 = true;
			}
		}
		if (OlheBolaPraia7Bool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia7 == false) PegueBolaPraia7 = true;
			}
		}
		// Same window for the eighth ball.
		if (OlheBolaPraia8Bool)
		{
            //pega o objeto
            if (TempoPegar < 0.84f && TempoPegar > 0.74f)
            {
				if (PegueBolaPraia8 == false) PegueBolaPraia8 = true;
			}
		}
		// Pick-up ray: 0.35 units from RayTrans along its forward, reporting the nearest collider
		// hit. Only a hit on one of the eight balls has any effect.
		if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward,out Colidido,0.35f))
		{
			// This branch checks the same CauseDanos, TemDono, Pegou and PegouFlag conditions
			// that the other seven branches use.
			if (Colidido.transform.gameObject == BolaPraiaGO && 
			!BallsCheckStatus.BolaPraiaCauseDanos && !BallsCheckStatus.BolaPraiaTemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				// A claim marks the ball owned in BallsCheckStatus so no second claim on it
				// succeeds. It raises drag to 10 so the ball slows while it is being taken, starts
				// the grab countdown and turns the player toward the ball.
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraiaTemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraiaRig.drag = 10;
				OlheBolaPraiaBool = true;
			}
			if (Colidido.transform.gameObject == BolaPraia2GO && 
			!BallsCheckStatus.BolaPraia2CauseDanos && !BallsCheckStatus.BolaPraia2TemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				// Same claim for the second ball. Since each branch checks !Pegou, a claim is
				// impossible while any ball is in the hand.
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraia2TemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraia2Rig.drag = 10;
				OlheBolaPraia2Bool = true;
			}
			if (Colidido.transform.gameObject == BolaPraia3GO && 
			!BallsCheckStatus.BolaPraia3CauseDanos && !BallsCheckStatus.BolaPraia3TemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraia3TemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraia3Rig.drag = 10;
				OlheBolaPraia3Bool = true;
			}
			if (Colidido.transform.gameObject == BolaPraia4GO && 
			!BallsCheckStatus.BolaPraia4CauseDanos && !BallsCheckStatus.BolaPraia4TemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraia4TemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraia4Rig.drag = 10;
				OlheBolaPraia4Bool = true;
			}
			if (Colidido.transform.gameObject == BolaPraia5GO && 
			!BallsCheckStatus.BolaPraia5CauseDanos && !BallsCheckStatus.BolaPraia5TemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraia5TemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraia5Rig.drag = 10;
				OlheBolaPraia5Bool = true;
			}
			if (Colidido.transform.gameObject == BolaPraia6GO && 
			!BallsCheckStatus.BolaPraia6CauseDanos && !BallsCheckStatus.BolaPraia6TemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraia6TemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraia6Rig.drag = 10;
				OlheBolaPraia6Bool = true;
			}
			if (Colidido.transform.gameObject == BolaPraia7GO && 
			!BallsCheckStatus.BolaPraia7CauseDanos && !BallsCheckStatus.BolaPraia7TemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraia7TemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraia7Rig.drag = 10;
				OlheBolaPraia7Bool = true;
			}
			if (Colidido.transform.gameObject == BolaPraia8GO && 
			!BallsCheckStatus.BolaPraia8CauseDanos && !BallsCheckStatus.BolaPraia8TemDono
			&& !Pegou && !CaptureTheFlagP1.PegouFlag)
			{
				PlayerMovementPractice.IsTakeObject = true;
				BallsCheckStatus.BolaPraia8TemDono = true;
                if (!EvitarLoop)
                StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraia8Rig.drag = 10;
				OlheBolaPraia8Bool = true;
			}
		}
		///aciona as funções
		if (TempoPegar < 0.57f && PegueBolaPraia)
		{
			// Attach happens once the countdown falls below 0.57, at about the 22nd step at 0.02 s
			// (1 − 0.44 = 0.56). The ball is parented to the hand at a fixed local offset, frozen,
			// and exempted from body collisions. TempoPegar is not reset and PegueBolaPraia stays
			// true, so this block runs again every step while the ball is held, re-pinning it to
			// the offset.
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraiaGO.transform.parent = MaoDireita;
			ParentBolaPraia();
			TimeBoolPegueObject = false;
			BolaPraiaRig.drag = 0.5f;
			BolaPraiaGO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			// Builds a zero Euler rotation and writes it as localRotation, so this ball sits
			// aligned with the hand's axes.
			var euler = new Vector3(0, 0, 0);
            var euler2 = BolaPraiaGO.transform.localRotation;
            euler2.eulerAngles = euler;
            BolaPraiaGO.transform.localRotation = euler2;
			// With no gravity and FreezeAll, the physics step does not move the ball away from the
			// hand.
			BolaPraiaRig.useGravity = false;
			BolaPraiaRig.freezeRotation = true;
			BolaPraiaRig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia)
		{
			// The flag is cleared first so this block fires once per throw. Speed along
			// MaoDireitaLanca's forward is stamina*10/100 + 20: stamina 100 gives 30, stamina 0
			// gives 20. At 0.02 s per step, TempoLancar first lands between 0.62 and 0.72 around
			// the 14th or 15th counting step, depending on float rounding.
			LanceBolaPraia = false;
			BolaPraiaRig.freezeRotation = false;
			BolaPraiaRig.constraints = RigidbodyConstraints.None;
			BolaPraiaRig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraiaTemDono = false;
            // Restoring collisions is left to the coroutine, so during this step's launch the ball
            // still ignores the body colliders.
            StartCoroutine(ParentNullBolaPraia());
            EvitarLoop = false;
            BolaPraiaRig.useGravity = true;
			// Both timers return to 1 so the next claim starts a fresh grab countdown.
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia = false;
			// Unparenting makes Pegou false from the hierarchy on the next step as well, which
			// then clears any remaining throw flags.
			BolaPraiaGO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		// Same attach for the second ball, without the local rotation reset.
		if (TempoPegar < 0.57f && PegueBolaPraia2)
		{
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraia2GO.transform.parent = MaoDireita;
			ParentBolaPraia2();
			TimeBoolPegueObject = false;
			BolaPraia2Rig.drag = 0.5f;
			BolaPraia2GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			BolaPraia2Rig.useGravity = false;
			BolaPraia2Rig.freezeRotation = true;
			BolaPraia2Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		// Same release for the second ball; stamina 50 gives 50*10/100 + 20 = 25.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia2)
		{
			LanceBolaPraia2 = false;
			BolaPraia2Rig.freezeRotation = false;
			BolaPraia2Rig.constraints = RigidbodyConstraints.None;
			BolaPraia2Rig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraia2TemDono = false;
            StartCoroutine(ParentNullBolaPraia2());
            EvitarLoop = false;
            BolaPraia2Rig.useGravity = true;
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia2 = false;
			BolaPraia2GO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		// Same attach for the third ball.
		if (TempoPegar < 0.57f && PegueBolaPraia3)
		{
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraia3GO.transform.parent = MaoDireita;
			ParentBolaPraia3();
			TimeBoolPegueObject = false;
			BolaPraia3Rig.drag = 0.5f;
			BolaPraia3GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			BolaPraia3Rig.useGravity = false;
			BolaPraia3Rig.freezeRotation = true;
			BolaPraia3Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		// Same release for the third ball.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia3)
		{
			LanceBolaPraia3 = false;
			BolaPraia3Rig.freezeRotation = false;
			BolaPraia3Rig.constraints = RigidbodyConstraints.None;
			BolaPraia3Rig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraia3TemDono = false;
            StartCoroutine(ParentNullBolaPraia3());
            EvitarLoop = false;
            BolaPraia3Rig.useGravity = true;
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia3 = false;
			BolaPraia3GO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		if (TempoPegar < 0.57f && PegueBolaPraia4)
		{
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraia4GO.transform.parent = MaoDireita;
			ParentBolaPraia4();
			TimeBoolPegueObject = false;
			BolaPraia4Rig.drag = 0.5f;
			BolaPraia4GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			BolaPraia4Rig.useGravity = false;
			BolaPraia4Rig.freezeRotation = true;
			BolaPraia4Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		// Same release for the fourth ball.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia4)
		{
			LanceBolaPraia4 = false;
			BolaPraia4Rig.freezeRotation = false;
			BolaPraia4Rig.constraints = RigidbodyConstraints.None;
			BolaPraia4Rig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraia4TemDono = false;
            StartCoroutine(ParentNullBolaPraia4());
            EvitarLoop = false;
            BolaPraia4Rig.useGravity = true;
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia4 = false;
			BolaPraia4GO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		if (TempoPegar < 0.57f && PegueBolaPraia5)
		{
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraia5GO.transform.parent = MaoDireita;
			ParentBolaPraia5();
			TimeBoolPegueObject = false;
			BolaPraia5Rig.drag = 0.5f;
			BolaPraia5GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			BolaPraia5Rig.useGravity = false;
			BolaPraia5Rig.freezeRotation = true;
			BolaPraia5Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		// Same release for the fifth ball.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia5)
		{
			LanceBolaPraia5 = false;
			BolaPraia5Rig.freezeRotation = false;
			BolaPraia5Rig.constraints = RigidbodyConstraints.None;
			BolaPraia5Rig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraia5TemDono = false;
            StartCoroutine(ParentNullBolaPraia5());
            EvitarLoop = false;
            BolaPraia5Rig.useGravity = true;
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia5 = false;
			BolaPraia5GO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		if (TempoPegar < 0.57f && PegueBolaPraia6)
		{
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraia6GO.transform.parent = MaoDireita;
			ParentBolaPraia6();
			TimeBoolPegueObject = false;
			BolaPraia6Rig.drag = 0.5f;
			BolaPraia6GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			BolaPraia6Rig.useGravity = false;
			BolaPraia6Rig.freezeRotation = true;
			BolaPraia6Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		// Same release for the sixth ball.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia6)
		{
			LanceBolaPraia6 = false;
			BolaPraia6Rig.freezeRotation = false;
			BolaPraia6Rig.constraints = RigidbodyConstraints.None;
			BolaPraia6Rig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraia6TemDono = false;
            StartCoroutine(ParentNullBolaPraia6());
            EvitarLoop = false;
            BolaPraia6Rig.useGravity = true;
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia6 = false;
			BolaPraia6GO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		if (TempoPegar < 0.57f && PegueBolaPraia7)
		{
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraia7GO.transform.parent = MaoDireita;
			ParentBolaPraia7();
			TimeBoolPegueObject = false;
			BolaPraia7Rig.drag = 0.5f;
			BolaPraia7GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			BolaPraia7Rig.useGravity = false;
			BolaPraia7Rig.freezeRotation = true;
			BolaPraia7Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		// Same release for the seventh ball.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia7)
		{
			LanceBolaPraia7 = false;
			BolaPraia7Rig.freezeRotation = false;
			BolaPraia7Rig.constraints = RigidbodyConstraints.None;
			BolaPraia7Rig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraia7TemDono = false;
            StartCoroutine(ParentNullBolaPraia7());
            EvitarLoop = false;
            BolaPraia7Rig.useGravity = true;
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia7 = false;
			BolaPraia7GO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		if (TempoPegar < 0.57f && PegueBolaPraia8)
		{
			PlayerMovementPractice.IsTakeObject = false;
			BolaPraia8GO.transform.parent = MaoDireita;
			ParentBolaPraia8();
			TimeBoolPegueObject = false;
			BolaPraia8Rig.drag = 0.5f;
			BolaPraia8GO.transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
			BolaPraia8Rig.useGravity = false;
			BolaPraia8Rig.freezeRotation = true;
			BolaPraia8Rig.constraints = RigidbodyConstraints.FreezeAll;
			Pegou = true;
			PlayerMovementPractice.CanTurn = true;
		}
		// Same release for the eighth ball.
		if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia8)
		{
			LanceBolaPraia8 = false;
			BolaPraia8Rig.freezeRotation = false;
			BolaPraia8Rig.constraints = RigidbodyConstraints.None;
			BolaPraia8Rig.velocity = MaoDireitaLanca.transform.forward * (StaminaP1Practice.AtualStamina * 10 / 100 + 20);
            ThisAudioSource.PlayOneShot(AttackSound);
			BallsCheckStatus.BolaPraia8TemDono = false;
            StartCoroutine(ParentNullBolaPraia8());
            EvitarLoop = false;
            BolaPraia8Rig.useGravity = true;
			TempoLancar = 1;
			TempoPegar = 1;
			PegueBolaPraia8 = false;
			BolaPraia8GO.transform.parent = null;
			Pegou = false;
			LanceObjeto = false;
		}
		//caso td
		if (LifeP1.Respaw == true)
		{
			// The respawn reset runs last in the step, so it overrides any grab or throw state set
			// earlier in the same step. It repeats on every step in which LifeP1.Respaw is true.
			TempoLancar = 1;
			TempoPegar = 1;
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
			// A held ball is dropped rather than thrown. It is unparented, unfrozen, given gravity
			// and a fixed speed of 3 along DropObject's forward, and released in BallsCheckStatus.
			// The parent check, not the already-cleared Pegue flags, identifies which ball was
			// held.
			if (BolaPraiaGO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraiaGO.transform.parent = null;
				BolaPraiaRig.useGravity = true;
				BolaPraiaRig.freezeRotation = false;
				BolaPraiaRig.constraints = RigidbodyConstraints.None;
				BolaPraiaRig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraiaTemDono = false;
                StartCoroutine(ParentNullBolaPraia());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia = false;
				Pegou = false;
				LanceObjeto = false;
			}
			// Same drop for the second ball.
			if (BolaPraia2GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraia2GO.transform.parent = null;
				BolaPraia2Rig.useGravity = true;
				BolaPraia2Rig.freezeRotation = false;
				BolaPraia2Rig.constraints = RigidbodyConstraints.None;
				BolaPraia2Rig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraia2TemDono = false;
                StartCoroutine(ParentNullBolaPraia2());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia2 = false;
				Pegou = false;
				LanceObjeto = false;
			}
			// Same drop for the third ball.
			if (BolaPraia3GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraia3GO.transform.parent = null;
				BolaPraia3Rig.useGravity = true;
				BolaPraia3Rig.freezeRotation = false;
				BolaPraia3Rig.constraints = RigidbodyConstraints.None;
				BolaPraia3Rig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraia3TemDono = false;
                StartCoroutine(ParentNullBolaPraia3());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia3 = false;
				Pegou = false;
				LanceObjeto = false;
			}
			if (BolaPraia4GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraia4GO.transform.parent = null;
				BolaPraia4Rig.useGravity = true;
				BolaPraia4Rig.freezeRotation = false;
				BolaPraia4Rig.constraints = RigidbodyConstraints.None;
				BolaPraia4Rig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraia4TemDono = false;
                StartCoroutine(ParentNullBolaPraia4());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia4 = false;
				Pegou = false;
				LanceObjeto = false;
			}
			if (BolaPraia5GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraia5GO.transform.parent = null;
				BolaPraia5Rig.useGravity = true;
				BolaPraia5Rig.freezeRotation = false;
				BolaPraia5Rig.constraints = RigidbodyConstraints.None;
				BolaPraia5Rig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraia5TemDono = false;
                StartCoroutine(ParentNullBolaPraia5());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia5 = false;
				Pegou = false;
				LanceObjeto = false;
			}
			if (BolaPraia6GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraia6GO.transform.parent = null;
				BolaPraia6Rig.useGravity = true;
				BolaPraia6Rig.freezeRotation = false;
				BolaPraia6Rig.constraints = RigidbodyConstraints.None;
				BolaPraia6Rig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraia6TemDono = false;
                StartCoroutine(ParentNullBolaPraia6());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia6 = false;
				Pegou = false;
				LanceObjeto = false;
			}
			if (BolaPraia7GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraia7GO.transform.parent = null;
				BolaPraia7Rig.useGravity = true;
				BolaPraia7Rig.freezeRotation = false;
				BolaPraia7Rig.constraints = RigidbodyConstraints.None;
				BolaPraia7Rig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraia7TemDono = false;
                StartCoroutine(ParentNullBolaPraia7());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia7 = false;
				Pegou = false;
				LanceObjeto = false;
			}
			// Same drop for the eighth ball.
			if (BolaPraia8GO.transform.parent == MaoDireita)
			{
				print("Bola de Praia e filha da mao direita");
				BolaPraia8GO.transform.parent = null;
				BolaPraia8Rig.useGravity = true;
				BolaPraia8Rig.freezeRotation = false;
				BolaPraia8Rig.constraints = RigidbodyConstraints.None;
				BolaPraia8Rig.velocity = DropObject.transform.forward * 3;
                BallsCheckStatus.BolaPraia8TemDono = false;
                StartCoroutine(ParentNullBolaPraia8());
                EvitarLoop = false;

                TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia8 = false;
				Pegou = false;
				LanceObjeto = false;
			}
		}
	}
		
	/// <summary>
	/// Makes each body collider ignore this ball's collider, so the ball parented at the hand
	/// produces no contacts with the body. It runs on every step the attach block runs.
	/// </summary>
	public virtual void  ParentBolaPraia()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraiaCol);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol);
		Physics.IgnoreCollision(HeadGO, BolaPraiaCol);
    }
	
	/// <summary>
	/// Same exemption for the second ball's collider.
	/// </summary>
	public virtual void  ParentBolaPraia2()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia2Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia2Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia2Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia2Col);
    }
	
	public virtual void  ParentBolaPraia3()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia3Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia3Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia3Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia3Col);
    }
	
	public virtual void  ParentBolaPraia4()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia4Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia4Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia4Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia4Col);
    }
	
	public virtual void  ParentBolaPraia5()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia5Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia5Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia5Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia5Col);
    }
	
	public virtual void  ParentBolaPraia6()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia6Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia6Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia6Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia6Col);
    }
	
	public virtual void  ParentBolaPraia7()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia7Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia7Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia7Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia7Col);
    }
	
	/// <summary>
	/// Same exemption for the eighth ball's collider.
	/// </summary>
	public virtual void  ParentBolaPraia8()
	{
		Physics.IgnoreCollision(PeitoGO, BolaPraia8Col);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col);
		Physics.IgnoreCollision(HeadGO, BolaPraia8Col);
    }

    /// <summary>
    /// Waits at least one frame, since a WaitForSeconds of 0.001 s resumes no earlier than the next
    /// frame. It then turns collisions between the body colliders and this ball back on, after a
    /// throw or a drop.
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
	/// <summary>
	/// Same restore for the fifth ball, with a log line.
	/// </summary>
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
	/// <summary>
	/// Same restore for the eighth ball.
	/// </summary>
	public virtual IEnumerator ParentNullBolaPraia8()
	{
        yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraia8Col, false);
		Physics.IgnoreCollision(HeadGO, BolaPraia8Col, false);
	}

    
    /// <summary>
    /// Fires the TakeObject trigger, then after 0.3 s sets EvitarLoop so later claims skip the
    /// trigger until a throw or drop clears it. If this GameObject is deactivated during the wait,
    /// Unity stops the coroutine and EvitarLoop stays false.
    /// </summary>
    public virtual IEnumerator CallAnimationTakeBall()
    {
        PlayerAnimator.SetTrigger("TakeObject");
        yield return new WaitForSeconds(0.3f);
        EvitarLoop = true;
    }
}
