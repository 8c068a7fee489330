using UnityEngine;
using System.Collections;

[System.Serializable]
public class VoiceSoundsP1 : MonoBehaviour 
{
	/// <summary>
	/// Owner and remote copies are told apart by isMine, so this component needs a NetworkView on
	/// the same GameObject; Start fetches it.
	/// </summary>
	public NetworkView NetView;
	
	public AudioSource PlayerAudioSource;

	public AudioClip OlaSound;

	/// <summary>
	/// Gates playback so at most one clip starts per reset window; MyCoroutine clears it again
	/// after about one second.
	/// </summary>
	public bool LocalPlayAudio;
	 

	/// <summary>
	/// These flags and the Play...Online flags below are static, so every VoiceSoundsP1 in the
	/// process shares them, owner and remote copies alike.
	/// </summary>
	public static bool EnableAttackSoundGO;
	public static bool EnableDefenseSoundGO;

	//For Online, use specific Audio Strings for Robot Sounds
	public static bool PlayAttackSound1Online;
	public static bool PlayAttackSound2Online;
	public static bool PlayAttackSound3Online;
	public static bool PlayAttackSound4Online;

	public AudioClip AttackSound1;
	public AudioClip AttackSound2;
	public AudioClip AttackSound3;
	public AudioClip AttackSound4;
	
	//For Online, use specific Audio Strings for Spaceship Sounds
	public static bool PlayDefenseSound1Online;
	public static bool PlayDefenseSound2Online;
	public static bool PlayDefenseSound3Online;
	public static bool PlayDefenseSound4Online;
	
	public AudioClip DefenseSound1;
	public AudioClip DefenseSound2;
	public AudioClip DefenseSound3;
	public AudioClip DefenseSound4;
	
	//For Online, use specific Audio Strings for Food Sounds
	public static bool PlayBeforeStartSound1Online;
	public static bool PlayBeforeStartSound2Online;
	public static bool PlayBeforeStartSound3Online;
	public static bool PlayBeforeStartSound4Online;
	
	public AudioClip BeforeStartSound1;
	public AudioClip BeforeStartSound2;
	public AudioClip BeforeStartSound3;
	public AudioClip BeforeStartSound4;

	public GameObject AttackSoundGroupGO;
	public GameObject DefenseSoundGroupGO;
	public GameObject BeforeStartSoundGroupGO;

	public GameObject VoiceGO;



	// Use this for initialization
	public IEnumerator Start ()
	{
		// Start runs as a coroutine, so the steps after each yield run in later frames.
		NetView = GetComponent<NetworkView>();

		// Important: The GameObject attached must be made the child of the main hierarchy and placed among all the other GameObjects!!! (For hierarchy order sake)
		if(NetView.isMine)
		{
			// Only the owner looks up the sound groups; GameObject.Find returns null if no active
			// object has that name, and the later SetActive calls on these fields then throw.
			AttackSoundGroupGO = GameObject.Find("Attacks");
			DefenseSoundGroupGO = GameObject.Find("Defense");
			BeforeStartSoundGroupGO = GameObject.Find("BeforeStart");

		}//if(View.isMine)


		//For Online to have this audio work:
		PlayAttackSound1Online    = false;
		PlayAttackSound2Online    = false;
		PlayAttackSound3Online    = false;
		PlayAttackSound4Online    = false;

		PlayDefenseSound1Online   = false;
		PlayDefenseSound2Online   = false;
		PlayDefenseSound3Online   = false;
		PlayDefenseSound4Online   = false;

		EnableAttackSoundGO = false;
		EnableDefenseSoundGO = false;

		
		//For Audio start:
		PlayerAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;	
		
		// The start sound plays on every copy, owned or not, because it comes before any isMine
		// check.
		PlayerAudioSource.PlayOneShot(OlaSound);
		
		// Disable all Voices after 0.1 It is needed, since the Script is connected to the final GameObject with all General Items!!! From there we get all the Audio!!!
		yield return new WaitForSeconds (0.1f);

		if(NetView.isMine)
		{
			AttackSoundGroupGO.SetActive(false);
			DefenseSoundGroupGO.SetActive(false);
		}//if(View.isMine)

		//We give it 5 extra seconds to play the Start Sound, otherwise when the Robot is created, it overlaps with the other sounds and they are not played:		
	    yield return new WaitForSeconds (5);
		
		if(NetView.isMine)
			BeforeStartSoundGroupGO.SetActive(false);
		
	}//IEnumerator Start ()
	

