/*
 * Switches the player's input between two control modes with two buttons, where the one visible is
 * the one that switches to the other mode. Start reads the saved mode and hides or shows the
 * rotate buttons, the joystick and its background to match. OnClick writes the new mode to the
 * player's PlayerMovement.ControlType and swaps which controls and which mode button are active.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class ControlModeSelect : MonoBehaviour
{
    public bool ThisIsSetaMode;
    public bool ThisIsAnalogMode;
    public GameObject SetaModeButtonGO;
    public GameObject AnalogModeButtonGO;
    public GameObject RotateLeftGO;
    public GameObject RotateRightGO;
    public GameObject LeftJoystick;
    public GameObject LeftJoystickBackground;
    public GameObject PlayerP1;
    public int ControlMode;

    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install starts in mode
        // 0.
        ControlMode = PlayerPrefs.GetInt("ControlTypeSelected");
        // The player clone must exist by the time Start runs, because OnClick uses this reference
        // without searching again.
        PlayerP1 = GameObject.Find("PlayerP1(Clone)");
        if (gameObject.name == "SetaModeButtonGO")
        {
            ThisIsSetaMode = true;
            // In mode 1 this button hides itself. Otherwise it sets up mode 0's controls: rotate
            // buttons on, joystick off.
            if (ControlMode == 1)
                gameObject.SetActive(false);
            else
            {
                SetaModeButtonGO.SetActive(true);
                RotateLeftGO.SetActive(true);
                RotateRightGO.SetActive(true);
                LeftJoystick.SetActive(false);
                LeftJoystickBackground.SetActive(false);
                AnalogModeButtonGO.SetActive(false);
            }
        }
        if (gameObject.name == "AnalogModeButtonGO")
        {
            ThisIsAnalogMode = true;
            // In mode 0 this button hides itself. In mode 1 it only hides the rotate buttons,
            // which leaves the joystick's state as it was.
            if (ControlMode == 0)
                gameObject.SetActive(false);
            else
            {
                RotateLeftGO.SetActive(false);
                RotateRightGO.SetActive(false);
            }
        }
    }

    public virtual void OnClick()
    {
        // This button switches to mode 1: joystick on, rotate buttons off, and the other mode
        // button shown in its place.
        if (ThisIsSetaMode)
        {
            ((PlayerMovement)(PlayerP1.GetComponent(typeof(PlayerMovement)))).ControlType = 1;
            AnalogModeButtonGO.SetActive(true);
            RotateLeftGO.SetActive(false);
            RotateRightGO.SetActive(false);
            LeftJoystick.SetActive(true);
            LeftJoystickBackground.SetActive(true);
            SetaModeButtonGO.SetActive(false);
        }
        // This button switches back to mode 0, the reverse of the branch above.
        if (ThisIsAnalogMode)
        {
            ((PlayerMovement)(PlayerP1.GetComponent(typeof(PlayerMovement)))).ControlType = 0;
            SetaModeButtonGO.SetActive(true);
            RotateLeftGO.SetActive(true);
            RotateRightGO.SetActive(true);
            LeftJoystick.SetActive(false);
            LeftJoystickBackground.SetActive(false);
            AnalogModeButtonGO.SetActive(false);
        }
    }
}
