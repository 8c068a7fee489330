/*
 * Handles taps on kit-menu buttons: Start finds the "PrincipalMenu" object and sets a role flag
 * from this GameObject's name, and OnClick acts on that flag against the KitPlayerMenu component
 * on that object. Next and previous step KitPlayerMenu.KitOlympicRace by one, and use copies the
 * current value into the static KitOlympicRaceSelected.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[Serializable]
public class KitPlayerMenuTouchButtons : MonoBehaviour {
	public bool ThisIsNextKit;
	public bool ThisIsPreviousKit;
	public bool ThisIsUseKitButton;
	public bool ThisIsBuyKitButton;
	public bool ThisIsShowCustomizeMenuKitButton;
	public bool ZoomIn;
	public bool ZoomOut;
	public bool TurnLeft;
	public bool TurnRight;
	private GameObject KitPlayerMenuUI;
	public void Start() {
		// The lookup happens once here, so OnClick relies on Start having run and on the menu
		// object existing at that time.
		KitPlayerMenuUI = GameObject.Find( "PrincipalMenu" );
		if (gameObject.name == "NextKitButtonGO")
			ThisIsNextKit = true;
		if (gameObject.name == "PreviousKitButtonGO")
			ThisIsPreviousKit = true;
		if (gameObject.name == "UseKitButtonGO")
			ThisIsUseKitButton = true;
		if (gameObject.name == "BuyKitButtonGO")
			ThisIsBuyKitButton = true;
		if (gameObject.name == "CustomizeButtonGO")
			ThisIsShowCustomizeMenuKitButton = true;
	}
	public void OnClick() {
		if (ThisIsNextKit)
			((KitPlayerMenu)(object)KitPlayerMenuUI.GetComponent(typeof(KitPlayerMenu))).KitOlympicRace = ((KitPlayerMenu)(object)KitPlayerMenuUI.GetComponent(typeof(KitPlayerMenu))).KitOlympicRace + 1;
		if (ThisIsPreviousKit)
			((KitPlayerMenu)(object)KitPlayerMenuUI.GetComponent(typeof(KitPlayerMenu))).KitOlympicRace = ((KitPlayerMenu)(object)KitPlayerMenuUI.GetComponent(typeof(KitPlayerMenu))).KitOlympicRace - 1;
		if (ThisIsUseKitButton)
			KitPlayerMenu.KitOlympicRaceSelected = ((KitPlayerMenu)(object)KitPlayerMenuUI.GetComponent(typeof(KitPlayerMenu))).KitOlympicRace;
	}
}
