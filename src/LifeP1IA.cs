/*
 * Reacts to two static contact flags by switching PlayerAnimationsPractice's shared animation
 * state to 11 or 12, playing the hit sound and starting MyAnim. MyAnim clears the contact flags
 * after one second, clears Respaw after two, and re-arms the reaction after two and a half.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class LifeP1IA : MonoBehaviour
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
	/// This gate is true from the moment a hit is handled until MyAnim ends, so a contact flag that
	/// stays raised does not replay the sound on every tick.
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
		// An AudioSource must sit on the same GameObject; otherwise this is null and the first hit
		// fails at PlayOneShot.
		this.ThisAudioSource = (AudioSource) this.GetComponent(typeof(AudioSource));
		this.RotateDeadSpeed = 80;
		this.MoveDeadSpeed = 1;
		LifeP1IA.Respaw = false;
		LifeP1IA.ContactAnim1 = false;
		LifeP1IA.ContactAnim2 = false;
	}
	
	public virtual void  FixedUpdate ()
	{
		if( LifeP1IA.ContactAnim1 && !RuntimeServices.EqualityOperator( PlayerAnimationsPractice.AnimationEstado, 11 ) && !this.PlayAudioOneTime )
		{
			PlayerAnimationsPractice.AnimationEstado = 11; 
			this.PlayAudioOneTime = true;
			this.ThisAudioSource.PlayOneShot(this.HitObjectSound);  
			StartCoroutine( MyAnim() );
		}
		
		// If both flags are raised on the same tick, the first block closes the gate first, so
		// state 11 wins.
		if( LifeP1IA.ContactAnim2 && !RuntimeServices.EqualityOperator( PlayerAnimationsPractice.AnimationEstado, 12 ) && !this.PlayAudioOneTime )
		{
			PlayerAnimationsPractice.AnimationEstado = 12; 
			this.PlayAudioOneTime = true;
			this.ThisAudioSource.PlayOneShot(this.HitObjectSound);  
			StartCoroutine( MyAnim() );
		}
		
	}
	
	/// <summary>
	/// Timeline from a hit at t = 0: the flags clear at 1 s, Respaw at 2 s, and the gate reopens at
	/// 2.5 s. A hit that arrives before 2.5 s is ignored.
	/// </summary>
	public virtual IEnumerator MyAnim()
	{
		VoiceSoundsP1.EnableDefenseSoundGO = true;  
		
		yield return new WaitForSeconds(1);
		
		LifeP1IA.ContactAnim1 = false;
		LifeP1IA.ContactAnim2 = false;
		
		yield return new WaitForSeconds(1);
		
		LifeP1IA.Respaw = false;
		
		yield return new WaitForSeconds(0.5f);
		this.PlayAudioOneTime = false;
	}
	
	public virtual void  Main ()
	{
	}
	
	public LifeP1IA ()
	{
		this.RotateDeadSpeed = 80;
		this.MoveDeadSpeed = 1;
		this.TimeExit = 2;
	}
}
