/*
 * Runs the first-launch language picker. Start clears saved preferences when asked, or once per
 * install through a marker key. It then reads whether a language was already chosen, nudges the
 * screen orientation and slides a connection notice up and back down. While FirstsLogosFinished is
 * true and no choice is saved, Update eases the wall, three texts and three language objects
 * toward their defaults and spins the language objects. Each Selected...Language method saves the
 * choice, frees the rigidbodies and starts StartGame, which releases the wall and loads the Intro
 * scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

[Serializable]
public class LanguageSelectConfig : MonoBehaviour
{
    /// <summary>
    /// Mirrors the saved FirsTimeConfig value. It is 0 when the key is missing, which keeps the
    /// picker animating in Update; it is 1 once a language has been chosen.
    /// </summary>
    public int FirstTime;

    /// <summary>
    /// Code saved under UserSelectedLanguage: 1 for English, 0 for Brasil and 2 for Espanha, as set
    /// by the three selection methods.
    /// </summary>
    public int SelectedLanguage;

    /// <summary>
    /// This class only reads it, so both Update branches stay idle until something outside sets it
    /// true.
    /// </summary>
    public bool FirstsLogosFinished;

    public GameObject LanguageWallGO;
    public Rigidbody LanguageWallRig;
    public Vector3 LanguageWallDefaultPosition;

    public GameObject Text1GO;
    public GameObject Text2GO;
    public GameObject Text3GO;
    public Vector3 Text1DefaultPosition;
    public Vector3 Text2DefaultPosition;
    public Vector3 Text3DefaultPosition;
    public Vector3 Text1DefaultOutPosition;
    public Vector3 Text2DefaultOutPosition;
    public Vector3 Text3DefaultOutPosition;

    public Transform DirectionThrow;

    public GameObject EnglishGO;
    public GameObject BrasilGO;
    public GameObject EspanhaGO;

    public Rigidbody EnglishRig;
    public Rigidbody BrasilRig;
    public Rigidbody EspanhaRig;

    public Vector3 EnglishDefaultPosition;
    public Vector3 BrasilDefaultPosition;
    public Vector3 EspanhaDefaultPosition;
    /// <summary>
    /// When ticked, Start wipes every saved preference on each run. That also removes the
    /// Redoregistration marker, so the one-time wipe below runs right after it.
    /// </summary>
    public bool DeletePlayerPrefs;

    public GameObject NeedConnectionTextGO;

    public IEnumerator Start()
    {

        if(DeletePlayerPrefs) PlayerPrefs.DeleteAll();
        
        // GetInt returns 0 for a missing key, so this wipe runs on the first launch and again
        // after any full clear; storing 1 stops it from repeating.
        if(PlayerPrefs.GetInt("Redoregistration") == 0)
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("Redoregistration", 1);
        }

        FirstTime = PlayerPrefs.GetInt("FirsTimeConfig");
        // Forces LandscapeLeft for 0.1 s, then hands control back to auto rotation.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        yield return new WaitForSeconds(.1f);
        Screen.orientation = ScreenOrientation.AutoRotation;

        yield return new WaitForSeconds (2);

        // Slides the notice up 50 units per frame, yielding before each step. Starting at y -1000,
        // it takes 17 frames and stops at -150, the first value not below -163.
        while(NeedConnectionTextGO.transform.localPosition.y < -163)
        {
            yield return null;
            NeedConnectionTextGO.transform.localPosition = new Vector3 (NeedConnectionTextGO.transform.localPosition.x, NeedConnectionTextGO.transform.localPosition.y + 50, NeedConnectionTextGO.transform.localPosition.z);
        }
        // Holds the notice for 3 s, then slides it down 50 per frame until y is no longer above
        // -1000. From -150 that is again 17 frames, ending exactly at -1000.
        yield return new WaitForSeconds (3);
        while(NeedConnectionTextGO.transform.localPosition.y > -1000)
        {
            yield return null;
            NeedConnectionTextGO.transform.localPosition = new Vector3 (NeedConnectionTextGO.transform.localPosition.x, NeedConnectionTextGO.transform.localPosition.y - 50, NeedConnectionTextGO.transform.localPosition.z);
            
        }
    }

    public void Update()
    {
        // A Lerp factor of 0.1 per frame closes a tenth of the remaining gap each frame: a
        // 100-unit gap becomes 90, then 81, so the speed depends on frame rate. Once a selection
        // sets FirstTime to 1 this branch stops, and the freed rigidbodies are no longer pulled
        // back.
        if(FirstsLogosFinished && FirstTime == 0)
        {
            LanguageWallGO.transform.localPosition = Vector3.Lerp(LanguageWallGO.transform.localPosition, LanguageWallDefaultPosition, .1f);
            Text1GO.transform.localPosition = Vector3.Lerp(Text1GO.transform.localPosition, Text1DefaultPosition, .1f);
            Text2GO.transform.localPosition = Vector3.Lerp(Text2GO.transform.localPosition, Text2DefaultPosition, .1f);
            Text3GO.transform.localPosition = Vector3.Lerp(Text3GO.transform.localPosition, Text3DefaultPosition, .1f);

            EnglishGO.transform.localPosition = Vector3.Lerp(EnglishGO.transform.localPosition, EnglishDefaultPosition, .1f);
            // Spins English about y at 300 degrees per second, the opposite way to the other two.
            // It edits the euler y angle and writes the rotation back.
            float lerpRotation = EnglishGO.transform.rotation.eulerAngles.y - 300 * Time.deltaTime;
            Quaternion target = EnglishGO.transform.rotation;
		    Vector3 v = target.eulerAngles;
            v.y = lerpRotation;
		    target.eulerAngles = v;
		    EnglishGO.transform.rotation = target;


            BrasilGO.transform.localPosition = Vector3.Lerp(BrasilGO.transform.localPosition, BrasilDefaultPosition, .1f);
            float lerpRotation1 = BrasilGO.transform.rotation.eulerAngles.y + 300 * Time.deltaTime;
            Quaternion target1 = BrasilGO.transform.rotation;
		    Vector3 v1 = target1.eulerAngles;
            v1.y = lerpRotation1;
		    target1.eulerAngles = v1;
		    BrasilGO.transform.rotation = target1;


            EspanhaGO.transform.localPosition = Vector3.Lerp(EspanhaGO.transform.localPosition, EspanhaDefaultPosition, .1f);
            float lerpRotation2 = EspanhaGO.transform.rotation.eulerAngles.y + 300 * Time.deltaTime;
            Quaternion target2 = EspanhaGO.transform.rotation;
		    Vector3 v2 = target2.eulerAngles;
            v2.y = lerpRotation2;
		    target2.eulerAngles = v2;
		    EspanhaGO.transform.rotation = target2;
        }

        // Also runs on later launches where FirsTimeConfig is already 1. The smaller 0.02 factor
        // moves the texts out more slowly than they came in.
        if(FirstsLogosFinished && FirstTime == 1)
        {
            Text1GO.transform.localPosition = Vector3.Lerp(Text1GO.transform.localPosition, Text1DefaultOutPosition, .02f);
            Text2GO.transform.localPosition = Vector3.Lerp(Text2GO.transform.localPosition, Text2DefaultOutPosition, .02f);
            Text3GO.transform.localPosition = Vector3.Lerp(Text3GO.transform.localPosition, Text3DefaultOutPosition, .02f);
        }
    }

    /// <summary>
    /// Saves FirstTime as 1 along with the language code, unfreezes all three language rigidbodies
    /// and gives only the chosen one a velocity of 30 along DirectionThrow's forward. The other two
    /// methods repeat this with codes 0 and 2.
    /// </summary>
    public void SelectedEnglishLanguage()
    {
        SelectedLanguage = 1;
        FirstTime = 1;
        PlayerPrefs.SetInt("FirsTimeConfig", (int)(FirstTime));
        PlayerPrefs.SetInt("UserSelectedLanguage", (int)(SelectedLanguage));
        EnglishRig.freezeRotation = false;
        EnglishRig.constraints = RigidbodyConstraints.None;
        EnglishRig.velocity = DirectionThrow.transform.forward * 30;

        BrasilRig.freezeRotation = false;
        BrasilRig.constraints = RigidbodyConstraints.None;

        EspanhaRig.freezeRotation = false;
        EspanhaRig.constraints = RigidbodyConstraints.None;

        this.StartCoroutine(StartGame());
    }

    public void SelectedBrasilLanguage()
    {
        SelectedLanguage = 0;
        FirstTime = 1;
        PlayerPrefs.SetInt("FirsTimeConfig", (int)(FirstTime));
        PlayerPrefs.SetInt("UserSelectedLanguage", (int)(SelectedLanguage));
        BrasilRig.freezeRotation = false;
        BrasilRig.constraints = RigidbodyConstraints.None;
        BrasilRig.velocity = DirectionThrow.transform.forward * 30;

        EnglishRig.freezeRotation = false;
        EnglishRig.constraints = RigidbodyConstraints.None;

        EspanhaRig.freezeRotation = false;
        EspanhaRig.constraints = RigidbodyConstraints.None;

        this.StartCoroutine(StartGame());
    }

    public void SelectedEspanhaLanguage()
    {
        SelectedLanguage = 2;
        FirstTime = 1;
        PlayerPrefs.SetInt("FirsTimeConfig", (int)(FirstTime));
        PlayerPrefs.SetInt("UserSelectedLanguage", (int)(SelectedLanguage));
        EspanhaRig.freezeRotation = false;
        EspanhaRig.constraints = RigidbodyConstraints.None;
        EspanhaRig.velocity = DirectionThrow.transform.forward * 30;

        EnglishRig.freezeRotation = false;
        EnglishRig.constraints = RigidbodyConstraints.None;

        BrasilRig.freezeRotation = false;
        BrasilRig.constraints = RigidbodyConstraints.None;
        
        this.StartCoroutine(StartGame());
    }

    /// <summary>
    /// Releases the wall's rigidbody after 1 s, then starts loading the Intro scene after 4 more
    /// seconds, about 5 s after the selection.
    /// </summary>
    public IEnumerator StartGame()
    {
        yield return new WaitForSeconds (1);
        LanguageWallRig.freezeRotation = false;
        LanguageWallRig.constraints = RigidbodyConstraints.None;
        yield return new WaitForSeconds (4);
        Application.LoadLevelAsync("Intro");
    }
}
