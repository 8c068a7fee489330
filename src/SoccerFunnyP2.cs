/*
 * Moves the locally owned player each physics step from a virtual joystick, handling speed,
 * turning, jumping, stopping at the arena wall and kicking the ball. The static flags IsRunning,
 * Jump, IsDown and KickSoccerBall are read as input and are also cleared here at start, on
 * take-off or after a kick. Each branch writes a numeric state into
 * Player2Animations.AnimationEstado, so later writes in the same step override earlier ones. A
 * kick sets the ball's velocity locally and sends an RPC so other peers apply the same velocity.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SoccerFunnyP2 : MonoBehaviour
{
    public NetworkView NetView;
    public Rigidbody ThisRigidbody;
    public Animator PlayerAnimator;

    public Collider ThisCollider;
    public GameObject CameraPosition;

    public GameObject ColliderArena;

    public Joystick moveJoystick;

    [NonSerialized]
    public static bool IsRunning;
    [NonSerialized]
    public static bool Jump;
    [NonSerialized]
    public static bool IsDown;

    [NonSerialized]
    public static bool KickSoccerBall;

    public float Atualspeed;
    public float jumpSpeed = 10;
    public float distToGround;
    public float JumpTime = 1;
    public float angle;

    public bool EstaNoChao;
    public bool CanTurn;
    public bool HitWall;
    public RaycastHit Colidido;

    public GameObject SoccerBallGO;
    /// <summary>
    /// Counts down below zero during a kick; the ball is struck when it falls between -0.5 and
    /// -0.4.
    /// </summary>
    public float TimeKickSoccerBall;
    public int KickPower;
    public bool Goal;

    public Transform RayTrans;
    public Transform SoccerBallDirection;

    public virtual System.Collections.IEnumerator Start()
    {
        NetView = GetComponent<NetworkView>();
        ColliderArena = GameObject.Find("FightArenaRound0");
        CanTurn = true;
        KickSoccerBall = false;
        distToGround = ThisCollider.bounds.extents.y;
        EstaNoChao = true;
        IsRunning = false;
        Jump = false;


        // Only the owning instance binds the on-screen joystick, and FixedUpdate reads
        // moveJoystick only inside its isMine branch.
        if (NetView.isMine && GameObject.Find("LeftJoystick"))
            moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");

        // Polls once per frame until a spawned ball exists; until then SoccerBallGO is unset and
        // no raycast hit can match it.
        while (GameObject.Find("SoccerBall(Clone)") == null)
            yield return null;

        SoccerBallGO = GameObject.Find("SoccerBall(Clone)");
    }

    public virtual void FixedUpdate()
    {
        if (NetView.isMine)
        {
            #region Kick
            // The kick timer only advances while not against the wall. Example at a 0.02 s step
            // starting from 0: it reaches about -0.42 after 21 steps, inside the window below, so
            // the strike lands about 0.42 s into the kick.
            if (!HitWall && KickSoccerBall)
            {
                Player2Animations.AnimationEstado = 20;
                TimeKickSoccerBall -= Time.fixedDeltaTime;
            }

            if (TimeKickSoccerBall > -0.5f && TimeKickSoccerBall < -0.4f && KickSoccerBall)
            {
                KickSoccerBall = false;
                TimeKickSoccerBall = 0;

                // A 0.55 ray from RayTrans must hit the cached ball itself; on a miss the kick is
                // still consumed and reset.
                if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.55f))
                {
                    print(Colidido.transform.gameObject);
                    if (Colidido.transform.gameObject == SoccerBallGO)
                    {
                        SoccerBallGO.GetComponent<Rigidbody>().velocity = SoccerBallDirection.transform.forward * KickPower;
                        // Other peers replay the kick using their own SoccerBallDirection and
                        // KickPower.
                        NetView.RPC("OnlineKickSoccerBall", RPCMode.Others);
                    }
                }

            }
            #endregion

            #region HitWall
            // A shorter 0.35 ray detects the arena collider ahead; hitting it brakes the player,
            // cancels a pending jump and shows state 10.
            if (Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f))
            {
                if (Colidido.transform.gameObject == ColliderArena)
                {
                    Atualspeed -= 9 * Time.fixedDeltaTime;
                    HitWall = true;
                    Player2Animations.AnimationEstado = 10;
                    Jump = false;
                }
                else HitWall = false;
            }
            else HitWall = false;

            // IsDown brakes at 9 per second on the ground; being airborne or at the wall clears
            // the flag.
            if (IsDown && EstaNoChao && !HitWall)
            {
                Atualspeed -= 9 * Time.fixedDeltaTime;
                Player2Animations.AnimationEstado = 9;
            }
            if (!EstaNoChao || HitWall) IsDown = false;

            #endregion

            #region Jump
            if (Jump && Atualspeed == 0 && EstaNoChao && !HitWall)
                Player2Animations.AnimationEstado = 7;

            if (Jump && Atualspeed != 0 && EstaNoChao && !HitWall)
                Player2Animations.AnimationEstado = 8;

            // JumpTime starts at 1 and drains while a grounded jump is requested; once under 0.7
            // (about 15 steps at 0.02 s) the rigidbody gets upward velocity jumpSpeed each step,
            // and leaving the ground resets it to 1.
            if (Jump && EstaNoChao && !HitWall)
                JumpTime -= Time.fixedDeltaTime;

            if (JumpTime < 0.7f && !HitWall)
            {
                Vector3 velocity = ThisRigidbody.velocity;
                velocity.y = jumpSpeed;
                ThisRigidbody.velocity = velocity;
            }

            if (!EstaNoChao)
            {
                Jump = false;
                IsRunning = false;
                JumpTime = 1;
                Player2Animations.AnimationEstado = 0;
            }

            #endregion

            #region TurnsAndMoving
            // Grounded state is refreshed only after the jump and wall logic have used last step's
            // value.
            if (Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.2f)) EstaNoChao = true;
            else EstaNoChao = false;

            if (!Goal)
            {
                Vector3 rot = new Vector3(transform.rotation.x, angle, transform.rotation.z);

                // Turn rate toward angle: 1.5 when running, 3 when walking at speed 1 or more, 5
                // below speed 1; no turning while down or airborne, and the walking cases also
                // wait for LifeP2.Respaw to be false.
                if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && IsRunning && !IsDown && EstaNoChao)
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(rot), 1.5f * Time.deltaTime);

                if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP2.Respaw && !(Atualspeed < 1) && EstaNoChao)
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(rot), 3 * Time.deltaTime);

                if (CanTurn && (moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && !IsRunning && !IsDown && !LifeP2.Respaw && !(Atualspeed >= 1) && EstaNoChao)
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(rot), 5 * Time.deltaTime);



                if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && EstaNoChao)
                {
                    float currentY = transform.rotation.eulerAngles.y;
                    Quaternion rotation = transform.rotation;
                    Vector3 euler = rotation.eulerAngles;
                    euler.y = currentY;
                    rotation.eulerAngles = euler;
                    transform.rotation = rotation;
                }

                #region Angulos

                if ((moveJoystick.position.x != 0 || moveJoystick.position.y != 0) && EstaNoChao && !KickSoccerBall)
                {
                    // Both axes are scaled by the same positive step, which cancels in Atan2;
                    // stick (1, 0) gives 0 degrees and (0, 1) gives -90. Holding the stick also
                    // accelerates by 4 per second.
                    angle = Mathf.Atan2(-moveJoystick.position.y * Time.fixedDeltaTime, moveJoystick.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
                    Atualspeed += 4 * Time.fixedDeltaTime;
                }
                #endregion
            }


            // With the stick released on the ground, speed at or below 1.5 decays 3 per second;
            // above 1.5 both following lines apply, 9.05 per second in total.
            if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed > 1.5f) && EstaNoChao)
                Atualspeed -= 3 * Time.fixedDeltaTime;

            if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao)
                Atualspeed -= 0.05f * Time.fixedDeltaTime;

            if (moveJoystick.position.x == 0 && moveJoystick.position.y == 0 && !(Atualspeed <= 1.5f) && EstaNoChao)
                Atualspeed -= 9 * Time.fixedDeltaTime;

            if (KickSoccerBall)
                Atualspeed -= 6 * Time.fixedDeltaTime;

            if (Goal)
                Atualspeed -= 9 * Time.fixedDeltaTime;

            if (!EstaNoChao)
                Atualspeed -= 1.6f * Time.fixedDeltaTime;

            // Clamps run in order: cap at 3.5, cap at 1.5 when not running on the ground, then
            // floor at 0. Example: walking at 1.6 becomes 1.5.
            if (!(Atualspeed < 3.5f))
                Atualspeed = 3.5f;

            if (!IsRunning && EstaNoChao && !(Atualspeed < 1.5f))
                Atualspeed = 1.5f;

            if (!(Atualspeed > 0))
                Atualspeed = 0;

            if (!(Atualspeed <= 0))
                transform.Translate(0, 0, Atualspeed * Time.fixedDeltaTime);

            // Animation by speed: 1 up to 1.5, 2 above it, 0 at rest unless down, at the wall or
            // kicking.
            if (!(Atualspeed <= 0) && !(Atualspeed > 1.5f) && EstaNoChao && !KickSoccerBall)
                Player2Animations.AnimationEstado = 1;

            if (Atualspeed == 0 && !IsDown && !HitWall && !KickSoccerBall)
                Player2Animations.AnimationEstado = 0;

            if (!(Atualspeed <= 1.5f) && EstaNoChao && !KickSoccerBall)
                Player2Animations.AnimationEstado = 2;
            #endregion
        }
    }

    [RPC]
    public virtual void OnlineKickSoccerBall()
    {
        SoccerBallGO.GetComponent<Rigidbody>().velocity = SoccerBallDirection.transform.forward * KickPower;
    }
}
