/*
 * Drives the second player's Animator from one shared integer state code and mirrors that code to
 * other peers. Other scripts write the static AnimationEstado: LifeP2 sets 11 and 12, and
 * OlympicRaceP2 sets 0, 1, 17 and 18. On the instance owned by this peer, FixedUpdate turns the
 * code into Animator bool and trigger calls every physics step, then sends it by RPC.
 * ReceiveAnimations applies the same mapping on other peers' copies, and MyCoroutine clears the
 * PlayOneTime gate two seconds after a one-shot so it can fire again.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Player2Animations : MonoBehaviour
{
    /// <summary>
    /// Decides ownership through isMine and carries ReceiveAnimations. Start fills it from this
    /// GameObject, replacing any Inspector value.
    /// </summary>
    public NetworkView NetView;
    /// <summary>
    /// Shared by every instance and written from other scripts. Start resets it to 0, so a state
    /// written before this Start runs is lost. A code with no branch, such as 3, changes no
    /// Animator parameter but is still sent to other peers.
    /// </summary>
    [System.NonSerialized]
    public static int AnimationEstado;

    public Animator PlayerAnimator;

    /// <summary>
    /// Keeps one-shot triggers from being set again on every physics step while their state holds;
    /// only MyCoroutine clears it.
    /// </summary>
    public bool PlayOneTime;
    // Use this for initialization
    void Start ()
    {
        NetView = GetComponent<NetworkView>();

        AnimationEstado = 0;
    }
	
	void FixedUpdate ()
    {
        // Logs the state every physics step, about fifty lines a second at Unity's default 0.02 s
        // fixed step.
        print("Anim e " + AnimationEstado);
        // Only the owning peer reads the shared state; other peers' copies are driven solely
        // through ReceiveAnimations.
        if (NetView.isMine)
        {
            // State 0 resets triggers as well as bools because a trigger stays set until a
            // transition consumes it. Without the resets, a queued Jump or ThrowObject could still
            // fire after the character stops.
            if (AnimationEstado == 0)
            {
                PlayerAnimator.SetBool("Walking", false);
                PlayerAnimator.SetBool("Running", false);
                PlayerAnimator.SetBool("WalkingObject", false);
                PlayerAnimator.SetBool("CAFWalkingFlag", false);
                PlayerAnimator.ResetTrigger("ThrowObject");
                PlayerAnimator.ResetTrigger("CAFTakeFlag");
                PlayerAnimator.ResetTrigger("Jump");
                PlayerAnimator.ResetTrigger("JumpWalking");
                PlayerAnimator.SetBool("Down", false);
                PlayerAnimator.ResetTrigger("BOMKickBomb");
            }

            // State 1 also clears StopWall and both OLYRunning bools, so dropping to 1.5 or below
            // in OlympicRaceP2 takes the character out of the race run poses.
            if (AnimationEstado == 1)
            {
                PlayerAnimator.SetBool("Walking", true);
                PlayerAnimator.SetBool("Running", false);
                PlayerAnimator.SetBool("WalkingObject", false);
                PlayerAnimator.SetBool("CAFWalkingFlag", false);
                PlayerAnimator.ResetTrigger("ThrowObject");
                PlayerAnimator.SetBool("Down", false);
                PlayerAnimator.SetBool("StopWall", false);
                PlayerAnimator.SetBool("OLYRunning", false);
                PlayerAnimator.SetBool("OLYRunning2", false);
                PlayerAnimator.ResetTrigger("BOMKickBomb");
            }

            // State 2 does not clear Walking, so a Walking bool set by state 1 stays true
            // alongside Running.
            if (AnimationEstado == 2)
            {
                PlayerAnimator.SetBool("WalkingObject", false);
                PlayerAnimator.SetBool("CAFWalkingFlag", false);
                PlayerAnimator.ResetTrigger("ThrowObject");
                PlayerAnimator.SetBool("Running", true);
                PlayerAnimator.SetBool("Down", false);
                PlayerAnimator.ResetTrigger("BOMKickBomb");
            }

            // States 4, 6, 7 and 8 set triggers with no PlayOneTime gate, so the trigger is set
            // again on every step while the state holds.
            if (AnimationEstado == 4)
            {
                PlayerAnimator.SetTrigger("TakeObject");
                PlayerAnimator.SetBool("Running", false);
            }

            if (AnimationEstado == 5)
            {
                PlayerAnimator.SetBool("WalkingObject", true);
                PlayerAnimator.SetBool("Walking", false);
            }

            if (AnimationEstado == 6)
            {
                PlayerAnimator.SetTrigger("ThrowObject");
            }

            if (AnimationEstado == 7)
            {
                PlayerAnimator.SetTrigger("Jump");
            }

            if (AnimationEstado == 8)
            {
                PlayerAnimator.SetTrigger("JumpWalking");
            }
           
            if (AnimationEstado == 9)
            {
                PlayerAnimator.SetBool("Down", true);
            }

            if (AnimationEstado == 10)
            {
                PlayerAnimator.SetBool("StopWall", true);
                PlayerAnimator.SetBool("Walking", false);
                PlayerAnimator.SetBool("Running", false);
            }

            // Example: state 11 set at time 0 fires HitFootRear once, and PlayOneTime then blocks
            // it. MyCoroutine clears the gate at 2 s, and if the state is still 11 the trigger
            // fires again.
            if (AnimationEstado == 11 && PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("HitFootRear");
                PlayOneTime = true;
                StartCoroutine( MyCoroutine() );
            }

            if (AnimationEstado == 12 && PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("HitFootFront");
                PlayOneTime = true;
                StartCoroutine( MyCoroutine() );
            }

            if (AnimationEstado == 13 && PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
                PlayOneTime = true;
                StartCoroutine( MyCoroutine() );
            }

            // This branch and states 16, 19 and 20 set PlayOneTime, so while the state holds they
            // run once until MyCoroutine re-enables them. States 17 and 18 only set bools.
            if (AnimationEstado == 14 && PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("CAFTakeFlag");
                PlayerAnimator.SetBool("Running", false);
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }

            if (AnimationEstado == 15)
            {
                PlayerAnimator.SetBool("CAFWalkingFlag", true);
                PlayerAnimator.SetBool("Walking", false);
            }

            if (AnimationEstado == 16 && PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("SucesfullFlag");
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }
            
            // These two check PlayOneTime but never set it, so each step starts another two-second
            // MyCoroutine. While a one-shot state holds the gate, the run poses are not updated.
            if (AnimationEstado == 17 && PlayOneTime == false)
            {
                PlayerAnimator.SetBool("OLYRunning", true);
                PlayerAnimator.SetBool("OLYRunning2", false);
                StartCoroutine(MyCoroutine());
            }

            if (AnimationEstado == 18 && PlayOneTime == false)
            {
                PlayerAnimator.SetBool("OLYRunning", false);
                PlayerAnimator.SetBool("OLYRunning2", true);
                StartCoroutine(MyCoroutine());
            }

            if (AnimationEstado == 19 && PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("BOMCreateBomb");
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }

            if (AnimationEstado == 20 && PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("BOMKickBomb");
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }

            // RunningFast is set again on every step while state 21 holds, since it has no gate.
            if (AnimationEstado == 21)
            {
                PlayerAnimator.SetTrigger("RunningFast");
                PlayerAnimator.SetBool("Running", true);
            }

            // The code goes to all other peers every physics step, whether or not it changed.
            NetView.RPC("ReceiveAnimations", RPCMode.Others, AnimationEstado);
        }

    }

    /// <summary>
    /// The parameter hides the static field, so a received code drives only this Animator and
    /// leaves the local shared state untouched. PlayOneTime and MyCoroutine here belong to the
    /// receiving instance, so the remote copy gates its one-shots on its own two-second timer.
    /// </summary>
    [RPC]
    void ReceiveAnimations(int AnimationEstado)
    {
        // Each branch repeats the owner-side block for the same code. A change to one mapping has
        // to be made in both places, or peers will show different poses.
        if (AnimationEstado == 0)
        {
            PlayerAnimator.SetBool("Walking", false);
            PlayerAnimator.SetBool("Running", false);
            PlayerAnimator.SetBool("WalkingObject", false);
            PlayerAnimator.SetBool("CAFWalkingFlag", false);
            PlayerAnimator.ResetTrigger("ThrowObject");
            PlayerAnimator.ResetTrigger("CAFTakeFlag");
            PlayerAnimator.ResetTrigger("Jump");
            PlayerAnimator.ResetTrigger("JumpWalking");
            PlayerAnimator.SetBool("Down", false);
            PlayerAnimator.ResetTrigger("BOMKickBomb");
        }

        if (AnimationEstado == 1)
        {
            PlayerAnimator.SetBool("Walking", true);
            PlayerAnimator.SetBool("Running", false);
            PlayerAnimator.SetBool("WalkingObject", false);
            PlayerAnimator.SetBool("CAFWalkingFlag", false);
            PlayerAnimator.ResetTrigger("ThrowObject");
            PlayerAnimator.SetBool("Down", false);
            PlayerAnimator.SetBool("StopWall", false);
            PlayerAnimator.SetBool("OLYRunning", false);
            PlayerAnimator.SetBool("OLYRunning2", false);
            PlayerAnimator.ResetTrigger("BOMKickBomb");
        }

        if (AnimationEstado == 2)
        {
            PlayerAnimator.SetBool("WalkingObject", false);
            PlayerAnimator.SetBool("CAFWalkingFlag", false);
            PlayerAnimator.ResetTrigger("ThrowObject");
            PlayerAnimator.SetBool("Running", true);
            PlayerAnimator.SetBool("Down", false);
            PlayerAnimator.ResetTrigger("BOMKickBomb");
        }

        if (AnimationEstado == 4)
        {
            PlayerAnimator.SetTrigger("TakeObject");
            PlayerAnimator.SetBool("Running", false);
        }

        if (AnimationEstado == 5)
        {
            PlayerAnimator.SetBool("WalkingObject", true);
            PlayerAnimator.SetBool("Walking", false);
        }

        if (AnimationEstado == 6)
        {
            PlayerAnimator.SetTrigger("ThrowObject");
        }
        if (AnimationEstado == 7)
        {
            PlayerAnimator.SetTrigger("Jump");
        }

        if (AnimationEstado == 8)
        {
            PlayerAnimator.SetTrigger("JumpWalking");
        }

        if (AnimationEstado == 9)
        {
            PlayerAnimator.SetBool("Down", true);
        }

        if (AnimationEstado == 10)
        {
            PlayerAnimator.SetBool("StopWall", true);
            PlayerAnimator.SetBool("Walking", false);
            PlayerAnimator.SetBool("Running", false);
        }

        if (AnimationEstado == 11 && PlayOneTime == false)
        {
            PlayerAnimator.SetTrigger("HitFootRear");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 12 && PlayOneTime == false)
        {
            PlayerAnimator.SetTrigger("HitFootFront");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 13 && PlayOneTime == false)
        {
            PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 14 && PlayOneTime == false)
        {
            PlayerAnimator.SetTrigger("CAFTakeFlag");
            PlayerAnimator.SetBool("Running", false);
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 15)
        {
            PlayerAnimator.SetBool("CAFWalkingFlag", true);
            PlayerAnimator.SetBool("Walking", false);
        }

        if (AnimationEstado == 16 && PlayOneTime == false)
        {
            PlayerAnimator.SetTrigger("SucesfullFlag");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 17 && PlayOneTime == false)
        {
            PlayerAnimator.SetBool("OLYRunning", true);
            PlayerAnimator.SetBool("OLYRunning2", false);
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 18 && PlayOneTime == false)
        {
            PlayerAnimator.SetBool("OLYRunning", false);
            PlayerAnimator.SetBool("OLYRunning2", true);
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 19 && PlayOneTime == false)
        {
            PlayerAnimator.SetTrigger("BOMCreateBomb");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 20 && PlayOneTime == false)
        {
            PlayerAnimator.SetTrigger("BOMKickBomb");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }

        if (AnimationEstado == 21)
        {
            PlayerAnimator.SetTrigger("RunningFast");
            PlayerAnimator.SetBool("Running", true);
        }
    }

    /// <summary>
    /// Every gated branch and states 17 and 18 start this coroutine. Overlapping runs each clear
    /// the gate two seconds after their own start, so an older run can release a later one-shot
    /// early. Example: a run started at 0 s by state 17 clears at 2 s a gate that state 11 set at 1
    /// s.
    /// </summary>
    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(2);
        PlayOneTime = false;
    }

}
