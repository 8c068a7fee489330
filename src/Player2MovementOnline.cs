/*
 * Drives one networked runner that moves forward on its own once an online match has started. It
 * also handles turning, jumping, wall and fall slowdowns, animation states, footstep and voice
 * audio, and the death sequences. FixedUpdate holds nearly all the logic. The owning client runs
 * the physics and input branch and broadcasts Level, Atualspeed and IsDead through the OnlineLevel
 * RPC; every copy then reads those values to drive animator speed and footsteps. Many flags are
 * static, so every instance in the scene reads and writes the same copy, and Start resets them.
 * Once IsDead is set, an OnlineDeadStatus RPC picks the ordinary, water or explosion death branch,
 * and the ordinary and explosion branches end in a coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityScript;
using System;
using System.Linq;
using UnityScript.Lang;
using Boo.Lang;
using Boo;

/// <summary>
/// Component for the second player's online avatar; the fields are mostly inspector references and
/// tuning values, and the static flags are shared with other scripts and other instances of this
/// class.
/// </summary>
[System.SerializableAttribute()]
public class Player2MovementOnline : MonoBehaviour
{
    public NetworkView NetView;
    /// <summary>
    /// Start forces this to 1, and the four turn methods act only when it equals 1.
    /// </summary>
    public int MyClientNumber = 1;
    public Text LevelText;
    /// <summary>
    /// 1 means joystick steering by angle, 0 means button steering toward the yaw limits; Start
    /// reads it from PlayerPrefs only on the owner and only when a LeftJoystick object exists.
    /// </summary>
    public int ControlType;
    /// <summary>
    /// Sets the speed ceiling: at Level 1 MaxSpeed equals MinSpeed, and each level above 1 adds 0.1
    /// once the runner has reached MinSpeed.
    /// </summary>
    public int Level = 1;
    public float MaxSpeed;
    public float MinSpeed = 7;
    public int SpeedRotation = 3;
    /// <summary>
    /// Yaw bounds in degrees; FixedUpdate clamps the body's Y Euler angle into this range and
    /// ChangeRotationRange widens it.
    /// </summary>
    public float MinRotationAngleY = 230;
    public float MaxRotationAngleY = 310;
    public bool GameStarted;
    public GameObject GameControlOnLineGO;
    public Vector3 MaxRotation;
    public Vector3 MinRotation;
    public bool RotationForRight;
    public bool RotationForLeft;
    public AudioSource FootStepAudioSource;
    /// <summary>
    /// Footstep cycle timer. It starts at 1 and counts down, and the step sound is enabled only
    /// while it lies strictly between 0.6 and 1.
    /// </summary>
    public float TimeFootStepTime = 1;
    public Animator PlayerAnimator;
    public Rigidbody ThisRigidbody;
    public Joystick moveJoystick;
    public float ChangeSpeedPlayerJoystick = 0.525f;
    public Transform cameraTransform;
    public Transform CenterofMass;
    /// <summary>
    /// Forward speed in units per second along local Z; the owner computes it and the RPC copies it
    /// to the other instances.
    /// </summary>
    public float Atualspeed;
    public float jumpSpeed = 10;
    public float angle;
    public float inAirMultiplier = 0.25f;
    public Vector2 rotationSpeed = new Vector2(50, 25);
    public Animator animator;
    public bool CaiuDeFrente;
    public bool CaiuDeCosta;
    Transform thisTransform;
    CharacterController character;
    Vector3 velocity;
    bool canJump = true;
    public bool RoundStartNow;
    public Vector3 movement;
    /// <summary>
    /// Static fields below are shared by every instance of this class, so a change made on one
    /// player's object is seen by all of them.
    /// </summary>
    public static float speed = 4;
    public static bool MovementType1;
    public static bool MovementType2;
    public static bool IsRunning;
    public float distToGround;
    public Collider ThisCollider;
    /// <summary>
    /// Grounded flag from the downward raycast; it gates jumping, turning and most animation
    /// choices.
    /// </summary>
    public static bool EstaNoChao;
    public static bool Jump;
    public bool EquilibrarParaTras;
    public bool EquilibrarParaFrente;
    public bool EquilibrarParaDireita;
    public bool EquilibrarParaEsquerda;
    public static bool CanTurn;
    public static bool IsTakeObject;
    public static bool IsTakeFlag;
    public static bool IsDropFlag;
    public static bool IsThrowObject;
    public static bool IsDown;
    public static bool IsDead;
    public bool InWater;
    public bool InExplosion;
    public static bool IsStoppedStamina;
    public static bool IsWalkingStamina;
    public static bool IsRunningStamina;
    /// <summary>
    /// Jump wind-up timer. Jump force is applied once it drops below 0.7, which takes 0.3 seconds
    /// of grounded fixed steps.
    /// </summary>
    public float JumpTime = 1;
    public GameObject ColliderArena;
    public RaycastHit Colidido;
    public Transform RayTrans;
    public bool HitWall;
    public GameObject JetPackGO;
    public GameObject MyOnlineNameGO;
    public bool Dead;
    public bool CallDeadEffect;
    /// <summary>
    /// Pitch speed in degrees per second and rise speed in units per second for the ordinary death
    /// float; MyDeadEffect raises the rise speed and lowers the pitch speed partway through.
    /// </summary>
    float RotateDeadSpeed = 80;
    float MoveDeadSpeed = 1;
    /// <summary>
    /// Death timer starting at 2. The death branches count it down and use thresholds of 1.8, 0, -1
    /// and -5 to stage the sequence.
    /// </summary>
    public float TimeExit = 2;
    public GameObject CameraDirectionGO;
    public AudioSource ThisAudioSource;
    public AudioClip HitObjectSound;
    public AudioClip HitObjectSound2;
    public AudioClip HitObjectSound3;
    public AudioClip HitObjectSound4;
    public AudioClip HitObjectSound2ENG;
    public AudioClip HitObjectSound3ENG;
    public AudioClip HitObjectSound4ENG;
    public AudioClip HitObjectSound2ESP;
    public AudioClip HitObjectSound3ESP;
    public AudioClip HitObjectSound4ESP;
    public AudioClip GoodbyeSound;
    public AudioClip GoodbyeSoundENG;
    public AudioClip GoodbyeSoundESP;
    public AudioClip NextLevelSound;
    public bool PlayAudioOneTime;
    /// <summary>
    /// Chosen once in Start from 0 to 3; SecondSound maps it to one of the three hit-voice clip
    /// sets.
    /// </summary>
    public int RandomSound;
    public AudioClip SplashWater;
    public bool PlaySplashWaterOneTime;
    public bool PlayAudioHitObjectOneTime;
    /// <summary>
    /// Language index read from PlayerPrefs: 0, 1 and 2 pick the default, ENG and ESP clips, and
    /// any other value plays no voice clip.
    /// </summary>
    public int SelectedLanguage;

    public virtual void Start () 
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, so the default clips are used in
        // that case.
        SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");

        NetView = GetComponent<NetworkView>();
        MyClientNumber = 1;
        // Integer Random.Range excludes its upper bound, so this yields 0, 1, 2 or 3.
        RandomSound = UnityEngine.Random.Range(0, 4);
        GameControlOnLineGO = GameObject.Find("GameControlOnline");
        ColliderArena = GameObject.Find("FightArenaRound0");
        // These are static, so each instance's Start resets them for every player in the scene.
        IsDead = false;
        IsStoppedStamina = true;
        IsWalkingStamina = false;
        IsRunningStamina = false;
        IsThrowObject = false;
        IsTakeObject = false;
        IsTakeFlag = false;
        IsDropFlag = false;
        CanTurn = true;
        // Half the collider's height; the ground raycast reaches this far plus 0.1 below the
        // pivot.
        distToGround = ThisCollider.bounds.extents.y;
        MovementType1 = true;
        EstaNoChao = true;
        IsRunning = true;
        Jump = false;

        if (NetView.isMine)
        {
            if (GameObject.Find("LeftJoystick"))
            {
                ControlType = PlayerPrefs.GetInt("ControlTypeSelected");
                // The component is looked up by type name string and cast, so moveJoystick stays
                // unassigned when no LeftJoystick object exists.
                moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
            }
        }
    }
    
    /// <summary>
    /// Points the body along the horizontal part of the CharacterController velocity and ignores
    /// speeds of 0.1 or less so small drift does not spin it; it reads the character and
    /// thisTransform fields.
    /// </summary>
    public virtual void FaceMovementDirection()
    {
        Vector3 _localVelocity = character.velocity;
        _localVelocity.y = 0;
        if (!( _localVelocity.magnitude <= 0.1f))
        {
            thisTransform.forward = _localVelocity.normalized;
        }
    }

    /// <summary>
    /// Disables the joystick and then this component, which stops FixedUpdate for this instance.
    /// </summary>
    public virtual void OnEndGame()
    {
        moveJoystick.Disable();
        enabled = false;
    }

    public virtual void FixedUpdate()
    {
        
        // The owner sends its Level, speed and IsDead to all peers, itself included, with
        // RPCMode.All. Non-owners call OnlineLevel with their own current values, so their state
        // changes only when the owner's RPC arrives.
        if (Network.isClient)
        {
            if (NetView.isMine)
            {
                NetView.RPC("OnlineLevel", RPCMode.All, Level, Atualspeed, IsDead);
            }
            else
            {
                OnlineLevel(Level, Atualspeed, IsDead);
            }
        }

        // During the pre-start countdown a stationary runner gets the waiting trigger; this runs
        // on every instance and every fixed step until the match starts.
        if (!((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineStarted && ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).StartCountTime && Atualspeed == 0)
                    {
                        PlayerAnimator.SetTrigger("OLYBeforeStart");
                    }

        if (IsDead == false)
        {
            if (((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineStarted)
            {

                // Scales playback while in the Running state. For example, MaxSpeed 7.5 with
                // MinSpeed 7 plays at about 1.07 times normal, and at or below MinSpeed it plays
                // at 1.
                if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Running"))
                {
                    if (Atualspeed > MinSpeed)
                    {
                        PlayerAnimator.speed = Atualspeed / MinSpeed;
                    }
                    else
                    {
                        PlayerAnimator.speed = 1;
                    }
                }
                else
                {
                    PlayerAnimator.speed = 1;
                }

                // Footstep timing works on every copy because Atualspeed is synced. Walking speeds
                // drain the timer at 1 per second and faster speeds at 2 per second, so running
                // falls from 1 to below 0.6 in 0.2 seconds and the timer then resets to 1.
                if (Atualspeed == 0)
                {
                    TimeFootStepTime = 1;
                }

                if (Atualspeed > 0 && Atualspeed <= 1.5f)
                {
                    TimeFootStepTime -= Time.fixedDeltaTime;
                }

                if (Atualspeed > 1.5f)
                {
                    TimeFootStepTime -= 2 * Time.fixedDeltaTime;
                }

                // Values below 0.6 wrap back to 1, which keeps the timer cycling inside the 0.6 to
                // 1 window.
                if (TimeFootStepTime >= 0.6f)
                {

                }
                else
                {
                    TimeFootStepTime = 1;
                }

                // The audio source is on only inside the open interval (0.6, 1), so it is off
                // while standing still, where the timer is held at 1, and on right after each
                // reset once the timer starts to drain.
                if (TimeFootStepTime >= 1)
                {
                    FootStepAudioSource.enabled = false;
                }
                else
                {
                    if (TimeFootStepTime <= 0.6f)
                    {
                        FootStepAudioSource.enabled = false;
                    }
                    else
                    {
                        FootStepAudioSource.enabled = true;
                    }
                }


                // Everything from here to the end of the alive branch runs only on the owning
                // instance. Remote copies get speed from the RPC and their position from whatever
                // syncs the transform.
                if (NetView.isMine)
                {
                    bool inFront;

                    ///colisao do player com a parede
                    inFront = Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f);

                    // Only the arena collider counts as a wall, and only when neither
                    // TakeObject.Pegou nor CaptureTheFlagP1.PegouFlag is set. Contact brakes at 9
                    // units per second each second and cancels a pending jump.
                    if (inFront)
                    {
                        if (Colidido.transform.gameObject == ColliderArena && TakeObject.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
                        {
                            Atualspeed = Atualspeed - 9 * Time.fixedDeltaTime;
                            HitWall = true;
                            Player2AnimationsOnline.AnimationEstado = 10;
                            Jump = false;
                        }
                        else
                        {
                            HitWall = false;
                        }
                    }
                    else
                    {
                        HitWall = false;
                    }


                    // While IsDown is set on the ground away from a wall, speed drains at 9 per
                    // second; the next block clears IsDown as soon as the runner is carrying,
                    // airborne or at a wall.
                    if (IsDown == true)
                    {
                        if (TakeObject.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
                        {
                            if (EstaNoChao == true)
                            {
                                if (HitWall == false)
                                {
                                    Atualspeed = Atualspeed - 9 * Time.fixedDeltaTime;
                                    Player2AnimationsOnline.AnimationEstado = 9;
                                }
                            }
                        }
                    }


                    if (TakeObject.Pegou == true || CaptureTheFlagP1.PegouFlag == true || EstaNoChao == false || HitWall == true)
                    {
                        IsDown = false;
                    }



                    // Stationary and moving jumps pick different animation states; both need
                    // ground, no wall and empty hands.
                    if (Jump == true && Atualspeed == 0)
                    {
                        if (EstaNoChao == true)
                        {
                            if (HitWall == false)
                            {
                                if (TakeObject.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
                                {
                                    Player2AnimationsOnline.AnimationEstado = 7;
                                }
                            }
                        }
                    }

                    if (Jump == true && Atualspeed != 0)
                    {
                        if (EstaNoChao == true)
                        {
                            if (HitWall == false)
                            {
                                if (TakeObject.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
                                {
                                    Player2AnimationsOnline.AnimationEstado = 8;
                                }
                            }
                        }
                    }

                    // The wind-up timer only counts down while all jump conditions hold, so a
                    // blocked jump freezes the timer instead of resetting it.
                    if (Jump == true)
                    {
                        if (EstaNoChao == true)
                        {
                            if (HitWall == false)
                            {
                                if (TakeObject.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
                                {
                                    JumpTime -= Time.fixedDeltaTime;
                                }
                            }
                        }
                    }
                    // This check does not test Jump, so once JumpTime is below 0.7 the upward
                    // velocity is set again on each step until the runner leaves the ground and
                    // the block below resets JumpTime to 1.
                    if (JumpTime < 0.7f)
                    {
                        if (HitWall == false)
                        {
                            if (TakeObject.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
                            {
                                Vector3 jumpVelocity = ThisRigidbody.velocity;
                                jumpVelocity.y = jumpSpeed;
                                ThisRigidbody.velocity = jumpVelocity;
                            }
                        }
                    }
                    if (TakeObject.Pegou == true || CaptureTheFlagP1.PegouFlag == true)
                    {
                        Jump = false;
                    }

                    // Leaving the ground ends the jump and rearms the timer. This uses the
                    // grounded flag from the previous step, because the raycast below updates it
                    // afterwards.
                    if (EstaNoChao == false)
                    {
                        Jump = false;
                        JumpTime = 1;
                        Player2AnimationsOnline.AnimationEstado = 0;
                    }

                    // On the ground, rotation is frozen so physics cannot tip the body; in the air
                    // it is unfrozen.
                    if (Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f))
                    {
                        EstaNoChao = true;
                        ThisRigidbody.freezeRotation = true;
                    }
                    else
                    {
                        EstaNoChao = false;
                        ThisRigidbody.freezeRotation = false;
                    }


                    // Turning needs all of these at once: height at or below 5.92, CanTurn,
                    // IsRunning, not down, LifeP1.Respaw false, not throwing, grounded, and
                    // ownership.
                    if (transform.position.y <= 5.92f)
                    {
                        if (CanTurn == true)
                        {
                            if (IsRunning == true)
                            {
                                if (IsDown == false)
                                {
                                    if (LifeP1.Respaw == false)
                                    {
                                        if (IsThrowObject == false)
                                        {
                                            if (EstaNoChao == true)
                                            {
                                                if (NetView.isMine)
                                                {
                                                    if (ControlType == 1)
                                                    {
                                                        // With the stick deflected, yaw moves toward the
                                                        // last computed angle by a Slerp fraction of
                                                        // SpeedRotation times the frame delta, which gives
                                                        // an eased turn rather than a fixed rate.
                                                        if (moveJoystick.position.x != 0 || moveJoystick.position.y != 0)
                                                        {
                                                            Vector3 newRotation = new Vector3(transform.rotation.x, angle, transform.rotation.z);
                                                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(newRotation), SpeedRotation * Time.deltaTime);
                                                        }

                                                        if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0)
                                                        {
                                                            float v = transform.rotation.eulerAngles.y;
                                                            Quaternion  tempVar = transform.rotation;
                                                            Vector3  tempVar2 = tempVar.eulerAngles;
                                                            tempVar2.y = v;
                                                            tempVar.eulerAngles = tempVar2;
                                                            transform.rotation = tempVar;
                                                        }

                                                        if (moveJoystick.position.x != 0 || moveJoystick.position.y != 0)
                                                        {
                                                            if (EstaNoChao == true)
                                                            {
                                                                if (CanTurn == true)
                                                                {
                                                                    // Both Atan2 arguments are scaled by the same
                                                                    // positive step, so the result depends only on the
                                                                    // stick direction. For example, stick (0, -1) gives
                                                                    // Atan2(1, 0), which is 90 degrees.
                                                                    angle = Mathf.Atan2(-moveJoystick.position.y * Time.fixedDeltaTime, moveJoystick.position.x * Time.fixedDeltaTime) * 180 / Mathf.PI;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Button steering eases toward MaxRotationAngleY
                                                    // while turning right, toward MinRotationAngleY
                                                    // while turning left, and back to 270 when neither
                                                    // is held. With both held, both Slerps run and the
                                                    // left one is applied last.
                                                    if (ControlType == 0)
                                                    {
                                                        MaxRotation = new Vector3(transform.rotation.x, MaxRotationAngleY, transform.rotation.z);
                                                        MinRotation = new Vector3(transform.rotation.x, MinRotationAngleY, transform.rotation.z);
                                                        if (RotationForRight == true)
                                                        {
                                                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(MaxRotation), SpeedRotation * Time.deltaTime);
                                                        }
                                                        if (RotationForLeft == true)
                                                        {
                                                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(MinRotation), SpeedRotation * Time.deltaTime);
                                                        }
                                                        if (RotationForRight == false && RotationForLeft == false)
                                                        {
                                                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0, 270, 0)), SpeedRotation * Time.deltaTime);
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Automatic forward acceleration of 4 units per second each second, applied
                    // only between match start and match end.
                    if (((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineStarted)
                    {
                        if (!((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineEnded)
                        {
                            Atualspeed = Atualspeed + 4 * Time.fixedDeltaTime;
                        }
                    }

                    // CanTurn is computed from this step's yaw before clamping. A yaw of 320 sets
                    // it false and is clamped to 310, so turning is skipped on the next step and
                    // allowed again once 310 reads as inside the inclusive range.
                    if (transform.rotation.eulerAngles.y >= MinRotationAngleY)
                    {
                        if (transform.rotation.eulerAngles.y <= MaxRotationAngleY)
                        {
                            CanTurn = true;
                        }
                        else
                        {
                            CanTurn = false;
                        }
                    }
                    else
                    {
                        CanTurn = false;
                    }

                    // Clamps the Y Euler angle to the bounds; rewriting the whole Euler vector
                    // keeps X and Z as Unity reports them.
                    if (transform.rotation.eulerAngles.y <= MinRotationAngleY)
                    {
                        float v = MinRotationAngleY;
                        Quaternion  tempVar3 = transform.rotation;
                        Vector3  tempVar4 = tempVar3.eulerAngles;
                        tempVar4.y = v;
                        tempVar3.eulerAngles = tempVar4;
                        transform.rotation = tempVar3;
                    }

                    if (transform.rotation.eulerAngles.y >= MaxRotationAngleY)
                    {
                        float v = MaxRotationAngleY;
                        Quaternion  tempVar5 = transform.rotation;
                        Vector3  tempVar6 = tempVar5.eulerAngles;
                        tempVar6.y = v;
                        tempVar5.eulerAngles = tempVar6;
                        transform.rotation = tempVar5;
                    }

                    // Throwing stops forward motion outright, while the speed caps and the drag
                    // below only limit it.
                    if (IsThrowObject == true || IsDead == true)
                    {
                        Atualspeed = 0;
                    }

                    // Airborne drag of 1.6 per second is smaller than the 4 per second
                    // acceleration, so a running runner still gains a net 2.4 per second in the
                    // air.
                    if (EstaNoChao == false)
                    {
                        Atualspeed = Atualspeed - 1.6f * Time.fixedDeltaTime;
                    }


                    // Example: at Level 5 the cap becomes 5 × 0.1 + 7 = 7.5 once speed reaches
                    // MinSpeed. Below MinSpeed at levels above 1, MaxSpeed keeps whatever value it
                    // last held.
                    if (Level > 1)
                    {
                        if (Atualspeed >= MinSpeed)
                        {
                            MaxSpeed = Level * 0.1f + MinSpeed;
                        }
                    }
                    if (Level == 1)
                    {
                        MaxSpeed = MinSpeed;
                    }

                    if (Atualspeed >= MaxSpeed)
                    {
                        Atualspeed = MaxSpeed;
                    }

                    // Walking on the ground, or carrying an object or the flag anywhere, caps
                    // speed at 1.5, which keeps the speed inside the walking animation band below.
                    if (IsRunning == false && EstaNoChao == true || TakeObject.Pegou == true || CaptureTheFlagP1.PegouFlag == true)
                    {
                        if (Atualspeed >= 1.5f)
                        {
                            Atualspeed = 1.5f;
                        }
                    }

                    // A pitch near 90 or 270 degrees means the body has tipped far over, so
                    // movement stops and all four balance flags are cleared.
                    if ((transform.rotation.eulerAngles.x >= 60 && transform.rotation.eulerAngles.x <= 105) || (transform.rotation.eulerAngles.x >= 240 && transform.rotation.eulerAngles.x <= 285))
                    {
                        Atualspeed = 0;
                        EquilibrarParaTras = false;
                        EquilibrarParaFrente = false;
                        EquilibrarParaDireita = false;
                        EquilibrarParaEsquerda = false;
                    }

                    // Braking terms can push speed below zero, so it is floored here before the
                    // translation.
                    if (Atualspeed <= 0)
                    {
                        Atualspeed = 0;
                    }

                    if (Atualspeed > 0)
                    {
                        // Movement is a direct transform translation along the local forward axis,
                        // not a force on the Rigidbody.
                        transform.Translate(0, 0, Atualspeed * Time.fixedDeltaTime);
                    }

                    // Parado. Animação Ativa ESTÁTICA   \\

                    if (Atualspeed == 0)
                    {
                        // The idle state needs no jump, no fall, no wall and no LifeP1 contact
                        // animation, and it is skipped during flag pickup or drop so those
                        // animations are not overwritten.
                        if (Jump == false)
                        {
                            if (IsDown == false)
                            {
                                if (HitWall == false)
                                {
                                    if (LifeP1.ContactAnim1 == false)
                                    {
                                        if (LifeP1.ContactAnim2 == false)
                                        {
                                            IsStoppedStamina = true;
                                            IsWalkingStamina = false;
                                            IsRunningStamina = false;

                                            if (IsTakeFlag == false && IsDropFlag == false)
                                            {
                                                Player2AnimationsOnline.AnimationEstado = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Andando. Animação Ativa ANDAR   \\
                    if (Atualspeed > 0 && Atualspeed <= 1.5f)
                    {
                        // The walking band is (0, 1.5]. Empty hands, an object and the flag each
                        // choose a different walk state, and all three mark the walking stamina
                        // flag.
                        if (Jump == false)
                        {
                            if (EstaNoChao == true)
                            {
                                if (LifeP1.ContactAnim1 == false)
                                {
                                    if (LifeP1.ContactAnim2 == false)
                                    {
                                        if (TakeObject.Pegou == false && CaptureTheFlagP1.PegouFlag == false)
                                        {
                                            Player2AnimationsOnline.AnimationEstado = 1;

                                            IsStoppedStamina = false;
                                            IsWalkingStamina = true;
                                            IsRunningStamina = false;
                                        }


                                        if (TakeObject.Pegou == true)
                                        {
                                            IsStoppedStamina = false;
                                            IsWalkingStamina = true;
                                            IsRunningStamina = false;
                                            Player2AnimationsOnline.AnimationEstado = 5;
                                        }

                                        if (CaptureTheFlagP1.PegouFlag == true)
                                        {
                                            if (IsDropFlag == false)
                                            {
                                                IsStoppedStamina = false;
                                                IsWalkingStamina = true;
                                                IsRunningStamina = false;
                                                Player2AnimationsOnline.AnimationEstado = 15;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Correndo. Animação Ativa CORRER   \\
                    if (Atualspeed > 1.5f)
                    {
                        // Running states split at speed 9. With MinSpeed 7, MaxSpeed only reaches
                        // 9 from Level 20 upward (20 × 0.1 + 7).
                        if (Atualspeed < 9)
                        {
                            if (Jump == false)
                            {
                                if (EstaNoChao == true)
                                {
                                    if (LifeP1.ContactAnim1 == false)
                                    {
                                        if (LifeP1.ContactAnim2 == false)
                                        {
                                            IsStoppedStamina = false;
                                            IsWalkingStamina = false;
                                            IsRunningStamina = true;
                                            Player2AnimationsOnline.AnimationEstado = 2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (Atualspeed >= 9)
                    {
                        if (Jump == false)
                        {
                            if (EstaNoChao == true)
                            {
                                if (LifeP1.ContactAnim1 == false)
                                {
                                    if (LifeP1.ContactAnim2 == false)
                                    {
                                        IsStoppedStamina = false;
                                        IsWalkingStamina = false;
                                        IsRunningStamina = true;
                                        Player2AnimationsOnline.AnimationEstado = 21;
                                    }
                                }
                            }
                        }
                    }

                    // Builds a flattened, normalized direction plus velocity and gravity, scaled
                    // by the frame delta.
                    movement.y = 0;
                    movement.Normalize();
                    movement = (movement + velocity);
                    movement = (movement + Physics.gravity);
                    movement = (movement * Time.deltaTime);
                }
            }
        }
        if (IsDead == true)
        {
            // Same sync pattern as OnlineLevel: the owner broadcasts which death kind applies and
            // other copies call the RPC with their own values.
            if (Network.isClient)
            {
                if (NetView.isMine)
                {
                    NetView.RPC("OnlineDeadStatus", RPCMode.All, InWater, InExplosion);
                }
                else
                {
                    OnlineDeadStatus(InWater, InExplosion);
                }
            }

            // Ordinary death, neither water nor explosion. The camera is detached and aims at the
            // body while TimeExit lies strictly between -5 and 2, and leftover speed drains at 5
            // per second.
            if (InWater == false)
            {
                if (InExplosion == false)
                {
                    PlayerAnimator.speed = 1;

                    TimeExit -= Time.fixedDeltaTime;
                    CameraDirectionGO.transform.parent = null;
                    if (TimeExit >= 2)
                    {

                    }
                    else
                    {
                        if (TimeExit <= -5)
                        {

                        }
                        else
                        {
                            CameraDirectionGO.transform.LookAt(transform);
                        }
                    }
                    Atualspeed = Atualspeed - 5 * Time.fixedDeltaTime;
                    if (TimeExit >= 2)
                    {

                    }
                    else
                    {
                        // After 0.2 seconds of dying the death animation state is set and the walk
                        // and run bools are cleared; this repeats on every later step.
                        if (TimeExit <= 1.8f)
                        {
                            Player2AnimationsOnline.AnimationEstado = 12;
                            PlayerAnimator.SetBool("Walking", false);
                            PlayerAnimator.SetBool("Running", false);
                        }
                    }
                    if (Atualspeed <= 0)
                    {
                        Atualspeed = 0;
                    }
                    // Once TimeExit falls below -1, three seconds in, the name tag hides and the
                    // body pitches up toward 30 degrees while rising.
                    if (TimeExit < -1)
                    {
                        MyOnlineNameGO.SetActive(false);

                        
                        if (transform.rotation.eulerAngles.x < 30)
                        {
                            float x = transform.rotation.eulerAngles.x + RotateDeadSpeed * Time.fixedDeltaTime;
                            Quaternion tempVar7 = transform.rotation;
                            Vector3 tempVar8 = tempVar7.eulerAngles;
                            tempVar8.x = x;
                            tempVar7.eulerAngles = tempVar8;
                            transform.rotation = tempVar7;
                        }

                        transform.Translate(0, MoveDeadSpeed * Time.fixedDeltaTime, 0);
                    }

                    // Volume fades at 0.2 per second from TimeExit 0 onward, so a full-volume
                    // source goes silent after 5 more seconds.
                    if (TimeExit < 0)
                    {
                        ThisAudioSource.volume = ThisAudioSource.volume - 0.2f * Time.fixedDeltaTime;

                        // CallDeadEffect makes this block run once: it plays the goodbye clip for
                        // the language, fires the death trigger and strips components.
                        if (CallDeadEffect == false)
                        {
                            if (SelectedLanguage == 0)
                            {
                                ThisAudioSource.PlayOneShot(GoodbyeSound);
                            }

                            if (SelectedLanguage == 1)
                            {
                                ThisAudioSource.PlayOneShot(GoodbyeSoundENG);
                            }

                            if (SelectedLanguage == 2)
                            {
                                ThisAudioSource.PlayOneShot(GoodbyeSoundESP);
                            }


                            PlayerAnimator.SetTrigger("FADead");

                            // Removes every component except the mesh filter, this script, the
                            // network view, transform, animator and audio source, so colliders,
                            // rigidbodies and other scripts go away while movement, sync,
                            // animation and sound keep working.
                            foreach (Component cmps in GetComponents(typeof(Component)))
                            {
                                if ((!(cmps is MeshFilter) && !(cmps is Player2MovementOnline) && !(cmps is NetworkView) && !(cmps is Transform)) && !(cmps is Animator) && !(cmps is AudioSource)) {
                                   Destroy(cmps);
                                }          
                            }
                        
                            StartCoroutine(MyDeadEffect());
                            CallDeadEffect = true;
                        }
                    }
                }

            }

            // A water death without an explosion only detaches the camera and sets the water death
            // state on each step; TimeExit does not run here.
            if (InWater == true)
            {
                if (InExplosion == false) {
                    CameraDirectionGO.transform.parent = null;
                    Player2AnimationsOnline.AnimationEstado = 13;
                }

            }

            // Explosion death takes priority in behaviour, even when InWater is also set. The
            // goodbye clip plays once, guarded by PlayAudioOneTime, and the volume fades as in the
            // ordinary death.
            if (InExplosion == true)
            {
                if (PlayAudioOneTime == false)
                {
                    PlayAudioOneTime = true;

                    if (SelectedLanguage == 0)
                    {
                        ThisAudioSource.PlayOneShot(GoodbyeSound);
                    }

                    if (SelectedLanguage == 1)
                    {
                        ThisAudioSource.PlayOneShot(GoodbyeSoundENG);
                    }

                    if (SelectedLanguage == 2)
                    {
                        ThisAudioSource.PlayOneShot(GoodbyeSoundESP);
                    }

                }
                ThisAudioSource.volume = ThisAudioSource.volume - 0.2f * Time.fixedDeltaTime;
                
                CameraDirectionGO.transform.parent = null;


                if (TimeExit >= 2)
                {

                }
                else
                {
                    // In the explosion branch the camera tracks the body only while TimeExit is
                    // strictly between 0 and 2.
                    if (TimeExit <= 0)
                    {

                    }
                    else
                    {
                        CameraDirectionGO.transform.LookAt(transform);
                    }
                }
                // Pitch grows by Atualspeed degrees per second, so a runner killed at speed 7
                // tumbles at 7 degrees per second; nothing in this branch changes the speed.
                ThisRigidbody.freezeRotation = false;
                float x = transform.rotation.eulerAngles.x + Atualspeed * Time.fixedDeltaTime;
                Quaternion  tempVar9 = transform.rotation;
                Vector3  tempVar10 = tempVar9.eulerAngles;
                tempVar10.x = x;
                tempVar9.eulerAngles = tempVar10;
                transform.rotation = tempVar9;
                TimeExit -= Time.fixedDeltaTime;
                if (TimeExit >= 2)
                {

                }
                else
                {
                    // From TimeExit 1.8 downward the explosion trigger is set on every step and
                    // the fast-run trigger is reset.
                    if (TimeExit <= 1.8f)
                    {
                        PlayerAnimator.SetTrigger("BOMDead");
                        PlayerAnimator.SetBool("Walking", false);
                        PlayerAnimator.SetBool("Running", false);
                        PlayerAnimator.ResetTrigger("RunningFast");
                    }
                }
                // After two seconds the one-shot coroutine starts; CallDeadEffect is set first so
                // later steps do not start it again.
                if (CallDeadEffect == false)
                {
                    if (TimeExit < 0)
                    {
                        CallDeadEffect = true;
                        StartCoroutine(MyDeadEffectExplosion());
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Waits 7.5 seconds after an explosion death before flagging the player dead for the online
    /// camera, and only on clients.
    /// </summary>
    public virtual IEnumerator MyDeadEffectExplosion()
    {
        yield return new WaitForSeconds(7.5f);
        if (Network.isClient)
        {
            CameraLookTestOnline.PlayerDead = true;
        }
    }
    /// <summary>
    /// Shows the jetpack, then after 1.5 seconds speeds up the rise to 25 units per second and
    /// slows the pitch to 15 degrees per second. After 5 more seconds it flags death for the online
    /// camera (clients only) and for CAFCamera (always).
    /// </summary>
    public virtual IEnumerator MyDeadEffect()
    {
        JetPackGO.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        MoveDeadSpeed = 25;
        RotateDeadSpeed = 15;
        yield return new WaitForSeconds(5);
        if (Network.isClient)
        {
            CameraLookTestOnline.PlayerDead = true;
        }
        CAFCamera.PlayerDead = true;
        yield return new WaitForSeconds(0.1f);
    }
    
    /// <summary>
    /// Stores ControlType under the same PlayerPrefs key that Start reads.
    /// </summary>
    public virtual void SaveControlType()
    {
        PlayerPrefs.SetInt("ControlTypeSelected", ControlType);
    }

    /// <summary>
    /// Each call widens the yaw range by 0.3 degrees on each side; ten calls on the defaults give
    /// 227 to 313.
    /// </summary>
    public virtual void ChangeRotationRange()
    {
        MinRotationAngleY = MinRotationAngleY - 0.3f;
        MaxRotationAngleY = MaxRotationAngleY + 0.3f;
    }
    
    /// <summary>
    /// The turn methods only set or clear the steering flags, and only on the owner; FixedUpdate
    /// reads the flags when ControlType is 0.
    /// </summary>
    public virtual void TurnLeft()
    {
        if (NetView.isMine == true)
        {
            if (MyClientNumber == 1)
            {
                RotationForLeft = true;
            }
        }
    }

    public virtual void CancelTurnLeft()
    {
        if (NetView.isMine == true)
        {
            if (MyClientNumber == 1)
            {
                RotationForLeft = false;
            }
        }
    }
    
    public virtual void TurnRight()
    {
        if (NetView.isMine == true)
        {
            if (MyClientNumber == 1)
            {
                RotationForRight = true;
            }
        }
    }

    public virtual void CancelTurnRight()
    {
        if (NetView.isMine == true)
        {
            if (MyClientNumber == 1)
            {
                RotationForRight = false;
            }
        }
    }
    
    /// <summary>
    /// Sets GameStarted, which FixedUpdate does not read; match start there comes from
    /// GameOnLineControl.
    /// </summary>
    public virtual void CallStartGame()
    {
        GameStarted = true;
    }
    
    public virtual void OnTriggerEnter(Collider Col)
    {

        // Hitting an object moves the detached camera to 6 units past the player on world X, then
        // plays an impact sound and a delayed voice line.
        if (Col.tag == "Objects")
        {
            Vector3 cameraPosition = CameraDirectionGO.transform.position;
            cameraPosition.x = transform.position.x + 6;
            CameraDirectionGO.transform.position = cameraPosition;

            // The guard only tests the flag; this method does not set it.
            if (PlayAudioHitObjectOneTime == false)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound);
                StartCoroutine(SecondSound());
            }
        }

        // Triggers named Left or Right play the next-level sound, but only while the player is
        // alive.
        if (Col.name == "Left" || Col.name == "Right")
        {
            if (IsDead == false)
            {
                ThisAudioSource.PlayOneShot(NextLevelSound);
            }
        }


        // The splash plays once per instance, because the flag is set and never cleared here.
        if (Col.gameObject.name == "Rio")
        {
            if (PlaySplashWaterOneTime == false)
            {
                PlaySplashWaterOneTime = true;
                ThisAudioSource.PlayOneShot(SplashWater);
            }
        }
    }

    /// <summary>
    /// After half a second, plays one voice clip chosen by RandomSound and SelectedLanguage. Values
    /// 0 and 3 both use the second clip set, so that set plays about half the time.
    /// </summary>
    public virtual IEnumerator SecondSound()
    {
        yield return new WaitForSeconds(0.5f);

        if (RandomSound == 0)
        {
            if (SelectedLanguage == 0)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound2);
            }

            if (SelectedLanguage == 1)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound2ENG);
            }

            if (SelectedLanguage == 2)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound2ESP);
            }
        }

        if (RandomSound == 1)
        {
            if (SelectedLanguage == 0)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound3);
            }

            if (SelectedLanguage == 1)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound3ENG);
            }

            if (SelectedLanguage == 2)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound3ESP);
            }
        }

        if (RandomSound == 2)
        {
            if (SelectedLanguage == 0)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound4);
            }

            if (SelectedLanguage == 1)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound4ENG);
            }

            if (SelectedLanguage == 2)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound4ESP);
            }
        }

        if (RandomSound == 3)
        {
            if (SelectedLanguage == 0)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound2);
            }

            if (SelectedLanguage == 1)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound2ENG);
            }

            if (SelectedLanguage == 2)
            {
                ThisAudioSource.PlayOneShot(HitObjectSound2ESP);
            }
        }
    }

    /// <summary>
    /// RPC target that overwrites level, speed and the static IsDead; since IsDead is static, the
    /// value also applies to every other instance.
    /// </summary>
    [RPC]
    public virtual void OnlineLevel(int NewLevel, float NewAtualspeed, bool NewIsDead)
    {
        Level = NewLevel;
        Atualspeed = NewAtualspeed;
        IsDead = NewIsDead;
    }

    /// <summary>
    /// RPC target that chooses which death branch FixedUpdate runs once IsDead is set.
    /// </summary>
    [RPC]
    public virtual void OnlineDeadStatus(bool NewInWater, bool NewInExplosion)
    {
        InWater = NewInWater;
        InExplosion = NewInExplosion;
    }

    public virtual void Main() { }
}
