/*
 * Moves the second player along a race track and shows its speed. The Start coroutine waits for
 * the round to begin, sets the static Atualspeed to 1.6, then waits for the stop flag before
 * firing the finish trigger. On the owning peer, FixedUpdate keeps the runner upright, brakes
 * after the stop time and sends speed and stop flag by RPC every step. Every peer moves the
 * transform forward and maps speed to a Player2Animations state.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class OlympicRaceP2 : MonoBehaviour
{
    public NetworkView NetView;
    /// <summary>
    /// Static, so one value serves all instances. FixedUpdate both reads it and receives it through
    /// MyAtualSpeed.
    /// </summary>
    [System.NonSerialized]
    public static float Atualspeed;

    public AudioSource FootStepAudioSource;
    public float TimeFootStepTime = 1;

    public Animator PlayerAnimator;

    public Rigidbody ThisRigidbody;

    public bool RoundStartNow;
    public bool Player2StopTimeCheckNoMine;

    public float Speed;

    public UnityEngine.UI.Text SpeedText;
    // Use this for initialization
    IEnumerator Start ()
    {
        // Locks X movement and all rotation so physics cannot shift the runner sideways or turn
        // it.
        ThisRigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation;
        NetView = GetComponent<NetworkView>();
        SpeedText = GameObject.Find("P2Speed").GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text;
        PlayerAnimator.SetTrigger("OLYBeforeStart");
        
        while (OnlineRoundStartOLY.RoundStartNow == false)
            yield return null;
        
        Atualspeed = 1.6f;

        if (NetView.isMine)
        {
            // The owner leaves this loop as soon as the global stop time is reached; non-owners
            // depend only on the flag received by RPC.
            while (OnlineEndGameOLY.Player2StopTime == false && Player2StopTimeCheckNoMine == false)
                yield return null;

            PlayerAnimator.SetTrigger("OLYBeforeFinish");
        }

        else
        {
            while (Player2StopTimeCheckNoMine == false)
                yield return null;

            PlayerAnimator.SetTrigger("OLYBeforeFinish");
        }

    }

    void FixedUpdate ()
    {
        if (OnlineRoundStartOLY.RoundStartNow == true)
        {
            // Converts speed per second into km/h. For example 1.6 × 3.6 = 5.76, shown as "Vel:
            // 5.8 KM/h" in the current culture's number format.
            Speed = Atualspeed * 3.6f;
            SpeedText.text = "Vel: " + Speed.ToString("n1") + " KM/h";
        }

        if (NetView.isMine)
        {
            Player2StopTimeCheckNoMine = OnlineEndGameOLY.Player2StopTime;
            
            if(OnlineEndGameOLY.EndGame == false)
            transform.eulerAngles = new Vector3(0, 0, 0);

            // Brakes at 12 per second, so a speed of 3 reaches 0 in 0.25 s; the clamp below stops
            // it at zero.
            if (OnlineEndGameOLY.Player2StopTime)
                Atualspeed = Atualspeed - (12 * Time.fixedDeltaTime);
            

            NetView.RPC("MyAtualSpeed", RPCMode.Others, Atualspeed);
            NetView.RPC("OnlinePlayer2StopTimeCheckNoMine", RPCMode.Others, Player2StopTimeCheckNoMine);
        }

        else
        {
            // Non-owners pass their current values back into themselves; only received RPCs change
            // them.
            MyAtualSpeed(Atualspeed);
            OnlinePlayer2StopTimeCheckNoMine(Player2StopTimeCheckNoMine);
        }
            

        if (OnlineRoundStartOLY.RoundStartNow == true && OnlineEndGameOLY.EndGame == false)
        {
            if (Atualspeed > 0)
                transform.Translate(0, 0, Atualspeed * Time.fixedDeltaTime);

            if (Atualspeed <= 0)
                Atualspeed = 0;

            // Speed bands: 0 is idle, up to 1.5 is walk, between 1.5 and 3 is state 17, above 3 is
            // state 18. A speed of exactly 3 matches none of them, so the previous state stays.
            if(Atualspeed == 0)
                Player2Animations.AnimationEstado = 0;

            if(Atualspeed > 0 && Atualspeed <= 1.5)
                Player2Animations.AnimationEstado = 1;

            if (Atualspeed > 1.5 && Atualspeed < 3)
                Player2Animations.AnimationEstado = 17;

            if (Atualspeed > 3)
                Player2Animations.AnimationEstado = 18;
        }
    }

    [RPC]
    void MyAtualSpeed(float NewAtualspeed)
    {
        Atualspeed = NewAtualspeed;
    }

    [RPC]
    void OnlinePlayer2StopTimeCheckNoMine(bool NewPlayer2StopTimeCheckNoMine)
    {
        Player2StopTimeCheckNoMine = NewPlayer2StopTimeCheckNoMine;
    }
}
