/*
 * Maps the static ContactAnim1 and ContactAnim2 flags onto Player4AnimationsPractice's shared
 * animation state, using 11 and 12 respectively, with a single hit sound. MyAnim holds the
 * PlayAudioOneTime gate closed for 2.5 s while it clears the flags and Respaw.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class LifeP4IA : MonoBehaviour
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
	/// This gate keeps one hit from replaying. It stays true for 2.5 s after each handled hit.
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
		// GetComponent returns null without an AudioSource on this GameObject, and the first hit
		// would then throw at PlayOneShot.
		this.ThisAudioSource = (AudioSource) this.GetComponent(typeof(AudioSource));
		this.RotateDeadSpeed = 80;
		this.MoveDeadSpeed = 1;
		LifeP4IA.Respaw = false;
		LifeP4IA.ContactAnim1 = false;
		LifeP4IA.ContactAnim2 = false;
	}
	
	public virtual void  FixedUpdate ()
	{
		// All three conditions must hold. If the shared state is already 11, or the gate is
		// closed, a raised flag waits until the gate reopens.
		if( LifeP4IA.ContactAnim1 && !RuntimeServices.EqualityOperator( Player4AnimationsPractice.AnimationEstado, 11 ) && !this.PlayAudioOneTime )
		{
			Player4AnimationsPractice.AnimationEstado = 11; 
			this.PlayAudioOneTime = true;
			this.ThisAudioSource.PlayOneShot(this.HitObjectSound);  
			StartCoroutine( MyAnim() );
		}
		
		// The ContactAnim1 block closes the gate first, so when both flags are raised on the same
		// tick this block is skipped and the state ends up 11.
		if( LifeP4IA.ContactAnim2 && !RuntimeServices.EqualityOperator( Player4AnimationsPractice.AnimationEstado, 12 ) && !this.PlayAudioOneTime )
		{
			Player4AnimationsPractice.AnimationEstado = 12; 
			this.PlayAudioOneTime = true;
			this.ThisAudioSource.PlayOneShot(this.HitObjectSound);  
			StartCoroutine( MyAnim() );
		}
		
	}
	
	/// <summary>
	/// Schedule from a hit at t = 0: ContactAnim1 and ContactAnim2 clear at 1 s, Respaw clears at 2
	/// s, and the gate reopens at 2.5 s.
	/// </summary>
	public virtual IEnumerator MyAnim()
	{
		VoiceSoundsP1.EnableDefenseSoundGO = true;  
		
		yield return new WaitForSeconds(1);
		
		LifeP4IA.ContactAnim1 = false;
		LifeP4IA.ContactAnim2 = false;
		
		yield return new WaitForSeconds(1);
		
		LifeP4IA.Respaw = false;
		
		yield return new WaitForSeconds(0.5f);
		this.PlayAudioOneTime = false;
	}
	
	public virtual void  Main ()
	{
	}
	
	public LifeP4IA ()
	{
		this.RotateDeadSpeed = 80;
		this.MoveDeadSpeed = 1;
		this.TimeExit = 2;
	}
}
