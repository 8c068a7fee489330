using UnityEngine;
using System.Collections;

[System.Serializable]
public class BallsCheckStatus : MonoBehaviour
{
    public NetworkView NetView;

    public GameObject BolaPraiaGO;
    public GameObject BolaPraia2GO;
    public GameObject BolaPraia3GO;
    public GameObject BolaPraia4GO;
    public GameObject BolaPraia5GO;
    public GameObject BolaPraia6GO;
    public GameObject BolaPraia7GO;
    public GameObject BolaPraia8GO;

    public Rigidbody BolaPraiaRig;
    public Rigidbody BolaPraia2Rig;
    public Rigidbody BolaPraia3Rig;
    public Rigidbody BolaPraia4Rig;
    public Rigidbody BolaPraia5Rig;
    public Rigidbody BolaPraia6Rig;
    public Rigidbody BolaPraia7Rig;
    public Rigidbody BolaPraia8Rig;

    public bool BolaPraiaEstaDisponivel;
    public bool BolaPraia2EstaDisponivel;
    public bool BolaPraia3EstaDisponivel;
    public bool BolaPraia4EstaDisponivel;
    public bool BolaPraia5EstaDisponivel;
    public bool BolaPraia6EstaDisponivel;
    public bool BolaPraia7EstaDisponivel;
    public bool BolaPraia8EstaDisponivel;

    /// <summary>
    /// The static flags are shared by every instance and reset in Start, so each scene load begins
    /// with no owners and no damage.
    /// </summary>
    [System.NonSerialized]
    public static bool BolaPraiaCauseDanos;
    [System.NonSerialized]
    public static bool BolaPraia2CauseDanos;
    [System.NonSerialized]
    public static bool BolaPraia3CauseDanos;
    [System.NonSerialized]
    public static bool BolaPraia4CauseDanos;
    [System.NonSerialized]
    public static bool BolaPraia5CauseDanos;
    [System.NonSerialized]
    public static bool BolaPraia6CauseDanos;
    [System.NonSerialized]
    public static bool BolaPraia7CauseDanos;
    [System.NonSerialized]
    public static bool BolaPraia8CauseDanos;

    /// <summary>
    /// The Check copies mirror the statics in instance fields, which shows them in the Inspector
    /// because statics are not serialized.
    /// </summary>
    public bool BolaPraiaCauseDanosCheck;
    public bool BolaPraia2CauseDanosCheck;
    public bool BolaPraia3CauseDanosCheck;
    public bool BolaPraia4CauseDanosCheck;
    public bool BolaPraia5CauseDanosCheck;
    public bool BolaPraia6CauseDanosCheck;
    public bool BolaPraia7CauseDanosCheck;
    public bool BolaPraia8CauseDanosCheck;

    [System.NonSerialized]
    public static bool BolaPraiaTemDono;
    [System.NonSerialized]
    public static bool BolaPraia2TemDono;
    [System.NonSerialized]
    public static bool BolaPraia3TemDono;
    [System.NonSerialized]
    public static bool BolaPraia4TemDono;
    [System.NonSerialized]
    public static bool BolaPraia5TemDono;
    [System.NonSerialized]
    public static bool BolaPraia6TemDono;
    [System.NonSerialized]
    public static bool BolaPraia7TemDono;
    [System.NonSerialized]
    public static bool BolaPraia8TemDono;

    public bool BolaPraiaTemDonoCheck;
    public bool BolaPraia2TemDonoCheck;
    public bool BolaPraia3TemDonoCheck;
    public bool BolaPraia4TemDonoCheck;
    public bool BolaPraia5TemDonoCheck;
    public bool BolaPraia6TemDonoCheck;
    public bool BolaPraia7TemDonoCheck;
    public bool BolaPraia8TemDonoCheck;

