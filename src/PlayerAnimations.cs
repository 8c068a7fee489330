/*
 * Maps a numeric animation state to Animator parameters for the player model. Any script can set
 * the static AnimationEstado, and FixedUpdate applies the matching bools and triggers again on
 * every fixed step. ReceiveAnimations applies the same mapping to a state passed in by RPC.
 * One-shot states are gated by PlayOneTime, which MyCoroutine clears two seconds after it is set,
 * so such a trigger fires at most once per two seconds while the state holds.
 */
using UnityEngine;
using System.Collections;

public class PlayerAnimations : MonoBehaviour {

	public NetworkView NetView;

	/// <summary>
	/// Static, so all PlayerAnimations instances in the scene read one shared state; Start on any
	/// instance resets it to 0.
	/// </summary>
	public static int AnimationEstado;

	public Animator PlayerAnimator;

	/// <summary>
	/// Set when a one-shot trigger fires and cleared by MyCoroutine, so the trigger is not fired
	/// again on each fixed step while the state stays the same.
	/// </summary>
	public bool PlayOneTime;

	// Use this for initialization
	public void Start () {
		NetView = this.GetComponent<NetworkView>();

		AnimationEstado = 0;

	}
	
	/// <summary>
	/// Each branch is an independent if, so at most one matches the current value. The values 3,
	/// negatives and values above 21 match none and leave the Animator untouched.
	/// </summary>
	public void FixedUpdate () {
	
		//0 = Parado, 1 = Andando, 2 = Correndo, 3 = Empurrando Carrinho, 4 = Pega Objeto, 5 = Objeto na mão, 6 = Arremessar Objeto, 7 = Pular, 8 Pulando com Objeto, 9 = Abaixar
		// 10 = lado Bloco, 11 = Patada de traz, 12 = Patada de frente, 13 = Click Bridge, 14 = CAF Pegar Bandeira, 15 = CAF Andando Bandeira, 16 = CAF Click Target, 17=Olympic Piscina

		if(AnimationEstado == 0)
		{
		// State 0 clears the movement bools and resets several triggers, so a trigger that was set
		// but not yet consumed does not fire after the player returns to idle.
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
		
		if(AnimationEstado == 1)
		{
		// Walking also clears StopWall and sets both Olympic running bools false, so dropping to
		// this state from 17 or 18 ends the race-run bools.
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
        // Clears OLYBeforeStart if it is still pending; the RPC path in ReceiveAnimations leaves
        // it set.
        PlayerAnimator.ResetTrigger("OLYBeforeStart");
		}
		
		if(AnimationEstado == 2)
		{
			PlayerAnimator.SetBool("WalkingObject", false);
			PlayerAnimator.SetBool("CAFWalkingFlag", false);
			PlayerAnimator.ResetTrigger("ThrowObject");

		PlayerAnimator.SetBool("Running", true);
		PlayerAnimator.SetBool("Down", false);
        PlayerAnimator.ResetTrigger("BOMKickBomb");
        PlayerAnimator.ResetTrigger("OLYBeforeStart");
		}
		
		if(AnimationEstado == 4)
		{
		// States 4, 6, 7 and 8 have no PlayOneTime gate, so their trigger is set again on every
		// fixed step while the state holds.
		PlayerAnimator.SetTrigger("TakeObject");
		PlayerAnimator.SetBool("Running", false);
		}
		
		if(AnimationEstado == 5)
		{
		PlayerAnimator.SetBool("WalkingObject", true);
		PlayerAnimator.SetBool("Walking", false);
		}
		
		if(AnimationEstado == 6)
		{
		PlayerAnimator.SetTrigger("ThrowObject");
		}
		
		if(AnimationEstado == 7)
		{
		PlayerAnimator.SetTrigger("Jump");
		}
		
		if(AnimationEstado == 8)
		{
		PlayerAnimator.SetTrigger("JumpWalking");
		}
		
		if(AnimationEstado == 9)
		{
		PlayerAnimator.SetBool("Down", true);
		}
		
		if(AnimationEstado == 10)
		{
		PlayerAnimator.SetBool("StopWall", true);
		PlayerAnimator.SetBool("Walking", false);
		PlayerAnimator.SetBool("Running", false);
		}
		
		if(AnimationEstado == 11)
		{
		// Gated one-shot: HitFootRear fires once, then MyCoroutine reopens the gate after two
		// seconds.
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("HitFootRear");
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		}
		
		if(AnimationEstado == 12)
		{
			if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("HitFootFront");
			PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		}
		
		if(AnimationEstado == 13)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		}
		
		if(AnimationEstado == 14)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("CAFTakeFlag");
		PlayerAnimator.SetBool("Running", false);
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		
		}
		
		if(AnimationEstado == 15)
		{
		PlayerAnimator.SetBool("CAFWalkingFlag", true);
		PlayerAnimator.SetBool("Walking", false);
		}
		
