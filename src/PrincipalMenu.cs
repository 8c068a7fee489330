/*
 * Drives a main-menu UI in which one script is attached to many objects, each taking its role from
 * its GameObject name in Start and then reacting to clicks and pointer events by that role. The
 * instance on the menu root also runs a delayed intro, the Escape-key exit box and the camera
 * moves between a default and a character-customize view. Coroutines scale boxes in and out and
 * flip goToCustomizePosition/goToDefaultPosition, which FixedUpdate reads each physics step to
 * move the camera. Static flags are shared by every instance, so a click on one button is seen by
 * all of them and by other menu scripts.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class PrincipalMenu : MonoBehaviour
{
	public	AudioSource MenuSource;

	public	AudioClip ClickSound;

	public	Color DefaultColor;

	public	Color ClickColor;

	public	Text ThisText;

	/// <summary>
	/// Set only on the object named MyPrincipalMenuUI; FixedUpdate does all its work only when this
	/// is true.
	/// </summary>
	public	bool ThisIsMyPrincipalMenuUI;

	public	bool ThisIsMultiplayerButton;

	public	bool ThisIsPracticeButton;

	public	bool ThisIsCustomizeCharacterButton;

	public	bool ThisIsOptionsButton;

	public	bool ThisIsJoytickOptionsButton;

	public	bool ThisIsRateusButton;

	public	bool ThisIsStoreButton;

	public	bool ThisIsCheckGraphicsButton;

	public	bool ThisIsEntrarButton;

	public	bool ThisIsVoltarButton;

	public	bool ThisIsFacebookButton;

	public	bool ThisIsYoutubeButton;

	public	bool ThisIsTwitterButton;

	public	bool ThisIsConfigButton;

	public	bool ThisIsRulesButton;

	public	bool ThisIsOurGamesButton;

	public	GameObject MultiplayerButtonGO;

	public	GameObject PracticeButtonGO;

	public	GameObject BackGroundButtonsGO;

	public	GameObject JoytickOptionsButtonGO;

	public	GameObject RateusButtonGO;

	public	GameObject CustomizeCharacterButtonGO;

	public	GameObject EventSystemGO;

	public	RawImage FightArenaMiniGames2LogoGO;

	public	bool FAMG2In;

	public	bool FAMG2Out;

	public	GameObject StatusPlayerGO;

	public	Vector3 StatusPlayerOutPosition;

	public	Vector3 StatusPlayerDefaultPosition;

	public	GameObject SiteFightArenaMiniGamesGO;

	public	Vector3 SiteFightArenaMiniGamesOutPosition;

	public	Vector3 SiteFightArenaMiniGamesDefaultPoisition;

	public	Vector3 ThisButtonDefaultPositon;

	public	Quaternion ThisButtonDefaultRotation;

	public	Transform PositionLerpRight;

	public	Transform PositionLerpLeft;

	public	Transform PositionLerpUp;

	public	Transform PositionLerpDown;

	public	GameObject CustomizeCharacterBoxGO;

	/// <summary>
	/// The static flags below belong to the class, not an instance, so every button's script reads
	/// and writes the same value.
	/// </summary>
	[NonSerialized]
	public	static bool BoxIn;

	[NonSerialized]
	public	static bool BoxOut;

	[NonSerialized]
	public	static bool ReturnButtonDefaultPosition;

	[NonSerialized]
	public	static bool ThrowButton;

	public	bool CallThrowButtonDirectionOneTime;

	[NonSerialized]
	public	static bool SelectedMultiplayerMode;

	[NonSerialized]
	public	static bool SelectedPracticeMode;

	[NonSerialized]
	public	static bool CanClick;

	public	bool ReceiveConfig;

	public	bool ThisIsButton;

	public	bool ThisIsText;

	public	bool ThisIsRawImage;

	public	bool AjudaEffectIncrease;

	public	bool AjudaEffectDecrease;

	public	bool AjudaStartEffect;

	public	bool ExitGame;

	public	GameObject ExitGameGO;

	public	bool ExitGameBoxIn;

	public	bool ExitGameBoxOut;

	public	Transform CameraPositionTrans;

	public	Transform CustomizeCharacterCanvasGO;

	public	Transform OptionsGO;

	public	GameObject CustomizeButtonGO;

	public	GameObject PersonagemBoxGO;

	public	bool CustomizeCharacter;

	public	Vector3 CustomizeCharacterCameraPosition;

	public	Vector3 DefaultCameraPosition;

	public	Quaternion CustomizeCharacterCameraRotation;

	public	Quaternion DefaultCameraPositionRotation;

	public	GameObject CameraGO;

	public	bool goToCustomizePosition;

	public	bool goToDefaultPosition;

	public	GameObject gameOfflineControlGO;

	public	RawImage OurGames;

	public	int SelectedLanguage;

	public	Texture OurGamesTextureBRA;

	public	Texture OurGamesTextureBRAClick;

	public	Texture OurGamesTextureENG;

	public	Texture OurGamesTextureENGClick;

	public	Texture OurGamesTextureESP;

	public	Texture OurGamesTextureESPClick;

	public	bool paidVersion;

	/// <summary>
	/// CustomizeCharacter stays true until CallCustomizeCharacter2 finishes, so repeated calls
	/// while the box is open start no second coroutine.
	/// </summary>
	public virtual void CallCustomizeCharacter()
	{
		if (!CustomizeCharacter)
		{
			CustomizeCharacter = true;
			StartCoroutine_Auto(CallCustomizeCharacter2());
		}
	}

	/// <summary>
	/// Grows the box by 0.1 on x and y each frame, so a box at scale 0 needs 10 frames. Float sums
	/// can land slightly past 1, so both axes are then set to exactly 1. It waits for the
	/// PersonagemButtonGO text to be disabled, then starts the close sequence.
	/// </summary>
	public virtual IEnumerator CallCustomizeCharacter2()
	{
		goToCustomizePosition = true;
		goToDefaultPosition = false;
		Vector3 scale;
		while (PersonagemBoxGO.transform.localScale.x < 1)
		{
			yield return null;
			// The box is activated after the first yielded frame, inside the loop; a box already
			// at scale 1 or more is never activated here.
			PersonagemBoxGO.SetActive(true);
			scale = PersonagemBoxGO.transform.localScale;
			scale.x = scale.x + 0.1f;
			PersonagemBoxGO.transform.localScale = scale;
			scale = PersonagemBoxGO.transform.localScale;
			scale.y = scale.y + 0.1f;
			PersonagemBoxGO.transform.localScale = scale;
		}
		scale = PersonagemBoxGO.transform.localScale;
		scale.x = 1;
		PersonagemBoxGO.transform.localScale = scale;
		scale = PersonagemBoxGO.transform.localScale;
		scale.y = 1;
		PersonagemBoxGO.transform.localScale = scale;
		// Mouse rotation of the player is enabled only while the box is open;
		// CancelCallCustomizeCharacter disables it again.
		GameObject.Find("PlayerP1(Clone)").GetComponent<RotateWithMouse>().enabled = true;
		// Polled once per frame; the box stays open until some other code disables this Text
		// component.
		while (GameObject.Find("PersonagemButtonGO").GetComponent<Text>().enabled)
		{
			yield return null;
		}
		CustomizeCharacter = false;
		StartCoroutine_Auto(CancelCallCustomizeCharacter());
	}

	/// <summary>
	/// Closes the customize view at once without waiting for the button text to be disabled.
	/// </summary>
	public virtual void CancelCallCustomizeCharacterForChat()
	{
		CustomizeCharacter = false;
		StartCoroutine_Auto(CancelCallCustomizeCharacter());
	}

	public virtual IEnumerator CancelCallCustomizeCharacter()
	{
		// Before the box shrinks, the KitPlayerMenu texture is set and the player is turned back
		// to a y angle of 270 degrees, keeping its x and z angles.
		GameObject.Find("PrincipalMenu").GetComponent<KitPlayerMenu>().SetTexture();
		GameObject.Find("PlayerP1(Clone)").GetComponent<RotateWithMouse>().enabled = false;
		Quaternion playerRotation = GameObject.Find("PlayerP1(Clone)").transform.rotation;
		Vector3 angles = playerRotation.eulerAngles;
		angles.y = 270;
		playerRotation.eulerAngles = angles;
		GameObject.Find("PlayerP1(Clone)").transform.rotation = playerRotation;
		Vector3 scale;
		// Mirrors the grow loop: from 1 it takes about 10 frames at 0.1 each, and scale is then
		// forced to exactly 0 in case the last step went below zero.
		while (PersonagemBoxGO.transform.localScale.x > 0)
		{
			yield return null;
			scale = PersonagemBoxGO.transform.localScale;
			scale.x = scale.x - 0.1f;
			PersonagemBoxGO.transform.localScale = scale;
			scale = PersonagemBoxGO.transform.localScale;
			scale.y = scale.y - 0.1f;
			PersonagemBoxGO.transform.localScale = scale;
		}
		scale = PersonagemBoxGO.transform.localScale;
		scale.x = 0;
		PersonagemBoxGO.transform.localScale = scale;
		scale = PersonagemBoxGO.transform.localScale;
		scale.y = 0;
		PersonagemBoxGO.transform.localScale = scale;
		PersonagemBoxGO.SetActive(false);
		// GameObject.Find returns only active objects, so this loop waits until no active object
		// named PersonagemBox remains.
		while (GameObject.Find("PersonagemBox"))
		{
			yield return null;
			print("Espera caceteeeeeee");
		}
		// The camera target switches to the default view only after the box is gone; FixedUpdate
		// then moves the camera there.
		goToCustomizePosition = false;
		goToDefaultPosition = true;
	}

	/// <summary>
	/// Each name test below matches at most one object, so one block runs per instance. The Start
	/// delays of 0.1, 0.4, 0.7 and 1 second stagger when each of these four buttons sets
	/// AjudaStartEffect.
	/// </summary>
	public virtual IEnumerator Start()
	{
		paidVersion = ControlObjectsFreeAndPaidVersion.paidVersion;
		// Every instance takes its click AudioSource from the object named Camera.
		MenuSource = (AudioSource)GameObject.Find("Camera").GetComponent(typeof(AudioSource));
		CanClick = true;
		// The button's local position and rotation at start are kept as its default pose.
		ThisButtonDefaultPositon = transform.localPosition;
		ThisButtonDefaultRotation = transform.localRotation;
		if (gameObject.name == "MyPrincipalMenuUI")
		{
			// PlayerPrefs.GetInt returns 0 when the key is unset, so without a stored choice the
			// texture for index 0 is used.
			SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
			gameOfflineControlGO = GameObject.Find("GameControlOffline");
			DefaultCameraPosition = GameObject.Find("CameraDefaultPosition").transform.position;
			DefaultCameraPositionRotation = GameObject.Find("CameraDefaultPosition").transform.rotation;
			CustomizeCharacterCameraPosition = GameObject.Find("CameraCustomizePosition").transform.position;
			CustomizeCharacterCameraRotation = GameObject.Find("CameraCustomizePosition").transform.rotation;
			// Values 0, 1 and 2 each pick one texture; any other value leaves the RawImage texture
			// as it is.
			if (SelectedLanguage == 0)
			{
				OurGames.texture = OurGamesTextureBRA;
			}
			if (SelectedLanguage == 1)
			{
				OurGames.texture = OurGamesTextureENG;
			}
			if (SelectedLanguage == 2)
			{
				OurGames.texture = OurGamesTextureESP;
			}
			ThisIsMyPrincipalMenuUI = true;
			// FAMG2In is true for the first 2 seconds; EventSystemGO is activated only after 5
			// seconds in total.
			FAMG2In = true;
			yield return new WaitForSeconds(2);
			FAMG2In = false;
			yield return new WaitForSeconds(3);
			EventSystemGO.SetActive(true);
		}
		if (gameObject.name == "MultiplayerButtonGO")
		{
			ThisIsMultiplayerButton = true;
			ThisIsButton = true;
			ThisIsText = true;
			ThisText = (Text)GetComponent(typeof(Text));
			yield return new WaitForSeconds(0.1f);
			AjudaStartEffect = true;
		}
		if (gameObject.name == "PracticeButtonGO")
		{
			ThisIsPracticeButton = true;
			ThisIsButton = true;
			ThisIsText = true;
			ThisText = (Text)GetComponent(typeof(Text));
			yield return new WaitForSeconds(0.4f);
			AjudaStartEffect = true;
		}
		if (gameObject.name == "CustomizeCharacterButtonGO")
		{
			ThisIsCustomizeCharacterButton = true;
			ThisIsButton = true;
			ThisIsText = true;
			ThisText = (Text)GetComponent(typeof(Text));
			yield return new WaitForSeconds(0.7f);
			AjudaStartEffect = true;
		}
		if (gameObject.name == "JoytickOptionsButtonGO")
		{
			ThisIsJoytickOptionsButton = true;
			ThisIsButton = true;
			yield return new WaitForSeconds(1);
			AjudaStartEffect = true;
		}
		if (gameObject.name == "RateusButtonGO")
		{
			ThisIsRateusButton = true;
			ThisIsButton = true;
		}
		if (gameObject.name == "StoreButtonButtonGO")
		{
			ThisIsStoreButton = true;
			ThisIsButton = true;
		}
		if (gameObject.name == "CheckGraphicsButtonGO")
		{
			ThisIsCheckGraphicsButton = true;
			ThisIsButton = true;
		}
		if (gameObject.name == "EntrarButtonGO")
		{
			ThisIsEntrarButton = true;
			ThisIsButton = true;
			ThisIsText = true;
			AjudaStartEffect = true;
		}
		if (gameObject.name == "VoltarButtonGO")
		{
			ThisIsVoltarButton = true;
			ThisIsButton = true;
			ThisIsText = true;
			AjudaStartEffect = true;
		}
		if (gameObject.name == "FacebookButtonGO")
		{
			ThisIsFacebookButton = true;
		}
		if (gameObject.name == "YoutubeButtonGO")
		{
			ThisIsYoutubeButton = true;
		}
		if (gameObject.name == "TwitterButtonGO")
		{
			ThisIsTwitterButton = true;
		}
		if (gameObject.name == "ConfigButtonGO")
		{
			ThisIsConfigButton = true;
		}
		if (gameObject.name == "RulesButtonGO")
		{
			ThisIsRulesButton = true;
		}
		if (gameObject.name == "OurGamesButonGO")
		{
			SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
			ThisIsOurGamesButton = true;
		}
	}

	/// <summary>
	/// The role flags are not exclusive: each true flag runs its branch. Only roles that set
	/// ThisIsButton in Start play the click sound, so the social-link roles click silently.
	/// </summary>
	public virtual void OnClick()
	{
		if (ThisIsButton)
		{
			MenuSource.PlayOneShot(ClickSound);
		}
		// Multiplayer only raises the shared flags; other code acts on ThrowButton and the
		// selected mode.
		if (ThisIsMultiplayerButton)
		{
			ThrowButton = true;
			SelectedMultiplayerMode = true;
			SelectedPracticeMode = false;
		}
		// Practice selects its mode and starts the game at once through StartGame.
		if (ThisIsPracticeButton)
		{
			SelectedMultiplayerMode = false;
			SelectedPracticeMode = true;
			StartGame();
		}
		if (ThisIsCustomizeCharacterButton)
		{
			SelectedMultiplayerMode = false;
			SelectedPracticeMode = false;
			CustomizeCharacterBoxGO.SetActive(true);
			BoxIn = true;
		}
		if (ThisIsJoytickOptionsButton)
		{
			SelectedMultiplayerMode = false;
			SelectedPracticeMode = false;
			BoxIn = true;
		}
		if (ThisIsRateusButton)
		{
			// paidVersion is copied in Start, so the page opened depends on which build is
			// running.
			if (paidVersion)
			{
				Application.OpenURL("https://store.example/apps/details?id=com.example.game.full");
			}
			else
			{
				Application.OpenURL("https://store.example/apps/details?id=com.example.game");
			}
		}
		if (ThisIsStoreButton)
		{
		}
		if (ThisIsCheckGraphicsButton)
		{
		}
		if (ThisIsFacebookButton)
		{
			Application.OpenURL("https://social.example/game-page");
		}
		if (ThisIsYoutubeButton)
		{
			Application.OpenURL("https://video.example/channel/game-channel");
		}
		if (ThisIsTwitterButton)
		{
			Application.OpenURL("https://microblog.example/game");
		}
		if (ThisIsConfigButton)
		{
			ButtonsMenuPositionControl.ShowOptiosScreen = true;
		}
		if (ThisIsRulesButton)
		{
			Application.OpenURL("https://docs.example/game-rules");
		}
		if (ThisIsOurGamesButton)
		{
			Application.OpenURL("https://store.example/apps/dev?id=0000000000");
		}
	}

	public virtual void ShowOptionsMenu()
	{
		ButtonsMenuPositionControl.ShowOptiosScreen = true;
	}

	/// <summary>
	/// Throws the menu buttons and hides the options screen through the shared
	/// ButtonsMenuPositionControl flags.
	/// </summary>
	public virtual void StartGame()
	{
		ButtonsMenuPositionControl.ThrowButtons = true;
		ButtonsMenuPositionControl.ShowOptiosScreen = false;
	}

	/// <summary>
	/// Waits 0.3 seconds, then hides the customize box.
	/// </summary>
	public virtual IEnumerator CallCloseBox()
	{
		yield return new WaitForSeconds(0.3f);
		CustomizeCharacterBoxGO.SetActive(false);
	}

	/// <summary>
	/// Pointer-down shows the pressed color or pressed texture; OnPointerUp restores the defaults,
	/// so the two must stay paired by role and language index.
	/// </summary>
	public virtual void OnPointerDown()
	{
		if (ThisIsText)
		{
			ThisText.color = ClickColor;
		}
		if (ThisIsOurGamesButton)
		{
			if (SelectedLanguage == 0)
			{
				OurGames.texture = OurGamesTextureBRAClick;
			}
			if (SelectedLanguage == 1)
			{
				OurGames.texture = OurGamesTextureENGClick;
			}
			if (SelectedLanguage == 2)
			{
				OurGames.texture = OurGamesTextureESPClick;
			}
		}
	}

	public virtual void OnPointerUp()
	{
		if (ThisIsText)
		{
			ThisText.color = DefaultColor;
		}
		if (ThisIsOurGamesButton)
		{
			if (SelectedLanguage == 0)
			{
				OurGames.texture = OurGamesTextureBRA;
			}
			if (SelectedLanguage == 1)
			{
				OurGames.texture = OurGamesTextureENG;
			}
			if (SelectedLanguage == 2)
			{
				OurGames.texture = OurGamesTextureESP;
			}
		}
	}

	public virtual void CloseOptionsScreen()
	{
		ButtonsMenuPositionControl.ShowOptiosScreen = false;
	}

	public virtual void FixedUpdate()
	{
		if (ThisIsMyPrincipalMenuUI)
		{
			// ExitGame blocks repeated opening while Escape is held, and no exit box opens while
			// an active FraudBackground object exists.
			if (Input.GetKey(KeyCode.Escape) && !ExitGame && !GameObject.Find("FraudBackground"))
			{
				ExitGame = true;
				ExitGameGO.SetActive(true);
				ExitGameBoxIn = true;
			}
			Vector3 boxScale;
			// At the default fixed step of 0.02 seconds the scale rises by 0.1 per step, about 10
			// steps from 0 to 1. Growing stops as soon as either axis reaches 1, and nothing
			// clamps it, so the last step can pass 1 slightly.
			if (ExitGameBoxIn && ExitGameGO.transform.localScale.x < 1 && ExitGameGO.transform.localScale.y < 1)
			{
				boxScale = ExitGameGO.transform.localScale;
				boxScale.x = boxScale.x + 5 * Time.fixedDeltaTime;
				ExitGameGO.transform.localScale = boxScale;
				boxScale = ExitGameGO.transform.localScale;
				boxScale.y = boxScale.y + 5 * Time.fixedDeltaTime;
				ExitGameGO.transform.localScale = boxScale;
			}
			else
			{
				// Clearing the flag stops further growth until Escape opens the box again.
				ExitGameBoxIn = false;
			}
			// Shrinks at the same rate as it grows; growing and shrinking can run in the same step
			// if both flags are set.
			if (ExitGameBoxOut && ExitGameGO.transform.localScale.x > 0 && ExitGameGO.transform.localScale.y > 0)
			{
				boxScale = ExitGameGO.transform.localScale;
				boxScale.x = boxScale.x - 5 * Time.fixedDeltaTime;
				ExitGameGO.transform.localScale = boxScale;
				boxScale = ExitGameGO.transform.localScale;
				boxScale.y = boxScale.y - 5 * Time.fixedDeltaTime;
				ExitGameGO.transform.localScale = boxScale;
			}
			else
			{
				ExitGameBoxOut = false;
			}
			// The camera is moved only while the offline game has not started, has not ended and
			// is not counting time.
			if (!((GameOffLineControl)gameOfflineControlGO.GetComponent(typeof(GameOffLineControl))).GameOffLineStarted && !((GameOffLineControl)gameOfflineControlGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded && !((GameOffLineControl)gameOfflineControlGO.GetComponent(typeof(GameOffLineControl))).StartCountTime)
			{
				if (goToCustomizePosition)
				{
					// Lerp with factor fixedDeltaTime*3, 0.06 per step at 0.02, closes 6% of the
					// remaining distance each step, so the camera eases in without ever landing
					// exactly on the target.
					CameraGO.transform.position = Vector3.Lerp(CameraGO.transform.position, CustomizeCharacterCameraPosition, Time.fixedDeltaTime * 3);
					CameraGO.transform.rotation = Quaternion.Lerp(CameraGO.transform.rotation, CustomizeCharacterCameraRotation, Time.fixedDeltaTime * 2);
				}
				if (goToDefaultPosition)
				{
					CameraGO.transform.position = Vector3.Lerp(CameraGO.transform.position, DefaultCameraPosition, Time.fixedDeltaTime * 3);
					CameraGO.transform.rotation = Quaternion.Lerp(CameraGO.transform.rotation, DefaultCameraPositionRotation, Time.fixedDeltaTime * 2);
				}
			}
		}
	}

	/// <summary>
	/// Shrinks the exit box and hides it through CancelExitGame2.
	/// </summary>
	public virtual void CancelExitGame()
	{
		ExitGameBoxOut = true;
		StartCoroutine_Auto(CancelExitGame2());
	}

	public virtual IEnumerator CancelExitGame2()
	{
		// One second covers the shrink (about 10 steps at 0.02), then the box is deactivated.
		yield return new WaitForSeconds(1);
		ExitGameGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		// ExitGame stays true until the box is hidden, so Escape cannot reopen it during the
		// shrink.
		ExitGame = false;
	}

	public virtual void GoToExitGame()
	{
		ExitGameBoxOut = true;
		StartCoroutine_Auto(GoToExitGame2());
	}

	/// <summary>
	/// A network client is disconnected first; after the box shrinks and is hidden,
	/// LoadingScreenMenus.SceneNumber is set to 4 and the application quits 0.1 seconds later.
	/// </summary>
	public virtual IEnumerator GoToExitGame2()
	{
		if (Network.isClient)
		{
			Network.Disconnect();
		}
		yield return new WaitForSeconds(1);
		ExitGameGO.SetActive(false);
		LoadingScreenMenus.SceneNumber = 4;
		yield return new WaitForSeconds(0.1f);
		// Application.Quit has no effect while running in the Unity editor.
		Application.Quit();
	}

	public virtual void Main()
	{
	}
}
