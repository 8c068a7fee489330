using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Health, hit reactions and the death sequence for player one; AtualLife and the contact flags are
/// static, so every instance of this script shares one value.
/// </summary>
[System.Serializable]
public class LifeP1 : MonoBehaviour 
{
	public NetworkView NetView;
	public Animator PlayerAnimator;
	public AudioSource ThisAudioSource;
	public AudioClip HitObjectSound; public AudioClip DeadSound; public AudioClip GoodbyeSound;
	public bool PlayAudioOneTime;
	public Transform LifeBar;
	public float MaxLife = 100f;
	public static bool ContactAnim1;
	public static bool ContactAnim2;
	public static bool Respaw;
	public Transform MaoDireita; public Transform Lanca;
	public GameObject PeitoGO; public GameObject BracoDireitoGO; public GameObject BracoEsquerdoGO; public GameObject HeadGO; public GameObject JetPackGO; public GameObject MyOnlineNameGO;
	/// <summary>
	/// Static health, reset to 100 in Start; MaxLife only scales the bar, so changing MaxLife alone
	/// does not change starting health.
	/// </summary>
	public static float AtualLife = 100;
	public bool Dead;
	public bool CallDeadEffect;
	private float RotateDeadSpeed = 80; private float MoveDeadSpeed = 1;
	public float TimeExit = 2;

	// Use this for initialization
	public void Start () 
	{
		NetView = GetComponent<NetworkView>();
		ThisAudioSource = (AudioSource)GetComponent(typeof(AudioSource));
		RotateDeadSpeed = 80; MoveDeadSpeed = 1;
		Respaw = false;
		ContactAnim1 = false; ContactAnim2 = false;
		AtualLife = 100;
		LifeBar = GameObject.Find("LifeP1").transform;
	}//Void Start

	/// <summary>
	/// Runs per physics step, so all death timers count down by Time.fixedDeltaTime rather than
	/// frame time.
	/// </summary>
	public void FixedUpdate () 
	{
		//* C O N T A C T * A N I M 1 (* P U N H O S *)//
		if (ContactAnim1 == true && (PlayerAnimations.AnimationEstado != 11) && PlayAudioOneTime == false)
		{
			PlayerAnimations.AnimationEstado = 11;
			// Blocks a second hit from the other contact flag until MyAnim clears this flag 2.5
			// seconds later.
			PlayAudioOneTime = true;
			if (AtualLife > 0) {ThisAudioSource.PlayOneShot(HitObjectSound);}
			if (AtualLife <= 0) {ThisAudioSource.PlayOneShot(DeadSound);}
			// Health is read here before it is clamped below, so a hit that pushes it under zero
			// still plays the death sound.
			StartCoroutine(MyAnim());
		}
		//* C O N T A C T * A N I M 2 (* L A N Ç A *)//
		if (ContactAnim2 == true && (PlayerAnimations.AnimationEstado != 12) && PlayAudioOneTime == false)
		{
			PlayerAnimations.AnimationEstado = 12;
			PlayAudioOneTime = true;
			if (AtualLife > 0) {ThisAudioSource.PlayOneShot(HitObjectSound);}
			if (AtualLife <= 0) {ThisAudioSource.PlayOneShot(DeadSound);}
			StartCoroutine(MyAnim());
		}
		//* L I M I T * L I F E *//
		if (AtualLife <= 0)	{AtualLife = 0; Dead = true;}
		//* D E A D *//
		if (Dead == true)
		{
			//* Online ENDGAME *//
			TimeExit = TimeExit - Time.fixedDeltaTime;
			PlayerMovement.IsDead = true;
			OnlineEndGameFA.Player1Dead = true;
		}//if Dead True
		//* R O T A T I O N * A N D * T R A N S L A T E * (* D E A D *) *//
		if (Dead == true && TimeExit < -1)
		{
			// Tilt starts only once TimeExit is below -1, which with the default 2 is three
			// seconds after death.
			MyOnlineNameGO.SetActive(false);
			// Stops tilting at 90 degrees; at 80 degrees per second that takes just over a second.
			if (transform.rotation.eulerAngles.x < 90)
			{
				float NewAngleX = transform.rotation.eulerAngles.x + RotateDeadSpeed * Time.fixedDeltaTime;
				Quaternion NewRotation = transform.rotation;
				Vector3 NewEuler = NewRotation.eulerAngles;
				NewEuler.x = NewAngleX;
				NewRotation.eulerAngles = NewEuler;
				transform.rotation = NewRotation;
			}
			transform.Translate(0,MoveDeadSpeed * Time.fixedDeltaTime,0);
		}//if Dead True
		//* V O L U M E * M U S I C * E X I T * (* D E A D *) *//
		if (Dead == true && TimeExit < 0)
		{
			// Fade starts when TimeExit drops below 0, two seconds after death with the default
			// value; at 0.2 per second a full volume of 1 reaches silence in 5 seconds.
			ThisAudioSource.volume -= 0.2f * Time.fixedDeltaTime;
		}
		//* F A * D E A T H * C A L L *//
		if (Dead == true && !CallDeadEffect  && TimeExit < 0)
		{
			ThisAudioSource.PlayOneShot(GoodbyeSound);
			PlayerAnimator.SetTrigger("FADead");
			// Strips every component except those the fall, sounds, animation and networking still
			// need, so the body stops reacting while it flies off.
			Component[] MyComponents = GetComponents(typeof(Component));
			//* D E S T R O Y * M Y * C O M P O N E N T S *//
			foreach (Component recs in MyComponents)
			{
            	if (!(recs is MeshFilter) && !(recs is LifeP1) && !(recs is NetworkView) && !(recs is Transform) && !(recs is Animator) && !(recs is AudioSource))
				{
					Destroy(recs);
				}//if !
         	}//foreach
			StartCoroutine(MyDeadEffect());
			// Set after starting the coroutine so this block runs only once, even though TimeExit
			// stays below zero.
			CallDeadEffect = true;
		}//if Dead True
	}//void FIXED UPDATE

