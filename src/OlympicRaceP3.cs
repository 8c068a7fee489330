/*
 * Drives player 3's forward run in the online race and shows its speed on the "P3Speed" text.
 * Start freezes the body's X position and all rotation, waits for the race start flag, then sets
 * the shared speed to 1.6 and waits for the stop signal before firing the pre-finish animator
 * trigger. Each FixedUpdate, the owning client brakes the speed once its stop flag is raised and
 * broadcasts both speed and flag by RPC. The speed is then used to move the body and to choose the
 * animation state that Player3Animations reads.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class OlympicRaceP3 : MonoBehaviour
{
    public UnityEngine.NetworkView NetView;

    public UnityEngine.AudioSource FootStepAudioSource;

    public float TimeFootStepTime;

    public UnityEngine.Animator Player3Animator;

    public UnityEngine.Rigidbody ThisRigidbody;

    /// <summary>
    /// Static, so every OlympicRaceP3 on a client shares one speed, and each MyAtualSpeed RPC
    /// overwrites it.
    /// </summary>
    [NonSerialized]
    public static float Atualspeed;

    public bool RoundStartNow;

    /// <summary>
    /// The owner copies its end flag here and sends it by RPC, so non-owning clients can wait on it
    /// in Start.
    /// </summary>
    public bool Player3StopTimeCheckNoMine;

    public float Speed;

    public UnityEngine.UI.Text SpeedText;

    public OlympicRaceP3()
    {
        this.TimeFootStepTime = 1f;
    }

    static OlympicRaceP3()
    {
    }

    public IEnumerator Start()
    {
        // Forward motion is along local Z, so X position and every rotation axis stay locked.
        this.ThisRigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezePositionX | UnityEngine.RigidbodyConstraints.FreezeRotationX | UnityEngine.RigidbodyConstraints.FreezeRotationY | UnityEngine.RigidbodyConstraints.FreezeRotationZ;
        this.NetView = base.GetComponent<UnityEngine.NetworkView>();
        this.SpeedText = (UnityEngine.UI.Text) UnityEngine.GameObject.Find("P3Speed").GetComponent(typeof(UnityEngine.UI.Text));
        this.Player3Animator.SetTrigger("OLYBeforeStart");
        while (!OnlineRoundStartOLY.RoundStartNow)
        {
            yield return (object) null;
        }
        Atualspeed = 1.6f;
        // Non-owners only see the stop flag through the RPC, while the owner can also read the
        // end-game flag directly.
        if (!this.NetView.isMine)
        {
            while (!this.Player3StopTimeCheckNoMine)
            {
                yield return (object) null;
            }
            this.Player3Animator.SetTrigger("OLYBeforeFinish");
        }
        else
        {
            while (!OnlineEndGameOLY.Player3StopTime && !this.Player3StopTimeCheckNoMine)
            {
                yield return (object) null;
            }
            this.Player3Animator.SetTrigger("OLYBeforeFinish");
        }
    }

    public void FixedUpdate()
    {
        if (OnlineRoundStartOLY.RoundStartNow)
        {
            // Converts units per second to the shown km/h: 1.6 × 3.6 = 5.76, shown as "Vel: 5.8
            // KM/h".
            this.Speed = Atualspeed * 3.6f;
            this.SpeedText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Vel: ", this.Speed.ToString("n1")), " KM/h");
        }
        if (this.NetView.isMine)
        {
            this.Player3StopTimeCheckNoMine = OnlineEndGameOLY.Player3StopTime;
            if (!OnlineEndGameOLY.EndGame)
            {
                this.transform.eulerAngles = new UnityEngine.Vector3(0f, 0f, 0f);
            }
            if (OnlineEndGameOLY.Player3StopTime)
            {
                // Brakes at 12 per second; with a 0.02 s step that is 0.24 per step, so 1.6 falls
                // below zero in 7 steps.
                Atualspeed -= 12f * Time.fixedDeltaTime;
            }
            // Both values are sent every physics step, to every client including this one.
            this.NetView.RPC("MyAtualSpeed", UnityEngine.RPCMode.All, Atualspeed);
            this.NetView.RPC("OnlinePlayer3StopTimeCheckNoMine", UnityEngine.RPCMode.All, this.Player3StopTimeCheckNoMine);
        }
        else
        {
            MyAtualSpeed(Atualspeed);
            OnlinePlayer3StopTimeCheckNoMine(this.Player3StopTimeCheckNoMine);
        }
        if (OnlineRoundStartOLY.RoundStartNow && !OnlineEndGameOLY.EndGame)
        {
            if (Atualspeed > 0f)
            {
                this.transform.Translate(0f, 0f, Atualspeed * Time.fixedDeltaTime);
            }
            // Clamps a speed overshot by braking back to zero before the animation state is
            // chosen.
            if (Atualspeed <= 0f)
            {
                Atualspeed = 0f;
            }
            if (Atualspeed == 0)
            {
                Player3Animations.AnimationEstado = 0;
            }
            // Bands: 0 gives state 0, up to 1.5 gives 1, between 1.5 and 3 gives 17, above 3 gives
            // 18; exactly 3 matches no band and keeps the previous state.
            if (Atualspeed > 0 && Atualspeed <= 1.5)
            {
                Player3Animations.AnimationEstado = 1;
            }
            if (Atualspeed > 1.5 && Atualspeed < 3)
            {
                Player3Animations.AnimationEstado = 17;
            }
            if (Atualspeed > 3)
            {
                Player3Animations.AnimationEstado = 18;
            }
        }
    }

    [UnityEngine.RPC]
    public void MyAtualSpeed(float NewAtualspeed)
    {
        Atualspeed = NewAtualspeed;
    }

    [UnityEngine.RPC]
    public void OnlinePlayer3StopTimeCheckNoMine(bool NewPlayer3StopTimeCheckNoMine)
    {
        this.Player3StopTimeCheckNoMine = NewPlayer3StopTimeCheckNoMine;
    }

    public void Main()
    {
    }
}
