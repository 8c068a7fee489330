using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Facebook sign-in on the loading screen, beside LoadingScreenAndMyName: once its Facebook button
/// sets TryingLoginWithFacebook, signs in and, on success, creates the object "LoginFacebookOK"
/// that LoadingScreenAndMyName.Start waits for. A failed sign-in clears the flag, so the button
/// can be touched again.
/// </summary>
[System.Serializable]
public class LoginWithFacebook : MonoBehaviour
{
	public bool CallLoginOneTime;

	void Start () {
		if(!FB.IsInitialized)FB.Init();
	}

	void Update () {
		if(GetComponent<LoadingScreenAndMyName>().TryingLoginWithFacebook && CallLoginOneTime == false){
			CallLoginOneTime = true;
			FB.LogInWithReadPermissions(new List<string>(){"public_profile"}, LoginResult);
		}
	}

	void LoginResult(ILoginResult result){
		if(result.Error == null && !result.Cancelled && FB.IsLoggedIn){
			new GameObject("LoginFacebookOK");
		}else{
			GetComponent<LoadingScreenAndMyName>().TryingLoginWithFacebook = false;
			CallLoginOneTime = false;
		}
	}
}
