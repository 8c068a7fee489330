/*
 * Drives a networked player's Animator from one integer state code and mirrors that code to the
 * other peers. On the owning peer, FixedUpdate reads the shared code, sets or clears Animator
 * bools and triggers for it, then sends the code by RPC. ReceiveAnimations repeats the same
 * mapping on the receiving copies. One-shot triggers are guarded by the PlayOneTime latch, which
 * MyCoroutine clears two seconds after it starts, so a code held over many steps does not refire
 * its trigger every step.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerAnimationsOnline : MonoBehaviour
{
	public NetworkView NetView;
	/// <summary>
	/// Static, so every instance of this component reads and writes one shared value rather than
	/// one per player.
	/// </summary>
	[System.NonSerialized]
	public static int AnimationEstado;
	public Animator PlayerAnimator;
	/// <summary>
	/// Latch for the one-shot codes; while it is true the guarded branches are skipped. It belongs
	/// to each instance, unlike the state code.
	/// </summary>
	public bool PlayOneTime;

	public virtual void Start()
	{
		// Overwrites any NetworkView assigned in the Inspector with the one on this GameObject; if
		// there is none, NetView is null and FixedUpdate throws on isMine.
		NetView = GetComponent<NetworkView>();
		// Because the field is static, a player whose Start runs later also resets the code for
		// players already running.
		AnimationEstado = 0;
	}

	public virtual void FixedUpdate()
	{
		// Logs on every fixed step for every instance, owner or not.
		print("Anim e " + AnimationEstado);
		// Only the owner maps the code and broadcasts it, every step even when unchanged;
		// RPCMode.Others keeps the call off the sender. Remote copies change only through
		// ReceiveAnimations.
		if (NetView.isMine)
		{
			//////ANIMATOR CONDITIONERS///////
			if (AnimationEstado == 0)
			{
				// Code 0 clears the movement bools and withdraws pending triggers. A trigger stays
				// set until a transition consumes it, so without ResetTrigger a queued Jump or
				// ThrowObject could still fire after returning to idle.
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
			// The branches are separate ifs on one value, so at most one runs per step. Code 3 and
			// any value outside 0 to 21 match none and change nothing, but they are still sent.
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
			// Example: with code 11 held for three seconds, HitFootRear is set on the first step.
			// The latch blocks later steps until MyCoroutine clears it about two seconds on, and
			// then the trigger fires once more on the next fixed step.
			if (((AnimationEstado == 11) && !PlayOneTime))
			{
				PlayerAnimator.SetTrigger("HitFootRear");
				PlayOneTime = true;
				StartCoroutine(MyCoroutine());
			}
			if (((AnimationEstado == 12) && !PlayOneTime))
			{
				PlayerAnimator.SetTrigger("HitFootFront");
				PlayOneTime = true;
				StartCoroutine(MyCoroutine());
			}
			if (((AnimationEstado == 13) && !PlayOneTime))
			{
				PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
				PlayOneTime = true;
				StartCoroutine(MyCoroutine());
			}
			// This branch and states 16, 19 and 20 also set the latch, so each fires once and starts
			// one coroutine until the latch clears. States 17 and 18 only set bools.
			if (((AnimationEstado == 14) && !PlayOneTime))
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
			if (((AnimationEstado == 16) && !PlayOneTime))
			{
				PlayerAnimator.SetTrigger("SucesfullFlag");
				PlayOneTime = true;
				StartCoroutine(MyCoroutine());
			}
			if (((AnimationEstado == 17) && !PlayOneTime))
			{
				// Leaves the latch unset, so a new MyCoroutine starts on every fixed step while
				// code 17 or 18 holds; each one clears the latch two seconds after it started.
				PlayerAnimator.SetBool("OLYRunning", true);
				StartCoroutine(MyCoroutine());
			}
			if (((AnimationEstado == 18) && !PlayOneTime))
			{
				PlayerAnimator.SetBool("OLYRunning", false);
				PlayerAnimator.SetBool("OLYRunning2", true);
				StartCoroutine(MyCoroutine());
			}
			if (((AnimationEstado == 19) && !PlayOneTime))
			{
				PlayerAnimator.SetTrigger("BOMCreateBomb");
				PlayOneTime = true;
				StartCoroutine(MyCoroutine());
			}
			if (((AnimationEstado == 20) && !PlayOneTime))
			{
				PlayerAnimator.SetTrigger("BOMKickBomb");
				PlayOneTime = true;
				StartCoroutine(MyCoroutine());
			}
			if (AnimationEstado == 21)
			{
				// RunningFast is set on every step while code 21 holds, with no latch.
				PlayerAnimator.SetTrigger("RunningFast");
				PlayerAnimator.SetBool("Running", true);
			}
			/////MOVENDO ANIMAÇÕES////
			NetView.RPC("ReceiveAnimations", RPCMode.Others, AnimationEstado);
		}
	}

	/// <summary>
	/// Runs on the peers that do not own this player. The parameter hides the static field, so the
	/// received code drives only this copy's Animator and leaves the shared static value untouched.
	/// </summary>
	[RPC]
	public virtual void ReceiveAnimations(int AnimationEstado)
	{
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
		// The owner's branches for codes 1 and 2 also reset OLYBeforeStart; these do not.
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
		if (((AnimationEstado == 11) && !PlayOneTime))
		{
			PlayerAnimator.SetTrigger("HitFootRear");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if (((AnimationEstado == 12) && !PlayOneTime))
		{
			PlayerAnimator.SetTrigger("HitFootFront");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if (((AnimationEstado == 13) && !PlayOneTime))
		{
			PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		// Here codes 14, 16, 19 and 20 leave the latch unset. They are blocked only while a latch
		// set by code 11, 12 or 13 on this copy is pending, and otherwise fire again on each RPC
		// received.
		if (((AnimationEstado == 14) && !PlayOneTime))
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
		if (((AnimationEstado == 16) && !PlayOneTime))
		{
			PlayerAnimator.SetTrigger("SucesfullFlag");
			StartCoroutine(MyCoroutine());
		}
		if (((AnimationEstado == 17) && !PlayOneTime))
		{
			PlayerAnimator.SetBool("OLYRunning", true);
			StartCoroutine(MyCoroutine());
		}
		if (((AnimationEstado == 18) && !PlayOneTime))
		{
			PlayerAnimator.SetBool("OLYRunning", false);
			PlayerAnimator.SetBool("OLYRunning2", true);
			StartCoroutine(MyCoroutine());
		}
		if (((AnimationEstado == 19) && !PlayOneTime))
		{
			PlayerAnimator.SetTrigger("BOMCreateBomb");
			StartCoroutine(MyCoroutine());
		}
		if (((AnimationEstado == 20) && !PlayOneTime))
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
	/// Waits two seconds of scaled game time, so a time scale of 0 keeps the latch set, then
	/// reopens the one-shot branches. Runs may overlap; the earliest to finish clears the latch for
	/// all of them.
	/// </summary>
	public virtual IEnumerator MyCoroutine()
	{
		yield return new WaitForSeconds(global::System.Convert.ToSingle(2));
		PlayOneTime = false;
	}
}
