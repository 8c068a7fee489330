/*
 * Handles one scoring place of a four-player capture-the-flag round, where each place belongs to
 * one player. Start works out which place this object is from its GameObject name, then polls each
 * frame until the flag and the four player objects have spawned, in that order. When the flag
 * enters this trigger while its hierarchy root is the matching player, OnTriggerEnter makes that
 * player drop the flag and may grant stamina. On the server it also awards a point and sets
 * CAFPhysicsFlag.CanBeTaked to false, which CAFPhysicsFlag.FixedUpdate reacts to by starting the
 * flag's respawn. Two coroutines clear the one-shot guards after two seconds.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class CAFCheckPlacePlayers : MonoBehaviour
{
    /// <summary>
    /// At most one of these is set by Start, and it selects which player's carried flag this
    /// trigger accepts.
    /// </summary>
    public bool ThisIsPlaceA;
    public bool ThisIsPlaceB;
    public bool ThisIsPlaceC;
    public bool ThisIsPlaceD;
    public GameObject FlagGO;
    public Transform Player1Trans;
    public Transform Player2Trans;
    public Transform Player3Trans;
    public Transform Player4Trans;
    public int PointsTest = 0;
    /// <summary>
    /// Guard so one capture adds a single point even if the trigger fires repeatedly; MyCoroutine
    /// clears it two seconds later.
    /// </summary>
    public bool SendPointsOneTime;
    /// <summary>
    /// Guard so the stamina bonus is granted once per capture; MyCoroutine2 clears it two seconds
    /// later.
    /// </summary>
    public bool BonusStamina;
    public CAFCheckPlacePlayers() {}
    /// <summary>
    /// The lookups run in a fixed order. If an object never appears, the coroutine keeps polling
    /// each frame and the fields after it stay unassigned.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // The name must match exactly; any other name leaves all four flags false, so the trigger
        // never scores.
        if (gameObject.name == "PlaceA") ThisIsPlaceA = true;
        if (gameObject.name == "PlaceB") ThisIsPlaceB = true;
        if (gameObject.name == "PlaceC") ThisIsPlaceC = true;
        if (gameObject.name == "PlaceD") ThisIsPlaceD = true;
        while (!GameObject.Find("FlagBase(Clone)"))
        {
            yield return null;
        }
        FlagGO = GameObject.Find("FlagBase(Clone)");
        while (!GameObject.Find("PlayerP1(Clone)"))
        {
            yield return null;
        }
        Player1Trans = GameObject.Find("PlayerP1(Clone)").transform;
        while (!GameObject.Find("PlayerP2(Clone)"))
        {
            yield return null;
        }
        Player2Trans = GameObject.Find("PlayerP2(Clone)").transform;
        while (!GameObject.Find("PlayerP3(Clone)"))
        {
            yield return null;
        }
        Player3Trans = GameObject.Find("PlayerP3(Clone)").transform;
        while (!GameObject.Find("PlayerP4(Clone)"))
        {
            yield return null;
        }
        Player4Trans = GameObject.Find("PlayerP4(Clone)").transform;
    }
    
    public virtual void OnTriggerEnter( Collider Col  )
    {
        // Captures count only while a round is running and the game has not ended.
        if (OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame)
        {
            // The flag counts as carried by player 1 when player 1's transform is the flag's
            // hierarchy root, so a loose flag rolling in scores nothing.
            if (Col.gameObject == FlagGO && FlagGO.transform.root == Player1Trans && ThisIsPlaceA)
            {
                CaptureTheFlagP1.LargueFlag = true;
                // Only below 90, so the bonus tops out under 100: 85 becomes 95, while 90 or more
                // gets nothing.
                if (StaminaP1.AtualStamina < 90 && !BonusStamina)
                {
                    BonusStamina = true;
                    StaminaP1.AtualStamina = StaminaP1.AtualStamina + 10;
                    StartCoroutine(MyCoroutine2());
                }
                // Points and the flag lock are set only on the server, while the drop and stamina
                // changes also run on clients.
                if (Network.isServer)
                {
                    if (!SendPointsOneTime)
                    {
                        OnlineEndGameCAF.Player1Points = OnlineEndGameCAF.Player1Points + 1;
                        SendPointsOneTime = true;
                        StartCoroutine(MyCoroutine());
                    }
                    // Locks the flag against pickup. CAFPhysicsFlag sees this in FixedUpdate and
                    // starts moving the flag to a new spawn point.
                    CAFPhysicsFlag.CanBeTaked = false;
                }
            }
            // Same handling as player 1, for player 2 at place B. The blocks for places C and D
            // below repeat it for players 3 and 4.
            if (Col.gameObject == FlagGO && FlagGO.transform.root == Player2Trans && ThisIsPlaceB)
            {
                CaptureTheFlagP2.LargueFlag = true;
                if (StaminaP2.AtualStamina < 90 && !BonusStamina)
                {
                    BonusStamina = true;
                    StaminaP2.AtualStamina = StaminaP2.AtualStamina + 10;
                    StartCoroutine(MyCoroutine2());
                }
                if (Network.isServer)
                {
                    if (!SendPointsOneTime)
                    {
                        OnlineEndGameCAF.Player2Points = OnlineEndGameCAF.Player2Points + 1;
                        SendPointsOneTime = true;
                        StartCoroutine(MyCoroutine());
                    }
                    CAFPhysicsFlag.CanBeTaked = false;
                }
            }
            if (Col.gameObject == FlagGO && FlagGO.transform.root == Player3Trans && ThisIsPlaceC)
            {
                CaptureTheFlagP3.LargueFlag = true;
                if (StaminaP3.AtualStamina < 90 && !BonusStamina)
                {
                    BonusStamina = true;
                    StaminaP3.AtualStamina = StaminaP3.AtualStamina + 10;
                    StartCoroutine(MyCoroutine2());
                }
                if (Network.isServer)
                {
                    if (!SendPointsOneTime)
                    {
                        OnlineEndGameCAF.Player3Points = OnlineEndGameCAF.Player3Points + 1;
                        SendPointsOneTime = true;
                        StartCoroutine(MyCoroutine());
                    }
                    CAFPhysicsFlag.CanBeTaked = false;
                }
            }
            if (Col.gameObject == FlagGO && FlagGO.transform.root == Player4Trans && ThisIsPlaceD)
            {
                CaptureTheFlagP4.LargueFlag = true;
                if (StaminaP4.AtualStamina < 90 && !BonusStamina)
                {
                    BonusStamina = true;
                    StaminaP4.AtualStamina = StaminaP4.AtualStamina + 10;
                    StartCoroutine(MyCoroutine2());
                }
                if (Network.isServer)
                {
                    if (!SendPointsOneTime)
                    {
                        OnlineEndGameCAF.Player4Points = OnlineEndGameCAF.Player4Points + 1;
                        SendPointsOneTime = true;
                        StartCoroutine(MyCoroutine());
                    }
                    CAFPhysicsFlag.CanBeTaked = false;
                }
            }
        }
    }
    
    /// <summary>
    /// Resets the point guard two seconds after a capture, so the place can score again.
    /// </summary>
    public virtual IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(2);
        SendPointsOneTime = false;
    }
    
    /// <summary>
    /// Resets the stamina-bonus guard two seconds after it was granted.
    /// </summary>
    public virtual IEnumerator MyCoroutine2()
    {
        yield return new WaitForSeconds(2);
        BonusStamina = false;
    }
    
    public virtual void Main()
    {
    }
}
