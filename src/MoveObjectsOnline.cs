/*
 * On each peer, hides a player's ball, dado and box groups once that player rises above a height
 * threshold while the online game is running. It also moves the principal object back 168 units
 * when either player leaves this trigger at ground level. Start polls until both player clones
 * exist and stores them.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MoveObjectsOnline : MonoBehaviour
{
    public bool CallChangePositionOneTime;
    public float AtualPositionX;
    public GameObject PrincipalObject;
    public int DefaltuValueAddPosition;
    public GameObject Player1;
    public GameObject Player2;
    public bool DisabeObjectsP1;
    public bool DisabeObjectsP2;
    public GameObject GameControlOnLineGO;
    public GameObject BallGroupP1GO;
    public GameObject DadoGroupP1GO;
    public GameObject BoxGroupP1GO;
    public GameObject BallGroupP2GO;
    public GameObject DadoGroupP2GO;
    public GameObject BoxGroupP2GO;
    public MoveObjectsOnline ()
    {
        DefaltuValueAddPosition = 168;
    }

    public virtual void Update ()
    {
        // Runs only between the game starting and the game ending, as reported by
        // GameOnLineControl.
        if (((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineStarted && !((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineEnded)
        {
            // The thresholds differ by peer. The server hides player 2's groups above y = 10 and
            // player 1's above y = 20, and the client does the reverse. The Disabe flags make each
            // hide happen once, and nothing here resets them.
            if (!(Player2.transform.position.y <= 10) && !DisabeObjectsP2 && Network.isServer)
            {
                DisabeObjectsP2 = true;
                BallGroupP2GO.SetActive(false);
                DadoGroupP2GO.SetActive(false);
                BoxGroupP2GO.SetActive(false);
            }
            if (!(Player2.transform.position.y <= 20) && !DisabeObjectsP2 && Network.isClient)
            {
                DisabeObjectsP2 = true;
                BallGroupP2GO.SetActive(false);
                DadoGroupP2GO.SetActive(false);
                BoxGroupP2GO.SetActive(false);
            }
            if (!(Player1.transform.position.y <= 10) && !DisabeObjectsP1 && Network.isClient)
            {
                DisabeObjectsP1 = true;
                BallGroupP1GO.SetActive(false);
                DadoGroupP1GO.SetActive(false);
                BoxGroupP1GO.SetActive(false);
            }
            if (!(Player1.transform.position.y <= 20) && !DisabeObjectsP1 && Network.isServer)
            {
                DisabeObjectsP1 = true;
                BallGroupP1GO.SetActive(false);
                DadoGroupP1GO.SetActive(false);
                BoxGroupP1GO.SetActive(false);
            }
        }
    }

    public virtual IEnumerator Start ()
    {
        // Waits for player 1, then for player 2, so both references are set in the same frame.
        while (GameObject.Find("PlayerP1(Clone)") == null)
            yield return null;
        while (GameObject.Find("PlayerP2(Clone)") == null)
            yield return null;
        Player1 = GameObject.Find("PlayerP1(Clone)");
        Player2 = GameObject.Find("PlayerP2(Clone)");
    }

    /// <summary>
    /// Each qualifying exit starts its own ChangePosition coroutine. The flag is set here but is
    /// not tested before starting.
    /// </summary>
    public virtual void OnTriggerExit (Collider Col)
    {
        if (Col.gameObject == Player1)
        {
            // Counts only when y lies strictly between -0.1 and 0.1, so a player leaving while
            // airborne does not move the objects.
            if (Player1.transform.position.y < 0.1f && Player1.transform.position.y > -0.1f)
            {
                CallChangePositionOneTime = true;
                AtualPositionX = PrincipalObject.transform.position.x;
                StartCoroutine(ChangePosition());
            }
        }
        else
        {
            if (Col.gameObject == Player2)
            {
                if (Player2.transform.position.y < 0.1f && Player2.transform.position.y > -0.1f)
                {
                    CallChangePositionOneTime = true;
                    AtualPositionX = PrincipalObject.transform.position.x;
                    StartCoroutine(ChangePosition());
                }
            }
        }
    }

    public virtual IEnumerator ChangePosition ()
    {
        yield return new WaitForSeconds(0.1f);
        // Example: with x = 500 at exit, the object moves to 500 - 168 = 332.
        float newX = AtualPositionX - DefaltuValueAddPosition;
        Vector3 position = PrincipalObject.transform.position;
        position.x = newX;
        PrincipalObject.transform.position = position;
        yield return new WaitForSeconds(0.2f);
        // Cleared 0.2 s after the move, 0.3 s after the exit.
        CallChangePositionOneTime = false;
    }

}
