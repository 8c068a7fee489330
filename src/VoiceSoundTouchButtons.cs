/*
 * Drives one voice-sound button. On start it hides its RawImage, marks which of twelve sounds it
 * stands for by matching its GameObject name, and shows the image again once the player object for
 * this client exists. OnClick closes the attack and defense groups and sets the matching
 * Play...Online flag on whichever of VoiceSoundsP1 to VoiceSoundsP4 corresponds to
 * EVMEVEXMultiplayerManager.MyClientNumber. Flags are only raised in this class, never cleared.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[Serializable]
public class VoiceSoundTouchButtons : MonoBehaviour
{
    /// <summary>
    /// Start sets at most one of these twelve to true, chosen by exact GameObject name. It never
    /// sets any to false, so a flag ticked in the Inspector stays on as well.
    /// </summary>
    public bool ThisIsSoundAttack1 = false;
    public bool ThisIsSoundAttack2 = false;
    public bool ThisIsSoundAttack3 = false;
    public bool ThisIsSoundAttack4 = false;

    public bool ThisIsSoundDefense1 = false;
    public bool ThisIsSoundDefense2 = false;
    public bool ThisIsSoundDefense3 = false;
    public bool ThisIsSoundDefense4 = false;

    public bool ThisIsSoundBeforeStart1 = false;
    public bool ThisIsSoundBeforeStart2 = false;
    public bool ThisIsSoundBeforeStart3 = false;
    public bool ThisIsSoundBeforeStart4 = false;

    /// <summary>
    /// Parents of the attack and defense buttons; both are deactivated on every click.
    /// </summary>
    public GameObject AttackSoundGroupGO;
    public GameObject DefenseSoundGroupGO;
    public GameObject BeforeStartSoundGroupGO;

    /// <summary>
    /// The image is hidden first so the button cannot be seen or pressed before the local player
    /// exists.
    /// </summary>
    public IEnumerator Start()
    {
        ((RawImage)GetComponent(typeof(RawImage))).enabled = false;
        // The name match is exact and case-sensitive. A button named, for example, SoundAttack5 or
        // soundattack1 sets no flag, and its click only closes the groups.
        if(gameObject.name == "SoundAttack1") ThisIsSoundAttack1 = true;
        if(gameObject.name == "SoundAttack2") ThisIsSoundAttack2 = true;
        if(gameObject.name == "SoundAttack3") ThisIsSoundAttack3 = true;
        if(gameObject.name == "SoundAttack4") ThisIsSoundAttack4 = true;
        if(gameObject.name == "SoundDefense1") ThisIsSoundDefense1 = true;
        if(gameObject.name == "SoundDefense2") ThisIsSoundDefense2 = true;
        if(gameObject.name == "SoundDefense3") ThisIsSoundDefense3 = true;
        if(gameObject.name == "SoundDefense4") ThisIsSoundDefense4 = true;
        if(gameObject.name == "SoundBeforeStart1") ThisIsSoundBeforeStart1 = true;
        if(gameObject.name == "SoundBeforeStart2") ThisIsSoundBeforeStart2 = true;
        if(gameObject.name == "SoundBeforeStart3") ThisIsSoundBeforeStart3 = true;
        if(gameObject.name == "SoundBeforeStart4") ThisIsSoundBeforeStart4 = true;

        // Polls GameObject.Find every frame until the spawned clone for this client appears, then
        // shows the image. Find only returns active objects, so an inactive clone keeps the loop
        // waiting. With a client number outside 1 to 4 no branch runs and the image stays hidden.
        if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
        {
            while(!GameObject.Find("PlayerP1(Clone)")) yield return null;
            ((RawImage)GetComponent(typeof(RawImage))).enabled = true;
        }
        if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
        {
            while(!GameObject.Find("PlayerP2(Clone)")) yield return null;
            ((RawImage)GetComponent(typeof(RawImage))).enabled = true;
        }
        if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
        {
            while(!GameObject.Find("PlayerP3(Clone)")) yield return null;
            ((RawImage)GetComponent(typeof(RawImage))).enabled = true;
        }
        if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
        {
            while(!GameObject.Find("PlayerP4(Clone)")) yield return null;
            ((RawImage)GetComponent(typeof(RawImage))).enabled = true;
        }
    }


    /// <summary>
    /// Closes both groups before raising a flag, so one click both picks a sound and dismisses the
    /// menu.
    /// </summary>
    public void OnClick()
    {
       AttackSoundGroupGO.SetActive(false);
       DefenseSoundGroupGO.SetActive(false);

        // Each block sets the flag only on the VoiceSounds script matching MyClientNumber. For
        // client 3, pressing SoundAttack1 sets VoiceSoundsP3.PlayAttackSound1Online and leaves the
        // other three untouched.
        if(ThisIsSoundAttack1)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayAttackSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayAttackSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayAttackSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayAttackSound1Online = true;
        }
        // Same routing for the second attack sound, using PlayAttackSound2Online.
        if(ThisIsSoundAttack2)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayAttackSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayAttackSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayAttackSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayAttackSound2Online = true;
        }
        // Same routing for the third attack sound.
        if(ThisIsSoundAttack3)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayAttackSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayAttackSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayAttackSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayAttackSound3Online = true;
        }
        // Same routing for the fourth attack sound.
        if(ThisIsSoundAttack4)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayAttackSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayAttackSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayAttackSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayAttackSound4Online = true;
        }
        
        // Defense buttons follow the same client-number routing, but set the PlayDefenseSound
        // flags.
        if(ThisIsSoundDefense1)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayDefenseSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayDefenseSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayDefenseSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayDefenseSound1Online = true;
        }
        if(ThisIsSoundDefense2)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayDefenseSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayDefenseSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayDefenseSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayDefenseSound2Online = true;
        }
        if(ThisIsSoundDefense3)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayDefenseSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayDefenseSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayDefenseSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayDefenseSound3Online = true;
        }
        if(ThisIsSoundDefense4)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayDefenseSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayDefenseSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayDefenseSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayDefenseSound4Online = true;
        }


        // Before-start buttons route to the PlayBeforeStartSound flags. OnClick deactivates only
        // the attack and defense groups, so the group holding these buttons stays as it was.
        if(ThisIsSoundBeforeStart1)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayBeforeStartSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayBeforeStartSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayBeforeStartSound1Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayBeforeStartSound1Online = true;
        }
        if(ThisIsSoundBeforeStart2)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayBeforeStartSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayBeforeStartSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayBeforeStartSound2Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayBeforeStartSound2Online = true;
        }
        if(ThisIsSoundBeforeStart3)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayBeforeStartSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayBeforeStartSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayBeforeStartSound3Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayBeforeStartSound3Online = true;
        }
        // Last case. With a client number outside 1 to 4, none of these blocks sets a flag and the
        // click only closes the two groups.
        if(ThisIsSoundBeforeStart4)
        {
            if (EVMEVEXMultiplayerManager.MyClientNumber == 1)  VoiceSoundsP1.PlayBeforeStartSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 2)  VoiceSoundsP2.PlayBeforeStartSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 3)  VoiceSoundsP3.PlayBeforeStartSound4Online = true;
            if (EVMEVEXMultiplayerManager.MyClientNumber == 4)  VoiceSoundsP4.PlayBeforeStartSound4Online = true;
        }

    }
}
