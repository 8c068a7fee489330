/*
 * A left and a right trigger take turns as the side player 2 must pass through. Passing the
 * expected side moves the principal object 7 units back along x, clears the bonus flags, raises
 * the level on the client and swaps which side is expected. Passing the wrong side plays an
 * explosion and throws the player. The two instances share the static PlayerNeedGoLeft and
 * PlayerNeedGoRight flags, and Start must find the player clone before any entry can match it.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class LeftAndRightTriggerOnline2 : MonoBehaviour
{
    public GameObject PrincipalObject;
    public GameObject GameControlOnLineGO;
    [NonSerialized]
    public static bool PlayerNeedGoLeft;
    [NonSerialized]
    public static bool PlayerNeedGoRight;
    public bool ThisIsRight;
    public bool ThisIsLeft;
    public GameObject VLeftGO;
    public GameObject VLeft2GO;
    public GameObject XLeftGO;
    public GameObject XLeftExplosionEffect;
    public AudioClip ExplosionSound;
    public AudioSource ThisAudioSource;
    public GameObject VRightGO;
    public GameObject VRight2GO;
    public GameObject XRightGO;
    public GameObject XRightExplosionEffect;
    public Transform Player2ThrowDirection;
    public bool PlayThrowEffectOneTime;
    public GameObject PlayerP2;
    public IEnumerator Start ()
    {
        ThisAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;
        // Each instance clears both shared flags when it starts, so a round begins with no side
        // required.
        PlayerNeedGoLeft = false;
        PlayerNeedGoRight = false;
        // The role comes from the object's name. An object named neither "Right" nor "Left"
        // matches no branch below and only hides the second markers.
        if (gameObject.name == "Right")
            ThisIsRight = true;
        if (gameObject.name == "Left")
            ThisIsLeft = true;
        GameControlOnLineGO = GameObject.Find("GameControlOnline");
        VRight2GO.SetActive(true);
        VLeft2GO.SetActive(true);
        // Polls once per frame until the spawned clone exists. Until then PlayerP2 is null, so no
        // entering collider is treated as the player.
        while (GameObject.Find("PlayerP2(Clone)") == null)
            yield return null;
        PlayerP2 = GameObject.Find("PlayerP2(Clone)");
    }

    public virtual void OnTriggerEnter (Collider Col)
    {
        float newX;
        // First crossing of a round. The two second markers are hidden on any entry, even one by a
        // collider other than the player.
        if (!PlayerNeedGoLeft && !PlayerNeedGoRight)
        {
            VRight2GO.SetActive(false);
            VLeft2GO.SetActive(false);
            if (Col.gameObject == PlayerP2)
            {
                // Example: with the principal object at x = 100, it moves to x = 93.
                newX = PrincipalObject.transform.position.x - 7;
                Vector3 position = PrincipalObject.transform.position;
                position.x = newX;
                PrincipalObject.transform.position = position;
                ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Bonus2PointsShow = false;
                BonusPointsOnline2.AddPointsOneTime = false;
                if (Network.isClient)
                    ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).Level = ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).Level + 1;
                // Passing the right trigger first means the left is required next. The V marker
                // shows on the left and the X marker on the right.
                if (ThisIsRight)
                {
                    PlayerNeedGoLeft = true;
                    VLeftGO.SetActive(true);
                    VRightGO.SetActive(false);
                    XRightGO.SetActive(true);
                    XLeftGO.SetActive(false);
                    // Returning stops the later checks from treating this same entry as a second
                    // crossing of the newly required side.
                    return;
                }
                else if (ThisIsLeft)
                {
                    PlayerNeedGoRight = true;
                    VLeftGO.SetActive(false);
                    VRightGO.SetActive(true);
                    XRightGO.SetActive(false);
                    XLeftGO.SetActive(true);
                    return;
                }
            }
        }
        // A side is already required. The expected side advances the round, while the opposite
        // side counts as a failure.
        if (PlayerNeedGoLeft && Col.gameObject == PlayerP2)
        {
            if (ThisIsLeft)
            {
                // The requirement flips, so after going left the player must go right next.
                PlayerNeedGoLeft = false;
                PlayerNeedGoRight = true;
                newX = PrincipalObject.transform.position.x - 7;
                Vector3 position = PrincipalObject.transform.position;
                position.x = newX;
                PrincipalObject.transform.position = position;
                ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Bonus2PointsShow = false;
                if (Network.isClient)
                    ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).Level = ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).Level + 1;
                BonusPointsOnline2.AddPointsOneTime = false;
                VLeftGO.SetActive(false);
                VRightGO.SetActive(true);
                XRightGO.SetActive(false);
                XLeftGO.SetActive(true);
            }
            else
            {
                // Wrong side. PlayThrowEffectOneTime belongs to this instance and nothing here
                // resets it, so each trigger explodes at most once.
                if (ThisIsRight && !PlayThrowEffectOneTime)
                {
                    // IsDead is static on Player2MovementOnline, and only the client sets it.
                    if (Network.isClient)
                        Player2MovementOnline.IsDead = true;
                    ThisAudioSource.PlayOneShot(ExplosionSound);
                    XRightExplosionEffect.SetActive(true);
                    if (Network.isClient)
                        ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).InExplosion = true;
                    StartCoroutine(ExlosionPlayerEffect());
                    PlayThrowEffectOneTime = true;
                }
            }
        }
        else
        {
            // Mirror of the branch above, with right as the expected side and left as the failing
            // side.
            if (PlayerNeedGoRight && Col.gameObject == PlayerP2)
            {
                if (ThisIsRight)
                {
                    // The requirement flips back to left.
                    PlayerNeedGoLeft = true;
                    PlayerNeedGoRight = false;
                    newX = PrincipalObject.transform.position.x - 7;
                    Vector3 position = PrincipalObject.transform.position;
                    position.x = newX;
                    PrincipalObject.transform.position = position;
                    ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Bonus2PointsShow = false;
                    if (Network.isClient)
                        ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).Level = ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).Level + 1;
                    BonusPointsOnline2.AddPointsOneTime = false;
                    VLeftGO.SetActive(true);
                    VRightGO.SetActive(false);
                    XRightGO.SetActive(true);
                    XLeftGO.SetActive(false);
                }
                else
                {
                    if (ThisIsLeft && !PlayThrowEffectOneTime)
                    {
                        if (Network.isClient)
                            Player2MovementOnline.IsDead = true;
                        ThisAudioSource.PlayOneShot(ExplosionSound);
                        XLeftExplosionEffect.SetActive(true);
                        if (Network.isClient)
                            ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).InExplosion = true;
                        StartCoroutine(ExlosionPlayerEffect());
                        PlayThrowEffectOneTime = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Waits 0.1 s, then sets player 2's velocity to 50 times the throw transform's forward. A
    /// forward of (0,0,1) gives (0,0,50).
    /// </summary>
    public virtual IEnumerator ExlosionPlayerEffect ()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerP2.GetComponent<Rigidbody>().velocity = Player2ThrowDirection.transform.forward * 50;
    }

}
