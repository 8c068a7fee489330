/*
 * Works like the other LifeP*IA components but targets Player2AnimationsPractice. When
 * ContactAnim1 or ContactAnim2 is raised, it sets the shared state to 11 or 12, plays the hit
 * sound once, and runs MyAnim to clear the flags and reopen its gate on a fixed schedule.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class LifeP2IA : MonoBehaviour
{
	[NonSerialized]
	public static int AtualLife;
	[NonSerialized]
	public static bool ContactAnim1;
	[NonSerialized]
	public static bool ContactAnim2;
	[NonSerialized]
	public static bool Respaw;
	public Animator PlayerAnimator;
	public AudioSource ThisAudioSource;
	public AudioClip HitObjectSound;
	public AudioClip DeadSound;
	public AudioClip GoodbyeSound;
	/// <summary>
	/// This is the one-reaction-at-a-time gate. MyAnim reopens it only 2.5 s after the hit, so
	/// raising a flag again within that window has no effect.
	/// </summary>
	public bool PlayAudioOneTime;
	public Transform MaoDireita;
	public Transform Lanca;
	public GameObject PeitoGO;
	public GameObject BracoDireitoGO;
	public GameObject BracoEsquerdoGO;
	public GameObject HeadGO;
	public GameObject JetPackGO;
	public GameObject MyOnlineNameGO;
	public bool Dead;
	public bool CallDeadEffect;
	private float RotateDeadSpeed;
	private float MoveDeadSpeed;
	public float TimeExit;
	
	public virtual void  Start ()
	{
		// This stays null unless the GameObject carries an AudioSource, and in that case the first
		// hit throws at PlayOneShot.
		this.ThisAudioSource = (AudioSource) this.GetComponent(typeof(AudioSource));
		this.RotateDeadSpeed = 80;
		this.MoveDeadSpeed = 1;
		LifeP2IA.Respaw = false;
		LifeP2IA.ContactAnim1 = false;
		LifeP2IA.ContactAnim2 = false;
	}
	
	public virtual void  FixedUpdate ()
	{
		// The state check skips a hit whose animation state is already 11. The gate check keeps a
		// second hit from starting a second coroutine.
		if( LifeP2IA.ContactAnim1 && !RuntimeServices.EqualityOperator( Player2AnimationsPractice.AnimationEstado, 11 ) && !this.PlayAudioOneTime )
		{
			Player2AnimationsPractice.AnimationEstado = 11; 
			this.PlayAudioOneTime = true;
			this.ThisAudioSource.PlayOneShot(this.HitObjectSound);  
			StartCoroutine( MyAnim() );
		}
		
		// When both flags are true on one tick, ContactAnim1 is handled first and closes the gate,
		// so this block does not run.
		if( LifeP2IA.ContactAnim2 && !RuntimeServices.EqualityOperator( Player2AnimationsPractice.AnimationEstado, 12 ) && !this.PlayAudioOneTime )
		{
			Player2AnimationsPractice.AnimationEstado = 12; 
			this.PlayAudioOneTime = true;
			this.ThisAudioSource.PlayOneShot(this.HitObjectSound);  
			StartCoroutine( MyAnim() );
		}
		
	}
	
	/// <summary>
	/// Example from a hit at t = 0: the contact flags drop at 1 s, Respaw drops at 2 s, and
	/// PlayAudioOneTime reopens at 2.5 s.
	/// </summary>
	public virtual IEnumerator MyAnim()
	{
		VoiceSoundsP2.EnableDefenseSoundGO = true;  
		
		yield return new WaitForSeconds(1);
		
		LifeP2IA.ContactAnim1 = false;
		LifeP2IA.ContactAnim2 = false;
		
		yield return new WaitForSeconds(1);
		
		LifeP2IA.Respaw = false;
		
		yield return new WaitForSeconds(0.5f);
		this.PlayAudioOneTime = false;
	}
	
	public virtual void  Main ()
	{
	}
	
	public LifeP2IA ()
	{
		this.RotateDeadSpeed = 80;
		this.MoveDeadSpeed = 1;
		this.TimeExit = 2;
	}
}
