/*
 * Shows either the paid-version or the free-version object set when the scene starts, depending on
 * the static paidVersion flag. On the "SplashScreen" level that flag is forced to false and
 * versionGame is set first, so the splash scene always shows the free set. About one second later
 * dadGO is destroyed.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ControlObjectsFreeAndPaidVersion : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // This reset runs before the branch below, so it takes effect on the same Start call.
        if (Application.loadedLevelName == "SplashScreen")
        {
            paidVersion = false;
            versionGame = "5.7.2";
        }

        if (paidVersion)
        {
            foreach (GameObject val in objectsForPaidVersion)
            {
                if (objectsForPaidVersion.Length > 0) val.SetActive(true);
            }

            foreach (GameObject val2 in objectsForFreeVersion)
            {
                if (objectsForFreeVersion.Length > 0) val2.SetActive(false);
            }
        }
        else
        {
            foreach (GameObject val3 in objectsForPaidVersion)
            {
                if (objectsForPaidVersion.Length > 0) val3.SetActive(false);
            }

            foreach (GameObject val4 in objectsForFreeVersion)
            {
                if (objectsForFreeVersion.Length > 0) val4.SetActive(true);
            }
        }

        yield return new WaitForSeconds((float)1);
        Destroy(dadGO);
    }

    /// <summary>
    /// Static, so the value is shared by every instance and kept across scene loads.
    /// </summary>
    [NonSerialized]
    public static bool paidVersion;
    public GameObject[] objectsForFreeVersion;
    public GameObject[] objectsForPaidVersion;
    public GameObject dadGO;
    [NonSerialized]
    public static string versionGame;
}
