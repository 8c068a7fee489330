using UnityEngine;

/// <summary>
/// Stamina for player 4, stored in a static field shared by all instances. It is drawn as the x
/// scale of the bar.
/// </summary>
[System.Serializable]
public class StaminaP4 : MonoBehaviour 
{
	
	public NetworkView NetView;
	
	public Transform StaminaBar;

	public static float AtualStamina = 100; // Stamina amount

	public float MaxStamina = 100; // Stamina max  amount
	
	public float TimeSendUpdateStamina = 2; // Stamina update
	
	// Variables that its being used here, its in Player4Movement script:
	// IsStoppedStamina
	// IsWalkingStamina
	// IsRunningStamina
	
	
	public virtual void  Start (){
		
		NetView = GetComponent<NetworkView>();

		AtualStamina = 100; // Default Stamina

		StaminaBar = GameObject.Find("StaminaP4").transform;	// Stamina Bar

	}
	
	public virtual void  FixedUpdate (){
		
		// Bar width is the stamina fraction, e.g. 50 / 100 gives 0.5.
		float AtualStamina2 = AtualStamina/MaxStamina;

		Vector3 SB = StaminaBar.transform.localScale;
		
		SB.x = AtualStamina2;

		StaminaBar.transform.localScale = SB;

		
		// send stamina values for the others players
		if(NetView.isMine)
		{
			// Sends every step while the timer is between 0 and -0.3, then restarts from 2. At a
			// 0.02 step that is about 15 sends every 2.3 s.
			TimeSendUpdateStamina-=Time.fixedDeltaTime;

			if(TimeSendUpdateStamina <= 0)
			if(TimeSendUpdateStamina >= -0.3f)
			NetView.RPC("MyAtualStamina", RPCMode.All, AtualStamina); // send Stamina values

			if(TimeSendUpdateStamina <= -0.3f)
			TimeSendUpdateStamina = 2; // disable stamina update reset
		}
		else
		{
			MyAtualStamina(AtualStamina); // not send Stamina values

		}

		
		// Stamina at or below 1 blocks running.
		if(AtualStamina <= 1)
		Player4Movement.IsRunning = false; // dont running
		
		// The clamp runs before this step's gain or loss, so the value can sit just outside 0..100
		// until the next step.
		if(AtualStamina <= 0) 
		AtualStamina = 0;// Not negative stamina
		
		if(AtualStamina >= 100) 
		AtualStamina = 100;// Max stamina is 100
		
		
		
		// Conditions
		
		if(Player4Movement.IsStoppedStamina)
		if(!Player4Movement.IsDown)
		AtualStamina += 3 * Time.fixedDeltaTime;
		
		
		// Rates per second: resting +3, walking +1.5, running -6, down -3. A knockdown also blocks
		// regeneration. Running from 100 to 1 takes 16.5 s.
		if(Player4Movement.IsWalkingStamina)
		if(!Player4Movement.IsDown)
		AtualStamina += 1.5f * Time.fixedDeltaTime;
		
		
		if(Player4Movement.IsRunningStamina)
		AtualStamina -= 6 * Time.fixedDeltaTime;
		
		if(Player4Movement.IsDown)
		AtualStamina -= 3 * Time.fixedDeltaTime;
		
	}
	
	//Network Functions
	[RPC]
	public virtual void  MyAtualStamina ( float NewAtualStamina ){
		
		if(!NetView.isMine) // verify if this game object is a local player
		AtualStamina = NewAtualStamina;
		
	}
}
