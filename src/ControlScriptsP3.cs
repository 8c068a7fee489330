/*
 * Strips a player object down to the components one game mode needs. Start collects the object's
 * components once. Then, for each mode UI object found by name, it destroys every component not on
 * that mode's keep list, waits one second and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ControlScriptsP3 : MonoBehaviour
{

    // Use this for initialization
    IEnumerator Start()
    {

        // The array is read once, so every mode branch tests the same list.
        var component = GetComponents(typeof(Component));

        if (GameObject.Find("FAUI"))
        {
            foreach (var c in component)
            {

                // FAUI keeps movement, pickup, life, stamina, animation and voice components, but
                // not CaptureTheFlagP3.
                if (!(c is Transform)
                    && !(c is AudioSource) && !(c is Animator) && !(c is BoxCollider) && !(c is Rigidbody) && !(c is NetworkView) && !(c is Player3Movement) && !(c is TakeObjectP3) && !(c is LifeP3) && !(c is StaminaP3) && !(c is NetworkRigidbody) && !(c is Player3Animations) && !(c is VoiceSoundsP3))
                {
                    Destroy(c);
                }

            }
        }

        if (GameObject.Find("CAFUI"))
        {
            foreach (var c in component)
            {

                // Same keep list as FAUI, plus CaptureTheFlagP3.
                if (!(c is Transform)
                    && !(c is AudioSource) && !(c is Animator) && !(c is BoxCollider) && !(c is Rigidbody) && !(c is NetworkView) && !(c is Player3Movement) && !(c is TakeObjectP3) && !(c is LifeP3) && !(c is StaminaP3) && !(c is NetworkRigidbody) && !(c is Player3Animations) && !(c is VoiceSoundsP3) && !(c is CaptureTheFlagP3))
                {
                    Destroy(c);
                }

            }
        }

        if (GameObject.Find("OLYUI"))
        {
            foreach (var c in component)
            {

                // OLYUI keeps only the physics, networking and animation components and
                // OlympicRaceP3.
                if (!(c is Transform)
                    && !(c is AudioSource) && !(c is Animator) && !(c is BoxCollider) && !(c is Rigidbody) && !(c is NetworkView) && !(c is NetworkRigidbody) && !(c is Player3Animations) && !(c is OlympicRaceP3))
                {
                    Destroy(c);
                }

            }
        }

        if (GameObject.Find("BOCUI"))
        {
            foreach (var c in component)
            {

                // BOCUI keeps the physics, networking, animation and voice components plus
                // BomberChallengeP3.
                if (!(c is Transform)
                    && !(c is AudioSource) && !(c is Animator) && !(c is BoxCollider) && !(c is Rigidbody) && !(c is NetworkView) && !(c is NetworkRigidbody) && !(c is Player3Animations) && !(c is VoiceSoundsP3) && !(c is BomberChallengeP3))
                {
                    Destroy(c);
                }

            }
        }

        yield return new WaitForSeconds(1);
        Destroy(this);
    }

    void Main() { }
}
