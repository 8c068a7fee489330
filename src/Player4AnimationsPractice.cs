/*
 * Turns the static AnimationEstado code into Animator parameters on every physics step. Codes 0, 1
 * and 2 set or clear the idle, walking and running bools, and each higher code sets one trigger or
 * bool. The code is written by other scripts, and Start resets it to 0. Codes 11 to 13 set
 * PlayOneTime when they fire, so while the code stays the same their trigger is not set again
 * until MyCoroutine clears the flag two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Player4AnimationsPractice : MonoBehaviour
{
    public Animator PlayerAnimator;

    public bool PlayOneTime;

    [NonSerialized]
    public static int AnimationEstado;

    public virtual void Start()
    {
        AnimationEstado = 0;
    }

    public virtual void FixedUpdate()
    {
        // Resetting the triggers here stops a trigger that was set earlier but not yet consumed
        // from firing later.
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
        // Walking also clears the wall, down and the two OLYRunning bools, so leaving those states
        // needs code 1 or a later code that clears them.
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
        // Codes 4 to 10 apply on every step while the code holds, so a trigger can be set again
        // right after the Animator consumes it.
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
        // The trigger fires once, and PlayOneTime blocks repeats while the code stays at 11.
        if (AnimationEstado == 11 && !PlayOneTime)
        {
            PlayerAnimator.SetTrigger("HitFootRear");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 12 && !PlayOneTime)
        {
            PlayerAnimator.SetTrigger("HitFootFront");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 13 && !PlayOneTime)
        {
            PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
            PlayOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 14 && !PlayOneTime)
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
        if (AnimationEstado == 16 && !PlayOneTime)
        {
            PlayerAnimator.SetTrigger("SucesfullFlag");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 17 && !PlayOneTime)
        {
            PlayerAnimator.SetBool("OLYRunning", true);
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 18 && !PlayOneTime)
        {
            PlayerAnimator.SetBool("OLYRunning", false);
            PlayerAnimator.SetBool("OLYRunning2", true);
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 19 && !PlayOneTime)
        {
            PlayerAnimator.SetTrigger("BOMCreateBomb");
            StartCoroutine(MyCoroutine());
        }
        if (AnimationEstado == 20 && !PlayOneTime)
        {
            PlayerAnimator.SetTrigger("BOMKickBomb");
            StartCoroutine(MyCoroutine());
        }
    }

    /// <summary>
    /// Waits two seconds of scaled game time and then reopens the one-shot codes. Each call runs on
    /// its own, so overlapping calls each clear the flag.
    /// </summary>
    public virtual IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(2f);
        PlayOneTime = false;
    }

    public virtual void Main()
    {
    }
}
