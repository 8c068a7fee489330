/*
 * Tracks the second player's life, plays its hit reactions and runs its death sequence. Other code
 * raises the static ContactAnim1 or ContactAnim2 flags. FixedUpdate turns either flag into
 * animation state 11 or 12 in Player2Animations, plays a sound and starts MyAnim, which syncs the
 * life bar from server to clients and clears the flags on a timer. When AtualLife reaches zero the
 * object counts down TimeExit, reports the death to other scripts, strips most of its components
 * and tilts and lifts itself, and MyDeadEffect finally destroys it.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class LifeP2 : MonoBehaviour
{
    public float MaxLife = 100;

    [System.NonSerialized]
    public static float AtualLife = 100;

    public NetworkView NetView;

    public Animator PlayerAnimator;

    public AudioSource ThisAudioSource;
    public AudioClip HitObjectSound;
    public AudioClip DeadSound;
    public AudioClip GoodbyeSound;

    [System.NonSerialized]
    public static bool ContactAnim1;

    [System.NonSerialized]
    public static bool ContactAnim2;

    /// <summary>
    /// Set when a hit is handled and cleared 2.5 s later by MyAnim; while it is set, further
    /// contact flags are ignored.
    /// </summary>
    public bool PlayAudioOneTime;

    public Transform LifeBar;

    [System.NonSerialized]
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
    private float RotateDeadSpeed = 80;
    private float MoveDeadSpeed = 1;
    /// <summary>
    /// Seconds counted down after death, going negative. Example at a 0.02 s fixed step starting
    /// from 2: it drops below 0 after 2 s, when the audio fade and component stripping start, and
    /// below -1 after 3 s, when the tilt and lift start.
    /// </summary>
    public float TimeExit = 2;
    
    // Use this for initialization
    void Start()
    {
        NetView = GetComponent<NetworkView>();
        ThisAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;

        RotateDeadSpeed = 80;
        MoveDeadSpeed = 1;
        Respaw = false;
        ContactAnim1 = false;
        ContactAnim2 = false;
        AtualLife = 100;
        // Finds the bar by name in the scene; if no object is named LifeP2, Find returns null and
        // reading transform throws.
        LifeBar = GameObject.Find("LifeP2").transform;
    }

    void FixedUpdate ()
    {
        // The sound depends on AtualLife at this step: above zero gives the hit sound, zero or
        // below gives the death sound.
        if (ContactAnim1 && Player2Animations.AnimationEstado != 11 && PlayAudioOneTime == false)
        {
            Player2Animations.AnimationEstado = 11;
                PlayAudioOneTime = true;
                if(AtualLife > 0)
                 ThisAudioSource.PlayOneShot(HitObjectSound);

                if (AtualLife <= 0)
                 ThisAudioSource.PlayOneShot(DeadSound);

           StartCoroutine( MyAnim() );
        }

        if (ContactAnim2 && Player2Animations.AnimationEstado != 12 && PlayAudioOneTime == false)
        {
            Player2Animations.AnimationEstado = 12;
                PlayAudioOneTime = true;

                if (AtualLife > 0)
                 ThisAudioSource.PlayOneShot(HitObjectSound);

                if (AtualLife <= 0)
                 ThisAudioSource.PlayOneShot(DeadSound);

            StartCoroutine( MyAnim() );
        }

        // Nothing in this class sets Dead back to false, so once life reaches zero the death
        // sequence always runs to the end.
        if (AtualLife <= 0)
        {
            AtualLife = 0;
            Dead = true;
        }



        if (Dead == true)
        {
            TimeExit -= Time.fixedDeltaTime;

            Player2Movement.IsDead = true;
            OnlineEndGameFA.Player2Dead = true;
        }

        // Translate works in local space, so once the body is tilted the upward move follows the
        // tilted axis.
        if(Dead == true && TimeExit < -1)
        {
            MyOnlineNameGO.SetActive(false);

            if (transform.rotation.eulerAngles.x < 90)      //Rotaciona até virar de vez
            {
                var NewRotateX = transform.rotation.eulerAngles.x;
                NewRotateX += RotateDeadSpeed * Time.fixedDeltaTime;

                var Rot = transform.rotation;
                var Ang = Rot.eulerAngles;
                Ang.x = NewRotateX;
                Rot.eulerAngles = Ang;
                transform.rotation = Rot;
            }
           transform.Translate(0, MoveDeadSpeed * Time.fixedDeltaTime, 0);
        }
        
        // Volume falls by 0.2 per second, so a full volume of 1 reaches zero five seconds after
        // TimeExit crosses zero.
        if (Dead == true && TimeExit < 0)
            ThisAudioSource.volume -= 0.2f * Time.fixedDeltaTime;

        if (Dead == true && CallDeadEffect == false && TimeExit < 0)
        {
            ThisAudioSource.PlayOneShot(GoodbyeSound);
            PlayerAnimator.SetTrigger("FADead");

            // Removes every component except the listed types, keeping this script, networking,
            // transform, animator, audio and mesh for the rest of the sequence.
            var _nameScripts = GetComponents(typeof(Component));
            for (int _i = 0; _i < _nameScripts.Length; _i++)
            {
                if (!(_nameScripts[_i] is MeshFilter) && !(_nameScripts[_i] is LifeP2) && !(_nameScripts[_i] is NetworkView) && !(_nameScripts[_i] is Transform) && !(_nameScripts[_i] is Animator) && !(_nameScripts[_i] is AudioSource))
                    Destroy(_nameScripts[_i]);
            }

            StartCoroutine( MyDeadEffect() );
            CallDeadEffect = true;
        }
    }

    /// <summary>
    /// Only clients apply the value. The bar's x scale is life over MaxLife, so 40 of 100 gives
    /// 0.4.
    /// </summary>
    [RPC]
    void MyAtualLife(float NewAtualLife)
    {
        if (Network.isClient)
        {
            AtualLife = NewAtualLife;
            var _MyLife = NewAtualLife / MaxLife;
            var _Scale = LifeBar.transform.localScale;
            _Scale.x = _MyLife;
            LifeBar.transform.localScale = _Scale;
        }
    }

    IEnumerator MyAnim()
    {
        // The server owns the life value: it redraws its own bar and pushes the value to all other
        // peers through MyAtualLife.
        if (Network.isServer)
        {
            var _MyLife = AtualLife / MaxLife;
            var _Scale = LifeBar.transform.localScale;
            _Scale.x = _MyLife;
            LifeBar.transform.localScale = _Scale;
            NetView.RPC("MyAtualLife", RPCMode.Others, AtualLife);
        }
        
        // A client redraws from its own current AtualLife.
        if (Network.isClient)
            MyAtualLife(AtualLife);

        VoiceSoundsP2.EnableDefenseSoundGO = true;
        
        // Timeline: the contact flags clear at 1 s, Respaw at 2 s and the hit gate at 2.5 s.
        yield return new WaitForSeconds(1);
        ContactAnim1 = false;
        ContactAnim2 = false;
        yield return new WaitForSeconds(1);
        Respaw = false;
        yield return new WaitForSeconds(0.5f);
        PlayAudioOneTime = false;
    }

    IEnumerator MyDeadEffect()
    {
        // After 1.5 s MoveDeadSpeed rises to 25, which speeds up the lift in FixedUpdate. After 5
        // more seconds the camera scripts are told the player is dead, and the object is destroyed
        // a tenth of a second later.
        JetPackGO.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        MoveDeadSpeed = 25;
        RotateDeadSpeed = 15;
        yield return new WaitForSeconds(5);

        CameraLookTest.PlayerDead = true;
        CAFCamera.PlayerDead = true;
        yield return new WaitForSeconds(0.1f);

        Destroy(gameObject);
    }
}
