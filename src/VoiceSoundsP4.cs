/*
 * Plays a player's voice clips (a greeting plus four attack, four defense and four before-start
 * clips) and mirrors them to other peers through legacy Unity NetworkView RPCs. Play requests are
 * static flags, so every VoiceSoundsP4 on one machine shares them. On the owning instance, Update
 * picks the first raised flag and calls a Play method, which sends that flag's value to all peers
 * by RPC; on other instances, Update plays the clip itself once the RPC has set the flag.
 * LocalPlayAudio lets one clip play at a time, and MyCoroutine clears it and all flags about a
 * second later. Start and the coroutines also show and hide the Attacks, Defense and BeforeStart
 * scene groups, only on the owning instance.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class VoiceSoundsP4 : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from this GameObject's NetworkView; its isMine value splits Start, Update
	/// and MyCoroutine into an owner path and a remote path.
	/// </summary>
	public NetworkView	NetView;
	public AudioSource	PlayerAudioSource;
	public AudioClip	OlaSound;
	/// <summary>
	/// One-clip-at-a-time lock: set in Update when a clip starts and cleared only at the end of
	/// MyCoroutine, so every flag check in Update is skipped while it is true.
	/// </summary>
	public bool			LocalPlayAudio;
	
	//-----------------
	//	Configurações da multiplayer (AttackSound).
	//-----------------
	[System.NonSerialized]
	public static bool PlayAttackSound1Online;
	[System.NonSerialized]
	public static bool PlayAttackSound2Online;
	[System.NonSerialized]
	public static bool PlayAttackSound3Online;
	[System.NonSerialized]
	public static bool PlayAttackSound4Online;
	/// <summary>
	/// Attack clip N plays when PlayAttackSoundNOnline is true; since the flag is static, one RPC
	/// arriving on any instance raises it for every instance on that machine.
	/// </summary>
	public AudioClip	AttackSound1;
	public AudioClip	AttackSound2;
	public AudioClip	AttackSound3;
	public AudioClip	AttackSound4;
	
	//-----------------
	//	Configurações da multiplayer (DefenseSound).
	//-----------------
	[System.NonSerialized]
	public static bool PlayDefenseSound1Online;
	[System.NonSerialized]
	public static bool PlayDefenseSound2Online;
	[System.NonSerialized]
	public static bool PlayDefenseSound3Online;
	[System.NonSerialized]
	public static bool PlayDefenseSound4Online;
	/// <summary>
	/// Defense clip N is paired with PlayDefenseSoundNOnline in the same way as the attack clips.
	/// </summary>
	public AudioClip	DefenseSound1;
	public AudioClip	DefenseSound2;
	public AudioClip	DefenseSound3;
	public AudioClip	DefenseSound4;
	
	//-----------------
	//	Configurações da multiplayer (BeforeStartSound).
	//-----------------
	[System.NonSerialized]
	public static bool PlayBeforeStartSound1Online;
	[System.NonSerialized]
	public static bool PlayBeforeStartSound2Online;
	[System.NonSerialized]
	public static bool PlayBeforeStartSound3Online;
	[System.NonSerialized]
	public static bool PlayBeforeStartSound4Online;
	/// <summary>
	/// Before-start clip N is paired with PlayBeforeStartSoundNOnline in the same way as the attack
	/// clips.
	/// </summary>
	public AudioClip	BeforeStartSound1;
	public AudioClip	BeforeStartSound2;
	public AudioClip	BeforeStartSound3;
	public AudioClip	BeforeStartSound4;
	
	//-----------------
	//	Configurações da multiplayer (SoundGroup).
	//-----------------
	[System.NonSerialized]
	public static bool EnableAttackSoundGO;
	[System.NonSerialized]
	public static bool EnableDefenseSoundGO;
	/// <summary>
	/// Found by name in Start only on the owning instance; remote instances keep whatever value the
	/// Inspector gave them. The static EnableAttackSoundGO and EnableDefenseSoundGO flags ask
	/// Update to show the matching group for two seconds.
	/// </summary>
	public GameObject	AttackSoundGroupGO;
	public GameObject	DefenseSoundGroupGO;
	public GameObject	BeforeStartSoundGroupGO;
	//-----------------
	
	public GameObject	VoiceGO;
	
	/// <summary>
	/// Runs as a coroutine: it sets up references, resets shared flags, plays the greeting, then
	/// hides the sound groups on a timer.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// GetComponent returns null when the object has no NetworkView, and the isMine check below
		// would then throw.
		NetView	= GetComponent<NetworkView>(); 
		if (NetView.isMine)
		{		
			// GameObject.Find only returns active objects, so the groups must be found here,
			// before this coroutine deactivates them; a later search would no longer find them.
			AttackSoundGroupGO	= GameObject.Find("Attacks");
			DefenseSoundGroupGO	= GameObject.Find("Defense");
			BeforeStartSoundGroupGO	= GameObject.Find("BeforeStart");
		}
		
		//-----------------
		//	Configurações da multiplayer (false).
		//-----------------
		PlayAttackSound1Online	= false;
		PlayAttackSound2Online	= false;
		PlayAttackSound3Online	= false;
		PlayAttackSound4Online	= false;
		PlayDefenseSound1Online	= false;
		PlayDefenseSound2Online	= false;
		PlayDefenseSound3Online	= false;
		PlayDefenseSound4Online	= false;
		// These assignments reach the static flags of every instance on the machine, so a newly
		// started instance cancels any pending attack and defense requests; the four BeforeStart
		// flags are not reset here.
		EnableAttackSoundGO		= false;
		EnableDefenseSoundGO	= false;
		//-----------------
		
		PlayerAudioSource	= (AudioSource)GetComponent(typeof(AudioSource));
		// The greeting plays on every instance, owner or not, as soon as it starts.
		PlayerAudioSource.PlayOneShot(OlaSound);
		
		// Owner timeline: at 0.1 s the attack and defense groups are hidden, and 5 s later (5.1 s
		// after start) the BeforeStart group is hidden too.
		yield return new WaitForSeconds(0.1f);
		if (NetView.isMine)
		{
			AttackSoundGroupGO.SetActive(false);
			DefenseSoundGroupGO.SetActive(false);
		}
		yield return new WaitForSeconds(5);
		if (NetView.isMine) 
			BeforeStartSoundGroupGO.SetActive(false);
	}
	
	/// <summary>
	/// Polls the static flags each frame; the owner plays through the Play methods, which send
	/// RPCs, while remote instances play the clip directly.
	/// </summary>
	public virtual void Update()
	{
		if (NetView.isMine)
		{
			//-----------------
			//	Configurações da multiplayer.
			//-----------------
			if (PlayAttackSound1Online && !LocalPlayAudio)
			{
				// Checks run in a fixed order: attack 1-4, then defense 1-4, then before-start
				// 1-4. Once one plays, LocalPlayAudio blocks the rest, so if attack 2 and defense
				// 1 are both raised only attack 2 plays.
				PlayAttackSound1();
				// Set after the call returns; it stays on until the MyCoroutine started inside the
				// Play method clears it, 1.1 s later on the owner.
				LocalPlayAudio	= true;
			}
			if (PlayAttackSound2Online && !LocalPlayAudio)
			{
				PlayAttackSound2();
				LocalPlayAudio	= true;
			}
			if (PlayAttackSound3Online && !LocalPlayAudio)
			{
				PlayAttackSound3();
				LocalPlayAudio	= true;
			}
			if (PlayAttackSound4Online && !LocalPlayAudio)
			{
				PlayAttackSound4();
				LocalPlayAudio	= true;
			}
			if (PlayDefenseSound1Online && !LocalPlayAudio)
			{
				PlayDefenseSound1();
				LocalPlayAudio	= true;
			}
			if (PlayDefenseSound2Online && !LocalPlayAudio)
			{
				PlayDefenseSound2();
				LocalPlayAudio	= true;
			}
			if (PlayDefenseSound3Online && !LocalPlayAudio)
			{
				PlayDefenseSound3();
				LocalPlayAudio	= true;
			}
			if (PlayDefenseSound4Online && !LocalPlayAudio)
			{
				PlayDefenseSound4();
				LocalPlayAudio	= true;
			}
			if (PlayBeforeStartSound1Online && !LocalPlayAudio)
			{
				PlayBeforeStartSound1();
				LocalPlayAudio	= true;
			}
			if (PlayBeforeStartSound2Online && !LocalPlayAudio)
			{
				PlayBeforeStartSound2();
				LocalPlayAudio	= true;
			}
			if (PlayBeforeStartSound3Online && !LocalPlayAudio)
			{
				PlayBeforeStartSound3();
				LocalPlayAudio	= true;
			}
			if (PlayBeforeStartSound4Online && !LocalPlayAudio)
			{
				PlayBeforeStartSound4();
				LocalPlayAudio	= true;
			}						
			// Each request is cleared at once so the group is switched on only one time;
			// MyCoroutine2 hides both groups again after 2 s, and if both requests arrive in the
			// same frame two such coroutines run.
			if (EnableAttackSoundGO)
			{
				EnableAttackSoundGO	= false;
				AttackSoundGroupGO.SetActive(true);
				StartCoroutine(MyCoroutine2());
			}
			if (EnableDefenseSoundGO)
			{
				EnableDefenseSoundGO	= false;
				DefenseSoundGroupGO.SetActive(true);
				StartCoroutine(MyCoroutine2());
			}
		}
		else
		{
			//-----------------
			//	Configurações da multiplayer (OnlinePlayAttackSound(s)).
			//-----------------
			OnlinePlayAttackSound1(PlayAttackSound1Online);
			// Like the call above, these direct calls pass each flag its own current value, so the
			// static flags keep their values.
			OnlinePlayAttackSound2(PlayAttackSound2Online);
			OnlinePlayAttackSound3(PlayAttackSound3Online);
			OnlinePlayAttackSound4(PlayAttackSound4Online);
			OnlinePlayDefenseSound1(PlayDefenseSound1Online);
			OnlinePlayDefenseSound2(PlayDefenseSound2Online);
			OnlinePlayDefenseSound3(PlayDefenseSound3Online);
			OnlinePlayDefenseSound4(PlayDefenseSound4Online);
			OnlinePlayBeforeStartSound1(PlayBeforeStartSound1Online);
			OnlinePlayBeforeStartSound2(PlayBeforeStartSound2Online);
			OnlinePlayBeforeStartSound3(PlayBeforeStartSound3Online);
			OnlinePlayBeforeStartSound4(PlayBeforeStartSound4Online);
			//-----------------
			if (!LocalPlayAudio && PlayAttackSound1Online) 
			{
				// Remote instances play the clip without calling a Play method, show VoiceGO and
				// start MyCoroutine, whose remote branch clears the flags and the lock and hides
				// VoiceGO after 1 s; the same first-match order as the owner path applies.
				PlayerAudioSource.PlayOneShot(AttackSound1);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayAttackSound2Online) 
			{
				PlayerAudioSource.PlayOneShot(AttackSound2);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayAttackSound3Online) 
			{
				PlayerAudioSource.PlayOneShot(AttackSound3);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayAttackSound4Online) 
			{
				PlayerAudioSource.PlayOneShot(AttackSound4);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayDefenseSound1Online) 
			{
				PlayerAudioSource.PlayOneShot(DefenseSound1);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayDefenseSound2Online) 
			{
				PlayerAudioSource.PlayOneShot(DefenseSound2);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayDefenseSound3Online) 
			{
				PlayerAudioSource.PlayOneShot(DefenseSound3);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayDefenseSound4Online) 
			{
				PlayerAudioSource.PlayOneShot(DefenseSound4);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayBeforeStartSound1Online) 
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound1);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayBeforeStartSound2Online) 
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound2);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayBeforeStartSound3Online) 
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound3);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
			if (!LocalPlayAudio && PlayBeforeStartSound4Online) 
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound4);
					VoiceGO.SetActive(true);
					LocalPlayAudio	= true;
					StartCoroutine(MyCoroutine());
			}
		}
	}
	/// <summary>
	/// Plays the clip locally. On the owner it then sends the current PlayAttackSound1Online value
	/// to all peers through the RPC of the same name; when Update calls it, that value is already
	/// true. MyCoroutine then schedules the reset. Attack 2-4 and before-start 1-4 follow the same
	/// pattern.
	/// </summary>
	public virtual void PlayAttackSound1()
	{
		PlayerAudioSource.PlayOneShot(AttackSound1);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayAttackSound1",RPCMode.All,PlayAttackSound1Online);
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayAttackSound2()
	{
		PlayerAudioSource.PlayOneShot(AttackSound2);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayAttackSound2",RPCMode.All,PlayAttackSound2Online);
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayAttackSound3()
	{
		PlayerAudioSource.PlayOneShot(AttackSound3);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayAttackSound3",RPCMode.All,PlayAttackSound3Online);
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayAttackSound4()
	{
		PlayerAudioSource.PlayOneShot(AttackSound4);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayAttackSound4",RPCMode.All,PlayAttackSound4Online);
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayDefenseSound1()
	{
		PlayerAudioSource.PlayOneShot(DefenseSound1);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		{
			// The defense variants raise their own flag before sending, so the RPC carries true
			// even when the method is called from outside Update.
			PlayDefenseSound1Online = true;
			NetView.RPC("OnlinePlayDefenseSound1",RPCMode.All,PlayDefenseSound1Online);
		}
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayDefenseSound2()
	{
		PlayerAudioSource.PlayOneShot(DefenseSound2);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		{
			PlayDefenseSound2Online = true;
			NetView.RPC("OnlinePlayDefenseSound2",RPCMode.All,PlayDefenseSound2Online);
		}
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayDefenseSound3()
	{
		PlayerAudioSource.PlayOneShot(DefenseSound3);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		{
			PlayDefenseSound3Online = true;
			NetView.RPC("OnlinePlayDefenseSound3",RPCMode.All,PlayDefenseSound3Online);
		}
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayDefenseSound4()
	{
		PlayerAudioSource.PlayOneShot(DefenseSound4);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		{
			PlayDefenseSound4Online = true;
			NetView.RPC("OnlinePlayDefenseSound4",RPCMode.All,PlayDefenseSound4Online);
		}
		StartCoroutine(MyCoroutine());
	}
	
	public virtual void PlayBeforeStartSound1()
	{
		PlayerAudioSource.PlayOneShot(BeforeStartSound1);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayBeforeStartSound1",RPCMode.All,PlayBeforeStartSound1Online);
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayBeforeStartSound2()
	{
		PlayerAudioSource.PlayOneShot(BeforeStartSound2);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayBeforeStartSound2",RPCMode.All,PlayBeforeStartSound2Online);
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayBeforeStartSound3()
	{
		PlayerAudioSource.PlayOneShot(BeforeStartSound3);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayBeforeStartSound3",RPCMode.All,PlayBeforeStartSound3Online);
		StartCoroutine(MyCoroutine());
	}
	public virtual void PlayBeforeStartSound4()
	{
		PlayerAudioSource.PlayOneShot(BeforeStartSound4);
		//-----------------
		//	Configurações da multiplayer (SendLocalPlayAudio).
		//-----------------
		if (NetView.isMine)
		NetView.RPC("OnlinePlayBeforeStartSound4",RPCMode.All,PlayBeforeStartSound4Online);
		StartCoroutine(MyCoroutine());
	}
	/// <summary>
	/// Resets the shared state after a clip. Owner: clears the group requests, hides all three
	/// groups after 0.1 s, and after a further 1 s clears every flag and the lock. Remote: waits 1
	/// s, clears the same flags and the lock, and hides VoiceGO.
	/// </summary>
	public virtual IEnumerator MyCoroutine()
	{
		if (NetView.isMine)
		{
		//-----------------
		//	Configurações da multiplayer (DisableAttackOrDefense).
		//-----------------
		EnableAttackSoundGO	= false;
		EnableDefenseSoundGO	= false;
		yield return new WaitForSeconds(0.1f);
		// Depends on the three group fields that Start sets on the owner; all three are hidden
		// even if only one was shown.
		AttackSoundGroupGO.SetActive(false);
		DefenseSoundGroupGO.SetActive(false);
		BeforeStartSoundGroupGO.SetActive(false);
		
		// Clearing the static flags here clears them for every instance on this machine, and only
		// after this point can Update start another clip.
		yield return new WaitForSeconds(1);
		PlayAttackSound1Online = false;
		PlayAttackSound2Online = false;
		PlayAttackSound3Online = false;
		PlayAttackSound4Online = false;
		PlayDefenseSound1Online = false;
		PlayDefenseSound2Online = false;
		PlayDefenseSound3Online = false;
		PlayDefenseSound4Online = false;
		PlayBeforeStartSound1Online = false;
		PlayBeforeStartSound2Online = false;
		PlayBeforeStartSound3Online = false;
		PlayBeforeStartSound4Online = false;
		//-----------------
		LocalPlayAudio	= false;
		}
		else
		{
		// One second is the lock window on remote instances; a request arriving earlier is
		// ignored, because LocalPlayAudio is still true when Update checks it.
		yield return new WaitForSeconds(1);
		//-----------------
		//	Configurações da multiplayer (ResetAllPlayAttackOrDefense).
		//-----------------
		PlayAttackSound1Online = false;
		PlayAttackSound2Online = false;
		PlayAttackSound3Online = false;
		PlayAttackSound4Online = false;
		PlayDefenseSound1Online = false;
		PlayDefenseSound2Online = false;
		PlayDefenseSound3Online = false;
		PlayDefenseSound4Online = false;
		PlayBeforeStartSound1Online = false;
		PlayBeforeStartSound2Online = false;
		PlayBeforeStartSound3Online = false;
		PlayBeforeStartSound4Online = false;
		//-----------------
		LocalPlayAudio	= false;
		// VoiceGO is switched on in Update when a clip starts on a remote instance, and switched
		// off here at the end of the lock window.
		VoiceGO.SetActive(false);
		}
	}
	/// <summary>
	/// Hides the attack and defense groups 2 s after Update shows one of them; if MyCoroutine runs
	/// in the meantime, it may hide them sooner.
	/// </summary>
	public virtual IEnumerator MyCoroutine2()
	{
		yield return new WaitForSeconds(2);
		AttackSoundGroupGO.SetActive(false);
		DefenseSoundGroupGO.SetActive(false);
	}
    
	//-----------------
	//	Configurações da multiplayer (OnlinePlayAttackSounds).
	//-----------------
	[RPC]
	public  virtual void OnlinePlayAttackSound1(bool NewPlayAttackSound1Online)
	{
		// Stores the sent value in the static flag; on the next Update a remote instance sees it
		// and plays attack clip 1. Remote Update also calls this directly with the flag's own
		// value.
		PlayAttackSound1Online = NewPlayAttackSound1Online;
	}
	[RPC]
	public  virtual void OnlinePlayAttackSound2(bool NewPlayAttackSound2Online)
	{
		PlayAttackSound2Online = NewPlayAttackSound2Online;
	}
	[RPC]
	public  virtual void OnlinePlayAttackSound3(bool NewPlayAttackSound3Online)
	{
		PlayAttackSound3Online = NewPlayAttackSound3Online;
	}
	[RPC]
	public  virtual void OnlinePlayAttackSound4(bool NewPlayAttackSound4Online)
	{
		PlayAttackSound4Online = NewPlayAttackSound4Online;
	}
	//-----------------
	//	Configurações da multiplayer (OnlinePlayDefenseSounds).
	//-----------------
	[RPC]
	public  virtual void OnlinePlayDefenseSound1(bool NewPlayDefenseSound1Online)
	{
		// Stores the received value; when called through the owner's PlayDefenseSound1, the value
		// is always true.
		PlayDefenseSound1Online = NewPlayDefenseSound1Online;
	}
	[RPC]
	public  virtual void OnlinePlayDefenseSound2(bool NewPlayDefenseSound2Online)
	{
		PlayDefenseSound2Online = NewPlayDefenseSound2Online;
	}
	[RPC]
	public  virtual void OnlinePlayDefenseSound3(bool NewPlayDefenseSound3Online)
	{
		PlayDefenseSound3Online = NewPlayDefenseSound3Online;
	}
	[RPC]
	public  virtual void OnlinePlayDefenseSound4(bool NewPlayDefenseSound4Online)
	{
		PlayDefenseSound4Online = NewPlayDefenseSound4Online;
	}
	//-----------------
	//	Configurações da multiplayer (OnlinePlayBeforeStartSounds).
	//-----------------
	[RPC]
	public  virtual void OnlinePlayBeforeStartSound1(bool NewPlayBeforeStartSound1Online)
	{
		// Stores the received value; the owner's Start does not reset the before-start flags, so
		// only MyCoroutine clears this one.
		PlayBeforeStartSound1Online = NewPlayBeforeStartSound1Online;
	}
	[RPC]
	public  virtual void OnlinePlayBeforeStartSound2(bool NewPlayBeforeStartSound2Online)
	{
		PlayBeforeStartSound2Online = NewPlayBeforeStartSound2Online;
	}
	[RPC]
	public  virtual void OnlinePlayBeforeStartSound3(bool NewPlayBeforeStartSound3Online)
	{
		PlayBeforeStartSound3Online = NewPlayBeforeStartSound3Online;
	}
	[RPC]
	public  virtual void OnlinePlayBeforeStartSound4(bool NewPlayBeforeStartSound4Online)
	{
		PlayBeforeStartSound4Online = NewPlayBeforeStartSound4Online;
	}
	//-----------------
}
