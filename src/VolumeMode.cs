using UnityEngine;
using System.Collections;

[System.Serializable]
public class VolumeMode : MonoBehaviour
{
    public int VolumeConfig;

    public bool ThisIsVolumeOn;
    public bool ThisIsVolumeOff;

    public GameObject VolumeOnGO;
    public GameObject VolumeOffGO;
    public void Start()
    {
        // A missing key reads as 0, which means sound on; 1 means muted.
        VolumeConfig = PlayerPrefs.GetInt("VolumeSetting");

        if (VolumeConfig == 0)
        {

            AudioListener.volume = 1;

            VolumeOffGO.SetActive(true);
            VolumeOnGO.SetActive(false);
        } else
        {
            AudioListener.volume = 0;

            VolumeOnGO.SetActive(true);
            VolumeOffGO.SetActive(false);
        }
    }
    public void OnClick()
    {

        // One component sits on each of the two buttons; the flags say which role this instance
        // plays.
        if (ThisIsVolumeOn)
        {

            StartCoroutine(MyCoroutine2());
            print("ClicouON porra!!!!!!!!");
        }

        if (ThisIsVolumeOff)
        {

            StartCoroutine(MyCoroutine());
            print("Clicou porra!!!!!!!!");
        }
    }
    public IEnumerator MyCoroutine()
    {
        AudioListener.volume = 0;
        VolumeConfig = 1;
        PlayerPrefs.SetInt("VolumeSetting", VolumeConfig);

        VolumeOnGO.SetActive(true);
        // The short wait lets the click finish before this button hides itself, leaving the
        // opposite button showing.
        yield return new WaitForSeconds(0.1f);
        this.gameObject.SetActive(false);
    }
    public IEnumerator MyCoroutine2()
    {
        AudioListener.volume = 1;
        VolumeConfig = 0;
        PlayerPrefs.SetInt("VolumeSetting", VolumeConfig);

        VolumeOffGO.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        this.gameObject.SetActive(false);
    }
}