		if(AnimationEstado == 16)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("SucesfullFlag");
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		
		}
		
		if(AnimationEstado == 17)
		{
		// States 17 and 18 check PlayOneTime but never set it, so the bools are written and a new
		// MyCoroutine starts on each fixed step while the state holds.
		if(PlayOneTime == false)
		{
		// OLYRunning and OLYRunning2 are set as a pair, so in these branches only one of the two
		// race-run bools is true at a time.
		PlayerAnimator.SetBool("OLYRunning",true);
		PlayerAnimator.SetBool("OLYRunning2",false);
		StartCoroutine(MyCoroutine());
		}
		
		}
		
		if(AnimationEstado == 18)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetBool("OLYRunning",false);
		PlayerAnimator.SetBool("OLYRunning2",true);
		StartCoroutine(MyCoroutine());
		}
		
		}

        if (AnimationEstado == 19)
        {
            if (PlayOneTime == false)
            {
                // Bomb states 19 and 20 use the same two-second gate; BOMKickBomb is also reset by
                // states 0, 1 and 2.
                PlayerAnimator.SetTrigger("BOMCreateBomb");
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }
        }

        if (AnimationEstado == 20)
        {
            if (PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("BOMKickBomb");
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }
        }

        if (AnimationEstado == 21)
        {
                // RunningFast is set on every fixed step while in state 21, with Running kept
                // true.
                PlayerAnimator.SetTrigger("RunningFast");
                PlayerAnimator.SetBool("Running", true);
        }
	}
	
	
	/// <summary>
	/// Uses the same mapping as FixedUpdate, applied to a state sent by RPC. The parameter hides
	/// the static field, so the shared AnimationEstado is not changed. It shares PlayOneTime with
	/// FixedUpdate, so a gated trigger fired by either one blocks the other for two seconds.
	/// </summary>
	[RPC]public void ReceiveAnimations(int AnimationEstado)
	{
		if(AnimationEstado == 0)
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
		
		if(AnimationEstado == 1)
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
		
		if(AnimationEstado == 2)
		{
			PlayerAnimator.SetBool("WalkingObject", false);
			PlayerAnimator.SetBool("CAFWalkingFlag", false);
			PlayerAnimator.ResetTrigger("ThrowObject");

		PlayerAnimator.SetBool("Running", true);
		PlayerAnimator.SetBool("Down", false);
        PlayerAnimator.ResetTrigger("BOMKickBomb");
		}
		
		if(AnimationEstado == 4)
		{
		PlayerAnimator.SetTrigger("TakeObject");
		PlayerAnimator.SetBool("Running", false);
		}
		
		if(AnimationEstado == 5)
		{
		PlayerAnimator.SetBool("WalkingObject", true);
		PlayerAnimator.SetBool("Walking", false);
		}
		
		if(AnimationEstado == 6)
		{
		PlayerAnimator.SetTrigger("ThrowObject");
		}
		
		if(AnimationEstado == 7)
		{
		PlayerAnimator.SetTrigger("Jump");
		}
		
		if(AnimationEstado == 8)
		{
		PlayerAnimator.SetTrigger("JumpWalking");
		}
		
		if(AnimationEstado == 9)
		{
		PlayerAnimator.SetBool("Down", true);
		}
		
		if(AnimationEstado == 10)
		{
		PlayerAnimator.SetBool("StopWall", true);
		PlayerAnimator.SetBool("Walking", false);
		PlayerAnimator.SetBool("Running", false);
		}
		
		if(AnimationEstado == 11)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("HitFootRear");
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		}
		
		if(AnimationEstado == 12)
		{
			if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("HitFootFront");
			PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		}
		
		if(AnimationEstado == 13)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		}
		
		if(AnimationEstado == 14)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("CAFTakeFlag");
		PlayerAnimator.SetBool("Running", false);
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		
		}
		
		if(AnimationEstado == 15)
		{
		PlayerAnimator.SetBool("CAFWalkingFlag", true);
		PlayerAnimator.SetBool("Walking", false);
		}
		
		if(AnimationEstado == 16)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetTrigger("SucesfullFlag");
		PlayOneTime = true;
		StartCoroutine(MyCoroutine());
		}
		
		}
		
		if(AnimationEstado == 17)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetBool("OLYRunning",true);
		PlayerAnimator.SetBool("OLYRunning2",false);
		StartCoroutine(MyCoroutine());
		}
		
		}
		
		if(AnimationEstado == 18)
		{
		if(PlayOneTime == false)
		{
		PlayerAnimator.SetBool("OLYRunning",false);
		PlayerAnimator.SetBool("OLYRunning2",true);
		StartCoroutine(MyCoroutine());
		}
		
		}

        if (AnimationEstado == 19)
        {
            if (PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("BOMCreateBomb");
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }
        }

        if (AnimationEstado == 20)
        {
            if (PlayOneTime == false)
            {
                PlayerAnimator.SetTrigger("BOMKickBomb");
                PlayOneTime = true;
                StartCoroutine(MyCoroutine());
            }
        }

        if (AnimationEstado == 21)
        {
            PlayerAnimator.SetTrigger("RunningFast");
            PlayerAnimator.SetBool("Running", true);
        }
	}

	/// <summary>
	/// Started by each gated branch; after a two-second wait it clears PlayOneTime. When runs
	/// overlap, each one clears the flag when its own wait ends.
	/// </summary>
	public IEnumerator MyCoroutine()
	{ 
		
		yield return new WaitForSeconds(2);
		PlayOneTime = false;
		
		
	}
}
