/*
 * Plays a player's voice clips and mirrors them to other peers over Unity's legacy networking. The
 * owning instance (NetView.isMine) picks one pending sound flag per cycle in Update and plays it
 * through a Play… method, which also sends a buffered-free RPC to every peer. Remote instances
 * read the same static flags in Update, play the matching clip and show VoiceGO. MyCoroutine then
 * clears all flags and the LocalPlayAudio latch after about a second, so the next sound can play.
 * Start must run first: it caches the NetworkView, AudioSource and the owner's button-group
 * objects that Update and the coroutines use.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class VoiceSoundsP2 : MonoBehaviour
{
    /// <summary>
    /// Cached in Start; its isMine flag splits every method into an owner path and a remote path.
    /// </summary>
    public NetworkView NetView;
    /// <summary>
    /// Fetched in Start and shared by every Play… method and the remote branch of Update, so none
    /// of them may run before Start has assigned it.
    /// </summary>
    public AudioSource PlayerAudioSource;
    public AudioClip OlaSound;

    /// <summary>
    /// Latch that lets only one voice clip start per cycle: set true once a clip plays, and set
    /// back to false only by MyCoroutine about a second later.
    /// </summary>
    public bool LocalPlayAudio;

    /// <summary>
    /// Static, so one value is shared by every instance of this component in the process; Update on
    /// the owner consumes it as a one-shot trigger to show the attack button group.
    /// </summary>
    [System.NonSerialized]
    public static bool EnableAttackSoundGO;

    [System.NonSerialized]
    public static bool EnableDefenseSoundGO;


    /// <summary>
    /// Like the other …Online flags, static and shared by all instances; set by the RPC handlers or
    /// by outside code, read by Update, and cleared by MyCoroutine.
    /// </summary>
    [System.NonSerialized]
    public static bool PlayAttackSound1Online;

    [System.NonSerialized]
    public static bool PlayAttackSound2Online;

    [System.NonSerialized]
    public static bool PlayAttackSound3Online;

    [System.NonSerialized]
    public static bool PlayAttackSound4Online;

    /// <summary>
    /// Clip played for the matching Attack flag, both locally and on remote peers.
    /// </summary>
    public AudioClip AttackSound1;
    public AudioClip AttackSound2;
    public AudioClip AttackSound3;
    public AudioClip AttackSound4;


    [System.NonSerialized]
    public static bool PlayDefenseSound1Online;

    [System.NonSerialized]
    public static bool PlayDefenseSound2Online;

    [System.NonSerialized]
    public static bool PlayDefenseSound3Online;

    [System.NonSerialized]
    public static bool PlayDefenseSound4Online;

    public AudioClip DefenseSound1;
    public AudioClip DefenseSound2;
    public AudioClip DefenseSound3;
    public AudioClip DefenseSound4;


    [System.NonSerialized]
    public static bool PlayBeforeStartSound1Online;

    [System.NonSerialized]
    public static bool PlayBeforeStartSound2Online;

    [System.NonSerialized]
    public static bool PlayBeforeStartSound3Online;

    [System.NonSerialized]
    public static bool PlayBeforeStartSound4Online;

    public AudioClip BeforeStartSound1;
    public AudioClip BeforeStartSound2;
    public AudioClip BeforeStartSound3;
    public AudioClip BeforeStartSound4;


    /// <summary>
    /// Found by name in Start only on the owner; on other instances these stay as assigned in the
    /// inspector.
    /// </summary>
    public GameObject AttackSoundGroupGO;
    public GameObject DefenseSoundGroupGO;
    public GameObject BeforeStartSoundGroupGO;
    /// <summary>
    /// Shown on remote instances while a received clip plays and hidden again by MyCoroutine's
    /// remote branch.
    /// </summary>
    public GameObject VoiceGO;

    // Use this for initialization
    public virtual IEnumerator Start()
    {

        // Start is a coroutine, so the waits below delay only the hiding of groups, not the rest
        // of the frame.
        NetView = GetComponent<NetworkView>();
        if(NetView.isMine)
        {            
            // GameObject.Find returns only active objects, so the groups are looked up here before
            // the steps below deactivate them.
            AttackSoundGroupGO = GameObject.Find("Attacks");
            DefenseSoundGroupGO = GameObject.Find("Defense");
            BeforeStartSoundGroupGO = GameObject.Find("BeforeStart");
        }

        //All online Bool Values

        PlayAttackSound1Online = false;
        // The BeforeStart flags are not reset here; they are left as they are until MyCoroutine
        // runs.
        PlayAttackSound2Online = false;
        PlayAttackSound3Online = false;
        PlayAttackSound4Online = false;

        PlayDefenseSound1Online = false;
        PlayDefenseSound2Online = false;
        PlayDefenseSound3Online = false;
        PlayDefenseSound4Online = false;

        EnableAttackSoundGO = false;
        EnableDefenseSoundGO = false;

        //Initialize SoundComponent
        PlayerAudioSource = (AudioSource)GetComponent(typeof(AudioSource));
        // Greeting clip played once on every instance, owner or remote.
        PlayerAudioSource.PlayOneShot(OlaSound);
        // Short pause so the groups found above are hidden only after one tenth of a second.
        yield return new WaitForSeconds(0.1f);
        if(NetView.isMine)
        {
            AttackSoundGroupGO.SetActive(false);
            DefenseSoundGroupGO.SetActive(false);
        }

        // The BeforeStart group stays visible for five more seconds, about 5.1 s after Start
        // began.
        yield return new WaitForSeconds(5);
        if(NetView.isMine)
            BeforeStartSoundGroupGO.SetActive(false);

    }



    // Update is called once per frame
    public virtual void Update()
    {

        // Owner path: turns the first raised flag into a local play plus an RPC to the peers.
        if (NetView.isMine)
        {

            //Enter this after LocalPlay
            if (PlayAttackSound1Online == true && LocalPlayAudio == false)
            {
                // Checks run in a fixed order (attack 1–4, defense 1–4, before-start 1–4) and each
                // success sets LocalPlayAudio, so within one frame only the first raised flag
                // plays; for example, with both PlayAttackSound2Online and PlayDefenseSound1Online
                // true, only attack 2 plays.
                PlayAttackSound1();
                LocalPlayAudio = true;
            }
            if (PlayAttackSound2Online == true && LocalPlayAudio == false)
            {
                PlayAttackSound2();
                LocalPlayAudio = true;
            }
            if (PlayAttackSound3Online == true && LocalPlayAudio == false)
            {
                PlayAttackSound3();
                LocalPlayAudio = true;
            }
            if (PlayAttackSound4Online == true && LocalPlayAudio == false)
            {
                PlayAttackSound4();
                LocalPlayAudio = true;
            }

            if (PlayDefenseSound1Online == true && LocalPlayAudio == false)
            {
                PlayDefenseSound1();
                LocalPlayAudio = true;
            }
            if (PlayDefenseSound2Online == true && LocalPlayAudio == false)
            {
                PlayDefenseSound2();
                LocalPlayAudio = true;
            }
            if (PlayDefenseSound3Online == true && LocalPlayAudio == false)
            {
                PlayDefenseSound3();
                LocalPlayAudio = true;
            }
            if (PlayDefenseSound4Online == true && LocalPlayAudio == false)
            {
                PlayDefenseSound4();
                LocalPlayAudio = true;
            }

            if (PlayBeforeStartSound1Online == true && LocalPlayAudio == false)
            {
                PlayBeforeStartSound1();
                LocalPlayAudio = true;
            }
            if (PlayBeforeStartSound2Online == true && LocalPlayAudio == false)
            {
                PlayBeforeStartSound2();
                LocalPlayAudio = true;
            }
            if (PlayBeforeStartSound3Online == true && LocalPlayAudio == false)
            {
                PlayBeforeStartSound3();
                LocalPlayAudio = true;
            }
            if (PlayBeforeStartSound4Online == true && LocalPlayAudio == false)
            {
                PlayBeforeStartSound4();
                LocalPlayAudio = true;
            }

            // Trigger is cleared before the group is shown, so it fires once per raise;
            // MyCoroutine2 hides the attack and defense groups again two seconds later.
            if (EnableAttackSoundGO == true)
            {
                EnableAttackSoundGO = false;
                AttackSoundGroupGO.SetActive(true);
                StartCoroutine(MyCoroutine2());
            }
            // Same one-shot handling for the defense group, sharing the two-second hide of
            // MyCoroutine2.
            if(EnableDefenseSoundGO == true)
            {
                EnableDefenseSoundGO = false;
                DefenseSoundGroupGO.SetActive(true);
                StartCoroutine(MyCoroutine2());
            }
        }
            
        // Remote path: plays the clip whose flag an RPC raised, without sending anything back.
        if (NetView.isMine == false)
        {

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

            // Same fixed order and latch as the owner path, so a remote instance plays at most one
            // clip until MyCoroutine clears the latch one second later.
            if (LocalPlayAudio == false && PlayAttackSound1Online == true)
            {
                PlayerAudioSource.PlayOneShot(AttackSound1);
                // Made visible together with the clip and hidden by MyCoroutine once the second
                // has passed.
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayAttackSound2Online == true)
            {
                PlayerAudioSource.PlayOneShot(AttackSound2);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayAttackSound3Online == true)
            {
                PlayerAudioSource.PlayOneShot(AttackSound3);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayAttackSound4Online == true)
            {
                PlayerAudioSource.PlayOneShot(AttackSound4);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }

            if (LocalPlayAudio == false && PlayDefenseSound1Online == true)
            {
                PlayerAudioSource.PlayOneShot(DefenseSound1);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayDefenseSound2Online == true)
            {
                PlayerAudioSource.PlayOneShot(DefenseSound2);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayDefenseSound3Online == true)
            {
                PlayerAudioSource.PlayOneShot(DefenseSound3);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayDefenseSound4Online == true)
            {
                PlayerAudioSource.PlayOneShot(DefenseSound4);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }

            if (LocalPlayAudio == false && PlayBeforeStartSound1Online == true)
            {
                PlayerAudioSource.PlayOneShot(BeforeStartSound1);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayBeforeStartSound2Online == true)
            {
                PlayerAudioSource.PlayOneShot(BeforeStartSound2);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayBeforeStartSound3Online == true)
            {
                PlayerAudioSource.PlayOneShot(BeforeStartSound3);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
            if (LocalPlayAudio == false && PlayBeforeStartSound4Online == true)
            {
                PlayerAudioSource.PlayOneShot(BeforeStartSound4);
                VoiceGO.SetActive(true);
                LocalPlayAudio = true;
                StartCoroutine(MyCoroutine());
            }
        }  
    }



    /// <summary>
    /// Plays attack 1 locally; on the owner it also calls OnlinePlayAttackSound1 on every peer with
    /// the flag's value at call time, then starts the reset timer.
    /// </summary>
    public virtual void PlayAttackSound1()
    {
        PlayerAudioSource.PlayOneShot(AttackSound1);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayAttackSound1", RPCMode.All, PlayAttackSound1Online);
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayAttackSound2()
    {
        PlayerAudioSource.PlayOneShot(AttackSound2);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayAttackSound2", RPCMode.All, PlayAttackSound2Online);
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayAttackSound3()
    {
        PlayerAudioSource.PlayOneShot(AttackSound3);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayAttackSound3", RPCMode.All, PlayAttackSound3Online);
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayAttackSound4()
    {

        PlayerAudioSource.PlayOneShot(AttackSound4);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayAttackSound4", RPCMode.All, PlayAttackSound4Online);
        StartCoroutine(MyCoroutine());
    }

    // ---------------------------------------------

    public virtual void PlayDefenseSound1()
    {
        // Unlike the attack and before-start variants, the defense methods raise their flag to
        // true on the owner before sending it, so peers always receive true.
        PlayerAudioSource.PlayOneShot(DefenseSound1);
        if (NetView.isMine)
        {
            PlayDefenseSound1Online = true;
            NetView.RPC("OnlinePlayDefenseSound1", RPCMode.All, PlayDefenseSound1Online);
        }
        // Each Play… method starts its own MyCoroutine, so several overlapping timers can run if
        // these are called directly in quick succession.
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayDefenseSound2()
    {
        PlayerAudioSource.PlayOneShot(DefenseSound2);
        if (NetView.isMine)
        {
            PlayDefenseSound2Online = true;
            NetView.RPC("OnlinePlayDefenseSound2", RPCMode.All, PlayDefenseSound2Online);
        }
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayDefenseSound3()
    {
        PlayerAudioSource.PlayOneShot(DefenseSound3);
        if (NetView.isMine)
        {
            PlayDefenseSound3Online = true;
            NetView.RPC("OnlinePlayDefenseSound3", RPCMode.All, PlayDefenseSound3Online);
        }
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayDefenseSound4()
    {
        PlayerAudioSource.PlayOneShot(DefenseSound4);
        if (NetView.isMine)
        {
            PlayDefenseSound4Online = true;
            NetView.RPC("OnlinePlayDefenseSound4", RPCMode.All, PlayDefenseSound4Online);
        }
        StartCoroutine(MyCoroutine());
    }

    // ---------------------

    public virtual void PlayBeforeStartSound1()
    {
        // Like the attack variants, sends the flag's current value rather than setting it first.
        PlayerAudioSource.PlayOneShot(BeforeStartSound1);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayBeforeStartSound1", RPCMode.All, PlayBeforeStartSound1Online);        
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayBeforeStartSound2()
    {
        PlayerAudioSource.PlayOneShot(BeforeStartSound2);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayBeforeStartSound2", RPCMode.All, PlayBeforeStartSound2Online);        
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayBeforeStartSound3()
    {
        PlayerAudioSource.PlayOneShot(BeforeStartSound3);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayBeforeStartSound3", RPCMode.All, PlayBeforeStartSound3Online);        
        StartCoroutine(MyCoroutine());
    }

    public virtual void PlayBeforeStartSound4()
    {
        PlayerAudioSource.PlayOneShot(BeforeStartSound4);
        if (NetView.isMine)
            NetView.RPC("OnlinePlayBeforeStartSound4", RPCMode.All, PlayBeforeStartSound4Online);        
        StartCoroutine(MyCoroutine());
    }

    // ----------------------

    public virtual IEnumerator MyCoroutine()
    {
        // Owner branch: hides the groups after 0.1 s and resets all flags after a further second,
        // about 1.1 s in total, before LocalPlayAudio lets the next sound play.
        if (NetView.isMine)
        {
            // Clearing the triggers first keeps a trigger raised in the meantime from reopening a
            // group that is about to be hidden.
            EnableAttackSoundGO = false;
            EnableDefenseSoundGO = false;
            yield return new WaitForSeconds(0.1f);

            AttackSoundGroupGO.SetActive(false);
            DefenseSoundGroupGO.SetActive(false);
            BeforeStartSoundGroupGO.SetActive(false);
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

            // Releasing the latch last means no new clip can start while the flags are still being
            // cleared.
            LocalPlayAudio = false;
        }
        else
        {
            // Remote branch: there are no groups to hide here, only the flags, the latch and
            // VoiceGO after one second.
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

            LocalPlayAudio = false;

            VoiceGO.SetActive(false);
        }
    }

    public virtual IEnumerator MyCoroutine2()
    {
        // Independent of MyCoroutine; it only hides the attack and defense groups shown by
        // Update's trigger handling, leaving the BeforeStart group as it is.
        yield return new WaitForSeconds(2f);
        AttackSoundGroupGO.SetActive(false);
        DefenseSoundGroupGO.SetActive(false);
    }

    //----------------------------------

    [RPC]
    public virtual void OnlinePlayAttackSound1(bool NewPlayAttackSound1Online) { PlayAttackSound1Online = NewPlayAttackSound1Online; }
    
    /// <summary>
    /// Each RPC handler only stores the received value in the shared static flag; playing happens
    /// later, in the next Update, on whichever instances read that flag.
    /// </summary>
    [RPC]
    public virtual void OnlinePlayAttackSound2(bool NewPlayAttackSound2Online) { PlayAttackSound2Online = NewPlayAttackSound2Online; }

    [RPC]
    public virtual void OnlinePlayAttackSound3(bool NewPlayAttackSound3Online) { PlayAttackSound3Online = NewPlayAttackSound3Online; }

    [RPC]
    public virtual void OnlinePlayAttackSound4(bool NewPlayAttackSound4Online) { PlayAttackSound4Online = NewPlayAttackSound4Online; }

    // VISTOS DESDE EL OTRO JUGADOR ------------------

    [RPC]
    public virtual void OnlinePlayDefenseSound1(bool NewPlayDefenseSound1Online) { PlayDefenseSound1Online = NewPlayDefenseSound1Online; }

    /// <summary>
    /// Same pattern for the defense flags: invoked on every peer by the owner's PlayDefenseSound
    /// methods, which always send true.
    /// </summary>
    [RPC]
    public virtual void OnlinePlayDefenseSound2(bool NewPlayDefenseSound2Online) { PlayDefenseSound2Online = NewPlayDefenseSound2Online; }

    [RPC]
    public virtual void OnlinePlayDefenseSound3(bool NewPlayDefenseSound3Online) { PlayDefenseSound3Online = NewPlayDefenseSound3Online; }
    [RPC]
    public virtual void OnlinePlayDefenseSound4(bool NewPlayDefenseSound4Online) { PlayDefenseSound4Online = NewPlayDefenseSound4Online; }


    // -------

    [RPC]
    public virtual void OnlinePlayBeforeStartSound1(bool NewPlayBeforeStartSound1Online) { PlayBeforeStartSound1Online = NewPlayBeforeStartSound1Online; }

    /// <summary>
    /// Handlers for the before-start flags, fed by the PlayBeforeStartSound methods with the flag's
    /// value at call time.
    /// </summary>
    [RPC]
    public virtual void OnlinePlayBeforeStartSound2(bool NewPlayBeforeStartSound2Online) { PlayBeforeStartSound2Online = NewPlayBeforeStartSound2Online; }

    [RPC]
    public virtual void OnlinePlayBeforeStartSound3(bool NewPlayBeforeStartSound3Online) { PlayBeforeStartSound3Online = NewPlayBeforeStartSound3Online; }

    [RPC]
    public virtual void OnlinePlayBeforeStartSound4(bool NewPlayBeforeStartSound4Online) { PlayBeforeStartSound4Online = NewPlayBeforeStartSound4Online; }

}