	[RPC] public void MyAtualLife(float NewAtualLife, bool NewRespaw)
	{
		// Only remote copies take the sent value; the owner has already set its own bar in MyAnim.
		if (NetView.isMine == false)
		{
			AtualLife = NewAtualLife;
			// Bar width is health as a fraction, e.g. 40 / 100 gives an x scale of 0.4.
			float NewMyLife = NewAtualLife/MaxLife;
			Vector3 NewVector = LifeBar.transform.localScale;
            NewVector.x = NewMyLife;
            LifeBar.transform.localScale = NewVector;
			Respaw = NewRespaw;
		}
	}
	
	//*	M Y * A N I M ((* P U N C H *))
	public IEnumerator MyAnim()
	{
		//* M Y * N E X T * L I F E *// 
		if (NetView.isMine == true)
		{
			float NewMyLife = AtualLife/MaxLife;
			Vector3 NewVector = LifeBar.transform.localScale;
            NewVector.x = NewMyLife;
            LifeBar.transform.localScale = NewVector;
			// RPCMode.All also calls back on the owner, where the isMine check makes the call do
			// nothing.
			NetView.RPC("MyAtualLife",RPCMode.All, AtualLife, Respaw);
		}
		if (NetView.isMine == false){MyAtualLife(AtualLife, Respaw);}
		VoiceSoundsP1.EnableDefenseSoundGO = true;
		yield return new WaitForSeconds(1);
		ContactAnim1 = false; ContactAnim2 = false;
		yield return new WaitForSeconds(1);
		Respaw = false;
		yield return new WaitForSeconds(0.5f);
		PlayAudioOneTime = false;
	}//FIM MyAnim
	//*	M Y * D E A T H * E F F E C T (* C O R O U T I N E *) *//
	public IEnumerator MyDeadEffect()
	{
		JetPackGO.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		// After the jetpack shows, the body rises faster and turns slower, 25 units and 15 degrees
		// per second.
		MoveDeadSpeed = 25; RotateDeadSpeed = 15;
		yield return new WaitForSeconds(5);
		CameraLookTest.PlayerDead = true;
		CAFCamera.PlayerDead = true;
		yield return new WaitForSeconds(0.1f);
		// Cameras are told the player is dead before the object goes, so they can stop following
		// it first.
		Destroy(this.gameObject);
	}//FIM MyDeadEffect
}//FIM CLASS
