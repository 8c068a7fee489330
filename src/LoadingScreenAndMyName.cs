/*
 * Drives the loading and menu scenes, choosing its path by the name of the loaded scene. On
 * "LoadingScreen", Start runs a login flow, and the ...Center flags set by Start and the menu
 * buttons decide which panels Update slides into view. On "LoadingScreenMP" and
 * "ReturnMenuScreen", Start sets GOForGame and starts a scene-loading coroutine right away. Once
 * GOForGame is true, Update turns the player to run and starts StartGame, unless
 * CallGoForGameOneTime is already set. The loading coroutines wait, collect garbage, unload unused
 * assets and then load the next scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LoadingScreenAndMyName : MonoBehaviour
{
	public string MyName;

	public Animator PlayerAnimator;

	public GameObject PlayerGO;

	public GameObject EndLessRunnerLogoGO;

	public bool CadastrarGOCenter;

	public GameObject CadastrarGO;

	public bool CreateUserGOCenter;

	public GameObject CreateUserPositionGO;

	public bool LoginUserGOCenter;

	public GameObject LoginUserPositionGO;

	public bool AutoLoginGOCenter;

	public GameObject AutoLoginGO;

	public bool SendEmailGOCenter;

	public GameObject SendEmailGO;

	public bool TypeCodeGOCenter;

	public GameObject TypeCodeGO;

	public bool ForgetPasswordGOCenter;

	public GameObject ForgetPasswordGO;

	public bool EmailWarningGOCenter;

	public GameObject EmailWarningGO;

	public bool GOForGame;

	public bool CallGoForGameOneTime;

	public Transform PlayerRotation;

	public Vector3 EndLessRunnerLogoDefaultPosition;

	public Vector3 ShowPosition;

	public Vector3 HidePosition;

	public GameObject EventSystemGO;

	public int AutoLogin;

	/// <summary>
	/// StartGame waits while this is 0. Start sets it to 1 only on the "LoadingScreen" scene.
	/// </summary>
	public int SawNewSportCode;

	public GameObject SportCodeGO;

	public bool SportCodeGoCenterPosition;

	public Vector3 SportCodeCenterPosition;

	public bool TryingLoginWithFacebook;

	[NonSerialized]
	public static bool enterWithoutCadastro;

	/// <summary>
	/// Lets the player enter without an account. The static flag is set, and Update then starts
	/// StartGame because GOForGame is true.
	/// </summary>
	public virtual void TestWithoutAddUser()
	{
		LoadingScreenAndMyName.enterWithoutCadastro = true;
		this.CadastrarGOCenter = false;
		this.GOForGame = true;
	}

	public virtual void CallTryLoginWithFacebook()
	{
		this.TryingLoginWithFacebook = true;
	}

	public virtual IEnumerator Start()
	{
		if (Application.loadedLevelName == "LoadingScreen")
		{
			this.SawNewSportCode = 1;
			// GetInt returns 0 for a missing key, so the first run takes the sign-up path. A value
			// of 1 takes the activation-code path. Any other value takes neither path and waits
			// for a button to set GOForGame.
			this.AutoLogin = PlayerPrefs.GetInt("AutoLogin");
			yield return new WaitForSeconds(0.1f);
			if (this.AutoLogin == 0)
			{
				this.CadastrarGOCenter = true;
				this.AutoLoginGOCenter = false;
				// Waits frame by frame until CallTryLoginWithFacebook runs. It then waits until a
				// GameObject named "LoginFacebookOK" exists, and only then hides the sign-up
				// panels.
				while (!this.TryingLoginWithFacebook)
				{
					yield return null;
				}
				while (!GameObject.Find("LoginFacebookOK"))
				{
					yield return null;
				}
				this.CadastrarGOCenter = false;
				this.CreateUserGOCenter = false;
				this.LoginUserGOCenter = false;
				yield return new WaitForSeconds(0.5f);
				this.GOForGame = true;
			}
			if (this.AutoLogin == 1)
			{
				this.TypeCodeGOCenter = true;
				this.EventSystemGO.SetActive(true);
				// Stays on the code panel until Database.UserActivated becomes nonzero.
				while (Database.UserActivated == 0)
				{
					yield return null;
				}
				this.TypeCodeGOCenter = false;
				this.AutoLoginGOCenter = true;
				this.GOForGame = true;
				// Update also starts StartGame once GOForGame is set, so the one-time flag is set
				// here to keep a single load of the scene.
				this.CallGoForGameOneTime = true;
				base.StartCoroutine(this.StartGame());
			}
			// Holds here until some path sets GOForGame, for example NameOK or TestWithoutAddUser.
			while (!this.GOForGame)
			{
				yield return null;
			}
			// The sport-code panel shows only if SawNewSportCode has gone back to 0, since it was
			// set to 1 above.
			if (this.SawNewSportCode == 0)
			{
				this.SportCodeGoCenterPosition = true;
				this.SportCodeGO.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "LoadingScreenMP")
		{
			this.GOForGame = true;
			base.StartCoroutine(this.StartGameMP());
		}
		if (Application.loadedLevelName == "ReturnMenuScreen")
		{
			this.GOForGame = true;
			base.StartCoroutine(this.ReturnMenu());
		}
		// Enables EventSystemGO one second after the scene path finishes, on every scene.
		yield return new WaitForSeconds(1f);
		this.EventSystemGO.SetActive(true);
		yield break;
	}

	public virtual void Update()
	{
		if (Application.loadedLevelName == "LoadingScreen")
		{
			if (this.CadastrarGOCenter)
			{
				// Each frame, a factor of 0.1 covers a tenth of the remaining distance. A 100-unit
				// gap becomes 90, then 81, then 72.9, so panels ease in, and the speed depends on
				// frame rate.
				this.CadastrarGO.transform.localPosition = Vector3.Lerp(this.CadastrarGO.transform.localPosition, this.ShowPosition, 0.1f);
				this.EndLessRunnerLogoGO.transform.localPosition = Vector3.Lerp(this.EndLessRunnerLogoGO.transform.localPosition, this.EndLessRunnerLogoDefaultPosition, 0.1f);
			}
			else
			{
				this.CadastrarGO.transform.localPosition = Vector3.Lerp(this.CadastrarGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			if (this.CreateUserGOCenter)
			{
				this.CreateUserPositionGO.transform.localPosition = Vector3.Lerp(this.CreateUserPositionGO.transform.localPosition, this.ShowPosition, 0.1f);
				this.EndLessRunnerLogoGO.transform.localPosition = Vector3.Lerp(this.EndLessRunnerLogoGO.transform.localPosition, this.EndLessRunnerLogoDefaultPosition, 0.1f);
			}
			else
			{
				this.CreateUserPositionGO.transform.localPosition = Vector3.Lerp(this.CreateUserPositionGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			if (this.LoginUserGOCenter)
			{
				this.LoginUserPositionGO.transform.localPosition = Vector3.Lerp(this.LoginUserPositionGO.transform.localPosition, this.ShowPosition, 0.1f);
				this.EndLessRunnerLogoGO.transform.localPosition = Vector3.Lerp(this.EndLessRunnerLogoGO.transform.localPosition, this.EndLessRunnerLogoDefaultPosition, 0.1f);
			}
			else
			{
				this.LoginUserPositionGO.transform.localPosition = Vector3.Lerp(this.LoginUserPositionGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			if (this.AutoLoginGOCenter)
			{
				this.AutoLoginGO.transform.localPosition = Vector3.Lerp(this.AutoLoginGO.transform.localPosition, this.ShowPosition, 0.1f);
				this.EndLessRunnerLogoGO.transform.localPosition = Vector3.Lerp(this.EndLessRunnerLogoGO.transform.localPosition, this.EndLessRunnerLogoDefaultPosition, 0.1f);
			}
			else
			{
				this.AutoLoginGO.transform.localPosition = Vector3.Lerp(this.AutoLoginGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			if (this.SendEmailGOCenter)
			{
				this.SendEmailGO.transform.localPosition = Vector3.Lerp(this.SendEmailGO.transform.localPosition, this.ShowPosition, 0.1f);
			}
			else
			{
				this.SendEmailGO.transform.localPosition = Vector3.Lerp(this.SendEmailGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			if (this.TypeCodeGOCenter)
			{
				this.TypeCodeGO.transform.localPosition = Vector3.Lerp(this.TypeCodeGO.transform.localPosition, this.ShowPosition, 0.1f);
			}
			else
			{
				this.TypeCodeGO.transform.localPosition = Vector3.Lerp(this.TypeCodeGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			if (this.ForgetPasswordGOCenter)
			{
				this.ForgetPasswordGO.transform.localPosition = Vector3.Lerp(this.ForgetPasswordGO.transform.localPosition, this.ShowPosition, 0.1f);
			}
			else
			{
				this.ForgetPasswordGO.transform.localPosition = Vector3.Lerp(this.ForgetPasswordGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			if (this.EmailWarningGOCenter)
			{
				this.EmailWarningGO.transform.localPosition = Vector3.Lerp(this.EmailWarningGO.transform.localPosition, this.ShowPosition, 0.1f);
			}
			else
			{
				this.EmailWarningGO.transform.localPosition = Vector3.Lerp(this.EmailWarningGO.transform.localPosition, this.HidePosition, 0.1f);
			}
			// While SawNewSportCode is 0, the sport-code panel slides to its center when requested
			// and is deactivated otherwise.
			if (this.SawNewSportCode == 0)
			{
				if (this.SportCodeGoCenterPosition)
				{
					this.SportCodeGO.transform.localPosition = Vector3.Lerp(this.SportCodeGO.transform.localPosition, this.SportCodeCenterPosition, 0.1f);
				}
				else
				{
					this.SportCodeGO.SetActive(false);
				}
			}
		}
		// Runs on every scene. A factor of 0.5 halves the remaining rotation each frame.
		if (this.GOForGame)
		{
			this.PlayerAnimator.SetBool("Walking", true);
			this.PlayerAnimator.SetBool("Running", true);
			this.PlayerGO.transform.rotation = Quaternion.Lerp(this.PlayerGO.transform.rotation, this.PlayerRotation.transform.rotation, 0.5f);
			this.EndLessRunnerLogoGO.transform.localPosition = Vector3.Lerp(this.EndLessRunnerLogoGO.transform.localPosition, this.EndLessRunnerLogoDefaultPosition, 0.1f);
			// Callers that start StartGame themselves set CallGoForGameOneTime first, so Update
			// does not start it again.
			if (!this.CallGoForGameOneTime)
			{
				this.CallGoForGameOneTime = true;
				base.StartCoroutine(this.StartGame());
			}
		}
	}

	public virtual void CloseForgetPassword()
	{
		this.LoginUserGOCenter = true;
		this.ForgetPasswordGOCenter = false;
	}

	public virtual void BackCreateLoginMenu()
	{
		this.CadastrarGOCenter = true;
		this.CreateUserGOCenter = false;
		this.LoginUserGOCenter = false;
	}

	public virtual void CallCreateUser()
	{
		this.CadastrarGOCenter = false;
		this.CreateUserGOCenter = true;
	}

	public virtual void CallLoginUser()
	{
		this.CadastrarGOCenter = false;
		this.LoginUserGOCenter = true;
	}

	public virtual void NameOK()
	{
		this.CreateUserGOCenter = false;
		// Stores MyName under the PlayerPrefs key "PlayerName" before starting the game directly.
		PlayerPrefs.SetString("PlayerName", this.MyName);
		this.GOForGame = true;
		this.CallGoForGameOneTime = true;
		base.StartCoroutine(this.StartGame());
	}

	public virtual IEnumerator StartGame()
	{
		// Also waits before loading while SawNewSportCode is 0.
		while (this.SawNewSportCode == 0)
		{
			yield return null;
		}
		yield return new WaitForSeconds(4f);
		GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		// The next scene is loaded only after the asset unload finishes.
		while (!unloader.isDone)
		{
			yield return null;
		}
		Application.LoadLevel("InfinityRunning");
		yield break;
	}

	public virtual IEnumerator StartGameMP()
	{
		// Same unload-then-load sequence as StartGame, but with a 3 s wait, no sport-code wait and
		// the multiplayer scene.
		yield return new WaitForSeconds(3f);
		GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		while (!unloader.isDone)
		{
			yield return null;
		}
		Application.LoadLevel("InfinityRunningMultiplayer");
		yield break;
	}

	public virtual IEnumerator ReturnMenu()
	{
		// Same as StartGame but without the sport-code wait.
		yield return new WaitForSeconds(4f);
		GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		while (!unloader.isDone)
		{
			yield return null;
		}
		Application.LoadLevel("InfinityRunning");
		yield break;
	}
}
