/*
 * Tracks player four's health, plays hit reactions and runs a death sequence in a networked Unity
 * match. FixedUpdate reacts to static contact flags, switches the shared animation state and
 * starts MyAnim. MyAnim scales the life bar and, on the server, sends the value to other peers
 * through the MyAtualLife RPC before clearing the flags on a timer. At zero life a countdown marks
 * the player dead, tilts and lifts the body, fades audio, strips components, and MyDeadEffect
 * finally destroys the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class LifeP4 : MonoBehaviour
{
public NetworkView NetView;
public Animator PlayerAnimator;
public AudioSource ThisAudioSource;
public AudioClip HitObjectSound;
public AudioClip DeadSound;
public AudioClip GoodbyeSound;
public bool PlayAudioOneTime;

public Transform LifeBar;
public float MaxLife = 100;
/// <summary>
/// Static, so every instance shares one value; Start resets it to 100 and FixedUpdate clamps it at
/// zero.
/// </summary>
public static float AtualLife = 100;

public static bool ContactAnim1;
public static bool ContactAnim2;
public static bool Respaw;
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
float RotateDeadSpeed = 80;
float MoveDeadSpeed = 1;
public float TimeExit = 2;

public void Start ()
	{
	NetView = GetComponent<NetworkView>();
	ThisAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;
	RotateDeadSpeed = 80;
	MoveDeadSpeed = 1;
	Respaw = false;
	ContactAnim1 = false;
	ContactAnim2 = false;
	AtualLife = 100;
	// Throws if no object named LifeP4 exists, since Find then returns null.
	LifeBar = GameObject.Find("LifeP4").transform;
	}
	
public void FixedUpdate ()
	{
	// PlayAudioOneTime blocks any further hit until MyAnim clears it about 2.5 seconds later.
	if (ContactAnim1 == true && Player4Animations.AnimationEstado != 11 && PlayAudioOneTime == false)
		{
		Player4Animations.AnimationEstado = 11;
		PlayAudioOneTime = true;
		if (AtualLife > 0)ThisAudioSource.PlayOneShot(HitObjectSound);
		if (AtualLife <= 0)ThisAudioSource.PlayOneShot(DeadSound);
		StartCoroutine (MyAnim ());
		}
	if (ContactAnim2 == true && Player4Animations.AnimationEstado != 12 && PlayAudioOneTime == false)
		{
		Player4Animations.AnimationEstado = 12;
		PlayAudioOneTime = true;
		if (AtualLife > 0)ThisAudioSource.PlayOneShot(HitObjectSound);
		if (AtualLife <= 0)ThisAudioSource.PlayOneShot(DeadSound);
		StartCoroutine (MyAnim ());
		}
	if (AtualLife <= 0)
		{
		AtualLife = 0;
		Dead = true;
		}
	
	if (Dead == true)
		{
		TimeExit -= Time.fixedDeltaTime;
		Player4Movement.IsDead = true;
		OnlineEndGameFA.Player4Dead = true;
		}
		
	// TimeExit starts at 2, so with defaults fading and stripping begin two seconds after death
	// and the tilt and rise one second later.
	if (Dead == true && TimeExit < -1)
		{
		MyOnlineNameGO.SetActive(false);

		// Euler x is read back in the 0 to 360 range, so it keeps adding until the body tips past
		// 90 degrees.
		if (transform.rotation.eulerAngles.x < 90)
			{
			float SpeedRotation = transform.rotation.eulerAngles.x + RotateDeadSpeed * Time.fixedDeltaTime;
			
			var quat = transform.rotation;
			var eu   = quat.eulerAngles;
			eu.x = SpeedRotation;
			quat.eulerAngles = eu;
			transform.rotation = quat;
			}
		
		transform.Translate(0, MoveDeadSpeed * Time.fixedDeltaTime, 0);
		}
		
	if (Dead == true && TimeExit < 0)ThisAudioSource.volume = ThisAudioSource.volume - 0.2f * Time.fixedDeltaTime;
	
	if (Dead == true && CallDeadEffect == false && TimeExit < 0)
		{
		ThisAudioSource.PlayOneShot(GoodbyeSound);
		PlayerAnimator.SetTrigger("FADead");
		
		Component[] NovoArray = GetComponents(typeof(Component));

        foreach (Component NovoArrayNomeQC in NovoArray)
			{
			// Only mesh, this script, network view, transform, animator and audio survive, so no
			// other script can drive the dying body.
			if (NovoArrayNomeQC is MeshFilter == true || NovoArrayNomeQC is LifeP4 == true || NovoArrayNomeQC is NetworkView == true || NovoArrayNomeQC is Transform == true || NovoArrayNomeQC is Animator == true || NovoArrayNomeQC is AudioSource == true) { } else Destroy(NovoArrayNomeQC);
			}
		
		StartCoroutine (MyDeadEffect ());
		
		CallDeadEffect = true;
		}
	}
	
	[RPC]	public void MyAtualLife (float NewAtualLife)
	{
	if (Network.isClient)
		{
		AtualLife = NewAtualLife;
		
		// Example: 40 life over MaxLife 100 gives a bar scale of 0.4.
		float MyNewXLife = NewAtualLife / MaxLife;

		var ModifyLifeP4 = LifeBar.transform.localScale;
		ModifyLifeP4.x = MyNewXLife;
		LifeBar.transform.localScale = ModifyLifeP4;
		}
	}
	
	public IEnumerator MyAnim()
	{
	if (Network.isServer)
		{
		float MyNewXLife = AtualLife / MaxLife;
		
		var ModifyLifeP4 = LifeBar.transform.localScale;
		ModifyLifeP4.x = MyNewXLife;
		LifeBar.transform.localScale = ModifyLifeP4;
		NetView.RPC("MyAtualLife", RPCMode.Others, AtualLife );
		}
	
	if (Network.isClient)
		{
		MyAtualLife (AtualLife);
		}
	
	VoiceSoundsP4.EnableDefenseSoundGO = true;
	// The flags clear after 1 second, Respaw after 2 and PlayAudioOneTime after 2.5.
	yield return new WaitForSeconds(1);
	
	ContactAnim1 = false;
	ContactAnim2 = false;
	yield return new WaitForSeconds(1);

	Respaw = false;
	yield return new WaitForSeconds(0.5f);
	
	PlayAudioOneTime = false;
	}

	public IEnumerator MyDeadEffect()
	{
	JetPackGO.SetActive(true);
	yield return new WaitForSeconds(1.5f);
	
	// Once the jetpack shows, the body rises faster and tilts more slowly.
	MoveDeadSpeed = 25;
	RotateDeadSpeed = 15;
	yield return new WaitForSeconds(5);
	
	CameraLookTest.PlayerDead = true;
	CAFCamera.PlayerDead = true;
	yield return new WaitForSeconds(0.1f);
	
	// Runs about 6.6 seconds after the death effect starts.
	Destroy(gameObject);
	}
}
