/*
 * Runs one logo splash. Start finds the AudioSource on the object named Camera and plays the clip,
 * one second late for the object named FightArenaMiniGames. It then sets ShowLogoBoxIn, so
 * FixedUpdate grows the object's x and y scale toward 1. Once x reaches 1, Start waits 0.8 s,
 * replays the clip and sets ShowLogoBoxOut, so FixedUpdate shrinks the scale to 0. MyCoroutine
 * then either activates the next logo, chaining the splashes, or ends the sequence.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LogosSplashEffects : MonoBehaviour
{

    public AudioSource CameraAudioSouce;
    public AudioClip MyAudio;
    public bool ShowLogo;
    public GameObject ShowLogoGO;
    public bool ShowLogoBoxIn;
    public bool ShowLogoBoxOut;
    public GameObject NextLogoGO;
    public GameObject LanguageConfigGO;

    IEnumerator Start()
    {
        ShowLogoGO = gameObject;
        CameraAudioSouce = (AudioSource) GameObject.Find("Camera").GetComponent(typeof(AudioSource));

        if (gameObject.name == "FightArenaMiniGames")
        {
            yield return new WaitForSeconds(1);
            CameraAudioSouce.PlayOneShot(MyAudio);
        }

        else
            CameraAudioSouce.PlayOneShot(MyAudio);

        ShowLogoBoxIn = true;

        // Polls once per frame until FixedUpdate has grown the scale. Growth is 10 units per
        // second, so going from 0 to 1 takes about a tenth of a second.
        while (ShowLogoGO.transform.localScale.x < 1)
            yield return null;

        yield return new WaitForSeconds(0.8f);

        CameraAudioSouce.PlayOneShot(MyAudio);
        ShowLogoBoxOut = true;
    }

    void FixedUpdate()
    {
        if (ShowLogoBoxIn)
        {
            // The step is fixed, so the scale can pass 1. For example, with fixedDeltaTime at 0.02
            // each step adds 0.2, so 0.9 becomes 1.1.
            if (ShowLogoGO.transform.localScale.x < 1 && ShowLogoGO.transform.localScale.y < 1)
            {
                float x = ShowLogoGO.transform.localScale.x + 10*Time.fixedDeltaTime;
                Vector3 z = ShowLogoGO.transform.localScale;
                z.x = x;
                ShowLogoGO.transform.localScale = z;
                float y = ShowLogoGO.transform.localScale.y + 10*Time.fixedDeltaTime;
                Vector3 w = ShowLogoGO.transform.localScale;
                w.y = y;
                ShowLogoGO.transform.localScale = w;
            }

            else
                ShowLogoBoxIn = false;
        }

        if (ShowLogoBoxOut)
        {
            if (ShowLogoGO.transform.localScale.x > 0 && ShowLogoGO.transform.localScale.y > 0)
            {
                float x = ShowLogoGO.transform.localScale.x - 10*Time.fixedDeltaTime;
                Vector3 z = ShowLogoGO.transform.localScale;
                z.x = x;
                ShowLogoGO.transform.localScale = z;
                float y = ShowLogoGO.transform.localScale.y - 10*Time.fixedDeltaTime;
                Vector3 w = ShowLogoGO.transform.localScale;
                w.y = y;
                ShowLogoGO.transform.localScale = w;
            }

            else
            {
                ShowLogoBoxOut = false;
                // Because the flag is cleared first, MyCoroutine starts only once and not again on
                // the next physics step.
                StartCoroutine(MyCoroutine());
            }
        }
    }

    IEnumerator MyCoroutine()
    {
        print("Chamou aqui");

        yield return new WaitForSeconds(0.6f);

        if (NextLogoGO != null)
        {
            NextLogoGO.SetActive(true);
        }

        else
        {
            yield return new WaitForSeconds(0.5f);

            // A FirsTimeConfig of 0, which is also what GetInt returns for a key that was never
            // saved, hands control to LanguageSelectConfig instead of loading Intro.
            if (PlayerPrefs.GetInt("FirsTimeConfig") == 0)
                LanguageConfigGO.GetComponent<LanguageSelectConfig>().FirstsLogosFinished = true;
            else
            {
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevelAsync("Intro");
            }
        }
    }
}
