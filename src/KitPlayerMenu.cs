/*
 * Runs a kit-selection menu for a preview character. Start asks a server which kit index the
 * logged-in player has selected, applies that kit's textures and mesh, and then unlocks some kits
 * from the player's level and special-kit flags. Each FixedUpdate works out ownership of the store
 * kits, decides whether the browsed kit (KitOlympicRace) is unlocked, locked or purchasable, and
 * toggles the use, in-use, buy and arrow objects to match. ChangeTextureOlympicRace previews the
 * browsed index with a label, SetTexture applies the selected index, and SendKitNumber posts the
 * selected index back to the server. The selected index is static, so every instance of this
 * component shares it.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

[Serializable]
public class KitPlayerMenu : MonoBehaviour
{
	/// <summary>
	/// Start takes this object's Renderer and stores it in ThisMaterial, replacing whatever was
	/// assigned to ThisMaterial in the Inspector.
	/// </summary>
	public GameObject Ninja1GO;
	public bool ThisIsNextKit;
	public bool ThisIsPreviousKit;
	/// <summary>
	/// Index of the kit being browsed, expected in 0..21. At any other value FixedUpdate leaves
	/// KitUnlocked and KitNeedToBuy as they were, and ChangeTextureOlympicRace changes nothing.
	/// </summary>
	public int KitOlympicRace;
	/// <summary>
	/// Static, so all instances share one selected index. Start sets it to 0 and then to the server
	/// reply. FixedUpdate compares the browsed index against it, and SetTexture and SendKitNumber2
	/// read it.
	/// </summary>
	[NonSerialized] public static int KitOlympicRaceSelected;

	// Record sistem controls
	public float RecordLevel;

	// Olympic Race
	public bool Kit0OlympicRaceUnlocked;
	public bool Kit1OlympicRaceUnlocked;
	public bool Kit2OlympicRaceUnlocked;
	public bool Kit3OlympicRaceUnlocked;
	public bool Kit4OlympicRaceUnlocked;
	public bool Kit5OlympicRaceUnlocked;
	public bool Kit6OlympicRaceUnlocked;
	public bool Kit7OlympicRaceUnlocked;
	public bool Kit8OlympicRaceUnlocked;
	public bool Kit9OlympicRaceUnlocked;
	public bool Kit10OlympicRaceUnlocked;
	public bool Kit11OlympicRaceUnlocked;
	public bool Kit12OlympicRaceUnlocked;
	public bool Kit13OlympicRaceUnlocked;
	public bool Kit14OlympicRaceUnlocked;
	public bool Kit15OlympicRaceUnlocked;
	public bool Kit16OlympicRaceUnlocked;
	public bool Kit17OlympicRaceUnlocked;
	public bool Kit18OlympicRaceUnlocked;
	public bool Kit19OlympicRaceUnlocked;
	public bool Kit20OlympicRaceUnlocked;
	public bool Kit21OlympicRaceUnlocked;
	/// <summary>
	/// Derived on every fixed step for the browsed kit only. The buy branch forces it back to false
	/// whenever KitNeedToBuy is true.
	/// </summary>
	public bool KitUnlocked;
	/// <summary>
	/// True only for a store kit (4 to 10, 14 to 21) that is not owned. A locked kit from 1 to 3 or
	/// 11 to 13 gets false for both flags, which hides all three action buttons.
	/// </summary>
	public bool KitNeedToBuy;

	/// <summary>
	/// Both preview methods write to materials at indices 0 and 1, so this renderer needs at least
	/// two material slots.
	/// </summary>
	public Renderer ThisMaterial;
	public Renderer JetPackMaterial;
	/// <summary>
	/// Its sharedMesh is swapped between NormalMesh and ChampionMesh according to the kit index.
	/// </summary>
	public SkinnedMeshRenderer ThisMeshRenderer;
	public Mesh NormalMesh;
	public Mesh ChampionMesh;

	// Fight Arena Minigame
	public bool CallChangeTextureFightArenaOneTime;

	// Danger Bridge
	public bool CallChangeTextureDangerBridgeOneTime;

	// OlympicRace
	public bool CallChangeTextureOlympicRaceOneTime;

	// Capture The Flag
	public bool CallChangeTextureCaptureTheFlagOneTime;

	// Cannon War
	public bool CallChangeTextureCannonWarOneTime;

	// Bomber Challenge
	public bool CallChangeTextureBomberChallengeOneTime;

	// Soccer
	public bool CallChangeTextureSoccerOneTime;

	/// <summary>
	/// The arrow and circle objects form a pair per direction: the arrow shows when a neighbouring
	/// kit exists, and the circle shows at the ends, index 0 for previous and 21 for next.
	/// </summary>
	public GameObject SetaNextKitGO;
	public GameObject SetaPreviousKitGO;
	public GameObject CircleNextKitGO;
	public GameObject CirclePreviousKitGO;
	/// <summary>
	/// Label for the browsed kit. Only ChangeTextureOlympicRace writes it.
	/// </summary>
	public Text NameKitText;
	/// <summary>
	/// These three objects are toggled on every FixedUpdate from the unlock, buy and selection
	/// state.
	/// </summary>
	public GameObject UseKitGO;
	public GameObject UsingKitGO;
	public GameObject BuyKitGO;

	/// <summary>
	/// One texture per kit index, 0 to 21. Each is applied to both body materials and to the jet
	/// pack.
	/// </summary>
	public Texture Kit0OlympicRace;
	public Texture Kit1OlympicRace;
	public Texture Kit2OlympicRace;
	public Texture Kit3OlympicRace;
	public Texture Kit4OlympicRace;
	public Texture Kit5OlympicRace;
	public Texture Kit6OlympicRace;
	public Texture Kit7OlympicRace;
	public Texture Kit8OlympicRace;
	public Texture Kit9OlympicRace;
	public Texture Kit10OlympicRace;
	public Texture Kit11OlympicRace;
	public Texture Kit12OlympicRace;
	public Texture Kit13OlympicRace;
	public Texture Kit14OlympicRace;
	public Texture Kit15OlympicRace;
	public Texture Kit16OlympicRace;
	public Texture Kit17OlympicRace;
	public Texture Kit18OlympicRace;
	public Texture Kit19OlympicRace;
	public Texture Kit20OlympicRace;
	public Texture Kit21OlympicRace;

	/// <summary>
	/// Grow and shrink flags for CustomizeGO. FixedUpdate animates the scale while a flag is set,
	/// and each flag clears itself once its bound is reached.
	/// </summary>
	public bool CustomizeBoxIn;
	public bool CustomizeBoxOut;
	public GameObject CustomizeGO;

	/// <summary>
	/// Read from PlayerPrefs in Start. The values 0, 1 and 2 pick the label text for kits 0 to 3.
	/// Any other value leaves the label as it was for those kits.
	/// </summary>
	public int SelectedLanguage;

	/// <summary>
	/// Copied in Start from ControlObjectsFreeAndPaidVersion.paidVersion. It decides which game
	/// identifier the server requests carry and whether every store kit counts as owned.
	/// </summary>
	public bool paidVersion;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so FixedUpdate begins running while this
	/// method is still waiting on the request and the delay.
	/// </summary>
	public IEnumerator Start()
	{
		paidVersion = ControlObjectsFreeAndPaidVersion.paidVersion;

		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");

		// Reset before the request so that the button logic in FixedUpdate compares against index
		// 0 until the server answers.
		KitOlympicRaceSelected = 0;

		// Get texture selected by user
		WWWForm form = new WWWForm ();
		form.AddField ("DigitedUsernameInGame", PlayerPrefs.GetString("PlayerUsername"));
		form.AddField ("DigitedPasswordInGame", PlayerPrefs.GetString("PlayerPass"));
		// The paid and free builds send different game identifiers, so the server looks up the
		// selection under a separate key for each build.
		if (paidVersion) {
			form.AddField ("SelectedGame", "FULLVERSIONELR");			
		} else {
			form.AddField ("SelectedGame", "ELR");			
		}
		WWW w = new WWW ("https://kits.example/GameServer/checkkitselected.php", form);
		// Suspends the coroutine until the request finishes, whether it succeeds or fails.
		yield return w;
		if (w.error == null) {
			// int.Parse throws if the body is not an integer. That ends the coroutine here, so
			// SetTexture and the unlock steps below never run. A number outside 0..21 matches no
			// branch in SetTexture, so the current look is kept.
			KitOlympicRaceSelected = int.Parse (w.text);
		} else {
			KitOlympicRaceSelected = 0;
		}
		// Prints null when the request succeeded.
		print (w.error);	
		// Must run before SetTexture, which writes through ThisMaterial.
		ThisMaterial = Ninja1GO.GetComponent<Renderer> ();
		SetTexture ();
		// End Get texture selected by user

		yield return new WaitForSeconds (2);
		RecordLevel = Database.PlayerLevel;

		Kit0OlympicRaceUnlocked = true;
		// Only a value of exactly 1 unlocks a special kit. Any other value locks it again.
		if (Database.SpecialKit1 == 1) {
			Kit11OlympicRaceUnlocked = true;
		} else {
			Kit11OlympicRaceUnlocked = false;
		}
		if (Database.SpecialKit2 == 1) {
			Kit12OlympicRaceUnlocked = true;
		} else {
			Kit12OlympicRaceUnlocked = false;
		}

		if (Database.SpecialKit3 == 1) {
			Kit13OlympicRaceUnlocked = true;
		} else {
			Kit13OlympicRaceUnlocked = false;
		}
			
		// The empty branches mean a low level never re-locks a kit. For example, a RecordLevel of
		// 85 unlocks kit 1 only, and 101 unlocks kits 1, 2 and 3.
		if (RecordLevel <= 80){			
		} else {
			Kit1OlympicRaceUnlocked = true;			
		}
		if (RecordLevel <= 90){						
		} else {
			Kit2OlympicRaceUnlocked = true;			
		}
		if (RecordLevel <= 100){
			
		} else {
			Kit3OlympicRaceUnlocked = true;			
		}

	}

	/// <summary>
	/// Recomputes the unlock flags, button visibility, arrows and the customize-box scale on every
	/// fixed step.
	/// </summary>
	public void FixedUpdate()
	{		
		// Because this runs on every step, a purchase that flips a ComunicateWithStore flag shows
		// up in the menu without reloading it.
		if (paidVersion) {
			Kit4OlympicRaceUnlocked = true;
			Kit5OlympicRaceUnlocked = true;
			Kit6OlympicRaceUnlocked = true;
			Kit7OlympicRaceUnlocked = true;
			Kit8OlympicRaceUnlocked = true;
			Kit9OlympicRaceUnlocked = true;
			Kit10OlympicRaceUnlocked = true;
			Kit14OlympicRaceUnlocked = true;
			Kit15OlympicRaceUnlocked = true;
			Kit16OlympicRaceUnlocked = true;
			Kit17OlympicRaceUnlocked = true;
			Kit18OlympicRaceUnlocked = true;
			Kit19OlympicRaceUnlocked = true;
			Kit20OlympicRaceUnlocked = true;
			Kit21OlympicRaceUnlocked = true;
		} else {
			Kit4OlympicRaceUnlocked = ComunicateWithStore.OLYKIT4OwnedBool;
			Kit5OlympicRaceUnlocked = ComunicateWithStore.OLYKIT5OwnedBool;
			Kit6OlympicRaceUnlocked = ComunicateWithStore.OLYKIT6OwnedBool;
			Kit7OlympicRaceUnlocked = ComunicateWithStore.OLYKIT7OwnedBool;
			Kit8OlympicRaceUnlocked = ComunicateWithStore.OLYKIT8OwnedBool;
			Kit9OlympicRaceUnlocked = ComunicateWithStore.OLYKIT9OwnedBool;
			Kit10OlympicRaceUnlocked = ComunicateWithStore.OLYKIT10OwnedBool;
			Kit14OlympicRaceUnlocked = ComunicateWithStore.OLYKIT14OwnedBool;
			Kit15OlympicRaceUnlocked = ComunicateWithStore.OLYKIT15OwnedBool;
			Kit16OlympicRaceUnlocked = ComunicateWithStore.OLYKIT16OwnedBool;
			Kit17OlympicRaceUnlocked = ComunicateWithStore.OLYKIT17OwnedBool;
			Kit18OlympicRaceUnlocked = ComunicateWithStore.OLYKIT18OwnedBool;
			Kit19OlympicRaceUnlocked = ComunicateWithStore.OLYKIT19OwnedBool;
			Kit20OlympicRaceUnlocked = ComunicateWithStore.OLYKIT20OwnedBool;
			Kit21OlympicRaceUnlocked = ComunicateWithStore.OLYKIT21OwnedBool;
		}

		// For a given index at most one branch of each pair matches. Index 0 has only the unlocked
		// branch because Start always sets its flag true.
		if (KitOlympicRace >= 0 && KitOlympicRace <= 21) {

			if (KitOlympicRace == 0 && Kit0OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			// A locked kit from 1 to 3 sets both flags false: it is reached only through level, so
			// no buy button appears.
			if (KitOlympicRace == 1 && Kit1OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 1 && !Kit1OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = false;
			}									
			if (KitOlympicRace == 2 && Kit2OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 2 && !Kit2OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = false;
			}									
			if (KitOlympicRace == 3 && Kit3OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 3 && !Kit3OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = false;
			}	
			// A store kit that is not owned sets KitNeedToBuy, which later shows the buy button.
			if (KitOlympicRace == 4 && Kit4OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 4 && !Kit4OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 5 && Kit5OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 5 && !Kit5OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 6 && Kit6OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 6 && !Kit6OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 7 && Kit7OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 7 && !Kit7OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 8 && Kit8OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 8 && !Kit8OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 9 && Kit9OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 9 && !Kit9OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 10 && Kit10OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 10 && !Kit10OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			// A locked kit from 11 to 13, like kits 1 to 3, is not purchasable, so all buttons are
			// hidden.
			if (KitOlympicRace == 11 && Kit11OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 11 && !Kit11OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = false;
			}								
			if (KitOlympicRace == 12 && Kit12OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 12 && !Kit12OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = false;
			}									
			if (KitOlympicRace == 13 && Kit13OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 13 && !Kit13OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = false;
			}
			// Kits 14 to 21 follow the same store rule as kits 4 to 10.
			if (KitOlympicRace == 14 && Kit14OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 14 && !Kit14OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}	
			if (KitOlympicRace == 15 && Kit15OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 15 && !Kit15OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 16 && Kit16OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 16 && !Kit16OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 17 && Kit17OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 17 && !Kit17OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 18 && Kit18OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 18 && !Kit18OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 19 && Kit19OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 19 && !Kit19OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 20 && Kit20OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 20 && !Kit20OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
			if (KitOlympicRace == 21 && Kit21OlympicRaceUnlocked) {
				KitUnlocked = true;
				KitNeedToBuy = false;
			}
			if (KitOlympicRace == 21 && !Kit21OlympicRaceUnlocked) {
				KitUnlocked = false;
				KitNeedToBuy = true;
			}									
		}

		// The rules below run in order, and the buy rule is last so it overrides the others. An
		// unlocked kit that is also the selected one shows the in-use object instead of the use
		// button.
		if (KitUnlocked == true && KitOlympicRace == KitOlympicRaceSelected) {
			UseKitGO.SetActive (false);			
			UsingKitGO.SetActive (true);
		}

		// A locked kit that cannot be bought hides all three objects, whether or not it matches
		// the selected index.
		if (KitUnlocked == false && KitNeedToBuy == false) {			
			if (KitOlympicRace == KitOlympicRaceSelected) {
				UseKitGO.SetActive (false);							
				UsingKitGO.SetActive (false);
				BuyKitGO.SetActive (false);
			}
			if (KitOlympicRace != KitOlympicRaceSelected) {
				UseKitGO.SetActive (false);							
				UsingKitGO.SetActive (false);
				BuyKitGO.SetActive (false);
			}
		}

		// An unlocked kit that is not selected offers the use button.
		if (KitUnlocked == true && KitOlympicRace != KitOlympicRaceSelected) {	
			UseKitGO.SetActive (true);			
			UsingKitGO.SetActive (false);
		}

		// An unowned store kit shows only the buy button. KitUnlocked is cleared here, but the
		// next step derives it again.
		if (KitNeedToBuy == true) {			
			BuyKitGO.SetActive (true);							
			UseKitGO.SetActive (false);
			UsingKitGO.SetActive (false);
			KitUnlocked = false;
		} else {
			BuyKitGO.SetActive (false);			
		}

		// At index 0 the previous arrow is replaced by its circle. Every other index shows the
		// arrow.
		if (KitOlympicRace == 0 && KitOlympicRace != 21) {
			SetaPreviousKitGO.SetActive (false);
			CirclePreviousKitGO.SetActive (true);
		} else {
			SetaPreviousKitGO.SetActive (true);
			CirclePreviousKitGO.SetActive (false);
		}

		// At index 21 the next arrow is replaced by its circle.
		if (KitOlympicRace == 21 && KitOlympicRace != 0) {
			SetaNextKitGO.SetActive (false);
			CircleNextKitGO.SetActive (true);
		} else {
			SetaNextKitGO.SetActive (true);
			CircleNextKitGO.SetActive (false);
		}

		// Grows x and y by 5 units per second. With Unity's default fixed step of 0.02 s that is
		// 0.1 per step, so growing from 0 to 1 takes about ten steps. The check comes before the
		// increment, so the scale can end slightly past 1, for example 0.95 becomes 1.05.
		if (CustomizeBoxIn == true) {
			if (CustomizeGO.transform.localScale.x < 1 && CustomizeGO.transform.localScale.y < 1) {
				CustomizeGO.transform.localScale = new Vector3 (CustomizeGO.transform.localScale.x + 5 * Time.fixedDeltaTime, CustomizeGO.transform.localScale.y + 5 * Time.fixedDeltaTime, CustomizeGO.transform.localScale.z);
			} else {
				CustomizeBoxIn = false;
			}
		}
		// Shrinks x and y at the same rate. It can end slightly below 0, for example 0.05 becomes
		// -0.05, before the flag clears.
		if (CustomizeBoxOut == true) {
			if (CustomizeGO.transform.localScale.x > 0 && CustomizeGO.transform.localScale.y > 0) {
				CustomizeGO.transform.localScale = new Vector3 (CustomizeGO.transform.localScale.x - 5 * Time.fixedDeltaTime, CustomizeGO.transform.localScale.y - 5 * Time.fixedDeltaTime, CustomizeGO.transform.localScale.z);
			} else {
				CustomizeBoxOut = false;
			}
		}
	}

	/// <summary>
	/// Wrapper that lets a caller without coroutine support, such as a UI event, start the save.
	/// </summary>
	public void SendKitNumber() {
		StartCoroutine (SendKitNumber2 ());
	}

	public IEnumerator SendKitNumber2() {
		// The index is read after this one-second wait, so any change to KitOlympicRaceSelected
		// made during the wait is what gets sent.
		yield return new WaitForSeconds (1);
		// Save to system kit selected
		WWWForm form = new WWWForm ();
		form.AddField ("DigitedUsernameInGame", PlayerPrefs.GetString("PlayerUsername"));
		form.AddField ("DigitedPasswordInGame", PlayerPrefs.GetString("PlayerPass"));
		// The int overload of AddField sends the index as its decimal text.
		form.AddField ("KitOlympicRaceSelectedInGame", KitOlympicRaceSelected);
		if (paidVersion) {
			form.AddField ("SelectedGame", "FULLVERSIONELR");
		} else {
			form.AddField ("SelectedGame", "ELR");
		}
		// The coroutine ends right after creating the request. The reply and any error are not
		// read.
		WWW w = new WWW ("https://kits.example/GameServer/updatekitselected.php", form);
	}

	/// <summary>
	/// Shows the browsed kit on the preview: it sets both body textures, the jet pack texture, the
	/// mesh and the label. Kits 0 to 3 have labels in three languages, and the other kits have
	/// fixed labels. An index outside 0..21 leaves everything unchanged.
	/// </summary>
	public void ChangeTextureOlympicRace() {
		
		if (KitOlympicRace == 0) {

			ThisMaterial.materials [0].mainTexture = Kit0OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit0OlympicRace;
			JetPackMaterial.material.mainTexture = Kit0OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

			if (SelectedLanguage == 0) {
				NameKitText.text = "Liberado";
			}			
			if (SelectedLanguage == 1) {
				NameKitText.text = "Available";
			}			
			if (SelectedLanguage == 2) {
				NameKitText.text = "Disponible";
			}			
		}

		if (KitOlympicRace == 1) {
						
			ThisMaterial.materials [0].mainTexture = Kit1OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit1OlympicRace;
			JetPackMaterial.material.mainTexture = Kit1OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

			if (SelectedLanguage == 0) {
				// The label shows the same strict level threshold that Start uses to unlock this
				// kit.
				NameKitText.text = "Nivel > 80";				
			}			
			if (SelectedLanguage == 1) {
				NameKitText.text = "Level > 80";				
			}			
			if (SelectedLanguage == 2) {
				NameKitText.text = "Nivel > 80";				
			}			
		}

		if (KitOlympicRace == 2) {

			ThisMaterial.materials [0].mainTexture = Kit2OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit2OlympicRace;
			JetPackMaterial.material.mainTexture = Kit2OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

			if (SelectedLanguage == 0) {
				NameKitText.text = "Nivel > 90";
			}			
			if (SelectedLanguage == 1) {
				NameKitText.text = "Level > 90";
			}			
			if (SelectedLanguage == 2) {
				NameKitText.text = "Nivel > 90";
			}			
		}

		if (KitOlympicRace == 3) {

			ThisMaterial.materials [0].mainTexture = Kit3OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit3OlympicRace;
			JetPackMaterial.material.mainTexture = Kit3OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

			if (SelectedLanguage == 0) {
				NameKitText.text = "Nivel > 100";				
			}			
			if (SelectedLanguage == 1) {
				NameKitText.text = "Level > 100";				
			}			
			if (SelectedLanguage == 2) {
				NameKitText.text = "Nivel > 100";				
			}			
		}

		if (KitOlympicRace == 4) {

			ThisMaterial.materials [0].mainTexture = Kit4OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit4OlympicRace;
			JetPackMaterial.material.mainTexture = Kit4OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;
			// Store kits use a fixed label regardless of SelectedLanguage.
			NameKitText.text = "Person. 1";

		}

		if (KitOlympicRace == 5) {

			ThisMaterial.materials [0].mainTexture = Kit5OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit5OlympicRace;
			JetPackMaterial.material.mainTexture = Kit5OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;
			NameKitText.text = "Person. 2";

		}

		if (KitOlympicRace == 6) {

			ThisMaterial.materials [0].mainTexture = Kit6OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit6OlympicRace;
			JetPackMaterial.material.mainTexture = Kit6OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;
			NameKitText.text = "Person. 3";

		}

		if (KitOlympicRace == 7) {

			ThisMaterial.materials [0].mainTexture = Kit7OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit7OlympicRace;
			JetPackMaterial.material.mainTexture = Kit7OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;
			NameKitText.text = "Person. 4";

		}

		if (KitOlympicRace == 8) {

			ThisMaterial.materials [0].mainTexture = Kit8OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit8OlympicRace;
			JetPackMaterial.material.mainTexture = Kit8OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;
			NameKitText.text = "Person. 5";

		}

		if (KitOlympicRace == 9) {

			ThisMaterial.materials [0].mainTexture = Kit9OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit9OlympicRace;
			JetPackMaterial.material.mainTexture = Kit9OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;
			NameKitText.text = "Person. 6";

		}

		if (KitOlympicRace == 10) {

			ThisMaterial.materials [0].mainTexture = Kit10OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit10OlympicRace;
			JetPackMaterial.material.mainTexture = Kit10OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;
			NameKitText.text = "Person. 7";

		}

		if (KitOlympicRace == 11) {

			ThisMaterial.materials [0].mainTexture = Kit11OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit11OlympicRace;
			JetPackMaterial.material.mainTexture = Kit11OlympicRace;
			// Kit 11 uses ChampionMesh, while kits 12 and 13 use NormalMesh.
			NameKitText.text = "Especial 1";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRace == 12) {

			ThisMaterial.materials [0].mainTexture = Kit12OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit12OlympicRace;
			JetPackMaterial.material.mainTexture = Kit12OlympicRace;
			NameKitText.text = "Especial 2";

			ThisMeshRenderer.sharedMesh = NormalMesh;
		}

		if (KitOlympicRace == 13) {

			ThisMaterial.materials [0].mainTexture = Kit13OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit13OlympicRace;
			JetPackMaterial.material.mainTexture = Kit13OlympicRace;
			NameKitText.text = "Especial 3";

			ThisMeshRenderer.sharedMesh = NormalMesh;
		}

		// Kits 14 to 19 and kit 21 use ChampionMesh. Kit 20 is the exception with NormalMesh.
		if (KitOlympicRace == 14) {

			ThisMaterial.materials [0].mainTexture = Kit14OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit14OlympicRace;
			JetPackMaterial.material.mainTexture = Kit14OlympicRace;
			NameKitText.text = "Person. 8";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRace == 15) {

			ThisMaterial.materials [0].mainTexture = Kit15OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit15OlympicRace;
			JetPackMaterial.material.mainTexture = Kit15OlympicRace;
			NameKitText.text = "Person. 9";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRace == 16) {

			ThisMaterial.materials [0].mainTexture = Kit16OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit16OlympicRace;
			JetPackMaterial.material.mainTexture = Kit16OlympicRace;
			NameKitText.text = "Person. 10";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRace == 17) {

			ThisMaterial.materials [0].mainTexture = Kit17OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit17OlympicRace;
			JetPackMaterial.material.mainTexture = Kit17OlympicRace;
			NameKitText.text = "Person. 11";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRace == 18) {

			ThisMaterial.materials [0].mainTexture = Kit18OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit18OlympicRace;
			JetPackMaterial.material.mainTexture = Kit18OlympicRace;
			NameKitText.text = "Person. 12";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRace == 19) {

			ThisMaterial.materials [0].mainTexture = Kit19OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit19OlympicRace;
			JetPackMaterial.material.mainTexture = Kit19OlympicRace;
			NameKitText.text = "Person. 13";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRace == 20) {

			ThisMaterial.materials [0].mainTexture = Kit20OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit20OlympicRace;
			JetPackMaterial.material.mainTexture = Kit20OlympicRace;
			NameKitText.text = "Person. 14";

			ThisMeshRenderer.sharedMesh = NormalMesh;
		}

		if (KitOlympicRace == 21) {

			ThisMaterial.materials [0].mainTexture = Kit21OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit21OlympicRace;
			JetPackMaterial.material.mainTexture = Kit21OlympicRace;
			NameKitText.text = "Person. 15";

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

	}

	/// <summary>
	/// Applies the selected kit, not the browsed one, with the same texture and mesh per index as
	/// ChangeTextureOlympicRace, but it does not touch the label. Start calls it after reading the
	/// server reply, so ThisMaterial must already be set.
	/// </summary>
	public void SetTexture() {

		//Olympic Race

		if (KitOlympicRaceSelected == 0) {

			ThisMaterial.materials [0].mainTexture = Kit0OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit0OlympicRace;
			JetPackMaterial.material.mainTexture = Kit0OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 1) {

			ThisMaterial.materials [0].mainTexture = Kit1OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit1OlympicRace;
			JetPackMaterial.material.mainTexture = Kit1OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 2) {

			ThisMaterial.materials [0].mainTexture = Kit2OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit2OlympicRace;
			JetPackMaterial.material.mainTexture = Kit2OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 3) {

			ThisMaterial.materials [0].mainTexture = Kit3OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit3OlympicRace;
			JetPackMaterial.material.mainTexture = Kit3OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 4) {

			ThisMaterial.materials [0].mainTexture = Kit4OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit4OlympicRace;
			JetPackMaterial.material.mainTexture = Kit4OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 5) {

			ThisMaterial.materials [0].mainTexture = Kit5OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit5OlympicRace;
			JetPackMaterial.material.mainTexture = Kit5OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 6) {

			ThisMaterial.materials [0].mainTexture = Kit6OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit6OlympicRace;
			JetPackMaterial.material.mainTexture = Kit6OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 7) {

			ThisMaterial.materials [0].mainTexture = Kit7OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit7OlympicRace;
			JetPackMaterial.material.mainTexture = Kit7OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 8) {

			ThisMaterial.materials [0].mainTexture = Kit8OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit8OlympicRace;
			JetPackMaterial.material.mainTexture = Kit8OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 9) {

			ThisMaterial.materials [0].mainTexture = Kit9OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit9OlympicRace;
			JetPackMaterial.material.mainTexture = Kit9OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 10) {

			ThisMaterial.materials [0].mainTexture = Kit10OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit10OlympicRace;
			JetPackMaterial.material.mainTexture = Kit10OlympicRace;
			ThisMeshRenderer.sharedMesh = NormalMesh;

		}

		if (KitOlympicRaceSelected == 11) {

			ThisMaterial.materials [0].mainTexture = Kit11OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit11OlympicRace;
			JetPackMaterial.material.mainTexture = Kit11OlympicRace;

			// The mesh choice per index must stay in step with ChangeTextureOlympicRace, or the
			// preview and the applied kit will look different.
			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRaceSelected == 12) {

			ThisMaterial.materials [0].mainTexture = Kit12OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit12OlympicRace;
			JetPackMaterial.material.mainTexture = Kit12OlympicRace;

			ThisMeshRenderer.sharedMesh = NormalMesh;
		}

		if (KitOlympicRaceSelected == 13) {

			ThisMaterial.materials [0].mainTexture = Kit13OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit13OlympicRace;
			JetPackMaterial.material.mainTexture = Kit13OlympicRace;

			ThisMeshRenderer.sharedMesh = NormalMesh;
		}

		if (KitOlympicRaceSelected == 14) {

			ThisMaterial.materials [0].mainTexture = Kit14OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit14OlympicRace;
			JetPackMaterial.material.mainTexture = Kit14OlympicRace;

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRaceSelected == 15) {

			ThisMaterial.materials [0].mainTexture = Kit15OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit15OlympicRace;
			JetPackMaterial.material.mainTexture = Kit15OlympicRace;

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRaceSelected == 16) {

			ThisMaterial.materials [0].mainTexture = Kit16OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit16OlympicRace;
			JetPackMaterial.material.mainTexture = Kit16OlympicRace;

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRaceSelected == 17) {

			ThisMaterial.materials [0].mainTexture = Kit17OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit17OlympicRace;
			JetPackMaterial.material.mainTexture = Kit17OlympicRace;

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRaceSelected == 18) {

			ThisMaterial.materials [0].mainTexture = Kit18OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit18OlympicRace;
			JetPackMaterial.material.mainTexture = Kit18OlympicRace;

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRaceSelected == 19) {

			ThisMaterial.materials [0].mainTexture = Kit19OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit19OlympicRace;
			JetPackMaterial.material.mainTexture = Kit19OlympicRace;

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}

		if (KitOlympicRaceSelected == 20) {

			ThisMaterial.materials [0].mainTexture = Kit20OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit20OlympicRace;
			JetPackMaterial.material.mainTexture = Kit20OlympicRace;

			// Kit 20 uses NormalMesh here, matching the preview method.
			ThisMeshRenderer.sharedMesh = NormalMesh;
		}

		if (KitOlympicRaceSelected == 21) {

			ThisMaterial.materials [0].mainTexture = Kit21OlympicRace;
			ThisMaterial.materials [1].mainTexture = Kit21OlympicRace;
			JetPackMaterial.material.mainTexture = Kit21OlympicRace;

			ThisMeshRenderer.sharedMesh = ChampionMesh;
		}
	}
}
