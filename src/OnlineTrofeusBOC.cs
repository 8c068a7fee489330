/*
 * Tallies one round's winners into per-player trophy counts, then shows each count as up to three
 * trophy objects per player. Start runs as a Unity coroutine. It adds one trophy for each player
 * whose win flag is set, waits a second, and switches each player's three trophy objects on or off
 * to match the count. It then waits another second, clears all win flags and reveals the finishing
 * buttons. The flags and counts are static, so they outlive this screen and are shared with any
 * code that sets the flags before it loads.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

/// <summary>
/// The static fields belong to the class rather than to a scene object, so their values carry over
/// between scene loads within one run.
/// </summary>
[System.Serializable()]
public class OnlineTrofeusBOC : MonoBehaviour
{
    /// <summary>
    /// Each flag is read when this screen starts, and cleared once the round's results are over.
    /// </summary>
    [System.NonSerialized] public static bool Player1Win;
    [System.NonSerialized] public static bool Player2Win;
    [System.NonSerialized] public static bool Player3Win;
    [System.NonSerialized] public static bool Player4Win;

    /// <summary>
    /// Running trophy totals, one per player. Start only adds to them and never lowers them, so a
    /// total grows across rounds. Only the values 0 to 3 have a display state.
    /// </summary>
    [System.NonSerialized] public static int Player1Trofeus;
    [System.NonSerialized] public static int Player2Trofeus;
    [System.NonSerialized] public static int Player3Trofeus;
    [System.NonSerialized] public static int Player4Trofeus;

    /// <summary>
    /// Each player has three trophy slots, filled in order: a count of n turns on the first n
    /// slots. All twelve references must be assigned, since a count from 0 to 3 calls SetActive on
    /// every slot of that player.
    /// </summary>
    public GameObject Player1Trofeu1GO;
    public GameObject Player1Trofeu2GO;
    public GameObject Player1Trofeu3GO;

    public GameObject Player2Trofeu1GO;
    public GameObject Player2Trofeu2GO;
    public GameObject Player2Trofeu3GO;

    public GameObject Player3Trofeu1GO;
    public GameObject Player3Trofeu2GO;
    public GameObject Player3Trofeu3GO;

    public GameObject Player4Trofeu1GO;
    public GameObject Player4Trofeu2GO;
    public GameObject Player4Trofeu3GO;

    public GameObject ButtonsFinishGO;

    /// <summary>
    /// Unity runs Start as a coroutine because it returns IEnumerator, so the two waits pause this
    /// method without holding up the frame loop.
    /// </summary>
    public System.Collections.IEnumerator Start()
    {
        // Several flags may be set at once. Each set flag adds exactly one trophy, and a player
        // whose flag is not set keeps the old count.
        if (OnlineTrofeusBOC.Player1Win)
        {
            OnlineTrofeusBOC.Player1Trofeus += 1;
        }

        if (OnlineTrofeusBOC.Player2Win)
        {
            OnlineTrofeusBOC.Player2Trofeus += 1;
        }

        if (OnlineTrofeusBOC.Player3Win)
        {
            OnlineTrofeusBOC.Player3Trofeus += 1;
        }

        if (OnlineTrofeusBOC.Player4Win)
        {
            OnlineTrofeusBOC.Player4Trofeus += 1;
        }

        yield return new WaitForSeconds(1.0f);

        // For a count of 2, slots 1 and 2 go on and slot 3 goes off. A count above 3 or below 0
        // matches none of these branches, so that player's slots stay as the scene left them.
        if (OnlineTrofeusBOC.Player1Trofeus == 0)
        {
            Player1Trofeu1GO.SetActive(false);
            Player1Trofeu2GO.SetActive(false);
            Player1Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player1Trofeus == 1)
        {
            Player1Trofeu1GO.SetActive(true);
            Player1Trofeu2GO.SetActive(false);
            Player1Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player1Trofeus == 2)
        {
            Player1Trofeu1GO.SetActive(true);
            Player1Trofeu2GO.SetActive(true);
            Player1Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player1Trofeus == 3)
        {
            Player1Trofeu1GO.SetActive(true);
            Player1Trofeu2GO.SetActive(true);
            Player1Trofeu3GO.SetActive(true);
        }


        if (OnlineTrofeusBOC.Player2Trofeus == 0)
        {
            Player2Trofeu1GO.SetActive(false);
            Player2Trofeu2GO.SetActive(false);
            Player2Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player2Trofeus == 1)
        {
            Player2Trofeu1GO.SetActive(true);
            Player2Trofeu2GO.SetActive(false);
            Player2Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player2Trofeus == 2)
        {
            Player2Trofeu1GO.SetActive(true);
            Player2Trofeu2GO.SetActive(true);
            Player2Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player2Trofeus == 3)
        {
            Player2Trofeu1GO.SetActive(true);
            Player2Trofeu2GO.SetActive(true);
            Player2Trofeu3GO.SetActive(true);
        }

        if (OnlineTrofeusBOC.Player3Trofeus == 0)
        {
            Player3Trofeu1GO.SetActive(false);
            Player3Trofeu2GO.SetActive(false);
            Player3Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player3Trofeus == 1)
        {
            Player3Trofeu1GO.SetActive(true);
            Player3Trofeu2GO.SetActive(false);
            Player3Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player3Trofeus == 2)
        {
            Player3Trofeu1GO.SetActive(true);
            Player3Trofeu2GO.SetActive(true);
            Player3Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player3Trofeus == 3)
        {
            Player3Trofeu1GO.SetActive(true);
            Player3Trofeu2GO.SetActive(true);
            Player3Trofeu3GO.SetActive(true);
        }

        if (OnlineTrofeusBOC.Player4Trofeus == 0)
        {
            Player4Trofeu1GO.SetActive(false);
            Player4Trofeu2GO.SetActive(false);
            Player4Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player4Trofeus == 1)
        {
            Player4Trofeu1GO.SetActive(true);
            Player4Trofeu2GO.SetActive(false);
            Player4Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player4Trofeus == 2)
        {
            Player4Trofeu1GO.SetActive(true);
            Player4Trofeu2GO.SetActive(true);
            Player4Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusBOC.Player4Trofeus == 3)
        {
            Player4Trofeu1GO.SetActive(true);
            Player4Trofeu2GO.SetActive(true);
            Player4Trofeu3GO.SetActive(true);
        }

        // The second pause keeps the updated trophies on screen before the buttons appear.
        yield return new WaitForSeconds(1.0f);

        // The round's results are over: its win flags are cleared, so a drawn round gives nobody a trophy.
        Player1Win = Player2Win = Player3Win = Player4Win = false;
        // The buttons appear only after the flags are cleared, so any action they start sees no
        // player marked as a winner.
        ButtonsFinishGO.SetActive(true);
    }
}
