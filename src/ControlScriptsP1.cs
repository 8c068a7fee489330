/*
 * Strips a player object down to the components one game mode needs, choosing the mode by which
 * named object exists in the scene, and then removes itself. Start takes one snapshot of the
 * object's components. Each matching mode destroys every component not on its keep list. All lists
 * keep Transform, AudioSource, Animator, NetworkView and PlayerAnimations.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ControlScriptsP1 : MonoBehaviour {

	// Use this for initialization
	public IEnumerator Start () {

		// The array is taken once, before any Destroy. Unity defers component destruction to the
		// end of the frame, so every loop walks the same full snapshot.
		Component[] comp = GetComponents (typeof(Component));

		// These checks are independent ifs. If several named objects exist, each matching list is
		// applied, and a component survives only if every applied list keeps it.
		if (GameObject.Find ("FAUI")) {
			for (int i = 0; i < comp.Length; i++) {
				if (!(comp [i] is Transform)
					   && !(comp [i] is AudioSource)
					   && !(comp [i] is Animator)
					   && !(comp [i] is BoxCollider)
					   && !(comp [i] is Rigidbody)
					   && !(comp [i] is NetworkView)
					   && !(comp [i] is PlayerMovement)
					   && !(comp [i] is TakeObject)
					   && !(comp [i] is LifeP1)
					   && !(comp [i] is StaminaP1)
					   && !(comp [i] is NetworkRigidbody)
					   && !(comp [i] is PlayerAnimations)
					   && !(comp [i] is VoiceSoundsP1)){
					Destroy (comp [i]);
				}
			}
		}

		// In this mode nothing is removed unless OnBridge or OnCanhao is set. If both are set,
		// both lists are applied.
		if (GameObject.Find ("DABUI")) {

			// This is the only list that keeps ControlScriptsP1; it also keeps DangerBridgeP1
			// along with movement and physics.
			if (DangerBridgeP1.OnBridge) {
				for (int i = 0; i < comp.Length; i++) {
					if (!(comp [i] is Transform)
					&& !(comp [i] is AudioSource)
					&& !(comp [i] is Animator)
					&& !(comp [i] is BoxCollider)
					&& !(comp [i] is Rigidbody)
					&& !(comp [i] is NetworkView)
					&& !(comp [i] is ControlScriptsP1)
					&& !(comp [i] is PlayerMovement)
					&& !(comp [i] is NetworkRigidbody)
					&& !(comp [i] is PlayerAnimations)
					&& !(comp [i] is DangerBridgeP1)
					&& !(comp [i] is VoiceSoundsP1)){
						Destroy (comp [i]);
					}
				}
			}

			// This list also drops BoxCollider, Rigidbody, NetworkRigidbody and PlayerMovement,
			// leaving no physics or movement on the player.
			if (DangerBridgeP1.OnCanhao){
				for (int i = 0; i < comp.Length; i++) {
					if (!(comp [i] is Transform)
					&& !(comp [i] is AudioSource)
					&& !(comp [i] is Animator)
					&& !(comp [i] is NetworkView)
					&& !(comp [i] is PlayerAnimations)
					&& !(comp [i] is DangerBridgeP1)
					&& !(comp [i] is VoiceSoundsP1)){
						Destroy (comp [i]);
					}
				}
			}

		}
		// Keeps CaptureTheFlagP1 on top of the same set the "FAUI" list keeps.
		if (GameObject.Find ("CAFUI")) {
			for (int i = 0; i < comp.Length; i++) {
				if (!(comp [i] is Transform)
					&& !(comp [i] is AudioSource)
					&& !(comp [i] is Animator)
					&& !(comp [i] is BoxCollider)
					&& !(comp [i] is Rigidbody)
					&& !(comp [i] is NetworkView)
					&& !(comp [i] is PlayerMovement)
					&& !(comp [i] is TakeObject)
					&& !(comp [i] is LifeP1)
					&& !(comp [i] is StaminaP1)
					&& !(comp [i] is NetworkRigidbody)
					&& !(comp [i] is PlayerAnimations)
					&& !(comp [i] is CaptureTheFlagP1)
					&& !(comp [i] is VoiceSoundsP1)){
					Destroy (comp [i]);
				}
			}
		}

		// This is the only list without VoiceSoundsP1.
		if (GameObject.Find ("OLYUI")) {
			for (int i = 0; i < comp.Length; i++) {
				if (!(comp [i] is Transform)
					&& !(comp [i] is AudioSource)
					&& !(comp [i] is Animator)
					&& !(comp [i] is BoxCollider)
					&& !(comp [i] is Rigidbody)
					&& !(comp [i] is NetworkView)
					&& !(comp [i] is NetworkRigidbody)
					&& !(comp [i] is PlayerAnimations)
					&& !(comp [i] is OlympicRaceP1)){
					Destroy (comp [i]);
				}
			}
		}

		// Unlike the two lists after it, this one keeps no NetworkRigidbody.
		if (GameObject.Find ("CAWUI")) {
			for (int i = 0; i < comp.Length; i++) {
				if (!(comp [i] is Transform)
					&& !(comp [i] is AudioSource)
					&& !(comp [i] is Animator)
					&& !(comp [i] is BoxCollider)
					&& !(comp [i] is Rigidbody)
					&& !(comp [i] is NetworkView)
					&& !(comp [i] is PlayerAnimations)
					&& !(comp [i] is VoiceSoundsP1)
					&& !(comp [i] is CannonWarP1)){
					Destroy (comp [i]);
				}
			}
		}

		if (GameObject.Find ("BOCUI")) {
			for (int i = 0; i < comp.Length; i++) {
				if (!(comp [i] is Transform)
					&& !(comp [i] is AudioSource)
					&& !(comp [i] is Animator)
					&& !(comp [i] is BoxCollider)
					&& !(comp [i] is Rigidbody)
					&& !(comp [i] is NetworkView)
					&& !(comp [i] is NetworkRigidbody)
					&& !(comp [i] is PlayerAnimations)
					&& !(comp [i] is VoiceSoundsP1)
					&& !(comp [i] is BomberChallengeP1)){
					Destroy (comp [i]);
				}
			}
		}

		if (GameObject.Find ("SOCUI")) {
			for (int i = 0; i < comp.Length; i++) {
				if (!(comp [i] is Transform)
					&& !(comp [i] is AudioSource)
					&& !(comp [i] is Animator)
					&& !(comp [i] is BoxCollider)
					&& !(comp [i] is Rigidbody)
					&& !(comp [i] is NetworkView)
					&& !(comp [i] is NetworkRigidbody)
					&& !(comp [i] is PlayerAnimations)
					&& !(comp [i] is VoiceSoundsP1)
					&& !(comp [i] is SoccerFunnyP1)){
					Destroy (comp [i]);
				}
			}
		}


		// Lists that omit ControlScriptsP1 also destroy this component, which stops the coroutine
		// before this point. Otherwise it removes itself one second after the stripping.
		yield return new WaitForSeconds (1);

		Destroy (this);
	}
	
	public void Main () {
	
	}
}
