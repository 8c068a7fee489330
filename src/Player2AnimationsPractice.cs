/*
 * Drives one Animator from the static AnimationEstado on every physics tick, translating each
 * state number into Animator bools and triggers. Other components write the state; LifeP2IA, for
 * example, sets 11 or 12 on a hit. States 11 to 13 are one-shot: they fire a trigger, close the
 * PlayOneTime gate, and MyCoroutine reopens it two seconds later. Because Animator bools persist,
 * the branches for states 0 to 2 also clear parameters that the other states leave set.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Player2AnimationsPractice : MonoBehaviour
{
	/// <summary>
	/// This is shared by every instance and read here once per physics tick, so the last writer
	/// from any component decides what plays.
	/// </summary>
	[NonSerialized]
	public static int AnimationEstado;
	public Animator PlayerAnimator;
	/// <summary>
	/// States 11 to 13 set this when their trigger fires, and MyCoroutine clears it two seconds
	/// later. While it is true, those states do nothing.
	/// </summary>
	public bool PlayOneTime;
	
	public virtual void  Start ()
	{
		// Any instance that starts resets the shared state to 0, including a value another
		// component already wrote.
		Player2AnimationsPractice.AnimationEstado = 0;
	}
	
	public virtual void  FixedUpdate ()
	{
		// The idle state clears the movement bools and any pending triggers. State 9, for example,
		// only sets Down, which stays true until state 0, 1 or 2 resets it.
		if( Player2AnimationsPractice.AnimationEstado == 0 )
		{
			this.PlayerAnimator.SetBool( "Walking", false ); 
			this.PlayerAnimator.SetBool( "Running", false );
			this.PlayerAnimator.SetBool( "WalkingObject", false );
			this.PlayerAnimator.SetBool( "CAFWalkingFlag", false );
			this.PlayerAnimator.ResetTrigger( "ThrowObject" );
			this.PlayerAnimator.ResetTrigger( "CAFTakeFlag" );
			
			this.PlayerAnimator.ResetTrigger( "Jump" );
			this.PlayerAnimator.ResetTrigger( "JumpWalking" );
			this.PlayerAnimator.SetBool( "Down", false );
			
			this.PlayerAnimator.ResetTrigger( "BOMKickBomb" );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 1 )
		{
			this.PlayerAnimator.SetBool( "Walking", true ); 
			this.PlayerAnimator.SetBool( "Running", false );
			this.PlayerAnimator.SetBool( "WalkingObject", false );
			this.PlayerAnimator.SetBool( "CAFWalkingFlag", false );
			this.PlayerAnimator.ResetTrigger( "ThrowObject" );
			this.PlayerAnimator.SetBool( "Down", false );
			this.PlayerAnimator.SetBool( "StopWall", false );
			this.PlayerAnimator.SetBool( "OLYRunning", false );
			this.PlayerAnimator.SetBool( "OLYRunning2", false );
			
			this.PlayerAnimator.ResetTrigger( "BOMKickBomb" );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 2 )
		{
			this.PlayerAnimator.SetBool( "WalkingObject", false );
			this.PlayerAnimator.SetBool( "CAFWalkingFlag", false );
			this.PlayerAnimator.ResetTrigger( "ThrowObject" );
			this.PlayerAnimator.SetBool( "Running", true ); 
			this.PlayerAnimator.SetBool( "Down", false );

			this.PlayerAnimator.ResetTrigger( "BOMKickBomb" );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 4 )
		{
			this.PlayerAnimator.SetTrigger( "TakeObject" ); 
			this.PlayerAnimator.SetBool( "Running", false );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 5 )
		{
			this.PlayerAnimator.SetBool( "WalkingObject", true );	
			this.PlayerAnimator.SetBool( "Walking", false );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 6 )
		{
			this.PlayerAnimator.SetTrigger( "ThrowObject" );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 7 )
		{
			this.PlayerAnimator.SetTrigger( "Jump" );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 8 )
		{
			this.PlayerAnimator.SetTrigger( "JumpWalking" );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 9 )
		{
			this.PlayerAnimator.SetBool( "Down", true );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 10 )
		{
			this.PlayerAnimator.SetBool( "StopWall", true );
			this.PlayerAnimator.SetBool( "Walking", false );
			this.PlayerAnimator.SetBool( "Running", false );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 11 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetTrigger( "HitFootRear" );	
			this.PlayOneTime = true;
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 12 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetTrigger( "HitFootFront" );	
			this.PlayOneTime = true;
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 13 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetTrigger( "DABOnBridgeOutBridge" );	
			this.PlayOneTime = true;
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 14 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetTrigger( "CAFTakeFlag" ); 
			this.PlayerAnimator.SetBool( "Running", false );
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 15 )
		{
			this.PlayerAnimator.SetBool( "CAFWalkingFlag", true );
			this.PlayerAnimator.SetBool( "Walking", false );
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 16 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetTrigger( "SucesfullFlag" );	
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 17 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetBool( "OLYRunning", true );	
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 18 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetBool( "OLYRunning", false );
			this.PlayerAnimator.SetBool( "OLYRunning2", true );	
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 19 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetTrigger( "BOMCreateBomb" );	
			StartCoroutine( MyCoroutine() );  
		}
		else
		if( Player2AnimationsPractice.AnimationEstado == 20 && !this.PlayOneTime )
		{
			this.PlayerAnimator.SetTrigger( "BOMKickBomb" );	
			StartCoroutine( MyCoroutine() );  
		}
	}
	
	/// <summary>
	/// WaitForSeconds follows Time.timeScale, so the gate stays shut while game time is paused.
	/// </summary>
	public virtual IEnumerator MyCoroutine ()
	{
		yield return new WaitForSeconds(2);
		
		this.PlayOneTime = false;
	}
	
	public virtual void  Main ()
	{
	}
}
