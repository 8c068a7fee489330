/*
 * Tracks one stamina value in a static field, drains or refills it each physics step from
 * PlayerMovement flags, and scales the bar named StaminaP1 to the value's fraction of the maximum.
 * The owning peer broadcasts the value through the MyAtualStamina RPC in short bursts about every
 * two seconds, and other peers copy it into their bar.
 */
using UnityEngine;

public class StaminaP1 : MonoBehaviour {

    public NetworkView NetView;

	public  static float AtualStamina= 100;
	public Transform StaminaBar;
	public float MaxStamina = 100;

	public float TimeSendUpdateStamina =2;

	// Use this for initialization
	void Start () {
        NetView = GetComponent<NetworkView>();

        AtualStamina=100;
		StaminaBar = GameObject.Find ("StaminaP1").transform;
	}
	
	void FixedUpdate () {

        if (NetView.isMine)
        {
            float Per = AtualStamina / MaxStamina;
            Vector3 newScale = StaminaBar.transform.localScale;
            newScale.x = Per;
            StaminaBar.transform.localScale = newScale;




            // The timer counts down from 2. While it sits between 0 and -0.3 the value is sent
            // every step, and then the timer resets to 2.
            TimeSendUpdateStamina -= Time.fixedDeltaTime;
            if (TimeSendUpdateStamina < 0 && TimeSendUpdateStamina > -0.3f){
            NetView.RPC("MyAtualStamina", RPCMode.All, AtualStamina);}

            if (TimeSendUpdateStamina < -0.3f) { TimeSendUpdateStamina = 2; }
        }
        else
        {
            // Non-owners refresh their bar from the shared static value.
            MyAtualStamina(AtualStamina);
        }

        if (AtualStamina <= 1)
            PlayerMovement.IsRunning = false;

		// Clamping runs before this step's change, so the value can leave the 0 to 100 range until
		// the next step.
		if (AtualStamina <= 0) 
			AtualStamina =0;

		if (AtualStamina >= 100)
			AtualStamina = 100;

		if (PlayerMovement.IsStoppedStamina && !PlayerMovement.IsDown) { 
			AtualStamina += 3*Time.fixedDeltaTime; 
		}
		if (PlayerMovement.IsWalkingStamina && !PlayerMovement.IsDown) { 
			AtualStamina += 1.5f*Time.fixedDeltaTime; 
		}
		// Running drains 6 per second, so a full bar empties in about 16.7 seconds. At 1 or below,
		// the check above switches running off.
		if (PlayerMovement.IsRunningStamina) { 
			AtualStamina -= 6*Time.fixedDeltaTime; 
		}
		if (PlayerMovement.IsDown) { 
			AtualStamina -= 3*Time.fixedDeltaTime; 
		}
	}


    [RPC]
    void MyAtualStamina(float NewAtualStamina)
    {
       
        // Only non-owners take the received value; the owner already holds it.
        if (!NetView.isMine)
        {
            AtualStamina = NewAtualStamina;
            float Per = NewAtualStamina / MaxStamina;
            Vector3 newScale = StaminaBar.transform.localScale;
            newScale.x = Per;
            StaminaBar.transform.localScale = newScale;
            
        }
    }
}
