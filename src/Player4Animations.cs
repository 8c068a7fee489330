/*
 * Turns the shared animation state number into Animator parameters for the fourth player. On the
 * owning peer, each physics step applies the state to the local Animator and sends the number to
 * the other peers. ReceiveAnimations applies the same mapping there. States that fire a trigger
 * once are gated by PlayOneTime, which MyCoroutine clears two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class Player4Animations : MonoBehaviour {
	public NetworkView NetView;

	/// <summary>
	/// Static, so every instance shares this one number. Other classes, such as OlympicRaceP4,
	/// write it, and this class reads it on each physics step.
	/// </summary>
	[System.NonSerialized]
	public static int AnimationEstado;
	public Animator PlayerAnimator;

	/// <summary>
	/// Blocks a one-shot trigger from firing again on every physics step while its state number
	/// stays the same. It stays true until MyCoroutine resets it.
	/// </summary>
	public bool PlayOneTime;

	public virtual void Start(){
		NetView = GetComponent<NetworkView>();
		// Each Start sets the shared state back to 0 (idle), including for any other instance that
		// reads it.
		AnimationEstado = 0;
	}

	public virtual void FixedUpdate(){
		print ("Anim e " + AnimationEstado);
		// Only the owning peer reads the static state. Remote copies change only through
		// ReceiveAnimations.
		if (NetView.isMine == true) {
			// State 0 clears the movement bools and resets pending triggers, so that a trigger set
			// earlier does not fire once the player is idle.
			if (AnimationEstado == 0) {
				PlayerAnimator.SetBool ("Walking", false);
				PlayerAnimator.SetBool ("Running", false);
				PlayerAnimator.SetBool ("WalkingObject", false);
				PlayerAnimator.SetBool ("CAFWalkingFlag", false);
				PlayerAnimator.ResetTrigger ("ThrowObject");
				PlayerAnimator.ResetTrigger ("CAFTakeFlag");
				PlayerAnimator.ResetTrigger ("Jump");
				PlayerAnimator.ResetTrigger ("JumpWalking");
				PlayerAnimator.SetBool ("Down", false);
				PlayerAnimator.ResetTrigger("BOMKickBomb");
			}

			if (AnimationEstado == 1) {
				PlayerAnimator.SetBool ("Walking", true);
				PlayerAnimator.SetBool ("Running", false);
				PlayerAnimator.SetBool ("WalkingObject", false);
				PlayerAnimator.SetBool ("CAFWalkingFlag", false);
				PlayerAnimator.ResetTrigger ("ThrowObject");
				PlayerAnimator.SetBool ("Down", false);
				PlayerAnimator.SetBool ("StopWall", false);
				PlayerAnimator.SetBool ("OLYRunning", false);
				PlayerAnimator.SetBool ("OLYRunning2", false);
				PlayerAnimator.ResetTrigger("BOMKickBomb");
			}

			if (AnimationEstado == 2) {
				PlayerAnimator.SetBool ("WalkingObject", false);
				PlayerAnimator.SetBool ("CAFWalkingFlag", false);
				PlayerAnimator.ResetTrigger ("ThrowObject");
				PlayerAnimator.SetBool ("Running", true);
				PlayerAnimator.SetBool ("Down", false);
				PlayerAnimator.ResetTrigger("BOMKickBomb");
			}

			// No branch handles 3. That value, and any value above 20, leaves the Animator
			// unchanged.
			if (AnimationEstado == 4) {
				PlayerAnimator.SetTrigger ("TakeObject");
				PlayerAnimator.SetBool ("Running", false);
			}

			if (AnimationEstado == 5) {
				PlayerAnimator.SetBool ("WalkingObject", true);
				PlayerAnimator.SetBool ("Walking", false);
			}

			if (AnimationEstado == 6) {
				PlayerAnimator.SetTrigger ("ThrowObject");
			}

			if (AnimationEstado == 7) {
				PlayerAnimator.SetTrigger ("Jump");
			}

			if (AnimationEstado == 8) {
				PlayerAnimator.SetTrigger ("JumpWalking");
			}

			if (AnimationEstado == 9) {
				PlayerAnimator.SetBool ("Down", true);
			}

			if (AnimationEstado == 10) {
				PlayerAnimator.SetBool ("StopWall", true);
				PlayerAnimator.SetBool ("Walking", false);
				PlayerAnimator.SetBool ("Running", false);
			}

			// For one-shot states the trigger fires once, and the flag then blocks it. For
			// example, if state 11 is held for three seconds, HitFootRear fires at the start, is
			// blocked, and can fire once more after two seconds.
			if (AnimationEstado == 11 && PlayOneTime == false) {
				PlayerAnimator.SetTrigger ("HitFootRear");
				PlayOneTime = true;
				StartCoroutine (MyCoroutine ());
			}

			if (AnimationEstado == 12 && PlayOneTime == false) {
				PlayerAnimator.SetTrigger ("HitFootFront");
				PlayOneTime = true;
				StartCoroutine (MyCoroutine ());
			}

			if (AnimationEstado == 13 && PlayOneTime == false) {
				PlayerAnimator.SetTrigger ("DABOnBridgeOutBridge");
				PlayOneTime = true;
				StartCoroutine (MyCoroutine ());
			}

			if (AnimationEstado == 14 && PlayOneTime == false) {
				PlayerAnimator.SetTrigger ("CAFTakeFlag");
				PlayerAnimator.SetBool ("Running", false);
				PlayOneTime = true;
				StartCoroutine (MyCoroutine ());
			}

			if (AnimationEstado == 15) {
				PlayerAnimator.SetBool ("CAFWalkingFlag", true);
				PlayerAnimator.SetBool ("Walking", false);
			}
			if (AnimationEstado == 16 && PlayOneTime == false) {
				PlayerAnimator.SetTrigger ("SucesfullFlag");
				PlayOneTime = true;
				StartCoroutine (MyCoroutine ());
			}

			// PlayOneTime is not set in the 17 and 18 branches. So while either state holds, the
			// bools are written again and a new MyCoroutine starts on every physics step.
			if (AnimationEstado == 17 && PlayOneTime == false) {
				PlayerAnimator.SetBool ("OLYRunning", true);
				PlayerAnimator.SetBool ("OLYRunning2", false);
				StartCoroutine (MyCoroutine ());
			}

			if (AnimationEstado == 18 && PlayOneTime == false) {
				PlayerAnimator.SetBool ("OLYRunning", false);
				PlayerAnimator.SetBool ("OLYRunning2", true);
				StartCoroutine (MyCoroutine ());
			}

			if (AnimationEstado == 19 && PlayOneTime == false) {
				PlayerAnimator.SetTrigger ("BOMCreateBomb");
				PlayOneTime = true;
				StartCoroutine (MyCoroutine ());
			}
			if (AnimationEstado == 20 && PlayOneTime == false) {
				PlayerAnimator.SetTrigger ("BOMKickBomb");
				PlayOneTime = true;
				StartCoroutine (MyCoroutine ());
			}
			// Sent every physics step, even when the number has not changed. The call goes to
			// Others, so the owner does not apply the state a second time through
			// ReceiveAnimations.
			NetView.RPC ("ReceiveAnimations", RPCMode.Others, AnimationEstado);
		}
	}

	[RPC]
	public virtual void ReceiveAnimations(int AnimationEstado){
		// These branches repeat the owner's mapping. A change to one list has to be made in the
		// other, or remote players will animate differently.
		if (AnimationEstado == 0) {
			PlayerAnimator.SetBool ("Walking", false);
			PlayerAnimator.SetBool ("Running", false);
			PlayerAnimator.SetBool ("WalkingObject", false);
			PlayerAnimator.SetBool ("CAFWalkingFlag", false);
			PlayerAnimator.ResetTrigger ("ThrowObject");
			PlayerAnimator.ResetTrigger ("CAFTakeFlag");
			PlayerAnimator.ResetTrigger ("Jump");
			PlayerAnimator.ResetTrigger ("JumpWalking");
			PlayerAnimator.SetBool ("Down", false);
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}

		if (AnimationEstado == 1) {
			PlayerAnimator.SetBool ("Walking", true);
			PlayerAnimator.SetBool ("Running", false);
			PlayerAnimator.SetBool ("WalkingObject", false);
			PlayerAnimator.SetBool ("CAFWalkingFlag", false);
			PlayerAnimator.ResetTrigger ("ThrowObject");
			PlayerAnimator.SetBool ("Down", false);
			PlayerAnimator.SetBool ("StopWall", false);
			PlayerAnimator.SetBool ("OLYRunning", false);
			PlayerAnimator.SetBool ("OLYRunning2", false);
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}

		if (AnimationEstado == 2) {
			PlayerAnimator.SetBool ("WalkingObject", false);
			PlayerAnimator.SetBool ("CAFWalkingFlag", false);
			PlayerAnimator.ResetTrigger ("ThrowObject");
			PlayerAnimator.SetBool ("Running", true);
			PlayerAnimator.SetBool ("Down", false);
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}

		if (AnimationEstado == 4) {
			PlayerAnimator.SetTrigger ("TakeObject");
			PlayerAnimator.SetBool ("Running", false);
		}

		if (AnimationEstado == 5) {
			PlayerAnimator.SetBool ("WalkingObject", true);
			PlayerAnimator.SetBool ("Walking", false);
		}

		if (AnimationEstado == 6) {
			PlayerAnimator.SetTrigger ("ThrowObject");
		}

		if (AnimationEstado == 7) {
			PlayerAnimator.SetTrigger ("Jump");
		}

		if (AnimationEstado == 8) {
			PlayerAnimator.SetTrigger ("JumpWalking");
		}

		if (AnimationEstado == 9) {
			PlayerAnimator.SetBool ("Down", true);
		}

		if (AnimationEstado == 10) {
			PlayerAnimator.SetBool ("StopWall", true);
			PlayerAnimator.SetBool ("Walking", false);
			PlayerAnimator.SetBool ("Running", false);
		}

		// On a remote peer, PlayOneTime belongs to that peer's own copy. It gates repeated RPCs
		// carrying the same one-shot state in the same way the owner's copy does.
		if (AnimationEstado == 11 && PlayOneTime == false) {
			PlayerAnimator.SetTrigger ("HitFootRear");
			PlayOneTime = true;
			StartCoroutine (MyCoroutine ());
		}

		if (AnimationEstado == 12 && PlayOneTime == false) {
			PlayerAnimator.SetTrigger ("HitFootFront");
			PlayOneTime = true;
			StartCoroutine (MyCoroutine ());
		}

		if (AnimationEstado == 13 && PlayOneTime == false) {
			PlayerAnimator.SetTrigger ("DABOnBridgeOutBridge");
			PlayOneTime = true;
			StartCoroutine (MyCoroutine ());
		}

		if (AnimationEstado == 14 && PlayOneTime == false) {
			PlayerAnimator.SetTrigger ("CAFTakeFlag");
			PlayerAnimator.SetBool ("Running", false);
			PlayOneTime = true;
			StartCoroutine (MyCoroutine ());
		}

		if (AnimationEstado == 15) {
			PlayerAnimator.SetBool ("CAFWalkingFlag", true);
			PlayerAnimator.SetBool ("Walking", false);
		}

		if (AnimationEstado == 16 && PlayOneTime == false) {
			PlayerAnimator.SetTrigger ("SucesfullFlag");
			PlayOneTime = true;
			StartCoroutine (MyCoroutine ());
		}

		if (AnimationEstado == 17 && PlayOneTime == false) {
			PlayerAnimator.SetBool ("OLYRunning", true);
			PlayerAnimator.SetBool ("OLYRunning2", false);
			StartCoroutine (MyCoroutine ());
		}

		if (AnimationEstado == 18 && PlayOneTime == false) {
			PlayerAnimator.SetBool ("OLYRunning", false);
			PlayerAnimator.SetBool ("OLYRunning2", true);
			StartCoroutine (MyCoroutine ());
		}

		if (AnimationEstado == 19 && PlayOneTime == false) {
			PlayerAnimator.SetTrigger ("BOMCreateBomb");
			PlayOneTime = true;
			StartCoroutine (MyCoroutine ());
		}
		if (AnimationEstado == 20 && PlayOneTime == false) {
			PlayerAnimator.SetTrigger ("BOMKickBomb");
			PlayOneTime = true;
			StartCoroutine (MyCoroutine ());
		}
	}

	/// <summary>
	/// Waits two seconds of scaled game time, then allows one-shot triggers again. If several
	/// coroutines are running, each one sets the flag to false when it finishes.
	/// </summary>
	public virtual IEnumerator MyCoroutine(){
		yield return new WaitForSeconds (2);
		PlayOneTime = false;
	}
}
