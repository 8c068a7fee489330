/*
 * Trims a player object to the components one game mode needs. Depending on which mode's UI object
 * is in the scene, it destroys every other component on this GameObject, keeping transform,
 * physics, animation, networking and that mode's scripts. The checks run in order, so if several
 * UI objects exist each matching filter removes more. It then removes itself after a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ControlScriptsP4 : MonoBehaviour {

	public IEnumerator Start () {

		// Gathered once; Unity defers Destroy to the end of the frame, so each loop below walks
		// the same list.
		Component[] components = GetComponents(typeof(Component));

		if(GameObject.Find("FAUI")){
		
		// FAUI keeps movement, take, life, stamina and voice scripts; CAFUI keeps those plus
		// CaptureTheFlagP4.
		foreach(Component canal in components)
		if(!(canal is Transform) && !(canal is AudioSource) && !(canal is Animator) && !(canal is NetworkView) && !(canal is BoxCollider) && !(canal is Rigidbody) && !(canal is Player4Movement) && !(canal is TakeObjectP4) && !(canal is LifeP4) && !(canal is StaminaP4) && !(canal is NetworkRigidbody) && !(canal is Player4Animations) && !(canal is VoiceSoundsP4))
		Destroy(canal);
		
		}

		if(GameObject.Find("CAFUI")){
		
		foreach(Component canal in components)
		if(!(canal is Transform) && !(canal is AudioSource) && !(canal is Animator) && !(canal is NetworkView) && !(canal is BoxCollider) && !(canal is Rigidbody) && !(canal is Player4Movement) && !(canal is TakeObjectP4) && !(canal is LifeP4) && !(canal is StaminaP4) && !(canal is NetworkRigidbody) && !(canal is Player4Animations) && !(canal is VoiceSoundsP4) && !(canal is CaptureTheFlagP4))
		Destroy(canal);
		
		}

		if(GameObject.Find("OLYUI")){
		
		// OLYUI keeps no movement, life or voice scripts, only OlympicRaceP4 on top of the physics
		// and animation set.
		foreach(Component canal in components)
		if(!(canal is Transform) && !(canal is AudioSource) && !(canal is Animator) && !(canal is NetworkView) && !(canal is BoxCollider) && !(canal is Rigidbody) && !(canal is NetworkRigidbody) && !(canal is Player4Animations) && !(canal is OlympicRaceP4))
		Destroy(canal);
		}

		if(GameObject.Find("BOCUI")){
		
		// BOCUI keeps voice and BomberChallengeP4 but no movement script.
		foreach(Component canal in components)
		if(!(canal is Transform) && !(canal is AudioSource) && !(canal is Animator) && !(canal is NetworkView) && !(canal is BoxCollider) && !(canal is Rigidbody) && !(canal is NetworkRigidbody) && !(canal is Player4Animations) && !(canal is VoiceSoundsP4) && !(canal is BomberChallengeP4))
		Destroy(canal);
		}

		yield return new WaitForSeconds(1);
		Destroy(this);
	}
	
	public void Main () {
	}
}
