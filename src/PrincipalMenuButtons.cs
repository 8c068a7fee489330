using UnityEngine;
using System.Collections;
/// <summary>
/// One script shared by the buttons of the minigames main menu (scene "PrincipalMenu"), as
/// MultiplayerButtons is in the lobby: Start works out which button this object is by its scene
/// name, and OnClick leaves for the room lobby (through LoadingScreenMenus 0), the practice picker
/// ("PracticeMenu") or the options ("OptionsMenu").
/// </summary>
[System.Serializable]
public class PrincipalMenuButtons : MonoBehaviour
{
	public AudioSource MenuSource;
	public AudioClip ClickSound;
	public bool ThisIsMultiplayerButton;
	public bool ThisIsPracticeButton;
	public bool ThisIsOptionsButton;

	public virtual void Start()
	{
		MenuSource = (AudioSource) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
		if(gameObject.name == "MultiplayerButtonGO")
			ThisIsMultiplayerButton = true;
		if(gameObject.name == "PracticeButtonGO")
			ThisIsPracticeButton = true;
		if(gameObject.name == "OptionsButtonGO")
			ThisIsOptionsButton = true;
	}

	public virtual void OnClick()
	{
		MenuSource.PlayOneShot(ClickSound);
		StartCoroutine(MyCoroutine());
	}

	/// <summary>
	/// Waits 0.1 s so the click can be heard before the scene changes.
	/// </summary>
	public virtual IEnumerator MyCoroutine()
	{
		yield return new WaitForSeconds(0.1f);
		if(ThisIsMultiplayerButton)
		{
			LoadingScreenMenus.SceneNumber = 0;
			Application.LoadLevel("LoadingScreenMenus");
		}
		if(ThisIsPracticeButton)
			Application.LoadLevel("PracticeMenu");
		if(ThisIsOptionsButton)
			Application.LoadLevel("OptionsMenu");
	}
}
