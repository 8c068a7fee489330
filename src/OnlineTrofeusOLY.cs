/*
 * Awards and displays trophies at the end of an online round for up to four players. When the
 * component starts, each player whose static win flag is set gets one more trophy in a static
 * counter. After a one-second pause, the three trophy objects for each player are switched on to
 * match that player's count, and after another second the finish buttons appear. The win flags and
 * counts are static, so they outlive this component and are shared with whatever code sets them;
 * this code never clears a flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class OnlineTrofeusOLY : MonoBehaviour
{
    public OnlineTrofeusOLY()
    {
        this.ButtonsFinishGO = null;
    }
    
    /// <summary>
    /// Runs as a Unity coroutine because it returns IEnumerator, so the yields below pause it
    /// across frames instead of blocking. Every GameObject field must be assigned in the inspector
    /// before it runs, or the SetActive calls fail on a null reference.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // Several flags may be set at once; each one that is true adds exactly one trophy, so a
        // tie gives every flagged player a point.
        if (OnlineTrofeusOLY.Player1Win)
        {
            OnlineTrofeusOLY.Player1Trofeus += 1;
        }
        if (OnlineTrofeusOLY.Player2Win)
        {
            OnlineTrofeusOLY.Player2Trofeus += 1;
        }
        if (OnlineTrofeusOLY.Player3Win)
        {
            OnlineTrofeusOLY.Player3Trofeus += 1;
        }
        if (OnlineTrofeusOLY.Player4Win)
        {
            OnlineTrofeusOLY.Player4Trofeus += 1;
        }
        yield return new WaitForSeconds(((float)1));
        // Icons fill in order: a count of 2, for example, shows trophies 1 and 2 and hides 3. Only
        // counts 0 to 3 match a branch, so a count of 4 or more leaves that player's icons in
        // whatever state the scene gave them.
        if (OnlineTrofeusOLY.Player1Trofeus == 0)
        {
            this.Player1Trofeu1GO.SetActive(false);
            this.Player1Trofeu2GO.SetActive(false);
            this.Player1Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player1Trofeus == 1)
        {
            this.Player1Trofeu1GO.SetActive(true);
            this.Player1Trofeu2GO.SetActive(false);
            this.Player1Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player1Trofeus == 2)
        {
            this.Player1Trofeu1GO.SetActive(true);
            this.Player1Trofeu2GO.SetActive(true);
            this.Player1Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player1Trofeus == 3)
        {
            this.Player1Trofeu1GO.SetActive(true);
            this.Player1Trofeu2GO.SetActive(true);
            this.Player1Trofeu3GO.SetActive(true);
        }
        if (OnlineTrofeusOLY.Player2Trofeus == 0)
        {
            this.Player2Trofeu1GO.SetActive(false);
            this.Player2Trofeu2GO.SetActive(false);
            this.Player2Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player2Trofeus == 1)
        {
            this.Player2Trofeu1GO.SetActive(true);
            this.Player2Trofeu2GO.SetActive(false);
            this.Player2Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player2Trofeus == 2)
        {
            this.Player2Trofeu1GO.SetActive(true);
            this.Player2Trofeu2GO.SetActive(true);
            this.Player2Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player2Trofeus == 3)
        {
            this.Player2Trofeu1GO.SetActive(true);
            this.Player2Trofeu2GO.SetActive(true);
            this.Player2Trofeu3GO.SetActive(true);
        }
        if (OnlineTrofeusOLY.Player3Trofeus == 0)
        {
            this.Player3Trofeu1GO.SetActive(false);
            this.Player3Trofeu2GO.SetActive(false);
            this.Player3Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player3Trofeus == 1)
        {
            this.Player3Trofeu1GO.SetActive(true);
            this.Player3Trofeu2GO.SetActive(false);
            this.Player3Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player3Trofeus == 2)
        {
            this.Player3Trofeu1GO.SetActive(true);
            this.Player3Trofeu2GO.SetActive(true);
            this.Player3Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player3Trofeus == 3)
        {
            this.Player3Trofeu1GO.SetActive(true);
            this.Player3Trofeu2GO.SetActive(true);
            this.Player3Trofeu3GO.SetActive(true);
        }
        if (OnlineTrofeusOLY.Player4Trofeus == 0)
        {
            this.Player4Trofeu1GO.SetActive(false);
            this.Player4Trofeu2GO.SetActive(false);
            this.Player4Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player4Trofeus == 1)
        {
            this.Player4Trofeu1GO.SetActive(true);
            this.Player4Trofeu2GO.SetActive(false);
            this.Player4Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player4Trofeus == 2)
        {
            this.Player4Trofeu1GO.SetActive(true);
            this.Player4Trofeu2GO.SetActive(true);
            this.Player4Trofeu3GO.SetActive(false);
        }
        if (OnlineTrofeusOLY.Player4Trofeus == 3)
        {
            this.Player4Trofeu1GO.SetActive(true);
            this.Player4Trofeu2GO.SetActive(true);
            this.Player4Trofeu3GO.SetActive(true);
        }
        // The second pause keeps the finish buttons hidden until the trophy icons have been on
        // screen for a second.
        yield return new WaitForSeconds(((float)1));
        this.ButtonsFinishGO.SetActive(true);
    }
    
    public virtual void Main()
    {
    }
    
    /// <summary>
    /// Win flags are read once per Start and are not cleared here, so a later Start with a flag
    /// still true counts another trophy for that player.
    /// </summary>
    [NonSerialized]
    public static bool Player1Win = false;
    
    [NonSerialized]
    public static bool Player2Win = false;
    
    [NonSerialized]
    public static bool Player3Win = false;
    
    [NonSerialized]
    public static bool Player4Win = false;
    
    /// <summary>
    /// Trophy totals are static, so they persist across scene loads for as long as the process
    /// runs; nothing here resets them or caps them at 3.
    /// </summary>
    [NonSerialized]
    public static int Player1Trofeus = 0;
    
    [NonSerialized]
    public static int Player2Trofeus = 0;
    
    [NonSerialized]
    public static int Player3Trofeus = 0;
    
    [NonSerialized]
    public static int Player4Trofeus = 0;
    
    /// <summary>
    /// Three icon objects per player, toggled by Start so that the first N are active for a count
    /// of N.
    /// </summary>
    public GameObject Player1Trofeu1GO = null;
    
    public GameObject Player1Trofeu2GO = null;
    
    public GameObject Player1Trofeu3GO = null;
    
    public GameObject Player2Trofeu1GO = null;
    
    public GameObject Player2Trofeu2GO = null;
    
    public GameObject Player2Trofeu3GO = null;
    
    public GameObject Player3Trofeu1GO = null;
    
    public GameObject Player3Trofeu2GO = null;
    
    public GameObject Player3Trofeu3GO = null;
    
    public GameObject Player4Trofeu1GO = null;
    
    public GameObject Player4Trofeu2GO = null;
    
    public GameObject Player4Trofeu3GO = null;
    
    /// <summary>
    /// Activated only at the very end of Start, after both one-second waits.
    /// </summary>
    public GameObject ButtonsFinishGO;
}
