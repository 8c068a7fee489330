/*
 * Forwards rotate-button presses to the local player's movement script. On the server it drives
 * PlayerP1's PlayerMovementOnline; on a client it drives PlayerP2's Player2MovementOnline. Start
 * identifies the button by its GameObject name and caches both players once both clones exist.
 * OnPointerDown sets the left or right rotation flag and OnPointerUp clears it, so the flag stays
 * true only while the button is held. The pointer handlers dereference PlayerP1 or PlayerP2 and
 * depend on Start having cached them.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TouchButtonsOnline : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // The name checks only ever set a flag to true. A button with any other name keeps
        // whatever flag values were serialized on it.
        if (gameObject.name == "RotateLeft") ThisIsSetaEsquerda = true;
        if (gameObject.name == "RotateRight") ThisIsSetaDireita = true;
        while (!GameObject.Find("PlayerP1(Clone)")) yield return null;
        while (!GameObject.Find("PlayerP2(Clone)")) yield return null;
        PlayerP1 = GameObject.Find("PlayerP1(Clone)");
        PlayerP2 = GameObject.Find("PlayerP2(Clone)");
    }

    public virtual void OnPointerDown()
    {
        // Network.isServer and Network.isClient are mutually exclusive, so exactly one player's
        // flag changes on a connected peer and none changes when offline.
        if (ThisIsSetaEsquerda)
        {
            if (Network.isServer) ((PlayerMovementOnline)PlayerP1.GetComponent(typeof(PlayerMovementOnline))).RotationForLeft = true;
            if (Network.isClient) ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).RotationForLeft = true;
        }

        if (ThisIsSetaDireita)
        {
            if (Network.isServer) ((PlayerMovementOnline)PlayerP1.GetComponent(typeof(PlayerMovementOnline))).RotationForRight = true;
            if (Network.isClient) ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).RotationForRight = true;
        }
    }

    public virtual void OnPointerUp()
    {
        if (ThisIsSetaEsquerda)
        {
            if (Network.isServer) ((PlayerMovementOnline)PlayerP1.GetComponent(typeof(PlayerMovementOnline))).RotationForLeft = false;
            if (Network.isClient) ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).RotationForLeft = false;
        }

        if (ThisIsSetaDireita)
        {
            if (Network.isServer) ((PlayerMovementOnline)PlayerP1.GetComponent(typeof(PlayerMovementOnline))).RotationForRight = false;
            if (Network.isClient) ((Player2MovementOnline)PlayerP2.GetComponent(typeof(Player2MovementOnline))).RotationForRight = false;
        }
    }

    public bool ThisIsSetaDireita;
    public bool ThisIsSetaEsquerda;
    public GameObject PlayerP1;
    public GameObject PlayerP2;
    [NonSerialized]
    public static int ControlModeSelected;
}
