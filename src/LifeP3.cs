/*
 * Handles player 3's health, hit reactions and death sequence. FixedUpdate polls the static
 * contact flags. On a hit it sets the animation state, plays one sound and starts MyAnim, which
 * syncs the life bar and clears the flags after timed waits. When life reaches zero, Dead drives a
 * countdown on TimeExit that tilts and lifts the body, fades audio and strips components. It then
 * starts MyDeadEffect, which signals the cameras and destroys the object.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

[System.Serializable]
public class LifeP3 : MonoBehaviour 
{

	public NetworkView NetView;
	public Animator PlayerAnimator;

	public AudioSource ThisAudioSource;
	public AudioClip HitObjectSound;
	public AudioClip DeadSound;
	public AudioClip GoodbyeSound;
	public bool PlayAudioOneTime;

	public Transform LifeBar;
	public float MaxLife = 100.0f;

	/// <summary>
	/// Static, so every LifeP3 instance shares one value; Start resets it to 100 rather than to
	/// MaxLife.
	/// </summary>
	[NonSerialized]
	public static float AtualLife = 100.0f;

	[NonSerialized]
	public static bool ContactAnim1 = false;
	[NonSerialized]
	public static bool ContactAnim2 = false;
	[NonSerialized]
	public static bool Respaw = false;

	public Transform MaoDireita;
	public Transform Lanca;

	public GameObject PeitoGO;
	public GameObject BracoDireitoGO;
	public GameObject BracoEsquerdoGO;
	public GameObject HeadGO;
	public GameObject JetPackGO;
	public GameObject MyOnlineNameGO;

//------------------------------------------------------------------
	public bool Dead = false;
	public bool CallDeadEffect = false;
	private float RotateDeadSpeed = 80.0f;
	private float MoveDeadSpeed = 1.0f;
	/// <summary>
	/// Counted down after death; falling below 0 starts the fade and goodbye, and below -1 starts
	/// the tilt and lift.
	/// </summary>
	public float TimeExit = 2.0f;
												//INICIO DO SCRIPT\\

	void Start () 
	{
		NetView = GetComponent<NetworkView>();
		ThisAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;
		RotateDeadSpeed = 80.0f;
		MoveDeadSpeed = 1.0f;
		Respaw = false;
		ContactAnim1 = false;
		ContactAnim2 = false;
		AtualLife = 100.0f;
		LifeBar = GameObject.Find("LifeP3").transform;
	}
	
	
	void FixedUpdate () 
	{	
		// PlayAudioOneTime blocks a second reaction until MyAnim clears it about 2.5 seconds
		// later.
		if(ContactAnim1 && Player3Animations.AnimationEstado != 11 && PlayAudioOneTime == false)
		{
			Player3Animations.AnimationEstado = 11;
			PlayAudioOneTime = true;
			
			// Only one of the two sounds plays, chosen by whether any life is left.
			if(AtualLife > 0)   ThisAudioSource.PlayOneShot(HitObjectSound);
			if(AtualLife <= 0)  ThisAudioSource.PlayOneShot(DeadSound);

			StartCoroutine(MyAnim());
		}

		if(ContactAnim2 && Player3Animations.AnimationEstado != 12 && PlayAudioOneTime == false)
		{
			Player3Animations.AnimationEstado = 12;
			PlayAudioOneTime = true;

			if(AtualLife > 0)   ThisAudioSource.PlayOneShot(HitObjectSound);
			if(AtualLife <= 0)  ThisAudioSource.PlayOneShot(DeadSound);
			
			StartCoroutine(MyAnim());
		}
		
		// Clamps negative life to zero so the bar never scales below zero.
		if(AtualLife <= 0)
		{
			AtualLife = 0;
			Dead = true;
		}

		if(Dead)
		{
			TimeExit -= Time.fixedDeltaTime;
			Player3Movement.IsDead = true;
			OnlineEndGameFA.Player3Dead = true;

		}

		if(Dead && TimeExit < -1)
		{
			MyOnlineNameGO.SetActive(false);
			
			// Adds RotateDeadSpeed degrees per second to the x angle until it reaches 90; at 80
			// and a 0.02 step that is 1.6 degrees per step.
			if(transform.rotation.eulerAngles.x < 90)
			{
				float MyFloat = transform.rotation.eulerAngles.x + (RotateDeadSpeed * Time.fixedDeltaTime);
				Quaternion _Quaternion = transform.rotation;
				Vector3 ChangedE_Angles = _Quaternion.eulerAngles;
				ChangedE_Angles.x = MyFloat;
				_Quaternion.eulerAngles = ChangedE_Angles;
				transform.rotation = _Quaternion;
			}
			
			transform.Translate(0, MoveDeadSpeed * Time.fixedDeltaTime, 0);
		}
		
		// Lowers the volume by 0.2 per second, so it reaches silence about five seconds after
		// starting from 1.
		if(Dead && TimeExit < 0) ThisAudioSource.volume -= 0.2f * Time.fixedDeltaTime;
		
		// CallDeadEffect makes this block run only once.
		if(Dead == true && CallDeadEffect == false && TimeExit < 0)
		{
			ThisAudioSource.PlayOneShot(GoodbyeSound);
			PlayerAnimator.SetTrigger("FADead");
			
			Component[] aComponents = GetComponents<Component>();
			foreach (Component myComponent in aComponents) 
			{
				// Destroys every other component, leaving only these six kinds on the object.
				if(!(myComponent is MeshFilter)
				   && !(myComponent is LifeP3)
				   && !(myComponent is NetworkView)
				   && !(myComponent is Transform)
				   && !(myComponent is Animator)
				   && !(myComponent is AudioSource))

				Destroy(myComponent);
			}
			
			StartCoroutine(MyDeadEffect());
			CallDeadEffect = true;
		}


  	}//End Update

	
	[RPC]
	public void MyAtualLife(float NewAtualLife)
	{
		// Only clients apply the value here; the server has already scaled its own bar in MyAnim.
		if(Network.isClient)
		{
  			AtualLife = NewAtualLife;

		   	// The bar's x scale is the life fraction, so 40 of 100 gives 0.4.
		   	float MyFloat = NewAtualLife / MaxLife;
		   	Vector3 MyVector = LifeBar.transform.localScale;
		   	MyVector.x = MyFloat;
		   	LifeBar.transform.localScale = MyVector;  
		}
	}

	
	public IEnumerator MyAnim()
	{
		
		if(Network.isServer)
		{
			float MyFloat = AtualLife / MaxLife;
			Vector3 MyVector = LifeBar.transform.localScale;
			MyVector.x = MyFloat;
			LifeBar.transform.localScale = MyVector; 
			// Sends the server's value to all peers, where the RPC updates each client's bar.
			NetView.RPC("MyAtualLife", RPCMode.All, AtualLife);
		}
		
		if(Network.isClient)  MyAtualLife(AtualLife);
			
		VoiceSoundsP3.EnableDefenseSoundGO = true;
		
		yield return new WaitForSeconds(1);
		
		ContactAnim1 = false;
		ContactAnim2 = false;
		
		yield return new WaitForSeconds(1);
		
		Respaw = false;

		yield return new WaitForSeconds(0.5f);
		
		PlayAudioOneTime = false;
    	
    }//F


	public IEnumerator MyDeadEffect()
	{
		
		JetPackGO.SetActive(true);

		yield return new WaitForSeconds(1.5f);

		// After 1.5 seconds the body rises faster and tilts slower.
		MoveDeadSpeed = 25;
		RotateDeadSpeed = 15;
		
		yield return new WaitForSeconds(5);
		CameraLookTest.PlayerDead = true;
		CAFCamera.PlayerDead = true;

		yield return new WaitForSeconds(0.1f);

		Destroy(this.gameObject);

	}
	
}
