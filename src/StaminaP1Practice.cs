/*
 * Scales player 1's stamina bar along x to AtualStamina / MaxStamina and changes the static
 * AtualStamina each physics step from PlayerMovementPractice's static flags; Start resets it to
 * 100.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class StaminaP1Practice : MonoBehaviour
{
	public Transform StaminaBar;
	public float MaxStamina = 100;
	[NonSerialized]
	public static float AtualStamina = 100;

	public void Start()
	{
		AtualStamina = 100;
		StaminaBar = GameObject.Find("StaminaP1").transform;
	}
	public void FixedUpdate()
	{
		float SizeBar = AtualStamina / MaxStamina;
		
		Vector3 BarScale = StaminaBar.transform.localScale;
		
		BarScale.x = SizeBar;
		StaminaBar.transform.localScale = BarScale;
		
		if (AtualStamina <= 1)
		PlayerMovementPractice.IsRunning = false;
		
		// Clamping comes before this step's change, so the value can sit briefly outside 0 to 100
		// until the next step.
		if (AtualStamina <= 0)
		AtualStamina = 0;
		
		if (AtualStamina >= 100)
		AtualStamina = 100;
		
		// Per second: stopped +3, walking +1.5 (both only when not down), running −6, down −3.
		if (PlayerMovementPractice.IsStoppedStamina == true && PlayerMovementPractice.IsDown == false)
		AtualStamina += 3 * Time.fixedDeltaTime;
		
		if (PlayerMovementPractice.IsWalkingStamina == true && PlayerMovementPractice.IsDown == false)
		AtualStamina += 1.5f * Time.fixedDeltaTime;
		
		if (PlayerMovementPractice.IsRunningStamina == true)
		AtualStamina -= 6 * Time.fixedDeltaTime;
		
		if (PlayerMovementPractice.IsDown == true)
		AtualStamina -= 3 * Time.fixedDeltaTime;
	}
}
