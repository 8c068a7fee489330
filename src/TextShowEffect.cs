/*
 * Reveals this Text one character every TimeDelay seconds by appending characters from the
 * original text. When the reveal finishes, it stores SportCodeStatus as 1, updates two fields on
 * the PrincipalMenu object, opens a web page and hides the SportCodeUpdated object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class TextShowEffect : MonoBehaviour {
	public string FinalText = string.Empty;
	public int i;
	public string OriginalText;
	public Text MyText;
	public float TimeDelay;
	// Use this for initialization
	void Start () {
		
		MyText = GetComponent(typeof(Text)) as Text;
		OriginalText = MyText.text;
		StartCoroutine(animateText());
		
		
		
	}
	
	/// <summary>
	/// i and FinalText are not reset here, so a call after the reveal has finished skips straight
	/// to the steps after the loop.
	/// </summary>
	void CallAnimatedText(){
	StartCoroutine(animateText());
	}
	
	IEnumerator animateText() {
		while(i < OriginalText.Length) {
		  yield return new WaitForSeconds(TimeDelay);
			FinalText += OriginalText[i++];
			MyText.text = FinalText;
		}
		
		// UPDATE SPORTCODE
		
		PlayerPrefs.SetInt("SportCodeStatus",1);
		
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().SawNewSportCode = 1;
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().SportCodeGoCenterPosition = false;
		
		yield return new WaitForSeconds(0.1f);
		
		Application.OpenURL("https://drive.google.com/open?id=YOUR_FILE_ID");
		GameObject.Find("SportCodeUpdated").SetActive(false);
		
	}
}
