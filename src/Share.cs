/*
 * On click, builds an Android ACTION_SEND intent of type text/plain, carrying subject and body as
 * the subject and text extras.
 */
using UnityEngine;
using System.Collections;

public class Share : MonoBehaviour {
	
	public string subject = "WORD-O-MAZE";
	public string body = "PLAY THIS AWESOME GAME. GET IT ON THE PLAYSTORE AT LINK";
	
	void OnClick()
	{
		StartCoroutine(AndroidShare());
	}
	
	/// <summary>
	/// Runs as a coroutine, so the intent is built 0.1 seconds after the click.
	/// </summary>
	IEnumerator AndroidShare()
	{
		yield return new WaitForSeconds(0.1f);
		var intentClass = new AndroidJavaClass("android.content.Intent");
   		var intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
   		intentObject.Call("setType", "text/plain");
   		intentObject.Call("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		
		// Gets Unity's current Android activity and starts the send intent from it.
		var unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		var currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}
}
