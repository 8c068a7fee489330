/*
 * Moves the arena, river, sky box and end marker back along x when the local player enters this
 * trigger. The server reacts to player 1's clone and the client to player 2's clone.
 * CallChangePositionOneTime blocks further entries until the coroutine finishes about 0.3 s later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MoveArenaOnline : MonoBehaviour
{
    public bool CallChangePositionOneTime;
    public float AtualPositionX;
    public GameObject PrincipalObject;
    public GameObject RioGO;
    public GameObject SkyBox;
    public GameObject FinalGO;
    public int DefaltuValueAddPosition;
    public MoveArenaOnline ()
    {
        DefaltuValueAddPosition = 1470;
    }

    public virtual void OnTriggerEnter (Collider Col)
    {
        // && binds tighter than ||, so each peer tests only its own player's name.
        if (Network.isServer && Col.gameObject.name == "PlayerP1(Clone)" || Network.isClient && Col.gameObject.name == "PlayerP2(Clone)")
        {
            if (!CallChangePositionOneTime)
            {
                CallChangePositionOneTime = true;
                // The x value is taken at entry and used after the delay, so movement during the
                // wait is overwritten.
                AtualPositionX = PrincipalObject.transform.position.x;
                StartCoroutine(ChangePosition());
            }
        }
    }

    public virtual IEnumerator ChangePosition ()
    {
        yield return new WaitForSeconds(0.1f);
        // Example: an arena x of 2000 becomes 530. The river moves 700 back and the sky box 800
        // back, independent of this value.
        float arenaX = AtualPositionX - DefaltuValueAddPosition;
        Vector3 arenaPosition = PrincipalObject.transform.position;
        arenaPosition.x = arenaX;
        PrincipalObject.transform.position = arenaPosition;
        float riverX = RioGO.transform.position.x - 700;
        Vector3 riverPosition = RioGO.transform.position;
        riverPosition.x = riverX;
        RioGO.transform.position = riverPosition;
        float skyX = SkyBox.transform.position.x - 800;
        Vector3 skyPosition = SkyBox.transform.position;
        skyPosition.x = skyX;
        SkyBox.transform.position = skyPosition;
        // The end marker is set 371 behind the arena's new x, for example 530 - 371 = 159.
        float finalX = PrincipalObject.transform.position.x - 371;
        Vector3 finalPosition = FinalGO.transform.position;
        finalPosition.x = finalX;
        FinalGO.transform.position = finalPosition;
        // The guard is cleared only after a further 0.2 s.
        yield return new WaitForSeconds(0.2f);
        CallChangePositionOneTime = false;
    }

}
