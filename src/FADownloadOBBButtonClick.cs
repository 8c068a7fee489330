/*
 * Handles the download button. On the first click it plays a sound, shows a waiting message and
 * sets the static FAOBBDownload.CallDownload flag, which FAOBBDownload.OnGUI polls to start
 * fetching; the button is hidden shortly after. Pointer down and up switch this Text between
 * ClickColor and DefaultColor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class FADownloadOBBButtonClick : MonoBehaviour
{
	public AudioSource MyAudioSource;
	public AudioClip ClickSound;
	public Text PrincipalText;
	public Color DefaultColor;
	public Color ClickColor;
	public bool BlockClick;
	public Text ThisText;
	public GameObject DownloadButtonGO;
	public GameObject BackgroundButtonsGO;
	public GameObject PrincipalTextGO;
	
	public virtual void Start()
	{
		ThisText = (Text)base.GetComponent(typeof(Text)) ;
		ThisText.color = DefaultColor;
		BlockClick = false;
	}
	
	public virtual void OnClick()
	{
		// BlockClick is never cleared here, so only the first click has any effect.
		if ( ! BlockClick )
		{
			MyAudioSource.PlayOneShot(ClickSound);
			BlockClick = true;
			StartCoroutine(MyColor());
		}
	}
	
	public virtual System.Collections.IEnumerator MyColor()
	{
		PrincipalText.text = "Conteudo esta sendo baixado, por favor aguarde...";
		BackgroundButtonsGO.SetActive(false);
		FAOBBDownload.CallDownload = true;
		Vector3 textPosition = PrincipalTextGO.transform.localPosition;
		textPosition.y = 0;
		PrincipalTextGO.transform.localPosition = textPosition;
		// Waits 0.05 seconds before the button itself is hidden.
		yield return new WaitForSeconds(0.05f);
		DownloadButtonGO.SetActive(false);
	}
	
	public virtual void OnPointerDown()
	{
		ThisText.color = ClickColor;
	}
	
	public virtual void OnPointerUp()
	{
		ThisText.color = DefaultColor;
	}
}
