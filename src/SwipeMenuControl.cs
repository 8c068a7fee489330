/*
 * Drives a horizontal five-page menu from mouse or touch drags. FixedUpdate turns a drag in the
 * lower part of the screen into a one-page change of menuSelect. When the button is released, it
 * eases swipeMenuGO toward that page's position and swaps the reference texture. Start is a
 * coroutine that waits for CallCanStartSwipeTutorial, then plays a scripted swipe demo by stepping
 * menuSelect, and FixedUpdate slides the hint object while showSwipeTutorial is set. The static
 * showSwipeOneTime flag is shared by all instances, so the demo plays only once per run.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SwipeMenuControl : MonoBehaviour
{
    /// <summary>
    /// Releases the wait loop in Start; until this is called, the tutorial coroutine just yields
    /// every frame.
    /// </summary>
    public virtual void CallCanStartSwipeTutorial()
    {
        canStartSwipeTutorial = true;
    }

    public virtual IEnumerator Start()
    {
        // Polls once per frame instead of blocking, so the coroutine waits without stalling the
        // game.
        while (!canStartSwipeTutorial)
        {
            yield return null;
        }

        if (!RuntimeServices.ToBool(showSwipeOneTime))
        {
            yield return new WaitForSeconds(1);

            // Turning this on makes FixedUpdate slide the hint object, and menuSelect is forced to
            // 0 so the demo starts at the first page.
            showSwipeTutorial = true;
            menuSelect = 0;
            yield return new WaitForSeconds(0.6f);
            showSwipeTutorialGO.SetActive(true);
            menuSelect = 0;
            yield return new WaitForSeconds(1);
            // Each step waits a second and advances one page, taking menuSelect from 0 to 4 over
            // four increments; the menu only follows while no drag is held, since the page
            // snapping runs only when move is false.
            menuSelect++;
            yield return new WaitForSeconds(1);
            menuSelect++;
            yield return new WaitForSeconds(1);
            menuSelect++;
            yield return new WaitForSeconds(1);
            menuSelect++;

            yield return new WaitForSeconds(0.8f);
            showSwipeTutorialGO.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            // Ends the demo on page 1, the same start page the constructor sets.
            menuSelect = 1;
            showSwipeTutorialGO.SetActive(false);
            showSwipeTutorial = false;
        }

        // Setting the shared static flag here makes later instances skip the demo.
        if (!RuntimeServices.ToBool(showSwipeOneTime))
        {
            showSwipeOneTime = true;
        }
    }

    public new virtual void FixedUpdate()
    {
        if (showSwipeTutorial)
        {
            // Once the hint's local x is 1 or less, it jumps back to swipeTutorialStartPosition;
            // otherwise it covers 10% of the remaining distance to swipeTutorialEndPosition per
            // fixed step, so the slide repeats.
            if (showSwipeTutorialGO.transform.localPosition.x <= 1)
            {
                showSwipeTutorialGO.transform.localPosition = swipeTutorialStartPosition;
            }
            else
            {
                showSwipeTutorialGO.transform.localPosition = Vector3.Lerp(showSwipeTutorialGO.transform.localPosition, swipeTutorialEndPosition, 0.1f);
            }
        }

        // A press records where the drag began, and the drag lasts as long as the button stays
        // held.
        if (Input.GetMouseButtonDown(0))
        {
            dragOrigin = Input.mousePosition;
            move = true;
        }

        // Releasing clears all per-drag state, including UpdateMapSeletecOneTime, so the next drag
        // can change the page again.
        if (!Input.GetMouseButton(0))
        {
            move = false;
            pos = new Vector3(0, 0, 0);

            LastPositionX = 0;
            SwipeRight = false;
            SwipeLeft = false;
            StopMove = false;
            UpdateMapSeletecOneTime = false;
        }

        if (move)
        {
            // pos is the drag offset in viewport units, so the thresholds are fractions of the
            // screen; on a 1000-pixel-wide view, a 30-pixel drag left gives pos.x of about -0.03,
            // which is below -0.02 and sets SwipeRight.
            pos = Camera.main.ScreenToViewportPoint((Input.mousePosition - dragOrigin));
            proprotionalInputTouchPos = Camera.main.ScreenToViewportPoint(Input.mousePosition);

            // Only drags whose current point lies in the bottom 30% of the viewport set a
            // direction.
            if (proprotionalInputTouchPos.y >= 0.3f)
            {
            }
            else
            {
                // A leftward drag past 0.02 sets SwipeRight, which raises menuSelect; a rightward
                // one sets SwipeLeft, which lowers it.
                if (!(pos.x >= -0.02f))
                {
                    SwipeRight = true;
                    SwipeLeft = false;
                    print("rIGHT");
                }

                if (!(pos.x <= 0.02f))
                {
                    SwipeRight = false;
                    SwipeLeft = true;
                    print("lEFT");
                }
            }

            if (LastPositionX == pos.x)
            {
                StopMove = true;
            }
            else
            {
                StopMove = false;
            }
        }

        // UpdateMapSeletecOneTime limits each held drag to one page step, and the bounds keep
        // menuSelect within 0 to 4, so a further SwipeRight at page 4 does nothing.
        if (SwipeLeft && !UpdateMapSeletecOneTime && menuSelect > 0)
        {
            UpdateMapSeletecOneTime = true;
            menuSelect -= 1;
        }

        if (SwipeRight && !UpdateMapSeletecOneTime && menuSelect < 4)
        {
            UpdateMapSeletecOneTime = true;
            menuSelect += 1;
        }

        if (!move)
        {
            // Beyond ±2100 local x, the menu is first pulled toward maxLeftPosition or
            // maxRightPosition, and then the page lerp below runs in the same step.
            if (!(swipeMenuGO.transform.localPosition.x <= 2100))
            {
                swipeMenuGO.transform.localPosition = Vector3.Lerp(swipeMenuGO.transform.localPosition, maxLeftPosition, 0.2f);
            }

            if (!(swipeMenuGO.transform.localPosition.x >= -2100))
            {
                swipeMenuGO.transform.localPosition = Vector3.Lerp(swipeMenuGO.transform.localPosition, maxRightPosition, 0.2f);
            }

            // Each fixed step moves the menu 20% of the remaining distance to the selected page
            // and shows that page's texture; page 0 uses menuReferenceTexture2 and page 1 uses
            // menuReferenceTexture.
            if (menuSelect == 0)
            {
                swipeMenuGO.transform.localPosition = Vector3.Lerp(swipeMenuGO.transform.localPosition, posMenu1, 0.2f);
                menuReferenceRawImage.texture = menuReferenceTexture2;
            }

            if (menuSelect == 1)
            {
                swipeMenuGO.transform.localPosition = Vector3.Lerp(swipeMenuGO.transform.localPosition, posMenu2, 0.2f);
                menuReferenceRawImage.texture = menuReferenceTexture;
            }

            if (menuSelect == 2)
            {
                swipeMenuGO.transform.localPosition = Vector3.Lerp(swipeMenuGO.transform.localPosition, posMenu3, 0.2f);
                menuReferenceRawImage.texture = menuReferenceTexture3;
            }

            if (menuSelect == 3)
            {
                swipeMenuGO.transform.localPosition = Vector3.Lerp(swipeMenuGO.transform.localPosition, posMenu4, 0.2f);
                menuReferenceRawImage.texture = menuReferenceTexture4;
            }

            if (menuSelect == 4)
            {
                swipeMenuGO.transform.localPosition = Vector3.Lerp(swipeMenuGO.transform.localPosition, posMenu5, 0.2f);
                menuReferenceRawImage.texture = menuReferenceTexture5;
            }
        }
    }

    /// <summary>
    /// The constructor body runs after the field initializers, so menuSelect starts at 1 and not 0.
    /// </summary>
    public SwipeMenuControl()
    {
        menuSelect = 1;
    }

    public GameObject swipeMenuGO = default;

    public Vector3 maxLeftPosition = default;

    public Vector3 maxRightPosition = default;

    public Vector3 posMenu1 = default;

    public Vector3 posMenu2 = default;

    public Vector3 posMenu3 = default;

    public Vector3 posMenu4 = default;

    public Vector3 posMenu5 = default;

    public int menuSelect = 0;

    public Vector3 dragOrigin = default;

    public bool move = false;

    public Vector3 pos = default;

    public bool SwipeRight = false;

    public bool SwipeLeft = false;

    public bool UpdateMapSeletecOneTime = false;

    public float LastPositionX = 0f;

    public bool StopMove = false;

    /// <summary>
    /// Static and typed as object, this flag is shared by every instance and read through
    /// RuntimeServices.ToBool.
    /// </summary>
    [NonSerialized]
    public static object showSwipeOneTime = default;

    public GameObject showSwipeTutorialGO = default;

    public bool showSwipeTutorial = false;

    public Vector3 swipeTutorialStartPosition = default;

    public Vector3 swipeTutorialEndPosition = default;

    public bool canStartSwipeTutorial = false;

    public RawImage menuReferenceRawImage = default;

    public Texture menuReferenceTexture = default;

    public Texture menuReferenceTexture2 = default;

    public Texture menuReferenceTexture3 = default;

    public Texture menuReferenceTexture4 = default;

    public Texture menuReferenceTexture5 = default;

    /// <summary>
    /// Holds the current pointer position in viewport units and is used only for the bottom-30%
    /// check.
    /// </summary>
    private Vector3 proprotionalInputTouchPos = default;

    public virtual void Main()
    {
    }
}