    public IEnumerator Start()
    {
        // Ownership decides the path: the owner unparents the balls and broadcasts, other peers
        // run the same unparenting locally.
        NetView = GetComponent<NetworkView>();

        BolaPraiaTemDono = false;
        BolaPraia2TemDono = false;
        BolaPraia3TemDono = false;
        BolaPraia4TemDono = false;
        BolaPraia5TemDono = false;
        BolaPraia6TemDono = false;
        BolaPraia7TemDono = false;
        BolaPraia8TemDono = false;

        BolaPraiaCauseDanos = false;
        BolaPraia2CauseDanos = false;
        BolaPraia3CauseDanos = false;
        BolaPraia4CauseDanos = false;
        BolaPraia5CauseDanos = false;
        BolaPraia6CauseDanos = false;
        BolaPraia7CauseDanos = false;
        BolaPraia8CauseDanos = false;

        // Only the owner waits one second before releasing the balls and sending the RPC to all
        // peers.
        if (NetView.isMine == true)
        {
            yield return new WaitForSeconds(1);

            BolaPraiaGO.transform.parent = null;
            BolaPraia2GO.transform.parent = null;
            BolaPraia3GO.transform.parent = null;
            BolaPraia4GO.transform.parent = null;
            BolaPraia5GO.transform.parent = null;
            BolaPraia6GO.transform.parent = null;
            BolaPraia7GO.transform.parent = null;
            BolaPraia8GO.transform.parent = null;

            // RPCMode.All also calls RetireParent on the owner, but the isMine check there makes
            // it do nothing on that side.
            NetView.RPC("RetireParent", RPCMode.All);
        } else
        {
            // Non-owners unparent right away as well, so they do not depend on the RPC arriving.
            RetireParent();
        }
    }
    public void FixedUpdate()
    {

        BolaPraiaTemDonoCheck = BolaPraiaTemDono;
        BolaPraia2TemDonoCheck = BolaPraia2TemDono;
        BolaPraia3TemDonoCheck = BolaPraia3TemDono;
        BolaPraia4TemDonoCheck = BolaPraia4TemDono;
        BolaPraia5TemDonoCheck = BolaPraia5TemDono;
        BolaPraia6TemDonoCheck = BolaPraia6TemDono;
        BolaPraia7TemDonoCheck = BolaPraia7TemDono;
        BolaPraia8TemDonoCheck = BolaPraia8TemDono;

        BolaPraiaCauseDanosCheck = BolaPraiaCauseDanos;
        BolaPraia2CauseDanosCheck = BolaPraia2CauseDanos;
        BolaPraia3CauseDanosCheck = BolaPraia3CauseDanos;
        BolaPraia4CauseDanosCheck = BolaPraia4CauseDanos;
        BolaPraia5CauseDanosCheck = BolaPraia5CauseDanos;
        BolaPraia6CauseDanosCheck = BolaPraia6CauseDanos;
        BolaPraia7CauseDanosCheck = BolaPraia7CauseDanos;
        BolaPraia8CauseDanosCheck = BolaPraia8CauseDanos;



        // A ball counts as available only while it has no parent; parenting it to something marks
        // it as taken.
        if (BolaPraiaGO.transform.parent == null)
        {
            BolaPraiaEstaDisponivel = true;
        }
        else
        {
            BolaPraiaEstaDisponivel = false;
        }


        if (BolaPraia2GO.transform.parent == null)
        {
            BolaPraia2EstaDisponivel = true;
        }
        else
        {
            BolaPraia2EstaDisponivel = false;
        }


        if (BolaPraia3GO.transform.parent == null)
        {
            BolaPraia3EstaDisponivel = true;
        }
        else
        {
            BolaPraia3EstaDisponivel = false;
        }


        if (BolaPraia4GO.transform.parent == null)
        {
            BolaPraia4EstaDisponivel = true;
        }
        else
        {
            BolaPraia4EstaDisponivel = false;
        }


        if (BolaPraia5GO.transform.parent == null)
        {
            BolaPraia5EstaDisponivel = true;
        }
        else
        {
            BolaPraia5EstaDisponivel = false;
        }


        if (BolaPraia6GO.transform.parent == null)
        {
            BolaPraia6EstaDisponivel = true;
        }
        else
        {
            BolaPraia6EstaDisponivel = false;
        }


        if (BolaPraia7GO.transform.parent == null)
        {
            BolaPraia7EstaDisponivel = true;
        }
        else
        {
            BolaPraia7EstaDisponivel = false;
        }


        if (BolaPraia8GO.transform.parent == null)
        {
            BolaPraia8EstaDisponivel = true;
        }
        else
        {
            BolaPraia8EstaDisponivel = false;
        }

        // A ball stops causing damage once its speed drops below 10 units per second; it is
        // checked every physics step.
        if (BolaPraiaCauseDanos == true)
        {
            if (BolaPraiaRig.velocity.magnitude < 10)
            {
                BolaPraiaCauseDanos = false;
            }
        }

        if (BolaPraia2CauseDanos == true)
        {
            if (BolaPraia2Rig.velocity.magnitude < 10)
            {
                BolaPraia2CauseDanos = false;
            }
        }

        if (BolaPraia3CauseDanos == true)
        {
            if (BolaPraia3Rig.velocity.magnitude < 10)
            {
                BolaPraia3CauseDanos = false;
            }
        }

        if (BolaPraia4CauseDanos == true)
        {
            if (BolaPraia4Rig.velocity.magnitude < 10)
            {
                BolaPraia4CauseDanos = false;
            }
        }

        if (BolaPraia5CauseDanos == true)
        {
            if (BolaPraia5Rig.velocity.magnitude < 10)
            {
                BolaPraia5CauseDanos = false;
            }
        }

        if (BolaPraia6CauseDanos == true)
        {
            if (BolaPraia6Rig.velocity.magnitude < 10)
            {
                BolaPraia6CauseDanos = false;
            }
        }

        if (BolaPraia7CauseDanos == true)
        {
            if (BolaPraia7Rig.velocity.magnitude < 10)
            {
                BolaPraia7CauseDanos = false;
            }
        }

        if (BolaPraia8CauseDanos == true)
        {
            if (BolaPraia8Rig.velocity.magnitude < 10)
            {
                BolaPraia8CauseDanos = false;
            }
        }


    }

    /// <summary>
    /// Legacy networking RPC target; the name must match the string passed to NetView.RPC.
    /// </summary>
    [RPC]
    public void RetireParent()
    {

        if (NetView.isMine == false)
        {
            BolaPraiaGO.transform.parent = null;
            BolaPraia2GO.transform.parent = null;
            BolaPraia3GO.transform.parent = null;
            BolaPraia4GO.transform.parent = null;
            BolaPraia5GO.transform.parent = null;
            BolaPraia6GO.transform.parent = null;
            BolaPraia7GO.transform.parent = null;
            BolaPraia8GO.transform.parent = null;
        }
    }
}
