/*
 * Turns a numeric animation state into Animator parameter changes for player 3 and mirrors it on
 * other clients. On the owning client, FixedUpdate reads the shared static state, applies the
 * matching bools and triggers, and sends the number to the other clients by RPC. ReceiveAnimations
 * applies the same mapping to the value it receives. A PlayOneTime flag, cleared by a two-second
 * coroutine, keeps one-shot triggers from firing again on every physics step.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class Player3Animations : MonoBehaviour
{
    public UnityEngine.NetworkView NetView;

    [NonSerialized]
    public static int AnimationEstado;

    public UnityEngine.Animator PlayerAnimator;

    /// <summary>
    /// True while a one-shot animation is cooling down; MyCoroutine sets it back to false two
    /// seconds later.
    /// </summary>
    public bool PlayOneTime;

    public Player3Animations()
    {
    }

    public void Start()
    {
        this.NetView = base.GetComponent<UnityEngine.NetworkView>();
        // Start resets the shared state to 0, which affects every instance on the client, not just
        // this one.
        AnimationEstado = 0;
    }

    public void FixedUpdate()
    {
        // Logs the current state to the console on every physics step, on every client.
        print(RuntimeServices.op_Addition("Anim e ", AnimationEstado));
        // Only the owner applies and sends the state; other clients change their animator only
        // through ReceiveAnimations.
        if (this.NetView.isMine)
        {
            // State 0 clears movement bools and pending triggers, but it leaves StopWall,
            // OLYRunning and OLYRunning2 set; among the branches shown, only state 1 clears those.
            if (AnimationEstado == 0)
            {
                this.PlayerAnimator.SetBool("Walking", false);
                this.PlayerAnimator.SetBool("Running", false);
                this.PlayerAnimator.SetBool("WalkingObject", false);
                this.PlayerAnimator.SetBool("CAFWalkingFlag", false);
                this.PlayerAnimator.ResetTrigger("ThrowObject");
                this.PlayerAnimator.ResetTrigger("CAFTakeFlag");
                this.PlayerAnimator.ResetTrigger("Jump");
                this.PlayerAnimator.ResetTrigger("JumpWalking");
                this.PlayerAnimator.SetBool("Down", false);
                this.PlayerAnimator.ResetTrigger("BOMKickBomb");
            }
            // Checks run one after another with no else, but since the value is a single int, only
            // one branch matches per step. Values with no branch, such as 3, leave the animator as
            // it is.
            if (AnimationEstado == 1)
            {
                this.PlayerAnimator.SetBool("Walking", true);
                this.PlayerAnimator.SetBool("Running", false);
                this.PlayerAnimator.SetBool("WalkingObject", false);
                this.PlayerAnimator.SetBool("CAFWalkingFlag", false);
                this.PlayerAnimator.ResetTrigger("ThrowObject");
                this.PlayerAnimator.SetBool("Down", false);
                this.PlayerAnimator.SetBool("StopWall", false);
                this.PlayerAnimator.SetBool("OLYRunning", false);
                this.PlayerAnimator.SetBool("OLYRunning2", false);
                this.PlayerAnimator.ResetTrigger("BOMKickBomb");
            }
            if (AnimationEstado == 2)
            {
                this.PlayerAnimator.SetBool("WalkingObject", false);
                this.PlayerAnimator.SetBool("CAFWalkingFlag", false);
                this.PlayerAnimator.ResetTrigger("ThrowObject");
                this.PlayerAnimator.SetBool("Running", true);
                this.PlayerAnimator.SetBool("Down", false);
                this.PlayerAnimator.ResetTrigger("BOMKickBomb");
            }
            // States 4 to 10 have no PlayOneTime guard, so their triggers are set again on every
            // physics step for as long as the state holds.
            if (AnimationEstado == 4)
            {
                this.PlayerAnimator.SetTrigger("TakeObject");
                this.PlayerAnimator.SetBool("Running", false);
            }
            if (AnimationEstado == 5)
            {
                this.PlayerAnimator.SetBool("WalkingObject", true);
                this.PlayerAnimator.SetBool("Walking", false);
            }
            if (AnimationEstado == 6)
            {
                this.PlayerAnimator.SetTrigger("ThrowObject");
            }
            if (AnimationEstado == 7)
            {
                this.PlayerAnimator.SetTrigger("Jump");
            }
            if (AnimationEstado == 8)
            {
                this.PlayerAnimator.SetTrigger("JumpWalking");
            }
            if (AnimationEstado == 9)
            {
                this.PlayerAnimator.SetBool("Down", true);
            }
            if (AnimationEstado == 10)
            {
                this.PlayerAnimator.SetBool("StopWall", true);
                this.PlayerAnimator.SetBool("Walking", false);
                this.PlayerAnimator.SetBool("Running", false);
            }
            // One-shot pattern: the trigger fires once, PlayOneTime blocks every guarded state for
            // two seconds, and then the trigger can fire again if the state is still the same.
            if (AnimationEstado == 11 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetTrigger("HitFootRear");
                this.PlayOneTime = true;
                StartCoroutine_Auto(MyCoroutine());
            }
            if (AnimationEstado == 12 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetTrigger("HitFootFront");
                this.PlayOneTime = true;
                StartCoroutine_Auto(MyCoroutine());
            }
            if (AnimationEstado == 13 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
                this.PlayOneTime = true;
                StartCoroutine_Auto(MyCoroutine());
            }
            if (AnimationEstado == 14 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetTrigger("CAFTakeFlag");
                this.PlayerAnimator.SetBool("Running", false);
                this.PlayOneTime = true;
                StartCoroutine_Auto(MyCoroutine());
            }
            if (AnimationEstado == 15)
            {
                this.PlayerAnimator.SetBool("CAFWalkingFlag", true);
                this.PlayerAnimator.SetBool("Walking", false);
            }
            if (AnimationEstado == 16 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetTrigger("SucesfullFlag");
                this.PlayOneTime = true;
                StartCoroutine_Auto(MyCoroutine());
            }
            // States 17 and 18 check PlayOneTime but never set it, so while it is false they
            // reapply their bools on every step, and each step starts another two-second
            // coroutine.
            if (AnimationEstado == 17 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetBool("OLYRunning", true);
                this.PlayerAnimator.SetBool("OLYRunning2", false);
                StartCoroutine_Auto(MyCoroutine());
            }
            if (AnimationEstado == 18 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetBool("OLYRunning", false);
                this.PlayerAnimator.SetBool("OLYRunning2", true);
                StartCoroutine_Auto(MyCoroutine());
            }
            if (AnimationEstado == 19 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetTrigger("BOMCreateBomb");
                this.PlayOneTime = true;
                StartCoroutine_Auto(MyCoroutine());
            }
            if (AnimationEstado == 20 && !this.PlayOneTime)
            {
                this.PlayerAnimator.SetTrigger("BOMKickBomb");
                this.PlayOneTime = true;
                StartCoroutine_Auto(MyCoroutine());
            }
            // Sends to the other clients only, since the owner has already applied the state
            // locally above.
            this.NetView.RPC("ReceiveAnimations", UnityEngine.RPCMode.Others, AnimationEstado);
        }
    }

    /// <summary>
    /// The parameter hides the static field with the same name, so the received value is applied
    /// without changing this client's shared AnimationEstado.
    /// </summary>
    [UnityEngine.RPC]
    public void ReceiveAnimations(int AnimationEstado)
    {
        // Uses the same state-to-parameter mapping as the owner branch of FixedUpdate, so a change
        // to one branch needs the same change here to keep clients in step.
        if (AnimationEstado == 0)
        {
            this.PlayerAnimator.SetBool("Walking", false);
            this.PlayerAnimator.SetBool("Running", false);
            this.PlayerAnimator.SetBool("WalkingObject", false);
            this.PlayerAnimator.SetBool("CAFWalkingFlag", false);
            this.PlayerAnimator.ResetTrigger("ThrowObject");
            this.PlayerAnimator.ResetTrigger("CAFTakeFlag");
            this.PlayerAnimator.ResetTrigger("Jump");
            this.PlayerAnimator.ResetTrigger("JumpWalking");
            this.PlayerAnimator.SetBool("Down", false);
            this.PlayerAnimator.ResetTrigger("BOMKickBomb");
        }
        if (AnimationEstado == 1)
        {
            this.PlayerAnimator.SetBool("Walking", true);
            this.PlayerAnimator.SetBool("Running", false);
            this.PlayerAnimator.SetBool("WalkingObject", false);
            this.PlayerAnimator.SetBool("CAFWalkingFlag", false);
            this.PlayerAnimator.ResetTrigger("ThrowObject");
            this.PlayerAnimator.SetBool("Down", false);
            this.PlayerAnimator.SetBool("StopWall", false);
            this.PlayerAnimator.SetBool("OLYRunning", false);
            this.PlayerAnimator.SetBool("OLYRunning2", false);
            this.PlayerAnimator.ResetTrigger("BOMKickBomb");
        }
        if (AnimationEstado == 2)
        {
            this.PlayerAnimator.SetBool("WalkingObject", false);
            this.PlayerAnimator.SetBool("CAFWalkingFlag", false);
            this.PlayerAnimator.ResetTrigger("ThrowObject");
            this.PlayerAnimator.SetBool("Running", true);
            this.PlayerAnimator.SetBool("Down", false);
            this.PlayerAnimator.ResetTrigger("BOMKickBomb");
        }
        if (AnimationEstado == 4)
        {
            this.PlayerAnimator.SetTrigger("TakeObject");
            this.PlayerAnimator.SetBool("Running", false);
        }
        if (AnimationEstado == 5)
        {
            this.PlayerAnimator.SetBool("WalkingObject", true);
            this.PlayerAnimator.SetBool("Walking", false);
        }
        if (AnimationEstado == 6)
        {
            this.PlayerAnimator.SetTrigger("ThrowObject");
        }
        if (AnimationEstado == 7)
        {
            this.PlayerAnimator.SetTrigger("Jump");
        }
        if (AnimationEstado == 8)
        {
            this.PlayerAnimator.SetTrigger("JumpWalking");
        }
        if (AnimationEstado == 9)
        {
            this.PlayerAnimator.SetBool("Down", true);
        }
        if (AnimationEstado == 10)
        {
            this.PlayerAnimator.SetBool("StopWall", true);
            this.PlayerAnimator.SetBool("Walking", false);
            this.PlayerAnimator.SetBool("Running", false);
        }
        // The receiver keeps its own PlayOneTime, so a one-shot trigger that arrives again within
        // two seconds is ignored on this client as well.
        if (AnimationEstado == 11 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetTrigger("HitFootRear");
            this.PlayOneTime = true;
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 12 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetTrigger("HitFootFront");
            this.PlayOneTime = true;
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 13 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
            this.PlayOneTime = true;
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 14 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetTrigger("CAFTakeFlag");
            this.PlayerAnimator.SetBool("Running", false);
            this.PlayOneTime = true;
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 15)
        {
            this.PlayerAnimator.SetBool("CAFWalkingFlag", true);
            this.PlayerAnimator.SetBool("Walking", false);
        }
        if (AnimationEstado == 16 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetTrigger("SucesfullFlag");
            this.PlayOneTime = true;
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 17 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetBool("OLYRunning", true);
            this.PlayerAnimator.SetBool("OLYRunning2", false);
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 18 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetBool("OLYRunning", false);
            this.PlayerAnimator.SetBool("OLYRunning2", true);
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 19 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetTrigger("BOMCreateBomb");
            this.PlayOneTime = true;
            StartCoroutine_Auto(MyCoroutine());
        }
        if (AnimationEstado == 20 && !this.PlayOneTime)
        {
            this.PlayerAnimator.SetTrigger("BOMKickBomb");
            this.PlayOneTime = true;
            StartCoroutine_Auto(MyCoroutine());
        }
    }

    /// <summary>
    /// Waits two seconds of scaled game time, then clears the guard so guarded states can fire
    /// again. Overlapping runs each clear it at the end of their own wait.
    /// </summary>
    public IEnumerator MyCoroutine()
    {
        yield return (object) new UnityEngine.WaitForSeconds(2f);
        this.PlayOneTime = false;
    }

    public void Main()
    {
    }
}