	void Update()
	{	

		//Local player Plays Audio:
		if(NetView.isMine)
		{
			//Specific Sounds for Online only: Robot Attack Sounds:
			if(PlayAttackSound1Online == true && LocalPlayAudio == false)
			{
				// The Play methods also send the RPC and start MyCoroutine, which later clears
				// LocalPlayAudio and all flags.
				PlayAttackSound1();
				LocalPlayAudio = true;
			}

			if(PlayAttackSound2Online == true && LocalPlayAudio == false)
			{
				PlayAttackSound2();
				LocalPlayAudio = true;
			}

			if(PlayAttackSound3Online == true && LocalPlayAudio == false)
			{
				PlayAttackSound3();
				LocalPlayAudio = true;
			}

			if(PlayAttackSound4Online == true && LocalPlayAudio == false)
			{
				PlayAttackSound4();
				LocalPlayAudio = true;
			}

			//Specific Sounds for Online only: Spaceship Defense Sounds:
			if(PlayDefenseSound1Online == true && LocalPlayAudio == false)
			{
				PlayDefenseSound1();
				LocalPlayAudio = true;
			}

			if(PlayDefenseSound2Online == true && LocalPlayAudio == false)
			{
				PlayDefenseSound2();
				LocalPlayAudio = true;
			}

			if(PlayDefenseSound3Online == true && LocalPlayAudio == false)
			{
				PlayDefenseSound3();
				LocalPlayAudio = true;
			}

			if(PlayDefenseSound4Online == true && LocalPlayAudio == false)
			{
				PlayDefenseSound4();
				LocalPlayAudio = true;
			}


			//Specific Sounds for Online only: BeforeStart(Food) Sounds
			if(PlayBeforeStartSound1Online == true && LocalPlayAudio == false)
			{
				PlayBeforeStartSound1();
				LocalPlayAudio = true;
			}

			if(PlayBeforeStartSound2Online == true && LocalPlayAudio == false)
			{
				PlayBeforeStartSound2();
				LocalPlayAudio = true;
			}

			if(PlayBeforeStartSound3Online == true && LocalPlayAudio == false)
			{
				PlayBeforeStartSound3();
				LocalPlayAudio = true;
			}

			if(PlayBeforeStartSound4Online == true && LocalPlayAudio == false)
			{
				PlayBeforeStartSound4();
				LocalPlayAudio = true;
			}

			// For Charcters Voices
			if(EnableAttackSoundGO == true)
			{
				// The flag is cleared before the group is shown, so the group is shown once per
				// request and not on every frame.
				EnableAttackSoundGO = false;
				AttackSoundGroupGO.SetActive(true);
				
				// Hides both groups 2 s later. Each request starts its own coroutine, so a second
				// request during the wait can be hidden early by the first coroutine.
				StartCoroutine(MyCoroutine2());
			}
			
			if(EnableDefenseSoundGO == true)
			{
				EnableDefenseSoundGO = false;
				DefenseSoundGroupGO.SetActive(true);
				
				StartCoroutine(MyCoroutine2());
			}
		}//if(View.isMine)



		///Server stuff, if Local Player is not controlled by User, the Player is controlled by the NetworkView - Controlled by other user that is online!
		///We'll play the Audio Sounds defined by the other, non-local Player (which is, the player present in another network's Device)
		///(Controlled by other user playing online on one or multiple phones/devices)
		if(!NetView.isMine)
		{
			//All Players except the local player will check these values to see if their exact same object net copy has to play these sounds:
			// In general play the Attack Sound1:
			OnlinePlayAttackSound1(PlayAttackSound1Online);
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

			
			/////Here begins the idea to tell GameObject to play the single Sound when the LOCAL PLAYER is NOT THE USER IN CONTROL of the Net Robot object (is not the first player actually, but the second guy in the other device which is executing another instance of the game!)
			if(LocalPlayAudio == false && PlayAttackSound1Online == true)
			{
				PlayerAudioSource.PlayOneShot(AttackSound1);

				VoiceGO.SetActive(true);
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
			
			if(LocalPlayAudio == false && PlayAttackSound2Online == true)
			{
				PlayerAudioSource.PlayOneShot(AttackSound2);

				VoiceGO.SetActive(true);	
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
				
			if(LocalPlayAudio == false && PlayAttackSound3Online == true)
			{
				PlayerAudioSource.PlayOneShot(AttackSound3);

				VoiceGO.SetActive(true);
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
			
			if(LocalPlayAudio == false && PlayAttackSound4Online == true)
			{
				PlayerAudioSource.PlayOneShot(AttackSound4);

				VoiceGO.SetActive(true);
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}

				
		
			//When Local Player is not the First Player (first player is the one with the controller who is connected to the HOST),
			//Refer to the Sound GameObjects that are in the "Root" part of my hierarchy and activate the sound manually:
			if(LocalPlayAudio == false && PlayDefenseSound1Online == true)
			{
				PlayerAudioSource.PlayOneShot(DefenseSound1);

				VoiceGO.SetActive(true);
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
			
			if(LocalPlayAudio == false && PlayDefenseSound2Online == true)
			{
				PlayerAudioSource.PlayOneShot(DefenseSound2);

				VoiceGO.SetActive(true);	
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
			
			if(LocalPlayAudio == false && PlayDefenseSound3Online == true)
			{
				PlayerAudioSource.PlayOneShot(DefenseSound3);

				VoiceGO.SetActive(true);
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
			
			if(LocalPlayAudio == false && PlayDefenseSound4Online == true)
			{
				PlayerAudioSource.PlayOneShot(DefenseSound4);

				VoiceGO.SetActive(true);
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
			
			
			if(LocalPlayAudio == false && PlayBeforeStartSound1Online == true)
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound1);

				VoiceGO.SetActive(true);
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
				
			if(LocalPlayAudio == false && PlayBeforeStartSound2Online == true)
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound2);

				VoiceGO.SetActive(true);	
				
				LocalPlayAudio = true;
			
				StartCoroutine(MyCoroutine());
			}
			
			if(LocalPlayAudio == false && PlayBeforeStartSound3Online == true)
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound3);

				VoiceGO.SetActive(true);
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
			
			if(LocalPlayAudio == false && PlayBeforeStartSound4Online == true)
			{
				PlayerAudioSource.PlayOneShot(BeforeStartSound4);

				VoiceGO.SetActive(true);
				
				
				LocalPlayAudio = true;
				
				
				StartCoroutine(MyCoroutine());
			}
		
		}//if(!View.isMine)
		
	}//void Update
	
	
	//Play Sound: Attack
	public void PlayAttackSound1()
	{	
		
		PlayerAudioSource.PlayOneShot(AttackSound1);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayAttackSound1", RPCMode.All, PlayAttackSound1Online);
					
		
		StartCoroutine(MyCoroutine());
	}
		
	public void PlayAttackSound2()
	{
		
		PlayerAudioSource.PlayOneShot(AttackSound2);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayAttackSound2", RPCMode.All, PlayAttackSound2Online);
				
		
		StartCoroutine(MyCoroutine());
	}
	
	public void PlayAttackSound3()
	{
		
		PlayerAudioSource.PlayOneShot(AttackSound3);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayAttackSound3", RPCMode.All, PlayAttackSound3Online);
			
		
		StartCoroutine(MyCoroutine());
	}
	
	
	public void PlayAttackSound4()
	{
		
		PlayerAudioSource.PlayOneShot(AttackSound4);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayAttackSound4", RPCMode.All, PlayAttackSound4Online);
				
		
		StartCoroutine(MyCoroutine());
	}

	//Play Sound: Defense


	public void PlayDefenseSound1()
	{
		
		PlayerAudioSource.PlayOneShot(DefenseSound1);

		if(NetView.isMine)
		{
			// Defence sounds set their flag to true before sending, so every receiver gets true.
			PlayDefenseSound1Online = true;
			NetView.RPC("OnlinePlayDefenseSound1", RPCMode.All, PlayDefenseSound1Online);
					
		}
		StartCoroutine(MyCoroutine());
	}
	
	public void PlayDefenseSound2()
	{
		
		PlayerAudioSource.PlayOneShot(DefenseSound2);
		

		if(NetView.isMine)
		{
			PlayDefenseSound2Online = true;
			NetView.RPC("OnlinePlayDefenseSound2", RPCMode.All, PlayDefenseSound2Online);
					
		}
		StartCoroutine(MyCoroutine());
	}
	
	public void PlayDefenseSound3()
	{
		
		PlayerAudioSource.PlayOneShot(DefenseSound3);
		

		if(NetView.isMine)
		{
			PlayDefenseSound3Online = true;
			NetView.RPC("OnlinePlayDefenseSound3", RPCMode.All, PlayDefenseSound3Online);
					
		}
		StartCoroutine(MyCoroutine());
	}
	
	
	public void PlayDefenseSound4()
	{
		
		PlayerAudioSource.PlayOneShot(DefenseSound4);
		

		if(NetView.isMine)
		{
			PlayDefenseSound4Online = true;
			NetView.RPC("OnlinePlayDefenseSound4", RPCMode.All, PlayDefenseSound4Online);
					
		}
		StartCoroutine(MyCoroutine());
	}


	public void PlayBeforeStartSound1()
	{
		
		PlayerAudioSource.PlayOneShot(BeforeStartSound1);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayBeforeStartSound1", RPCMode.All, PlayBeforeStartSound1Online);
		
		StartCoroutine(MyCoroutine());
	}
		
	public void PlayBeforeStartSound2()
	{
		
		PlayerAudioSource.PlayOneShot(BeforeStartSound2);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayBeforeStartSound2", RPCMode.All, PlayBeforeStartSound2Online);
		
		StartCoroutine(MyCoroutine());
	}
	
	public void PlayBeforeStartSound3()
	{
		
		PlayerAudioSource.PlayOneShot(BeforeStartSound3);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayBeforeStartSound3", RPCMode.All, PlayBeforeStartSound3Online);
		
		StartCoroutine(MyCoroutine());
	}
	
	
	public void PlayBeforeStartSound4()
	{
		
		PlayerAudioSource.PlayOneShot(BeforeStartSound4);
		
		if(NetView.isMine)
			NetView.RPC("OnlinePlayBeforeStartSound4", RPCMode.All, PlayBeforeStartSound4Online);
		
		StartCoroutine(MyCoroutine());
	}

	
	//This MyCoroutine() class waits 1 second, then assigns Online Values to False, just before the Network Updates go through the wire again, then if we don't assign False, they will still be true since we turned them for 1 second only, turn true -> wait -> turn false; With this technique, if the User continues clicking on the button present in the networked device, the value will never turn false, and the sound will remain on, and the RPC/Network Update will pass through the wire, enabling the Network Updater to clone his own values to the other client:
	public IEnumerator MyCoroutine ()	//This coroutine turns to "false" all the variables in the network
	{
		if(NetView.isMine)
		{			
			// These are cleared at once, before the wait, so a request made during this
			// coroutine's first 0.1 s is dropped.
			EnableAttackSoundGO = false;
			EnableDefenseSoundGO = false;
			
			yield return new WaitForSeconds (0.1f);
			
			AttackSoundGroupGO.SetActive(false);
			DefenseSoundGroupGO.SetActive(false);
			// The owner hides BeforeStartSoundGroupGO here too, even for attack and defence
			// sounds.
			BeforeStartSoundGroupGO.SetActive(false);
			
			yield return new WaitForSeconds (1);
			
			PlayAttackSound1Online 		= false;
			PlayAttackSound2Online 		= false;
			PlayAttackSound3Online		= false;
			PlayAttackSound4Online		= false;
			
			PlayDefenseSound1Online 	= false;
			PlayDefenseSound2Online 	= false;
			PlayDefenseSound3Online 	= false;
			PlayDefenseSound4Online 	= false;
			
			PlayBeforeStartSound1Online = false;
			PlayBeforeStartSound2Online = false;
			PlayBeforeStartSound3Online = false;
			PlayBeforeStartSound4Online = false;
			
			// LocalPlayAudio is cleared last, so no new clip can start until every flag is false
			// again.
			LocalPlayAudio = false;
		} else
		{
			yield return new WaitForSeconds (1);
			
			PlayAttackSound1Online 		= false;
			PlayAttackSound2Online 		= false;
			PlayAttackSound3Online 		= false;
			PlayAttackSound4Online 		= false;
			
			PlayDefenseSound1Online 	= false;
			PlayDefenseSound2Online 	= false;
			PlayDefenseSound3Online 	= false;
			PlayDefenseSound4Online 	= false;
			
			PlayBeforeStartSound1Online = false;
			PlayBeforeStartSound2Online = false;
			PlayBeforeStartSound3Online = false;
			PlayBeforeStartSound4Online = false;
			
			LocalPlayAudio = false;

			// Only the remote copy ever turns VoiceGO off. The owner branch never shows or hides
			// it.
			VoiceGO.SetActive(false);
		}
		
	}//IEnumerator MyCoroutine () 
	
	
	/// <summary>
	/// This hides the attack and defence groups 2 s after a request. It does not touch the flags or
	/// LocalPlayAudio.
	/// </summary>
	public IEnumerator MyCoroutine2()
	{
		
		yield return new WaitForSeconds (2);

		AttackSoundGroupGO.SetActive(false);
		DefenseSoundGroupGO.SetActive(false);
	}
	
	
	//These boolean variables are updated through the network so the Device/Client where the Character was generated and is Instantiated, clones to the other "potential" devices the update with the true/false value that corresponds, assigning the proper callbacks.
	[RPC]
	public void OnlinePlayAttackSound1 (bool NewPlayAttackSound1Online)
		
	{
		PlayAttackSound1Online = NewPlayAttackSound1Online;
	}
	
	[RPC]
	public void OnlinePlayAttackSound2 (bool NewPlayAttackSound2Online)
		
	{
		PlayAttackSound2Online = NewPlayAttackSound2Online;
	}
	
	[RPC]
	public void OnlinePlayAttackSound3 (bool NewPlayAttackSound3Online)
	{
		PlayAttackSound3Online = NewPlayAttackSound3Online;
	}
	
	[RPC]
	public void OnlinePlayAttackSound4 (bool NewPlayAttackSound4Online)
	{
		PlayAttackSound4Online = NewPlayAttackSound4Online;
	}

	[RPC]
	public void OnlinePlayDefenseSound1 (bool NewPlayDefenseSound1Online)
		
	{
		PlayDefenseSound1Online = NewPlayDefenseSound1Online;
	}
	
	[RPC]
	public void OnlinePlayDefenseSound2 (bool NewPlayDefenseSound2Online)
		
	{
		PlayDefenseSound2Online = NewPlayDefenseSound2Online;
	}
	
	[RPC]
	public void OnlinePlayDefenseSound3 (bool NewPlayDefenseSound3Online)
	{
		PlayDefenseSound3Online = NewPlayDefenseSound3Online;
	}
	
	[RPC]
	public void OnlinePlayDefenseSound4 (bool NewPlayDefenseSound4Online)
	{
		PlayDefenseSound4Online = NewPlayDefenseSound4Online;
	}


	[RPC]
	public void OnlinePlayBeforeStartSound1 (bool NewPlayBeforeStartSound1Online)
		
	{
		PlayBeforeStartSound1Online = NewPlayBeforeStartSound1Online;
	}
	
	[RPC]
	public void OnlinePlayBeforeStartSound2 (bool NewPlayBeforeStartSound2Online)
		
	{
		PlayBeforeStartSound2Online = NewPlayBeforeStartSound2Online;
	}
	
	[RPC]
	public void OnlinePlayBeforeStartSound3 (bool NewPlayBeforeStartSound3Online)
		
	{
		PlayBeforeStartSound3Online = NewPlayBeforeStartSound3Online;
	}
	
	[RPC]
	public void OnlinePlayBeforeStartSound4 (bool NewPlayBeforeStartSound4Online)
		
	{
		PlayBeforeStartSound4Online = NewPlayBeforeStartSound4Online;
	}
		
}//public class VoiceSoundsP1 : MonoBehaviour 
