/*
 * Slides a UI element each frame between its starting local position and one of four off-screen
 * offsets chosen by PositionSet (1 right, 2 left, 3 up, 4 down; any other value never moves it
 * off-screen). Static flags shared by all instances decide the direction. Update runs three blocks
 * in order, and an element matching more than one block gets more than one lerp in the same frame.
 * Each lerp covers 10% of the remaining distance per frame, so the speed depends on frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonsMenuPositionControl : MonoBehaviour
{
    public Vector3 ThisButtonDefaultPositon;
    public Quaternion ThisButtonDefaultRotation;
    public static bool ThrowButtons;
    public static bool ShowOptiosScreen;
    public static bool CustomizeCharacter;
    public bool ThisIsButtonsOfGameplay;
    public bool ThisIsOptionsScreen;
    public int PositionSet;
    public Vector3 RightPosition;
    public Vector3 LeftPosition;
    public Vector3 UpPosition;
    public Vector3 DownPosition;

    /// <summary>
    /// Sets default offsets of 1000 units. Values saved in the Inspector replace these when the
    /// component loads.
    /// </summary>
    public ButtonsMenuPositionControl()
    {
        RightPosition = new Vector3(1000, 0, 0);
        LeftPosition = new Vector3(-1000, 0, 0);
        UpPosition = new Vector3(0, 1000, 0);
        DownPosition = new Vector3(0, -1000, 0);
    }

    public virtual void Start()
    {
        // Each instance's Start clears these two shared flags, while CustomizeCharacter keeps its
        // value. The position captured next is the "home" target, so the element must already be
        // in place on screen at Start.
        ThrowButtons = false;
        ShowOptiosScreen = false;
        ThisButtonDefaultPositon = transform.localPosition;
        ThisButtonDefaultRotation = transform.localRotation;
    }

    public virtual void Update()
    {
        // No braces are used, so the else belongs to the inner if. An options-screen element goes
        // off-screen while ShowOptiosScreen is false and returns home while it is true.
        if (ThisIsOptionsScreen)
        if (!ShowOptiosScreen)
        {
            if (PositionSet == 1)
                transform.localPosition = Vector3.Lerp(transform.localPosition, RightPosition, 0.1f);
            if (PositionSet == 2)
                transform.localPosition = Vector3.Lerp(transform.localPosition, LeftPosition, 0.1f);
            if (PositionSet == 3)
                transform.localPosition = Vector3.Lerp(transform.localPosition, UpPosition, 0.1f);
            if (PositionSet == 4)
                transform.localPosition = Vector3.Lerp(transform.localPosition, DownPosition, 0.1f);
        }
        else
            transform.localPosition = Vector3.Lerp(transform.localPosition, ThisButtonDefaultPositon, 0.1f);

        // Applies to elements that are not gameplay buttons. The final condition stops an
        // options-screen element from being pulled home while its screen is hidden, which would
        // undo the first block.
        if (!ThisIsButtonsOfGameplay)
        if (ThrowButtons && !ShowOptiosScreen)
        {
            if (PositionSet == 1)
                transform.localPosition = Vector3.Lerp(transform.localPosition, RightPosition, 0.1f);
            if (PositionSet == 2)
                transform.localPosition = Vector3.Lerp(transform.localPosition, LeftPosition, 0.1f);
            if (PositionSet == 3)
                transform.localPosition = Vector3.Lerp(transform.localPosition, UpPosition, 0.1f);
            if (PositionSet == 4)
                transform.localPosition = Vector3.Lerp(transform.localPosition, DownPosition, 0.1f);
        }
        else if (!ThisIsOptionsScreen || ShowOptiosScreen)
            transform.localPosition = Vector3.Lerp(transform.localPosition, ThisButtonDefaultPositon, 0.1f);

        // Gameplay buttons sit at home only while ThrowButtons is true and CustomizeCharacter is
        // false. In every other case they are sent off-screen.
        if (ThisIsButtonsOfGameplay)
        if (ThrowButtons && !CustomizeCharacter)
            transform.localPosition = Vector3.Lerp(transform.localPosition, ThisButtonDefaultPositon, 0.1f);
        else
        {
            if (PositionSet == 1)
                transform.localPosition = Vector3.Lerp(transform.localPosition, RightPosition, 0.1f);
            if (PositionSet == 2)
                transform.localPosition = Vector3.Lerp(transform.localPosition, LeftPosition, 0.1f);
            if (PositionSet == 3)
                transform.localPosition = Vector3.Lerp(transform.localPosition, UpPosition, 0.1f);
            if (PositionSet == 4)
                transform.localPosition = Vector3.Lerp(transform.localPosition, DownPosition, 0.1f);
        }
    }
}
