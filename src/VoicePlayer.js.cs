/*
 * Plays one of four voice clips for a player and mirrors it on the other networked peers.
 * VoicePlayer1 and VoicePlayer2 have identical code, but each class has its own static request
 * flags. Other code raises a static PlaySoundN flag. The owning instance (NetView.isMine) picks it
 * up in Update, plays the clip for the locally stored language, moves VoiceGO, broadcasts the
 * matching SendPlaySoundN RPC, and starts MyCoroutine. Non-owner instances play the clip only when
 * that RPC arrives. MyCoroutine hides VoiceGO after 2 s and releases the per-instance
 * PlaySoundOneTime lock 3 s later, so each instance plays at most one voice per 5-second window.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class VoicePlayer1 : MonoBehaviour
{
    /// <summary>
    /// The language is read once, here. Later changes to the preference are not applied to this
    /// instance. A missing key returns 0, which selects the default clips.
    /// </summary>
    public virtual void Start()
    {
        SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
        // Replaces any AudioSource assigned in the inspector with the one on this GameObject.
        PlayerAudioSource = GetComponent<AudioSource>();
    }

    public virtual void Update()
    {
        // Only the owner consumes request flags and broadcasts. Other instances act only through
        // the RPC handlers below.
        if (NetView.isMine)
        {
            // Each branch sets the lock before the next check runs, so at most one clip plays per
            // frame. The checks run in order 1 to 4. For example, if flags 1 and 3 are both set,
            // clip 1 plays and flag 3 is cleared below without playing.
            if (PlaySound1 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound1 = false;
                // Language 0, 1 and 2 choose the default, ENG and ESP clip. Any other value plays
                // nothing, but the lock, the RPC and the coroutine still run.
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound1);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound1ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound1ESP);
                // The owner path only moves VoiceGO; unlike the RPC handlers, it does not call
                // SetActive(true) on it.
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                // RPCMode.All also invokes the handler on the sender. The handler returns early
                // when isMine, so the owner does not play the clip twice. No language is sent, so
                // each receiver plays the clip in its own stored language.
                NetView.RPC("SendPlaySound1",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }

            if (PlaySound2 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound2 = false;
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound2);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound2ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound2ESP);
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                NetView.RPC("SendPlaySound2",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }

            if (PlaySound3 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound3 = false;
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound3);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound3ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound3ESP);
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                NetView.RPC("SendPlaySound3",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }

            if (PlaySound4 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound4 = false;
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound4);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound4ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound4ESP);
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                NetView.RPC("SendPlaySound4",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }
        }

        // Requests raised during the 5-second lock are discarded, not queued. The flags are
        // static, so this clearing affects every instance of this class on this peer, not just
        // this one.
        if (PlaySoundOneTime)
        {
            PlaySound1 = false;
            PlaySound2 = false;
            PlaySound3 = false;
            PlaySound4 = false;
        }
    }

    /// <summary>
    /// Runs on every peer but acts only on non-owner instances. It does not check PlaySoundOneTime,
    /// so two RPCs within 5 s each play and each start their own coroutine. The earlier coroutine
    /// then releases the lock first.
    /// </summary>
    [RPC]
    public virtual void SendPlaySound1()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound1 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound1);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound1ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound1ESP);
            // VoiceGO is activated before it is positioned. MyCoroutine deactivates it 2 s later.
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    [RPC]
    public virtual void SendPlaySound2()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound2 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound2);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound2ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound2ESP);
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    [RPC]
    public virtual void SendPlaySound3()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound3 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound3);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound3ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound3ESP);
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    [RPC]
    public virtual void SendPlaySound4()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound4 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound4);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound4ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound4ESP);
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    /// <summary>
    /// Timeline after a play: at 2 s VoiceGO is hidden, and at 5 s the lock is released, so the
    /// next request can be taken.
    /// </summary>
    public virtual IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds((float)2);
        VoiceGO.SetActive(false);
        yield return new WaitForSeconds((float)3);
        PlaySoundOneTime = false;
    }

    public NetworkView NetView;
    public AudioSource PlayerAudioSource;
    public AudioClip Sound1;
    public AudioClip Sound2;
    public AudioClip Sound3;
    public AudioClip Sound4;
    /// <summary>
    /// Static request flags set by other code and shared by all VoicePlayer1 instances on this
    /// peer. They are not serialized.
    /// </summary>
    [NonSerialized]
    public static bool PlaySound1;
    [NonSerialized]
    public static bool PlaySound2;
    [NonSerialized]
    public static bool PlaySound3;
    [NonSerialized]
    public static bool PlaySound4;
    public AudioClip Sound1ENG;
    public AudioClip Sound2ENG;
    public AudioClip Sound3ENG;
    public AudioClip Sound4ENG;
    public AudioClip Sound1ESP;
    public AudioClip Sound2ESP;
    public AudioClip Sound3ESP;
    public AudioClip Sound4ESP;
    /// <summary>
    /// Per-instance lock. True from the moment a clip plays until MyCoroutine finishes.
    /// </summary>
    public bool PlaySoundOneTime;
    public GameObject VoiceGO;
    /// <summary>
    /// 0, 1 or 2 selects the clip set, as described in Update.
    /// </summary>
    public int SelectedLanguage;
}

/// <summary>
/// Same behaviour as VoicePlayer1. Its PlaySoundN statics are separate fields, so a request raised
/// on one class is never seen by the other.
/// </summary>
[Serializable]
public class VoicePlayer2 : MonoBehaviour
{
    public virtual void Start()
    {
        SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
        PlayerAudioSource = GetComponent<AudioSource>();
    }

    public virtual void Update()
    {
        // As in VoicePlayer1, only the owner polls the flags and sends the RPC.
        if (NetView.isMine)
        {
            // Branch order again gives clip 1 priority and allows a single play per frame.
            if (PlaySound1 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound1 = false;
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound1);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound1ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound1ESP);
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                // The isMine check in the handler keeps the owner from replaying its own
                // broadcast.
                NetView.RPC("SendPlaySound1",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }

            if (PlaySound2 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound2 = false;
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound2);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound2ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound2ESP);
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                NetView.RPC("SendPlaySound2",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }

            if (PlaySound3 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound3 = false;
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound3);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound3ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound3ESP);
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                NetView.RPC("SendPlaySound3",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }

            if (PlaySound4 && !PlaySoundOneTime)
            {
                PlaySoundOneTime = true;
                PlaySound4 = false;
                if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound4);
                if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound4ENG);
                if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound4ESP);
                VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
                NetView.RPC("SendPlaySound4",RPCMode.All);
                StartCoroutine(MyCoroutine());
            }
        }

        // Clears VoicePlayer2's shared flags while this instance is locked, dropping any request
        // made in that window.
        if (PlaySoundOneTime)
        {
            PlaySound1 = false;
            PlaySound2 = false;
            PlaySound3 = false;
            PlaySound4 = false;
        }
    }

    /// <summary>
    /// The RPC name must match the string passed to NetView.RPC, or the call reaches no handler.
    /// </summary>
    [RPC]
    public virtual void SendPlaySound1()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound1 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound1);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound1ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound1ESP);
            // Non-owner peers show VoiceGO here; MyCoroutine hides it after 2 s.
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    [RPC]
    public virtual void SendPlaySound2()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound2 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound2);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound2ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound2ESP);
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    [RPC]
    public virtual void SendPlaySound3()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound3 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound3);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound3ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound3ESP);
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    [RPC]
    public virtual void SendPlaySound4()
    {
        if (!NetView.isMine)
        {
            PlaySoundOneTime = true;
            PlaySound4 = false;
            if (SelectedLanguage == 0) PlayerAudioSource.PlayOneShot(Sound4);
            if (SelectedLanguage == 1) PlayerAudioSource.PlayOneShot(Sound4ENG);
            if (SelectedLanguage == 2) PlayerAudioSource.PlayOneShot(Sound4ESP);
            VoiceGO.SetActive(true);
            VoiceGO.transform.localPosition = new Vector3((float)-5.191e-12, (float)43.9, (float)0.39999);
            StartCoroutine(MyCoroutine());
        }
    }

    /// <summary>
    /// Same 2 s hide plus 3 s lock release as in VoicePlayer1.
    /// </summary>
    public virtual IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds((float)2);
        VoiceGO.SetActive(false);
        yield return new WaitForSeconds((float)3);
        PlaySoundOneTime = false;
    }

    public NetworkView NetView;
    public AudioSource PlayerAudioSource;
    public AudioClip Sound1;
    public AudioClip Sound2;
    public AudioClip Sound3;
    public AudioClip Sound4;
    /// <summary>
    /// Static flags for VoicePlayer2 only, shared by all its instances on this peer.
    /// </summary>
    [NonSerialized]
    public static bool PlaySound1;
    [NonSerialized]
    public static bool PlaySound2;
    [NonSerialized]
    public static bool PlaySound3;
    [NonSerialized]
    public static bool PlaySound4;
    public AudioClip Sound1ENG;
    public AudioClip Sound2ENG;
    public AudioClip Sound3ENG;
    public AudioClip Sound4ENG;
    public AudioClip Sound1ESP;
    public AudioClip Sound2ESP;
    public AudioClip Sound3ESP;
    public AudioClip Sound4ESP;
    public bool PlaySoundOneTime;
    public GameObject VoiceGO;
    public int SelectedLanguage;
}
