/*
 * Translates the static integer AnimationEstado into Animator parameters on each physics step.
 * States 0 to 2 set or reset the locomotion bools, and states 4 to 10 and 15 set their trigger or
 * bool on every step for as long as the state is held. States 11 to 14, 16, 19 and 20 fire once
 * and then set PlayOneTime, which blocks any guarded state until MyCoroutine clears it two seconds
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Player3AnimationsPractice : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance reads the same value and other scripts can set it without a
	/// reference; Start resets it to 0.
	/// </summary>
	public static int AnimationEstado;
	public Animator PlayerAnimator;
	/// <summary>
	/// Blocks the guarded one-shot states while set; MyCoroutine clears it.
	/// </summary>
	public bool PlayOneTime;

	public void Start()
	{
		AnimationEstado = 0;
	}

	public void FixedUpdate()
	{
		//Parado
		if(AnimationEstado == 0)
		{
			PlayerAnimator.SetBool("Walking",false);
			PlayerAnimator.SetBool("Running",false);
			PlayerAnimator.SetBool("WalkingObject",false);
			PlayerAnimator.SetBool("CAFWalkingFlag",false);//CAF:CaptureTheFlag
			PlayerAnimator.ResetTrigger("ThrowObject");
			PlayerAnimator.ResetTrigger("CAFTakeFlag");
			PlayerAnimator.ResetTrigger("Jump");
			PlayerAnimator.ResetTrigger("JumpWalking");
			PlayerAnimator.SetBool("Down",false);//Cair No Chao
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}
		//Parado
		//Andar
		if(AnimationEstado == 1)
		{
			PlayerAnimator.SetBool("Walking",true);
			PlayerAnimator.SetBool("Running",false);
			PlayerAnimator.SetBool("WalkingObject",false);
			PlayerAnimator.SetBool("CAFWalkingFlag",false);//CAF:CaptureTheFlag
			PlayerAnimator.ResetTrigger("ThrowObject");
			PlayerAnimator.SetBool("Down",false);//Cair No Chao
			PlayerAnimator.SetBool("StopWall",false);
			PlayerAnimator.SetBool("OLYRunning",false);
			PlayerAnimator.SetBool("OLYRunning2",false);
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}
		//Andar
		//Correr
		if(AnimationEstado == 2)
		{
			PlayerAnimator.SetBool("WalkingObject",false);
			PlayerAnimator.SetBool("CAFWalkingFlag",false);//CAF:CaptureTheFlag
			PlayerAnimator.ResetTrigger("ThrowObject");
			PlayerAnimator.SetBool("Running",true);
			PlayerAnimator.SetBool("Down",false);//Cair No Chao
			PlayerAnimator.ResetTrigger("BOMKickBomb");
		}
		//Correr
		//Animação de Pegar Objeto
		if(AnimationEstado == 4)
		{
			// A trigger stays set until a transition consumes it, and this branch sets it again on
			// every step the state is held.
			PlayerAnimator.SetTrigger("TakeObject");
			PlayerAnimator.SetBool("Running",false);
		}
		//Animação de Pegar Objeto
		//Andar Pegando Objeto
		if(AnimationEstado == 5)
		{
			PlayerAnimator.SetBool("WalkingObject",true);
			PlayerAnimator.SetBool("Walking",false);
		}
		//Andar Pegando Objeto
		//Arremessar Objeto
		if(AnimationEstado == 6)
		{
			PlayerAnimator.SetTrigger("ThrowObject");
		}
		//Arremessar Objeto
		//Animação de Pular
		if(AnimationEstado == 7)
		{
			PlayerAnimator.SetTrigger("Jump");
		}
		//Animação de Pular
		//Centro Animação de Pular
		if(AnimationEstado == 8)
		{
			PlayerAnimator.SetTrigger("JumpWalking");
		}
		//Centro Animação de Pular
		//Cair No Chao
		if(AnimationEstado == 9)
		{
			PlayerAnimator.SetBool("Down",true);
		}
		//Cair No Chao
		//Bater Na Parede
		if(AnimationEstado == 10)
		{
			PlayerAnimator.SetBool("StopWall",true);
			PlayerAnimator.SetBool("Walking",false);
			PlayerAnimator.SetBool("Running",false);
		}
		// Example: holding state 11 sets HitFootRear, locks the guard, and two seconds later the
		// coroutine unlocks it, so the trigger fires again about every 2 s if the state is not
		// changed.
		if(AnimationEstado == 11 && PlayOneTime == false)
		{
			PlayerAnimator.SetTrigger("HitFootRear");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 12 && PlayOneTime == false)
		{
			PlayerAnimator.SetTrigger("HitFootFront");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 13 && PlayOneTime == false)
		{
			PlayerAnimator.SetTrigger("DABOnBridgeOutBridge");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 14 && PlayOneTime == false)
		{
			PlayerAnimator.SetTrigger("CAFTakeFlag");//CAF:CaptureTheFlag
			PlayerAnimator.SetBool("Running",false);
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 15 )
		{
			PlayerAnimator.SetBool("CAFWalkingFlag",true);
			PlayerAnimator.SetBool("Walking",false);
		}
		if(AnimationEstado == 16 && PlayOneTime == false)
		{
			PlayerAnimator.SetTrigger("SucesfullFlag");//CAF:CaptureTheFlag
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 17 && PlayOneTime == false)
		{
			// These two states do not set PlayOneTime, so the guard stays open and the branch runs
			// again on each step the state is held.
			PlayerAnimator.SetBool("OLYRunning",true);
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 18 && PlayOneTime == false)
		{
			PlayerAnimator.SetBool("OLYRunning",false);
			PlayerAnimator.SetBool("OLYRunning2",true);
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 19 && PlayOneTime == false)
		{
			PlayerAnimator.SetTrigger("BOMCreateBomb");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
		if(AnimationEstado == 20 && PlayOneTime == false)
		{
			PlayerAnimator.SetTrigger("BOMKickBomb");
			PlayOneTime = true;
			StartCoroutine(MyCoroutine());
		}
	}

	/// <summary>
	/// Clears the one-shot guard after two seconds; WaitForSeconds uses scaled time, so slowing
	/// Time.timeScale lengthens the lock.
	/// </summary>
	public virtual IEnumerator MyCoroutine ()
	{
		yield return new WaitForSeconds(2);
		PlayOneTime = false;
	}
}
