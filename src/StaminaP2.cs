/*
 * Tracks a stamina value, shows it as the width of the StaminaP2 bar and regenerates or drains it
 * each physics step from Player2Movement's flags. The owner broadcasts its value by RPC, and the
 * handler only overwrites the value on non-owning instances.
 */
using System;
using UnityEngine;

[Serializable]
public class StaminaP2 : MonoBehaviour
{
    public NetworkView NetView;
    public Transform StaminaBar;
    [NonSerialized]
    public static float AtualStamina = 100;
    public float MaxStamina = 100;

    public float TimeSendUpdateStamina = 2;

    public virtual void Start()
    {
        NetView = GetComponent<NetworkView>();
        AtualStamina = 100;
        StaminaBar = GameObject.Find("StaminaP2").transform;
    }

    public virtual void FixedUpdate()
    {
        // Bar x scale is the fraction of MaxStamina, so 50 of 100 gives 0.5.
        var newStamina = AtualStamina / MaxStamina;
        Vector3 barScale = StaminaBar.transform.localScale;
        barScale.x = newStamina;
        StaminaBar.transform.localScale = barScale;

        if (NetView.isMine)
        {
            // Counts down from 2; every step while it lies between 0 and -0.3 sends the value,
            // then it resets, giving bursts roughly every 2.3 s.
            TimeSendUpdateStamina -= Time.fixedDeltaTime;
            if (TimeSendUpdateStamina < 0 && TimeSendUpdateStamina > -0.3f)
                NetView.RPC("MyAtualStamina", RPCMode.All, AtualStamina);
            if (TimeSendUpdateStamina < -0.3f) TimeSendUpdateStamina = 2;
        }else
            MyAtualStamina(AtualStamina);

        // Clamping runs before this step's change, so the value can sit slightly outside 0..100
        // until the next step. Running drains 6 per second, emptying a full bar in about 16.7 s.
        if (AtualStamina <= 1) Player2Movement.IsRunning = false;
        if (AtualStamina <= 0) AtualStamina = 0;
        if (AtualStamina >= 100) AtualStamina = 100;
        if (Player2Movement.IsStoppedStamina && !Player2Movement.IsDown) AtualStamina += 3 * Time.fixedDeltaTime;
        if (Player2Movement.IsWalkingStamina && !Player2Movement.IsDown) AtualStamina += 1.5f * Time.fixedDeltaTime;
        if (Player2Movement.IsRunningStamina) AtualStamina -= 6 * Time.fixedDeltaTime;
        if (Player2Movement.IsDown) AtualStamina -= 3 * Time.fixedDeltaTime;
    }

    [RPC]
    public virtual void MyAtualStamina(float NewAtualStamina)
    {
        if (!NetView.isMine)
            AtualStamina = NewAtualStamina;
    }
}
