/*
 * Drives a computer-controlled character each physics step. A repeating timer sets running on, and
 * a forward speed ramps up while grounded and is braked, capped or zeroed under many conditions.
 * The transform then moves forward by that speed, and an animation code is written to
 * Player3AnimationsPractice.AnimationEstado. Small tilts are rotated back toward level, and steep
 * tilts stop movement. Start must run first because it resets the shared static flags and fills
 * thisTransform, character, distToGround and ColliderArena. Most flags are public statics, so
 * other scripts and other instances read and change the same values between steps.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Player3MovementIA : MonoBehaviour
{
    public AudioSource FootStepAudioSource;

    /// <summary>
    /// Footstep timer: the audio source is enabled only while this lies strictly between 0.6 and 1,
    /// and it wraps back to 1 once it drops under 0.6.
    /// </summary>
    public float TimeFootStepTime = 1f;

    /// <summary>
    /// Counts down each physics step. IsRunning is set true while it is between 3 and 5, and it
    /// resets to 5 below -4, so one cycle lasts 9 seconds.
    /// </summary>
    public float TimeRunning = 5f;

    public Animator PlayerAnimator;

    public Rigidbody ThisRigidbody;

    public Joystick moveJoystick;

    public float ChangeSpeedPlayerJoystick = 0.525f;

    public Transform cameraTransform;

    public Transform CenterofMass;

    /// <summary>
    /// Forward speed along local z in units per second. FixedUpdate keeps it within 0 to 3, and 1.5
    /// separates the walking and running animation codes.
    /// </summary>
    public float Atualspeed;

    public float jumpSpeed = 10f;

    /// <summary>
    /// Yaw in degrees that FixedUpdate turns toward; it is not written in this class.
    /// </summary>
    public float angle;

    public float inAirMultiplier = 0.25f;

    public Vector2 rotationSpeed = new Vector2(50f, 25f);

    public Animator animator;

    public bool CaiuDeFrente;

    public bool CaiuDeCosta;

    private Transform thisTransform;

    private CharacterController character;

    private Vector3 velocity;

    private bool canJump = true;

    public bool RoundStartNow;

    [NonSerialized]
    public static float speed = 4f;

    public Vector3 movement;

    [NonSerialized]
    public static bool MovementType1;

    [NonSerialized]
    public static bool MovementType2;

    [NonSerialized]
    public static bool IsRunning;

    /// <summary>
    /// Half the collider's height, taken in Start; the ground ray reaches 0.1 beyond it.
    /// </summary>
    public float distToGround;

    public Collider ThisCollider;

    [NonSerialized]
    public static bool EstaNoChao;

    [NonSerialized]
    public static bool Jump;

    /// <summary>
    /// Set from tilt bands while grounded; each one rotates x or z back toward level.
    /// </summary>
    public bool EquilibrarParaTras;

    public bool EquilibrarParaFrente;

    public bool EquilibrarParaDireita;

    public bool EquilibrarParaEsquerda;

    [NonSerialized]
    public static bool CanTurn;

    [NonSerialized]
    public static bool IsTakeObject;

    [NonSerialized]
    public static bool IsTakeFlag;

    [NonSerialized]
    public static bool IsDropFlag;

    [NonSerialized]
    public static bool IsThrowObject;

    [NonSerialized]
    public static bool IsDown;

    [NonSerialized]
    public static bool IsDead;

    [NonSerialized]
    public static bool IsStoppedStamina;

    [NonSerialized]
    public static bool IsWalkingStamina;

    [NonSerialized]
    public static bool IsRunningStamina;

    /// <summary>
    /// Counts down while a jump is pending on the ground, and is reset to 1 whenever the character
    /// is airborne.
    /// </summary>
    public float JumpTime = 1f;

    public GameObject ColliderArena;

    /// <summary>
    /// Hit data from the forward wall ray.
    /// </summary>
    public RaycastHit Colidido;

    public Transform RayTrans;

    public bool HitWall;

    [NonSerialized]
    public static bool GoMoveIA;

    public virtual void Start()
    {
        // Only hits on this object count as walls for the forward ray.
        ColliderArena = GameObject.Find("FightArenaRound0");
        IsDead = false;
        IsStoppedStamina = true;
        IsWalkingStamina = false;
        IsRunningStamina = false;
        IsThrowObject = false;
        IsTakeObject = false;
        IsTakeFlag = false;
        IsDropFlag = false;
        CanTurn = true;
        distToGround = ThisCollider.bounds.extents.y;
        MovementType1 = true;
        EstaNoChao = true;
        IsRunning = false;
        Jump = false;
        // The joystick is optional; if no object has that name, moveJoystick keeps its Inspector
        // value.
        if ((bool)GameObject.Find("LeftJoystick"))
        {
            moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
        }
        thisTransform = (Transform)GetComponent(typeof(Transform));
        character = (CharacterController)GetComponent(typeof(CharacterController));
        // With no spawn object, the character stays where it was placed.
        GameObject gameObject = GameObject.Find("PlayerSpawn");
        if ((bool)gameObject)
        {
            thisTransform.position = gameObject.transform.position;
        }
    }

    public virtual void FaceMovementDirection()
    {
        // Faces the horizontal part of the controller velocity. A speed of 0.1 or less leaves the
        // facing unchanged, so a near-zero vector is never normalized.
        Vector3 velocity = character.velocity;
        velocity.y = 0f;
        if (!(velocity.magnitude <= 0.1f))
        {
            thisTransform.forward = velocity.normalized;
        }
    }

    public virtual void OnEndGame()
    {
        // moveJoystick must be set by now; disabling the component stops FixedUpdate.
        moveJoystick.Disable();
        enabled = false;
    }

    public virtual void FixedUpdate()
    {
        // At fixedDeltaTime 0.02, the timer falls from 5 to 3 in 100 steps while IsRunning is set,
        // then continues to -4 and resets. A respawn clears running and restarts the cycle.
        TimeRunning -= Time.fixedDeltaTime;
        if (TimeRunning < 5f && TimeRunning > 3f && !LifeP3IA.Respaw)
        {
            IsRunning = true;
        }
        if (LifeP3IA.Respaw)
        {
            IsRunning = false;
        }
        if (TimeRunning < -4f || LifeP3IA.Respaw)
        {
            TimeRunning = 5f;
        }
        if (Atualspeed == 0f)
        {
            TimeFootStepTime = 1f;
        }
        // At walking speed the footstep timer falls 1 per second, so the audio is on for 0.4 s per
        // cycle; above 1.5 it falls twice as fast, giving 0.2 s.
        if (Atualspeed > 0f && Atualspeed <= 1.5f)
        {
            TimeFootStepTime -= Time.fixedDeltaTime;
        }
        if (Atualspeed > 1.5f)
        {
            TimeFootStepTime -= 2f * Time.fixedDeltaTime;
        }
        if (TimeFootStepTime < 0.6f)
        {
            TimeFootStepTime = 1f;
        }
        if (TimeFootStepTime < 1f && TimeFootStepTime > 0.6f)
        {
            FootStepAudioSource.enabled = true;
        }
        else
        {
            FootStepAudioSource.enabled = false;
        }
        // A hit on the arena object within 0.55 units ahead counts as a wall unless something is
        // carried. Speed then bleeds off at 9 per second, code 10 is set and any pending jump is
        // dropped.
        if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f) && Colidido.transform.gameObject == ColliderArena && !RuntimeServices.ToBool(TakeObjectP3IA.Pegou) && !CaptureTheFlagP1.PegouFlag)
        {
            Atualspeed -= 9f * Time.fixedDeltaTime;
            HitWall = true;
            Player3AnimationsPractice.AnimationEstado = 10;
            Jump = false;
        }
        else
        {
            HitWall = false;
        }
        // IsDown brakes like a wall with code 9. Carrying something, being airborne or facing a
        // wall clears it just after, so braking still happens on that step.
        if (IsDown && !RuntimeServices.ToBool(TakeObjectP3IA.Pegou) && EstaNoChao && !HitWall)
        {
            Atualspeed -= 9f * Time.fixedDeltaTime;
            Player3AnimationsPractice.AnimationEstado = 9;
        }
        if (RuntimeServices.ToBool(TakeObjectP3IA.Pegou) || CaptureTheFlagP1.PegouFlag || !EstaNoChao || HitWall)
        {
            IsDown = false;
        }
        // Code 7 is a standing jump and code 8 a moving jump; both need the ground, no wall and
        // nothing carried.
        if (Jump && Atualspeed == 0f && EstaNoChao && !HitWall && !RuntimeServices.ToBool(TakeObjectP3IA.Pegou) && !CaptureTheFlagP1.PegouFlag)
        {
            Player3AnimationsPractice.AnimationEstado = 7;
        }
        if (Jump && Atualspeed != 0f && EstaNoChao && !HitWall && !RuntimeServices.ToBool(TakeObjectP3IA.Pegou) && !CaptureTheFlagP1.PegouFlag)
        {
            Player3AnimationsPractice.AnimationEstado = 8;
        }
        if (Jump && EstaNoChao && !HitWall && !RuntimeServices.ToBool(TakeObjectP3IA.Pegou) && !CaptureTheFlagP1.PegouFlag)
        {
            JumpTime -= Time.fixedDeltaTime;
        }
        // Once JumpTime drops under 0.7, which is 0.3 s after the jump starts, vertical velocity
        // is set to jumpSpeed on every step while x and z are kept. This repeats until being
        // airborne resets JumpTime.
        if (JumpTime < 0.7f && !HitWall && !RuntimeServices.ToBool(TakeObjectP3IA.Pegou) && !CaptureTheFlagP1.PegouFlag)
        {
            ThisRigidbody.velocity = new Vector3(ThisRigidbody.velocity.x, jumpSpeed, ThisRigidbody.velocity.z);
        }
        if (RuntimeServices.ToBool(TakeObjectP3IA.Pegou) || CaptureTheFlagP1.PegouFlag)
        {
            Jump = false;
        }
        // In the air, jumping and running are cleared and the idle code is set.
        if (!EstaNoChao)
        {
            Jump = false;
            IsRunning = false;
            JumpTime = 1f;
            Player3AnimationsPractice.AnimationEstado = 0;
        }
        if (Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f))
        {
            EstaNoChao = true;
        }
        else
        {
            EstaNoChao = false;
        }
        // Turning toward the rotation built with angle as its y value is skipped above height 5.92
        // and while down, respawning or throwing. The turn rate is 2 while running, 5 when walking
        // at speed 1 or more, and 9 below 1, so slow movement turns fastest.
        Vector3 vector = new Vector3(transform.rotation.x, angle, transform.rotation.z);
        if (!(transform.position.y > 5.92f) && CanTurn && GoMoveIA && IsRunning && !IsDown && !LifeP3IA.Respaw && !IsThrowObject)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(vector), 2f * Time.deltaTime);
        }
        if (!(transform.position.y > 5.92f) && CanTurn && GoMoveIA && !IsRunning && !IsDown && !LifeP3IA.Respaw && !(Atualspeed < 1f) && !IsThrowObject)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(vector), 5f * Time.deltaTime);
        }
        if (!(transform.position.y > 5.92f) && CanTurn && GoMoveIA && !IsRunning && !IsDown && !LifeP3IA.Respaw && !(Atualspeed >= 1f) && !IsThrowObject)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(vector), 9f * Time.deltaTime);
        }
        // Accelerates at 4 per second on the ground, so from rest the 1.5 cap is reached in 0.375
        // s and the 3 cap in 0.75 s.
        if (GoMoveIA && EstaNoChao && !IsDown)
        {
            Atualspeed += 4f * Time.fixedDeltaTime;
        }
        if (EstaNoChao)
        {
            if (!(transform.rotation.eulerAngles.x < 359.5f) && !(transform.rotation.eulerAngles.x > 0.5f) && !(transform.rotation.eulerAngles.z < 359.5f) && !(transform.rotation.eulerAngles.z > 0.5f))
            {
                EquilibrarParaTras = false;
                EquilibrarParaFrente = false;
                EquilibrarParaDireita = false;
                EquilibrarParaEsquerda = false;
            }
            // Euler angles run from 0 to 360. An x in (0.8, 23] leans one way and an x in (322.5,
            // 359.5] leans the other, and z uses the same two bands.
            if (!(transform.rotation.eulerAngles.x <= 0.8f) && !(transform.rotation.eulerAngles.x > 23f))
            {
                EquilibrarParaTras = true;
            }
            else
            {
                EquilibrarParaTras = false;
            }
            if (!(transform.rotation.eulerAngles.x <= 322.5f) && !(transform.rotation.eulerAngles.x > 359.5f))
            {
                EquilibrarParaFrente = true;
            }
            else
            {
                EquilibrarParaFrente = false;
            }
            if (!(transform.rotation.eulerAngles.z <= 0.8f) && !(transform.rotation.eulerAngles.z > 23f))
            {
                EquilibrarParaDireita = true;
            }
            else
            {
                EquilibrarParaDireita = false;
            }
            if (!(transform.rotation.eulerAngles.z <= 322.5f) && !(transform.rotation.eulerAngles.z > 359.5f))
            {
                EquilibrarParaEsquerda = true;
            }
            else
            {
                EquilibrarParaEsquerda = false;
            }
        }
        // Each flagged tilt is rotated back, x at 70 or 65 degrees per second and z at 65, and
        // nothing is rotated once fallen. For example, x at 10 with a step of 0.02 becomes 8.6.
        if (EquilibrarParaTras && !CaiuDeFrente && !CaiuDeCosta)
        {
            float num = transform.rotation.eulerAngles.x - 70f * Time.fixedDeltaTime;
            Quaternion rotation = transform.rotation;
            Vector3 eulerAngles = rotation.eulerAngles;
            eulerAngles.x = num;
            rotation.eulerAngles = eulerAngles;
            transform.rotation = rotation;
        }
        if (EquilibrarParaFrente && !CaiuDeFrente && !CaiuDeCosta)
        {
            float num2 = transform.rotation.eulerAngles.x + 65f * Time.fixedDeltaTime;
            Quaternion rotation2 = transform.rotation;
            Vector3 eulerAngles2 = rotation2.eulerAngles;
            eulerAngles2.x = num2;
            rotation2.eulerAngles = eulerAngles2;
            transform.rotation = rotation2;
        }
        if (EquilibrarParaEsquerda && !CaiuDeFrente && !CaiuDeCosta)
        {
            float num3 = transform.rotation.eulerAngles.z + 65f * Time.fixedDeltaTime;
            Quaternion rotation3 = transform.rotation;
            Vector3 eulerAngles3 = rotation3.eulerAngles;
            eulerAngles3.z = num3;
            rotation3.eulerAngles = eulerAngles3;
            transform.rotation = rotation3;
        }
        if (EquilibrarParaDireita && !CaiuDeFrente && !CaiuDeCosta)
        {
            float num4 = transform.rotation.eulerAngles.z - 65f * Time.fixedDeltaTime;
            Quaternion rotation4 = transform.rotation;
            Vector3 eulerAngles4 = rotation4.eulerAngles;
            eulerAngles4.z = num4;
            rotation4.eulerAngles = eulerAngles4;
            transform.rotation = rotation4;
        }
        // An x in (80, 85) counts as fallen one way and an x in (270, 275) as fallen the other;
        // either one blocks the righting above.
        if (!(transform.rotation.eulerAngles.x <= 80f) && !(transform.rotation.eulerAngles.x >= 85f))
        {
            CaiuDeFrente = true;
        }
        else
        {
            CaiuDeFrente = false;
        }
        if (!(transform.rotation.eulerAngles.x <= 270f) && !(transform.rotation.eulerAngles.x >= 275f))
        {
            CaiuDeCosta = true;
        }
        else
        {
            CaiuDeCosta = false;
        }
        if (LifeP3IA.Respaw)
        {
            Atualspeed -= 15f * Time.fixedDeltaTime;
        }
        // At 1.5 or below, taking or dropping stops the character at once. Above 1.5, only taking
        // an object actually brakes, because any flag pickup or drop is zeroed by the next check.
        if (!(Atualspeed > 1.5f) && EstaNoChao && (IsTakeObject || IsTakeFlag || IsDropFlag))
        {
            Atualspeed = 0f;
        }
        if (!(Atualspeed <= 1.5f) && EstaNoChao && (IsTakeObject || IsDropFlag))
        {
            Atualspeed -= 9f * Time.fixedDeltaTime;
        }
        if (IsTakeFlag || IsDropFlag)
        {
            Atualspeed = 0f;
        }
        if (IsThrowObject || IsDead)
        {
            Atualspeed = 0f;
        }
        // Airborne drag of 1.6 per second.
        if (!EstaNoChao)
        {
            Atualspeed -= 1.6f * Time.fixedDeltaTime;
        }
        // Speed is capped at 3. It is capped at 1.5 when grounded but not running, or when
        // carrying an object or flag.
        if (!(Atualspeed < 3f))
        {
            Atualspeed = 3f;
        }
        if (!(IsRunning || !EstaNoChao) || RuntimeServices.ToBool(TakeObjectP3IA.Pegou) || CaptureTheFlagP1.PegouFlag)
        {
            if (!(Atualspeed < 1.5f))
            {
                Atualspeed = 1.5f;
            }
        }
        // An x in [60, 105] or [240, 285] is a steep tilt, so movement stops and all righting is
        // cleared.
        if (!(transform.rotation.eulerAngles.x < 60f) && transform.rotation.eulerAngles.x <= 105f || (!(transform.rotation.eulerAngles.x < 240f) && !(transform.rotation.eulerAngles.x > 285f)))
        {
            Atualspeed = 0f;
            EquilibrarParaTras = false;
            EquilibrarParaFrente = false;
            EquilibrarParaDireita = false;
            EquilibrarParaEsquerda = false;
        }
        if (!(Atualspeed > 0f))
        {
            Atualspeed = 0f;
        }
        if (!(Atualspeed <= 0f))
        {
            // Moves along local forward, so the facing set by the turning above decides the
            // direction.
            transform.Translate(0f, 0f, Atualspeed * Time.fixedDeltaTime);
        }
        // At walking speed on the ground, not jumping and with no contact animation, this picks
        // code 1 plain, 5 with an object, or 15 with the flag unless dropping it. Later writes
        // replace earlier ones.
        if (!(Atualspeed <= 0f) && !(Atualspeed > 1.5f) && EstaNoChao && !Jump && !LifeP3IA.ContactAnim1 && !LifeP3IA.ContactAnim2)
        {
            if (!RuntimeServices.ToBool(TakeObjectP3IA.Pegou) && !CaptureTheFlagP1.PegouFlag)
            {
                Player3AnimationsPractice.AnimationEstado = 1;
                IsStoppedStamina = false;
                IsWalkingStamina = true;
                IsRunningStamina = false;
            }
            if (RuntimeServices.ToBool(TakeObjectP3IA.Pegou))
            {
                IsStoppedStamina = false;
                IsWalkingStamina = true;
                IsRunningStamina = false;
                Player3AnimationsPractice.AnimationEstado = 5;
            }
            if (CaptureTheFlagP1.PegouFlag && !IsDropFlag)
            {
                IsStoppedStamina = false;
                IsWalkingStamina = true;
                IsRunningStamina = false;
                Player3AnimationsPractice.AnimationEstado = 15;
            }
        }
        // Fully stopped gives idle code 0, unless a flag is being taken or dropped.
        if (Atualspeed == 0f && !Jump && !IsDown && !HitWall && !LifeP3IA.ContactAnim1 && !LifeP3IA.ContactAnim2)
        {
            IsStoppedStamina = true;
            IsWalkingStamina = false;
            IsRunningStamina = false;
            if (!IsTakeFlag && !IsDropFlag)
            {
                Player3AnimationsPractice.AnimationEstado = 0;
            }
        }
        // Above 1.5 on the ground, the running code 2 replaces any code set earlier in this step.
        if (!(Atualspeed <= 1.5f) && EstaNoChao && !Jump && !LifeP3IA.ContactAnim1 && !LifeP3IA.ContactAnim2)
        {
            IsStoppedStamina = false;
            IsWalkingStamina = false;
            IsRunningStamina = true;
            Player3AnimationsPractice.AnimationEstado = 2;
        }
        movement.y = 0f;
        movement.Normalize();
        movement += velocity;
        movement += Physics.gravity;
        movement *= Time.deltaTime;
    }

    public virtual void Main()
    {
    }
}
