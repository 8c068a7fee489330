/*
 * Handles a player's pickup, carrying and release of the single networked flag object, plus a
 * two-shot fireball with a timed reload. Start waits for the flag to be spawned and caches it.
 * FixedUpdate then drives everything as countdowns stepped by the fixed delta. The owning peer
 * finds the flag by raycast, counts down TempoPegar and TempoLargar, and pushes them and
 * ColididoFlag to other peers by RPC. Remote copies follow those values and rerun the same
 * threshold checks, and the RPC handlers repeat the attach and release steps so receiving peers
 * end with the same parenting and physics.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[Serializable]
public class CaptureTheFlagP3 : MonoBehaviour
{
    /// <summary>
    /// isMine on this view decides whether this instance runs the raycast, firing and countdowns or
    /// only mirrors values sent by the owner.
    /// </summary>
    public NetworkView NetView;

    public GameObject FlagGO;
    public Rigidbody FlagRig;
    public CapsuleCollider FlagCol;
	
	/// <summary>
	/// Set once TempoPegar passes through the 0.74 to 0.84 window while the player faces the flag;
	/// it arms the attach step that follows below 0.57.
	/// </summary>
	public bool PegueFlag = false;
    /// <summary>
    /// Static, so one value is shared by every instance of this component; while true, TempoLargar
    /// counts down and the flag is released once it drops below 0.8.
    /// </summary>
    public static bool LargueFlag;

    /// <summary>
    /// True from a release until FlagCapturedCoroutine clears it 3 s later; the pickup raycast test
    /// refuses the flag meanwhile.
    /// </summary>
    public bool FlagCaptured = false;

    /// <summary>
    /// The owner sets this on a raycast hit and clears it on attach, sending each change to other
    /// peers, which run the pickup start while it is true.
    /// </summary>
    public bool ColididoFlag = false;

	public Transform RayTrans;
    public Transform DropObject;
    public Transform MaoDireitaLanca;
    public Transform MaoDireita;
    public bool TimeBoolPegueObject;
    public Collider PeitoGO, BracoDireitoGO, BracoEsquerdoGO, HeadGO;
    public Animator Player3Animator;
    public RaycastHit Colidido;

    /// <summary>
    /// Countdown from 1 in fixed-step seconds; crossing 0.84 and then 0.57 marks the grab stages,
    /// and it is reset to 1 after a release or respawn.
    /// </summary>
    public float TempoPegar = 1; 
    public float TempoLargar = 1;

    /// <summary>
    /// Keeps CallAnimationTakeFlag from restarting on every step; it becomes true 0.3 s after the
    /// animation starts and is cleared on release.
    /// </summary>
    public bool EvitarLoop = false;
    public Quaternion OlheFlag;
    public bool OlheFlagBool;

    public static bool PegouFlag;

    public Transform CAFireTrans;
    public GameObject FireEffect;
    public static bool Fire;
    public GameObject P3BallPrefab;
    public GameObject FireBallPlayerGO;
    /// <summary>
    /// The reload timer sits at exactly 20 when ready, because the fire check compares it with 20
    /// for equality.
    /// </summary>
    public float AtualReloadingTime;
    public float MaxReloadingTime = 20;
    public float MaxShots = 2;
    public float AtualShots;
    public Image ReloadingBar, ShotsBar;
    public static bool Reloading;

	// Use this for initialization
	IEnumerator Start ()
	{
        NetView = GetComponent<NetworkView>();
        LargueFlag = false;
        PegouFlag = false;

        // Polls once per frame until an object named FlagBase(Clone) exists, then caches it with
        // its Rigidbody and CapsuleCollider.
        while (!GameObject.Find("FlagBase(Clone)"))
        {
            yield return null;
        }

        FlagGO = GameObject.Find("FlagBase(Clone)");
        FlagRig = GameObject.Find("FlagBase(Clone)").GetComponent<Rigidbody>();
        FlagCol = GameObject.Find("FlagBase(Clone)").GetComponent<CapsuleCollider>();
       

	}

    void FixedUpdate()
    {
        // Holding is judged only by parenting, so anything that unparents the flag from MaoDireita
        // also ends the carry.
        if (FlagGO.transform.parent == MaoDireita)
        {
            PegouFlag = true;
        }

        else
        {
            PegouFlag = false;
        }

        if (PegouFlag)
        {
            OlheFlagBool = false;
        }

        Vector3 TargetVector = transform.position - FlagGO.transform.position;

        if (OlheFlagBool)
        {
            Player3Movement.CanTurn = false;
            OlheFlag = Quaternion.LookRotation(TargetVector);
            // TargetVector points from the flag to the player, so LookRotation faces away; adding
            // 180 to its yaw turns the player toward the flag (yaw 30 becomes 210) while pitch and
            // roll stay unchanged.
            float Angle = OlheFlag.eulerAngles.y + 180.0f;
            Quaternion rot = transform.rotation;
            Vector3 euler = rot.eulerAngles; euler.y = Angle; rot.eulerAngles = euler; transform.rotation = rot;
        }

        if (NetView.isMine)
        {
            if (ShotsBar != null && ReloadingBar != null)
            {
                ShotsBar.fillAmount = AtualShots / MaxShots;
                ReloadingBar.fillAmount = AtualReloadingTime / MaxReloadingTime;
            }

            // Needs a full reload timer and at least one shot; Fire is cleared at once so one
            // request yields one shot.
            if (Fire && AtualReloadingTime == 20 && !Reloading && !(AtualShots <= 0))
            {

                Fire = false;

                StartCoroutine(CallFire());
            }

            if (Reloading)
            {

                // With MaxReloadingTime 20 and a 0.02 s step, a reload takes about 1000 fixed
                // steps, or 20 s.
                AtualReloadingTime = AtualReloadingTime + Time.fixedDeltaTime;
            }

            // Clamps the timer to exactly 20 so the equality test in the fire check can pass
            // again, and refills both shots.
            if (Reloading && !(AtualReloadingTime < 20))
            {

                Reloading = false;
                AtualReloadingTime = 20;
                AtualShots = 2;
            }

            // Pickup starts only when a 0.35-unit ray from RayTrans hits the flag itself, the flag
            // is not in its post-release pause, and each listed static condition allows it.
            if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f) && Colidido.transform.gameObject == FlagGO && !PegouFlag && !LifeP3.Respaw && !FlagCaptured && CAFPhysicsFlag.CanBeTaked && !PegouFlag && !TakeObject.Pegou && !CAFPhysicsFlag.FlagTemDono && CAFPhysicsFlag.Player3MoreClose)
            {
                print("Colididooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooo");
                // Claimed before the countdown starts, so this same test fails on the following
                // steps.
                CAFPhysicsFlag.FlagTemDono = true;
                Player3Movement.IsTakeFlag = true;

                


                if (!EvitarLoop)
                {
                    StartCoroutine(CallAnimationTakeFlag());
                }

                

                TimeBoolPegueObject = true;

                OlheFlagBool = true;

                ColididoFlag = true;
                // Remote copies read this value to run the same pickup start in their own branch.
                NetView.RPC("ColididoFlagToClient", RPCMode.Others, ColididoFlag);
            }

            if (TimeBoolPegueObject)
            {
                TempoPegar = TempoPegar - Time.fixedDeltaTime;
                // Sent on every fixed step while counting, so remote copies track the owner's
                // countdown.
                NetView.RPC("AtualTempoPegar", RPCMode.Others, TempoPegar);
            }

            if (LargueFlag)
            {
                FlagCaptured = true;
                Player3Movement.IsDropFlag = true;
                Player3Animations.AnimationEstado = 16;
                TempoLargar = TempoLargar - Time.fixedDeltaTime;
                NetView.RPC("AtualTempoLargar", RPCMode.Others, TempoLargar);
                
            }
        }

        else
        {

            if (!ColididoFlag)
            {
                ColididoFlagToClient(ColididoFlag);
            }

            if (ColididoFlag)
            {
                CAFPhysicsFlag.FlagTemDono = true;
                Player3Movement.IsTakeFlag = true;

                if (!EvitarLoop)
                {
                    StartCoroutine(CallAnimationTakeFlag());
                }

                
                

                TimeBoolPegueObject = true;

                OlheFlagBool = true;
            }

            AtualTempoPegar(TempoPegar);

            if (LargueFlag)
            {
                FlagCaptured = true;
                Player3Movement.IsDropFlag = true;
                Player3Animations.AnimationEstado = 16;
                // Remote copies also decrement TempoLargar locally, and the owner's RPC values
                // overwrite it as they arrive.
                TempoLargar = TempoLargar - Time.fixedDeltaTime;
            }

            AtualTempoLargar(TempoLargar);
            
        }

        // With a 0.02 s step, TempoPegar first drops below 0.84 on the 9th step (0.82), entering
        // the window that sets PegueFlag.
        if (OlheFlagBool && !(TempoPegar >= 0.84f) && !(TempoPegar <= 0.74f) && !PegueFlag)
        {
            PegueFlag = true;
        }

        if (OlheFlagBool && FlagGO.transform.parent == MaoDireita.transform)
        {

            OlheFlagBool = false;
        }
        
		// Attach happens on the first step with TempoPegar below 0.57, which is the 22nd step
		// (0.56, about 0.44 s) at 0.02 s, and only while the flag has no parent.
		if (!(TempoPegar >= 0.57f) && PegueFlag && FlagGO.transform.parent == null )
		{
            Player3Movement.IsTakeFlag = false;

			// The flag is pinned to the hand at a fixed local pose, with its collider and gravity
			// off and every rotation and its X and Z position frozen, so it rides along with the
			// hand.
			FlagGO.transform.parent = MaoDireita;

            if (NetView.isMine)
            {
                // Clearing ColididoFlag keeps remote copies from restarting the pickup.
                ColididoFlag = false;
                NetView.RPC("ColididoFlagToClient", RPCMode.Others, ColididoFlag);
            }

            TimeBoolPegueObject = false;
            
            FlagGO.transform.localPosition = new Vector3(0.508f, 0.028f, -0.06f);
			Quaternion rot =  FlagGO.transform.localRotation;
            Vector3 euler = new Vector3(310.9325f, 176.735f, 299.891f);
            rot.eulerAngles = euler; FlagGO.transform.localRotation = rot;
			FlagCol.enabled = false;
            FlagRig.useGravity = false;
            FlagRig.freezeRotation = true;
            FlagRig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
            PegouFlag = true;
            Player3Movement.CanTurn = true;
            

            if (NetView.isMine)
            {
                NetView.RPC("TakeFlag", RPCMode.Others);
            }

        }

        // Release follows once TempoLargar drops below 0.8, about 11 steps at 0.02 s; physics is
        // restored so the flag falls from where it is.
        if (!(TempoLargar >= 0.8f) && LargueFlag)
        {
            CAFPhysicsFlag.FlagTemDono = false;

            Player3Movement.IsDropFlag = false;

            FlagGO.transform.parent = null;
            FlagCol.enabled = true;

            FlagRig.useGravity = true;
            FlagRig.freezeRotation = false;
            FlagRig.constraints = RigidbodyConstraints.None;
            PegouFlag = false;

            LargueFlag = false;

            if (NetView.isMine)
            {
                NetView.RPC("SoltarFlag", RPCMode.Others);
            }
            
            EvitarLoop = false;

            // Both countdowns return to 1 so the next pickup and release start fresh.
            TempoLargar = 1; TempoPegar = 1;

			// FlagCaptured stays true for 3 s, which blocks an immediate regrab through the
			// raycast test.
			StartCoroutine(FlagCapturedCoroutine());
        }

        // Runs on every step while respawning, holding both timers at 1 and clearing the grab
        // flags.
        if (LifeP3.Respaw)
        {
            TempoLargar = 1; TempoPegar = 1;
            PegueFlag = false; PegouFlag = false;

            if (FlagGO.transform.parent == MaoDireita)
            {

                print("Bola de Praia e filha da mao direita");
                CAFPhysicsFlag.FlagTemDono = false;

                FlagGO.transform.parent = null;
                FlagCol.enabled = true;

                FlagRig.useGravity = true;
                FlagRig.freezeRotation = false;
                FlagRig.constraints = RigidbodyConstraints.None;

                // Unlike a planned release, a respawn throws the flag forward along DropObject at
                // speed 5.
                FlagRig.velocity = DropObject.transform.forward * 5;

                EvitarLoop = false;

                TempoPegar = 1;

                PegueFlag = false; PegouFlag = false;

                if (NetView.isMine)
                {
                    NetView.RPC("DropFlag", RPCMode.Others);
                }

            }
        }
    }


    /// <summary>
    /// Sets animation state 14, then after 0.3 s sets EvitarLoop so later steps do not restart the
    /// animation until a release clears it.
    /// </summary>
    IEnumerator CallAnimationTakeFlag()
    {
        Player3Animations.AnimationEstado = 14;
        yield return new WaitForSeconds(0.3f);
        EvitarLoop = true;
    }

	IEnumerator FlagCapturedCoroutine()
	{
		yield return new WaitForSeconds(3);
		FlagCaptured = false;

	}

    IEnumerator CallFire()
    {

        // Spawns the ball at CAFireTrans across the network and launches it at 50 units per second
        // along CAFireTrans's forward. It is detached 0.1 s later and uses one shot, and at zero
        // shots the timer drops to 0 and a reload begins; the effect stays on for 2 s.
        FireBallPlayerGO = Network.Instantiate(P3BallPrefab, CAFireTrans.transform.position, CAFireTrans.transform.rotation, 0) as GameObject;
        FireBallPlayerGO.transform.parent = CAFireTrans;
        FireBallPlayerGO.transform.localPosition = new Vector3(0, 0, 0);
        FireEffect.SetActive(true);
        FireBallPlayerGO.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        FireBallPlayerGO.GetComponent<Rigidbody>().velocity = CAFireTrans.forward * 50;
        NetView.RPC("OnlineFireBallPlayer", RPCMode.Others);
        AtualShots = AtualShots - 1;
        yield return new WaitForSeconds(0.1f);
        FireBallPlayerGO.transform.parent = null;

        if (AtualShots == 0)
        {
 
            AtualReloadingTime = 0;
            Reloading = true;

        }

        yield return new WaitForSeconds(2);
        FireEffect.SetActive(false);
    }

    [RPC]
    IEnumerator OnlineFireBallPlayer()
    {

        // Remote mirror of CallFire; when this peer holds a FireBallPlayerGO it applies the same
        // launch motion.
        FireEffect.SetActive(true);
        if (FireBallPlayerGO != null)
        {
            FireBallPlayerGO.transform.parent = CAFireTrans;
            FireBallPlayerGO.transform.localPosition = new Vector3(0, 0, 0);
            FireBallPlayerGO.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            FireBallPlayerGO.GetComponent<Rigidbody>().velocity = CAFireTrans.forward * 50;
        }
        yield return new WaitForSeconds(0.1f);
        if (FireBallPlayerGO != null)
        {
            FireBallPlayerGO.transform.parent = null;
        }

        yield return new WaitForSeconds(2);
        FireEffect.SetActive(false);
    }
    [RPC]
	void ColididoFlagToClient(bool NewColididoFlag)
	{
		// Lets the owner set ColididoFlag on other peers, both at pickup start and at attach.
		ColididoFlag = NewColididoFlag;
	}

    [RPC]
	void TakeFlag()
	{
        // Repeats the owner's attach on receiving peers with the same pose and constraints, but
        // without resetting ColididoFlag or sending further RPCs.
        Player3Movement.IsTakeFlag = false;

        FlagGO.transform.parent = MaoDireita;

        

        TimeBoolPegueObject = false;

        FlagGO.transform.localPosition = new Vector3(0.508f, 0.028f, -0.06f);
        Quaternion rot = FlagGO.transform.localRotation;
        Vector3 euler = new Vector3(310.9325f, 176.735f, 299.891f);
        rot.eulerAngles = euler; FlagGO.transform.localRotation = rot;
        FlagCol.enabled = false;
        FlagRig.useGravity = false;
        FlagRig.freezeRotation = true;
        FlagRig.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        PegouFlag = true;
	}

    [RPC]
    void AtualTempoPegar(float NewAtualTempoPegar)
    {
        // Overwrites the local countdown with the owner's value.
        TempoPegar = NewAtualTempoPegar;
    }

    [RPC]
    void AtualTempoLargar(float NewTempoLargar)
    {
        TempoLargar = NewTempoLargar;
    }

    [RPC]
    void SoltarFlag()
    {
        // Repeats the owner's planned release on receiving peers, including the 3 s FlagCaptured
        // pause.
        CAFPhysicsFlag.FlagTemDono = false;

        FlagGO.transform.parent = null;
        FlagCol.enabled = true;

        FlagRig.useGravity = true;
        FlagRig.freezeRotation = false;
        FlagRig.constraints = RigidbodyConstraints.None;

        EvitarLoop = false;

        PegouFlag = false;

        LargueFlag = false;

        TempoLargar = 1; TempoPegar = 1;

        StartCoroutine(FlagCapturedCoroutine());
    }

    [RPC]
    void DropFlag()
    {
        // Repeats the respawn drop on receiving peers with the same forward throw; FlagCaptured is
        // not set here.
        CAFPhysicsFlag.FlagTemDono = false;

        FlagGO.transform.parent = null;
        FlagCol.enabled = true;

        FlagRig.useGravity = true;
        FlagRig.freezeRotation = false;
        FlagRig.constraints = RigidbodyConstraints.None;

        FlagRig.velocity = DropObject.transform.forward * 5;

        EvitarLoop = false;

        TempoPegar = 1;

        PegueFlag = false; PegouFlag = false;
    }

    IEnumerator Main()
    {
        
        // After one second, the owning instance looks up the ShotsBar and ReloadingBar images by
        // name and starts with two shots and a full timer, the state the fire check requires.
        yield return new WaitForSeconds(1);

        if (NetView.isMine)
        {
            ShotsBar = (Image)GameObject.Find("ShotsBar").GetComponent(typeof(Image));
            ReloadingBar = (Image)GameObject.Find("ReloadingBar").GetComponent(typeof(Image));

            MaxShots = 2;
            AtualShots = 2;
            AtualReloadingTime = 20;
            MaxReloadingTime = 20;
            Fire = false;
            Reloading = false;
        }      

    }
}
