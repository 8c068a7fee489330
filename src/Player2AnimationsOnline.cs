/*
 * Plays the second player's animations from one shared integer state and copies that state to the
 * other peers. Code elsewhere writes the static AnimationEstado. Each fixed step, the instance
 * whose NetworkView is owned locally maps that state onto Animator bools and triggers, then sends
 * it by RPC. On the other peers, ReceiveAnimations applies nearly the same mapping to their copy.
 * PlayOneTime, which a two-second coroutine clears again, limits how often some one-shot triggers
 * can fire.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Player2AnimationsOnline : MonoBehaviour
{
    public NetworkView NetView;
    [System.NonSerialized]
    public static int AnimationEstado;
    public Animator PlayerAnimator;
    /// <summary>
    /// Gate for one-shot states. Only states 11 to 13 set it, so states 14 and 16 to 20 pass their
    /// check on every step while held.
    /// </summary>
    public bool PlayOneTime;

    public virtual void Start()
    {
        NetView = GetComponent<NetworkView>();
        AnimationEstado = 0;
    }

    public virtual void FixedUpdate()
    {
        print("Anim e " + AnimationEstado);
        // Only the owning peer turns the local state into Animator parameters and broadcasts it.
        if (NetView.isMine)
        {
        // State 0 is idle. It clears the movement bools and resets the pending triggers, so a
        // queued jump or throw won't fire later.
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
        // State 1 is plain walking. It also clears the wall-stop and both OLY running bools left
        // by states 10, 17 and 18.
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
            PlayerAnimator.ResetTrigger("OLYBeforeStart");
        }
        if (AnimationEstado == 2)
        {
            PlayerAnimator.SetBool("WalkingObject", false);
            PlayerAnimator.SetBool("CAFWalkingFlag", false);
            PlayerAnimator.ResetTrigger("ThrowObject");
            PlayerAnimator.SetBool("Running", true);
            PlayerAnimator.SetBool("Down", false);
            PlayerAnimator.ResetTrigger("BOMKickBomb");
            PlayerAnimator.ResetTrigger("OLYBeforeStart");
        }
        // The value 3 has no branch, so it leaves every parameter as it was.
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
        // States 11 to 13 set PlayOneTime. Their trigger fires once, and can fire again only after
        // MyCoroutine clears the flag 2 seconds later.
        if (AnimationEstado == 11&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("HitFootRear");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 12&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("HitFootFront");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 13&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        // This check passes until some state from 11 to 13 sets PlayOneTime. Held for 50 fixed
        // steps, it would set the trigger and start a coroutine 50 times.
        if (AnimationEstado == 14&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("CAFTakeFlag");
            PlayerAnimator.SetBool("Running", false);
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 15)
        {
            PlayerAnimator.SetBool("CAFWalkingFlag", true);
            PlayerAnimator.SetBool("Walking", false);
        }
        if (AnimationEstado == 16&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("SucesfullFlag");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 17&&!PlayOneTime)
        {
            PlayerAnimator.SetBool("OLYRunning", true);
            StartCoroutine(MyCoroutine());
        }
        // Moves from the first OLY running bool to the second. State 1 clears both.
        if (AnimationEstado == 18&&!PlayOneTime)
        {
            PlayerAnimator.SetBool("OLYRunning", false);
            PlayerAnimator.SetBool("OLYRunning2", true);
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 19&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("BOMCreateBomb");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 20&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("BOMKickBomb");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 21)
        {
            PlayerAnimator.SetTrigger("RunningFast");
            PlayerAnimator.SetBool("Running", true);
        }
            // Sent every fixed step, even when the state hasn't changed, so peers keep getting the
            // current value.
            NetView.RPC("ReceiveAnimations", RPCMode.Others, AnimationEstado);
        }
    }

    /// <summary>
    /// Runs on the receiving peers. The parameter hides the static field, so this peer's own state
    /// is left alone.
    /// </summary>
    [UnityEngine.RPC]
    public virtual void ReceiveAnimations(int AnimationEstado)
    {
        // Same mapping as the owner's FixedUpdate, except states 1 and 2 here don't reset the
        // OLYBeforeStart trigger.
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
        // PlayOneTime belongs to this component instance, so the receiving copy keeps its own
        // two-second gate.
        if (AnimationEstado == 11&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("HitFootRear");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 12&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("HitFootFront");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 13&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 14&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("CAFTakeFlag");
            PlayerAnimator.SetBool("Running", false);
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 15)
        {
            PlayerAnimator.SetBool("CAFWalkingFlag", true);
            PlayerAnimator.SetBool("Walking", false);
        }
        if (AnimationEstado == 16&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("SucesfullFlag");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 17&&!PlayOneTime)
        {
            PlayerAnimator.SetBool("OLYRunning", true);
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 18&&!PlayOneTime)
        {
            PlayerAnimator.SetBool("OLYRunning", false);
            PlayerAnimator.SetBool("OLYRunning2", true);
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 19&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("BOMCreateBomb");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 20&&!PlayOneTime)
        {
            PlayerAnimator.SetTrigger("BOMKickBomb");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 21)
        {
            PlayerAnimator.SetTrigger("RunningFast");
            PlayerAnimator.SetBool("Running", true);
        }
    }

    /// <summary>
    /// Each call starts a separate timer. Overlapping timers from repeated one-shot states can
    /// clear the flag sooner than 2 seconds after the most recent trigger.
    /// </summary>
    public virtual IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(2);
        PlayOneTime = false;
    }
}
