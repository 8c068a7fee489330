using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Tutorials : MonoBehaviour
{
    public static bool FirstTimeInGame;

    public bool TutorialIn;
    public bool CallChangeImageTutorialOneTime;

    public Vector3 TutorialPositionCenter;
    public Vector3 TutorialPositionOff;

    public GameObject PrincipalImageGO;
    public GameObject ShowTutorialButtonGO;
    public int RandomTutorial;

    public RawImage PrincipalImage;

    public Texture Texture0;
    public Texture Texture1;
    public Texture Texture2;
    public Texture Texture3;
    public Texture Texture4;

    public Texture Texture0ENG;
    public Texture Texture1ENG;
    public Texture Texture2ENG;
    public Texture Texture3ENG;
    public Texture Texture4ENG;

    public Texture Texture0ESP;
    public Texture Texture1ESP;
    public Texture Texture2ESP;
    public Texture Texture3ESP;
    public Texture Texture4ESP;

    public int SelectedLanguage;
    public void CallChatHelp()
    {
        Application.OpenURL("http://m.me/ExamplePage");
    }
    public IEnumerator Start()
    {
        bool a = true;

        // A missing key reads as 0, so a first run uses the default texture set
        // (Texture0..Texture4).
        SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");

        if (Application.loadedLevelName == "LoadingScreen")
        {
            ShowTutorialButtonGO.SetActive(true);
            // Keeps the tutorial button hidden for as long as GOForGame stays true; the wait ends
            // as soon as it turns false.
            while (GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().GOForGame == a)
            {
                yield return null;
                ShowTutorialButtonGO.SetActive(false);
            }
        }

        // An automatic restart skips the tutorial so it does not pop up again on every retry.
        if (Application.loadedLevelName == "InfinityRunning" && GameOffLineControl.AutomaticRestartGame == false)
        {
            // FirstTimeInGame is static, so it survives scene reloads: only the first run of the
            // session forces tip 4.
            if (FirstTimeInGame == false)
            {
                FirstTimeInGame = true;
                RandomTutorial = 4;
            } else
            {
                // Random.Range with ints excludes the upper bound, giving 0..4 to match the five
                // texture slots.
                RandomTutorial = Random.Range(0, 5);
            }
                

            // The one-second delay lets the scene settle before the panel slides in.
            yield return new WaitForSeconds(1);
            TutorialIn = true;
        }
    }
    public void Update()
    {
        bool b = true;

        if (Application.loadedLevelName == "LoadingScreen")
        {
            if (GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().GOForGame == b)
                ShowTutorialButtonGO.SetActive(false);
        }

        

        if (TutorialIn == true)
        {
            // Lerp with 0.5 halves the remaining distance each frame, so the slide eases out and
            // closes in within a few frames at any frame rate.
            PrincipalImageGO.transform.localPosition = Vector3.Lerp(PrincipalImageGO.transform.localPosition, TutorialPositionCenter, 0.5f);
            // Guard so the texture is chosen once per show, not every frame while the panel is in.
            if (CallChangeImageTutorialOneTime == false)
            {
                CallChangeImageTutorialOneTime = true;
                ChangeTextureTutorial();
            }
        } else
        {
            PrincipalImageGO.transform.localPosition = Vector3.Lerp(PrincipalImageGO.transform.localPosition, TutorialPositionOff, 0.5f);
        }

        // The panel is only active while it is near the visible area; at x below -950 it is
        // treated as off screen and disabled.
        if (PrincipalImageGO.transform.localPosition.x >= -950)
        {
            PrincipalImageGO.SetActive(true);
        } else
        {
            PrincipalImageGO.SetActive(false);
        }
            
    }
    public void HideTutorial()
    {
        TutorialIn = false;
        // Picks the next tip now, so the following CallTutorial shows a fresh image.
        RandomTutorial = Random.Range(0, 5);
        // Re-arms the one-shot texture change for the next time the panel slides in.
        CallChangeImageTutorialOneTime = false;
        ShowTutorialButtonGO.SetActive(true);
    }
    public void CallTutorial()
    {
        if (TutorialIn == false)
        {
            TutorialIn = true;
        }
        
    }
    /// <summary>
    /// Language 0 uses the base textures, 1 the ENG set and 2 the ESP set; any other value leaves
    /// the current texture unchanged.
    /// </summary>
    public void ChangeTextureTutorial()
    {

        if (RandomTutorial == 0)
        {
            if (SelectedLanguage == 0)
            {
                PrincipalImage.texture = Texture0;
            }
            if (SelectedLanguage == 1)
            {
                PrincipalImage.texture = Texture0ENG;
            }
            if (SelectedLanguage == 2)
            {
                PrincipalImage.texture = Texture0ESP;
            }

        }

        if (RandomTutorial == 1)
        {
            if (SelectedLanguage == 0)
            {
                PrincipalImage.texture = Texture1;
            }

            if (SelectedLanguage == 1)
            {
                PrincipalImage.texture = Texture1ENG;
            }
            if (SelectedLanguage == 2)
            {
                PrincipalImage.texture = Texture1ESP;
            }
        }

        if (RandomTutorial == 2)
        {
            if (SelectedLanguage == 0)
            {
                PrincipalImage.texture = Texture2;
            }

            if (SelectedLanguage == 1)
            {
                PrincipalImage.texture = Texture2ENG;
            }
            if (SelectedLanguage == 2)
            {
                PrincipalImage.texture = Texture2ESP;
            }
        }

        if (RandomTutorial == 3)
        {
            if (SelectedLanguage == 0)
            {
                PrincipalImage.texture = Texture3;
            }

            if (SelectedLanguage == 1)
            {
                PrincipalImage.texture = Texture3ENG;
            }
            if (SelectedLanguage == 2)
            {
                PrincipalImage.texture = Texture3ESP;
            }
        }

        if (RandomTutorial == 4)
        {
            if (SelectedLanguage == 0)
            {
                PrincipalImage.texture = Texture4;
            }

            if (SelectedLanguage == 1)
            {
                PrincipalImage.texture = Texture4ENG;
            }
            if (SelectedLanguage == 2)
            {
                PrincipalImage.texture = Texture4ESP;
            }
        }

        
    }
}
