/*
 * Strips this player object down to the components that the current game mode uses, picking the
 * mode by which named UI object exists in the scene, and then removes itself after one second. For
 * each UI object found, every component whose type is not in that block's keep list is destroyed.
 * The component list is gathered once before any check, and the blocks are independent, so more
 * than one can apply.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ControlScriptsP2 : MonoBehaviour
{

	public IEnumerator Start ()
	{
		// GetComponents with typeof(Component) returns the Transform as well, which is why
		// Transform appears in every keep list.
		Component[] AllScripts = this.GetComponents (typeof(Component));
		if ((bool)UnityEngine.GameObject.Find ("FAUI")) {
			foreach (Component allScript in AllScripts) {
				if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is BoxCollider) && !(allScript is Rigidbody) && !(allScript is NetworkView) && !(allScript is Player2Movement) && !(allScript is TakeObjectP2) && !(allScript is LifeP2) && !(allScript is StaminaP2) && !(allScript is NetworkRigidbody) && !(allScript is Player2Animations) && !(allScript is VoiceSoundsP2)) {
					UnityEngine.Object.Destroy (allScript);
				}
			}
		}
		// The bridge mode picks its list from DangerBridgeP2 static flags as they stand at this
		// moment; if both flags are true, both passes run.
		if ((bool)UnityEngine.GameObject.Find ("DABUI")) {
			if (DangerBridgeP2.OnBridge) {
				foreach (Component allScript in AllScripts) {
					if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is BoxCollider) && !(allScript is Rigidbody) && !(allScript is NetworkView) && !(allScript is Player2Movement) && !(allScript is NetworkRigidbody) && !(allScript is Player2Animations) && !(allScript is VoiceSoundsP2) && !(allScript is DangerBridgeP2)) {
						UnityEngine.Object.Destroy (allScript);
					}
				}
			}
			// This list is the shortest: colliders, rigidbodies and movement are also removed,
			// leaving only transform, audio, animation, network view, voice and DangerBridgeP2.
			if (DangerBridgeP2.OnCanhao) {
				foreach (Component allScript in AllScripts) {
					if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is NetworkView) && !(allScript is Player2Animations) && !(allScript is VoiceSoundsP2) && !(allScript is DangerBridgeP2)) {
						UnityEngine.Object.Destroy (allScript);
					}
				}
			}
		}
		// Capture-the-flag mode also keeps CaptureTheFlagP2, the only mode that keeps that script.
		if ((bool)UnityEngine.GameObject.Find ("CAFUI")) {
			foreach (Component allScript in AllScripts) {
				if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is BoxCollider) && !(allScript is Rigidbody) && !(allScript is NetworkView) && !(allScript is Player2Movement) && !(allScript is TakeObjectP2) && !(allScript is LifeP2) && !(allScript is StaminaP2) && !(allScript is NetworkRigidbody) && !(allScript is Player2Animations) && !(allScript is VoiceSoundsP2) && !(allScript is CaptureTheFlagP2)) {
					UnityEngine.Object.Destroy (allScript);
				}
			}
		}
		if ((bool)UnityEngine.GameObject.Find ("OLYUI")) {
			foreach (Component allScript in AllScripts) {
				if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is BoxCollider) && !(allScript is Rigidbody) && !(allScript is NetworkView) && !(allScript is NetworkRigidbody) && !(allScript is Player2Animations) && !(allScript is OlympicRaceP2)) {
					UnityEngine.Object.Destroy (allScript);
				}
			}
		}
		if ((bool)UnityEngine.GameObject.Find ("CAWUI")) {
			foreach (Component allScript in AllScripts) {
				if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is BoxCollider) && !(allScript is Rigidbody) && !(allScript is NetworkView) && !(allScript is Player2Animations) && !(allScript is VoiceSoundsP2) && !(allScript is CannonWarP2)) {
					UnityEngine.Object.Destroy (allScript);
				}
			}
		}
		if ((bool)UnityEngine.GameObject.Find ("BOCUI")) {
			foreach (Component allScript in AllScripts) {
				if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is BoxCollider) && !(allScript is Rigidbody) && !(allScript is NetworkView) && !(allScript is NetworkRigidbody) && !(allScript is Player2Animations) && !(allScript is VoiceSoundsP2) && !(allScript is BomberChallengeP2)) {
					UnityEngine.Object.Destroy (allScript);
				}
			}
		}
		if ((bool)UnityEngine.GameObject.Find ("SOCUI")) {
			foreach (Component allScript in AllScripts) {
				if (!(allScript is Transform) && !(allScript is AudioSource) && !(allScript is Animator) && !(allScript is BoxCollider) && !(allScript is Rigidbody) && !(allScript is NetworkView) && !(allScript is NetworkRigidbody) && !(allScript is Player2Animations) && !(allScript is VoiceSoundsP2) && !(allScript is SoccerFunnyP2)) {
					UnityEngine.Object.Destroy (allScript);
				}
			}
		}
		// The one second wait keeps this component alive briefly before it destroys itself; the
		// components destroyed above are not affected by the wait.
		yield return new WaitForSeconds (1);
		UnityEngine.Object.Destroy (this);
		yield break;
	}

	public virtual void Main ()
	{
	}
}
