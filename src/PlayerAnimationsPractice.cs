/*
 * Drives the player's Animator from one shared state code, AnimationEstado, which other scripts
 * set. Each physics step, the current code decides which bools to set and which triggers to fire.
 * Codes 11 to 14, 16, 19 and 20 set PlayOneTime, and MyCoroutine clears it two seconds later.
 * Start resets the code to 0, the idle state.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayerAnimationsPractice : MonoBehaviour
{
	/// <summary>
	/// The field is static, so every instance reads the same code and any script can write it; each
	/// instance's Start sets it back to 0.
	/// </summary>
	[NonSerialized]
	public static int AnimationEstado = 0;

	public Animator PlayerAnimator;
	/// <summary>
	/// One gate shared by all one-shot codes. While a two-second wait runs, every code tested with
	/// !PlayOneTime is held back, not only the code that started the wait.
	/// </summary>
	public bool PlayOneTime = false;

	public virtual void Start()
	{
		AnimationEstado = 0;

	}

	public virtual void FixedUpdate()
	{
		// Idle clears the movement bools and several pending triggers, so a trigger set earlier
		// does not fire after the player returns to rest. StopWall and the OLYRunning bools are
		// left as they are; code 1 clears them.
		if(AnimationEstado == 0) //Parado
		{
			PlayerAnimator.SetBool("Walking",false);
			PlayerAnimator.SetBool("Running",false);
			PlayerAnimator.SetBool("WalkingObject",false);
			PlayerAnimator.SetBool("CAFWalkingFlag",false);
			PlayerAnimator.ResetTrigger("ThrowObject");
			PlayerAnimator.ResetTrigger("CAFTakeFlag");
			PlayerAnimator.ResetTrigger("Jump");
			PlayerAnimator.ResetTrigger("JumpWalking");
			PlayerAnimator.SetBool("Down",false);
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}

		if(AnimationEstado == 1) //Andando
		{
			PlayerAnimator.SetBool("Walking",true);
			PlayerAnimator.SetBool("Running",false);
			PlayerAnimator.SetBool("WalkingObject",false);
			PlayerAnimator.SetBool("CAFWalkingFlag",false);
			PlayerAnimator.ResetTrigger("ThrowObject");
			PlayerAnimator.SetBool("Down",false);
			PlayerAnimator.SetBool("StopWall",false);
			PlayerAnimator.SetBool("OLYRunning",false);
			PlayerAnimator.SetBool("OLYRunning2",false);
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}

		if(AnimationEstado == 2) //Correndo
		{
			PlayerAnimator.SetBool("WalkingObject",false);
			PlayerAnimator.SetBool("CAFWalkingFlag",false);
			PlayerAnimator.ResetTrigger("ThrowObject");
			PlayerAnimator.SetBool("Running",true);
			PlayerAnimator.SetBool("Down",false);
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}

		// Code 3 has no branch, so, like codes above 20, it leaves every parameter as the previous
		// step left it.
		if(AnimationEstado == 4) //Pegando Objeto
		{
			PlayerAnimator.SetTrigger("TakeObject");
			PlayerAnimator.SetBool("Running",false);
		}

		if(AnimationEstado == 5) //Andando com objeto
		{
			PlayerAnimator.SetBool("WalkingObject",true);
			PlayerAnimator.SetBool("Walking",false);
		}

		// Codes 6 to 9 re-set their parameter on every step the code holds. A trigger stays armed
		// until the Animator consumes it, so a code that is held can play the clip again.
		if(AnimationEstado == 6) //Jogando objeto
		{
			PlayerAnimator.SetTrigger("ThrowObject");
		}

		if(AnimationEstado == 7) //Jump
		{
			PlayerAnimator.SetTrigger("Jump");
		}

		if(AnimationEstado == 8) //JumpWalking
		{
			PlayerAnimator.SetTrigger("JumpWalking");
		}

		if(AnimationEstado == 9) //Down
		{
			PlayerAnimator.SetBool("Down",true);
		}

		if(AnimationEstado == 10) //StopWall
		{
			PlayerAnimator.SetBool("StopWall",true);
			PlayerAnimator.SetBool("Walking",false);
			PlayerAnimator.SetBool("Running",false);
		}

		// For example, if code 11 is held for five seconds, HitFootRear fires at the first step
		// and again at the first step after each two-second wait, at about 0, 2 and 4 seconds.
		if(AnimationEstado == 11 && !PlayOneTime) //HitFootRear
		{
			PlayerAnimator.SetTrigger("HitFootRear");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}

		if(AnimationEstado == 12 && !PlayOneTime) //HitFootFront
		{
			PlayerAnimator.SetTrigger("HitFootFront");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}

		if(AnimationEstado == 13 && !PlayOneTime) //DABOnBridgeOutBridge
		{
			PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}

		// Codes 14, 16, 19 and 20 fire at most once per two seconds, like codes 11 to 13. Codes 17
		// and 18 never set PlayOneTime. While the code holds, they re-set their parameter and start
		// another MyCoroutine every physics step.
		if(AnimationEstado == 14 && !PlayOneTime) //CAFTakeFlag
		{
			PlayerAnimator.SetTrigger("CAFTakeFlag");
			PlayerAnimator.SetBool("Running",false);
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}

		if(AnimationEstado == 15) //Andando com Bandeira
		{
			PlayerAnimator.SetBool("CAFWalkingFlag",true);
			PlayerAnimator.SetBool("Walking",false);
		}

		if(AnimationEstado == 16 && !PlayOneTime) //SucesfullFlag
		{
			PlayerAnimator.SetTrigger("SucesfullFlag");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}

		if(AnimationEstado == 17 && !PlayOneTime) //OLYRunning
		{
			PlayerAnimator.SetBool("OLYRunning",true);
			StartCoroutine(MyCoroutine());
		}

		if(AnimationEstado == 18 && !PlayOneTime) //OLYRunning2
		{
			PlayerAnimator.SetBool("OLYRunning",false);
			PlayerAnimator.SetBool("OLYRunning2",true);
			StartCoroutine(MyCoroutine());
		}

		if(AnimationEstado == 19 && !PlayOneTime) //BOMCreateBomb
		{
			PlayerAnimator.SetTrigger("BOMCreateBomb");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}

		if(AnimationEstado == 20 && !PlayOneTime) //BOMKickBomb
		{
			PlayerAnimator.SetTrigger("BOMKickBomb");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}

	}

	public virtual IEnumerator MyCoroutine()
	{
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the gate never reopens.
		yield return new WaitForSeconds(2);
		PlayOneTime = false;
	}
}
