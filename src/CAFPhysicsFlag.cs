/*
 * Runs the networked flag's physics and respawn. The owning instance sends its rigidbody state
 * through OnSerializeNetworkView, and other instances ease toward the received position and
 * rotation. Each fixed step FixedUpdate ranks the four players by distance to the flag into static
 * flags that other scripts can read. When the static CanBeTaked turns false, MyCoroutine hides the
 * flag, moves it to a random spawn point for the loaded level, and re-enables it in stages. The
 * owner sends CanBeTaked and DisableFlag to all instances by RPC every fixed step.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using System.Collections;

[Serializable]
public class CAFPhysicsFlag : MonoBehaviour
{
    public NetworkView NetView;
    public Vector3 CenterOfMass;
    public Rigidbody thisRigidbody;
    private Vector3 syncPosition = Vector3.zero;
    private Vector3 syncVelocity = Vector3.zero;
    private Quaternion syncRotation = Quaternion.identity;
    private Vector3 atualPosition = Vector3.zero;
    private Quaternion atualRotation;
    [NonSerialized]
    public static bool CanBeTaked;
    /// <summary>
    /// Guard so one lock starts only one respawn coroutine; it is cleared when the respawn
    /// finishes.
    /// </summary>
    public bool RestoreFlagToCenter;
    /// <summary>
    /// The four distances in ascending order, so element 0 is the smallest.
    /// </summary>
    public float[] DistancePlayers;
    public GameObject Flag;
    public bool DisableFlag;
    public int RandomPosition = 1;
    [NonSerialized]
    public static bool FlagTemDono;
    public GameObject Player1GO;
    public GameObject Player2GO;
    public GameObject Player3GO;
    public GameObject Player4GO;
    public float DistanceP1Check;
    public float DistanceP2Check;
    public float DistanceP3Check;
    public float DistanceP4Check;
    /// <summary>
    /// Each of these is true when that player's distance equals the minimum, so on a tie several
    /// can be true at once.
    /// </summary>
    [NonSerialized]
    public static bool Player1MoreClose;
    [NonSerialized]
    public static bool Player2MoreClose;
    [NonSerialized]
    public static bool Player3MoreClose;
    [NonSerialized]
    public static bool Player4MoreClose;
    /// <summary>
    /// Instance copies of the statics, refreshed each fixed step, so the values appear in the
    /// Inspector.
    /// </summary>
    public bool Player1MoreCloseCheck;
    public bool Player2MoreCloseCheck;
    public bool Player3MoreCloseCheck;
    public bool Player4MoreCloseCheck;
    public bool FlagTemDonoCheck;
    public CAFPhysicsFlag() {}
    /// <summary>
    /// Resets the shared statics for the new round before anything else reads them.
    /// </summary>
    public virtual IEnumerator Start()
    {
        FlagTemDono = false;
        CanBeTaked = true;
        thisRigidbody = GetComponent<Rigidbody>();
        NetView = GetComponent<NetworkView>();
        thisRigidbody.centerOfMass = CenterOfMass;
        // Waits nine seconds for the player clones to spawn. A player missing at that point keeps
        // a null reference and is treated as 1000 units away.
        yield return new WaitForSeconds(9);
        if (GameObject.Find("PlayerP1(Clone)")) Player1GO = GameObject.Find("PlayerP1(Clone)");
        if (GameObject.Find("PlayerP2(Clone)")) Player2GO = GameObject.Find("PlayerP2(Clone)"); else Player2GO = null;
        if (GameObject.Find("PlayerP3(Clone)")) Player3GO = GameObject.Find("PlayerP3(Clone)"); else Player3GO = null;
        if (GameObject.Find("PlayerP4(Clone)")) Player4GO = GameObject.Find("PlayerP4(Clone)"); else Player4GO = null;
    }
    
    /// <summary>
    /// The writer sends position, velocity and rotation in that order. The reader must read the
    /// same three values in the same order, storing the targets that FixedUpdate lerps toward.
    /// </summary>
    public virtual void OnSerializeNetworkView( BitStream stream , NetworkMessageInfo info  )
    {
        if (stream.isWriting)
        {
            syncPosition = thisRigidbody.position;
            stream.Serialize(ref syncPosition);
            syncVelocity = thisRigidbody.velocity;
            stream.Serialize(ref syncVelocity);
            syncRotation = thisRigidbody.transform.rotation;
            stream.Serialize(ref syncRotation);
        }
        else
        {
            stream.Serialize(ref atualPosition);
            stream.Serialize(ref syncVelocity);
            stream.Serialize(ref atualRotation);
        }
    }
    
    public virtual void FixedUpdate()
    {
        FlagTemDonoCheck = FlagTemDono;
        Player1MoreCloseCheck = Player1MoreClose;
        Player2MoreCloseCheck = Player2MoreClose;
        Player3MoreCloseCheck = Player3MoreClose;
        Player4MoreCloseCheck = Player4MoreClose;
        if (OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame)
        {
            float distance1;
            // 1000 stands in for an absent player, so that player sorts last unless every player
            // is absent.
            if (Player1GO) distance1 = Vector3.Distance(transform.position, Player1GO.transform.position); else distance1 = 1000;
            DistanceP1Check = distance1;
            float distance2;
            if (Player2GO) distance2 = Vector3.Distance(transform.position, Player2GO.transform.position); else distance2 = 1000;
            DistanceP2Check = distance2;
            float distance3;
            if (Player3GO) distance3 = Vector3.Distance(transform.position, Player3GO.transform.position); else distance3 = 1000;
            DistanceP3Check = distance3;
            float distance4;
            if (Player4GO) distance4 = Vector3.Distance(transform.position, Player4GO.transform.position); else distance4 = 1000;
            DistanceP4Check = distance4;
            // The UnityScript Array sorts the boxed floats, and ToBuiltin turns them back into a
            // float array. Example: 3, 1000, 2.5, 7 sort to 2.5, 3, 7, 1000.
            UnityScript.Lang.Array distances = new UnityScript.Lang.Array(new object[]{distance1, distance2, distance3, distance4});
            distances.Sort();
            DistancePlayers = (distances.ToBuiltin(typeof(float)) as float[]);
            // Compares against the smallest sorted value. With the example above only player 3 is
            // marked closest.
            if (distance1 == DistancePlayers[0]) Player1MoreClose = true; else Player1MoreClose = false;
            if (distance2 == DistancePlayers[0]) Player2MoreClose = true; else Player2MoreClose = false;
            if (distance3 == DistancePlayers[0]) Player3MoreClose = true; else Player3MoreClose = false;
            if (distance4 == DistancePlayers[0]) Player4MoreClose = true; else Player4MoreClose = false;
        }
        thisRigidbody.centerOfMass = CenterOfMass;
        // Below y = -0.65 the rigidbody gets heavy drag (20); above it, drag is removed.
        if (!(transform.position.y >= -0.650000f)) thisRigidbody.drag = 20; else thisRigidbody.drag = 0;
        if (NetView.isMine)
        {
            // The owner sends its lock and hidden state to every instance on each fixed step.
            NetView.RPC("FlagStatus", RPCMode.All, CanBeTaked, DisableFlag);
            // When a capture has locked the flag, starts the respawn exactly once.
            if (!CanBeTaked && !RestoreFlagToCenter)
            {
                RestoreFlagToCenter = true;
                StartCoroutine(MyCoroutine());
            }
        }
        if (!NetView.isMine)
        {
            FlagStatus(CanBeTaked, DisableFlag);
            // With a fixed step of 0.02 s, the factor is 0.3, so each step closes 30% of the gap
            // to the received position. Rotation uses 0.6.
            thisRigidbody.position = Vector3.Lerp(transform.position, atualPosition, Time.fixedDeltaTime * 15);
            thisRigidbody.rotation = Quaternion.Lerp(transform.rotation, atualRotation, Time.fixedDeltaTime * 30);
            if (DisableFlag) Flag.SetActive(false);
            if (!DisableFlag) Flag.SetActive(true);
        }
    }
    
    /// <summary>
    /// Respawn sequence lasting about six seconds: wait 2 s, park at (0,20,0) hidden, wait 1 s,
    /// place, show, wait 1.5 s, clear DisableFlag, wait 1.5 s, unlock.
    /// </summary>
    public virtual IEnumerator MyCoroutine()
    {
        if (Application.loadedLevelName == "CaptureTheFlagRound0") RandomPosition = UnityEngine.Random.Range(1, 10);
        if (Application.loadedLevelName == "CaptureTheFlagRound1") RandomPosition = UnityEngine.Random.Range(1, 8);
        yield return new WaitForSeconds(2);
        // Moves the flag out of play while it is hidden.
        transform.position = new Vector3(0, 20, 0);
        Flag.SetActive(false);
        DisableFlag = true;
        yield return new WaitForSeconds(1);
        // A level other than these two leaves the flag at (0,20,0).
        if (Application.loadedLevelName == "CaptureTheFlagRound0")
        {
            if (RandomPosition == 1) transform.position = new Vector3(0, -0.4000000f, 0);
            if (RandomPosition == 2) transform.position = new Vector3(2.750000f, -0.4000000f, 2.750000f);
            if (RandomPosition == 3) transform.position = new Vector3(-2.75f, -0.4000000f, 2.750000f);
            if (RandomPosition == 4) transform.position = new Vector3(-2.75f, -0.4000000f, -2.75f);
            if (RandomPosition == 5) transform.position = new Vector3(2.750000f, -0.4000000f, -2.75f);
            if (RandomPosition == 6) transform.position = new Vector3(7.8f, -0.4000000f, -7.8f);
            if (RandomPosition == 7) transform.position = new Vector3(7.8f, -0.4000000f, 7.8f);
            if (RandomPosition == 8) transform.position = new Vector3(-7.8f, -0.4000000f, 7.8f);
            if (RandomPosition == 9) transform.position = new Vector3(-7.8f, -0.4000000f, -7.8f);
        }
        if (Application.loadedLevelName == "CaptureTheFlagRound1")
        {
            if (RandomPosition == 1) transform.position = new Vector3(0, -0.4000000f, 0);
            if (RandomPosition == 2) transform.position = new Vector3(0, -0.4000000f, -6.5f);
            if (RandomPosition == 3) transform.position = new Vector3(0, -0.4000000f, -13);
            if (RandomPosition == 4) transform.position = new Vector3(0, -0.4000000f, 6.5f);
            if (RandomPosition == 5) transform.position = new Vector3(0, -0.4000000f, 13);
            if (RandomPosition == 6) transform.position = new Vector3(6, -0.4000000f, 0);
            if (RandomPosition == 7) transform.position = new Vector3(-6, -0.4000000f, 0);
        }
        // Clears the rotation, so the flag reappears upright.
        Vector3 zeroAngles = new Vector3(0, 0, 0);
        Quaternion flagRotation = transform.rotation;
        flagRotation.eulerAngles = zeroAngles;
        transform.rotation = flagRotation;
        Flag.SetActive(true);
        // The flag is visible but still locked. DisableFlag is cleared first, and pickup is
        // allowed 1.5 s later.
        yield return new WaitForSeconds(1.5f);
        DisableFlag = false;
        yield return new WaitForSeconds(1.5f);
        CanBeTaked = true;
        RestoreFlagToCenter = false;
    }
    
    /// <summary>
    /// Applied on every instance by the owner's RPC, which keeps the static lock and the hidden
    /// state in step across the network.
    /// </summary>
    [RPC]
    public virtual void FlagStatus( bool NewCanBeTaked , bool NewDisableFlag  )
    {
        CanBeTaked = NewCanBeTaked;
        DisableFlag = NewDisableFlag;
    }
    
    public virtual void Main()
    {
    }
}
