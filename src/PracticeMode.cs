/*
 * Runs a practice-mode selection screen. MiniGameSelected steps through seven mini-games numbered
 * 0 to 6, and after each change a short coroutine activates only the matching preview object and
 * sets the label. FixedUpdate orbits the camera, shows the right arrow only below 6 and the left
 * arrow only above 0, and animates the back-to-menu box. Escape, cancelling and returning work as
 * they do on the options screen. CallPracticeMode loads the loading-screen scene only when the
 * first mini-game is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class PracticeMode : MonoBehaviour
{
	public GameObject ModoTreinoFightArenaGO;

	public GameObject ModoTreinoDangerBridgeGO;

	public GameObject ModoTreinoOlympicRaceGO;

	public GameObject ModoTreinoCaptureTheFlagGO;

	public GameObject ModoTreinoCannonWarGO;

	public GameObject ModoTreinoBomberChallengeGO;

	public GameObject ModoTreinoSoccerFunnyGO;

	public int MiniGameSelected;

	public Text MiniGameSelectedText;

	public GameObject SetaDireitaGO;

	public GameObject SetaEsquerdaGO;

	public Transform CameraTrans;

	public bool BackToMenu;

	public GameObject BackToMenuGO;

	public bool BackToMenuBoxIn;

	public bool BackToMenuBoxOut;

	public virtual void Start()
	{
		// Running the refresh once at start makes the label and previews match the starting
		// MiniGameSelected, which is 0 unless the field was given another value.
		StartCoroutine(UpdateMiniGameSelected());
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !BackToMenu)
		{
			BackToMenu = true;
			BackToMenuGO.SetActive(true);
			BackToMenuBoxIn = true;
		}
	}

	public virtual void FixedUpdate()
	{
		// The camera turns 20 degrees per second around the world Y axis through the origin. With
		// a 0.02 s fixed step that is 0.4 degrees a step, one full circle every 18 s.
		CameraTrans.transform.RotateAround(Vector3.zero, Vector3.up, 20f * Time.deltaTime);
		// Values outside 0 to 6 match none of these branches, so the arrows keep their last state.
		if (MiniGameSelected == 0)
		{
			SetaDireitaGO.SetActive(true);
			SetaEsquerdaGO.SetActive(false);
		}
		if (MiniGameSelected > 0 && MiniGameSelected < 6)
		{
			SetaDireitaGO.SetActive(true);
			SetaEsquerdaGO.SetActive(true);
		}
		if (MiniGameSelected > 0 && MiniGameSelected == 6)
		{
			SetaDireitaGO.SetActive(false);
			SetaEsquerdaGO.SetActive(true);
		}
		// Same animation as the options screen: 5 scale units per second on x and y, stopping once
		// either axis reaches 1 when growing or 0 when shrinking.
		if (BackToMenuBoxIn && BackToMenuGO.transform.localScale.x < 1f && BackToMenuGO.transform.localScale.y < 1f)
		{
			Vector3 localScale = BackToMenuGO.transform.localScale;
			localScale.x = BackToMenuGO.transform.localScale.x + 5f * Time.deltaTime;
			BackToMenuGO.transform.localScale = localScale;
			localScale = BackToMenuGO.transform.localScale;
			localScale.y = BackToMenuGO.transform.localScale.y + 5f * Time.deltaTime;
			BackToMenuGO.transform.localScale = localScale;
		}
		else
		{
			BackToMenuBoxIn = false;
		}
		if (!BackToMenuBoxOut || BackToMenuGO.transform.localScale.x <= 0f || BackToMenuGO.transform.localScale.y <= 0f)
		{
			BackToMenuBoxOut = false;
			return;
		}
		Vector3 outScale = BackToMenuGO.transform.localScale;
		outScale.x = BackToMenuGO.transform.localScale.x - 5f * Time.deltaTime;
		BackToMenuGO.transform.localScale = outScale;
		outScale = BackToMenuGO.transform.localScale;
		outScale.y = BackToMenuGO.transform.localScale.y - 5f * Time.deltaTime;
		BackToMenuGO.transform.localScale = outScale;
	}

	public virtual void CallPracticeMode()
	{
		StartCoroutine(CallPracticeMode2());
	}

	public virtual IEnumerator CallPracticeMode2()
	{
		yield return new WaitForSeconds(1f);
		// SceneNumber is written and the scene loaded only for selection 0; for any other
		// mini-game the coroutine just waits and ends. The selection is read again after each
		// wait, so changing it during the 1.1 s delay decides the outcome.
		if (MiniGameSelected == 0)
		{
			LoadingScreenMenus.SceneNumber = 5;
		}
		yield return new WaitForSeconds(0.1f);
		if (MiniGameSelected == 0)
		{
			Application.LoadLevel("LoadingScreenMenus");
		}
	}

	public virtual void DecreaseMiniGameSelected()
	{
		// Neither Decrease nor Increase clamps the index. At a value outside 0 to 6 the refresh
		// matches no branch, leaving the previews and label as they were.
		MiniGameSelected--;
		StartCoroutine(UpdateMiniGameSelected());
	}

	public virtual void IncreaseMiniGameSelected()
	{
		MiniGameSelected++;
		StartCoroutine(UpdateMiniGameSelected());
	}

	public virtual IEnumerator UpdateMiniGameSelected()
	{
		// Rapid clicks each start their own refresh. Every refresh reads the index when it
		// resumes, so the last one to finish leaves the display matching the final value.
		yield return new WaitForSeconds(0.05f);
		if (MiniGameSelected == 0)
		{
			ModoTreinoFightArenaGO.SetActive(true);
			ModoTreinoDangerBridgeGO.SetActive(false);
			ModoTreinoOlympicRaceGO.SetActive(false);
			ModoTreinoCaptureTheFlagGO.SetActive(false);
			ModoTreinoCannonWarGO.SetActive(false);
			ModoTreinoBomberChallengeGO.SetActive(false);
			ModoTreinoSoccerFunnyGO.SetActive(false);
			MiniGameSelectedText.text = "Fight Arena";
		}
		if (MiniGameSelected == 1)
		{
			ModoTreinoFightArenaGO.SetActive(false);
			ModoTreinoDangerBridgeGO.SetActive(true);
			ModoTreinoOlympicRaceGO.SetActive(false);
			ModoTreinoCaptureTheFlagGO.SetActive(false);
			ModoTreinoCannonWarGO.SetActive(false);
			ModoTreinoBomberChallengeGO.SetActive(false);
			ModoTreinoSoccerFunnyGO.SetActive(false);
			MiniGameSelectedText.text = "Danger Bridge";
		}
		if (MiniGameSelected == 2)
		{
			ModoTreinoFightArenaGO.SetActive(false);
			ModoTreinoDangerBridgeGO.SetActive(false);
			ModoTreinoOlympicRaceGO.SetActive(true);
			ModoTreinoCaptureTheFlagGO.SetActive(false);
			ModoTreinoCannonWarGO.SetActive(false);
			ModoTreinoBomberChallengeGO.SetActive(false);
			ModoTreinoSoccerFunnyGO.SetActive(false);
			MiniGameSelectedText.text = "Olympic Race";
		}
		if (MiniGameSelected == 3)
		{
			ModoTreinoFightArenaGO.SetActive(false);
			ModoTreinoDangerBridgeGO.SetActive(false);
			ModoTreinoOlympicRaceGO.SetActive(false);
			ModoTreinoCaptureTheFlagGO.SetActive(true);
			ModoTreinoCannonWarGO.SetActive(false);
			ModoTreinoBomberChallengeGO.SetActive(false);
			ModoTreinoSoccerFunnyGO.SetActive(false);
			MiniGameSelectedText.text = "Capture The Flag";
		}
		if (MiniGameSelected == 4)
		{
			ModoTreinoFightArenaGO.SetActive(false);
			ModoTreinoDangerBridgeGO.SetActive(false);
			ModoTreinoOlympicRaceGO.SetActive(false);
			ModoTreinoCaptureTheFlagGO.SetActive(false);
			ModoTreinoCannonWarGO.SetActive(true);
			ModoTreinoBomberChallengeGO.SetActive(false);
			ModoTreinoSoccerFunnyGO.SetActive(false);
			MiniGameSelectedText.text = "Cannon War";
		}
		if (MiniGameSelected == 5)
		{
			ModoTreinoFightArenaGO.SetActive(false);
			ModoTreinoDangerBridgeGO.SetActive(false);
			ModoTreinoOlympicRaceGO.SetActive(false);
			ModoTreinoCaptureTheFlagGO.SetActive(false);
			ModoTreinoCannonWarGO.SetActive(false);
			ModoTreinoBomberChallengeGO.SetActive(true);
			ModoTreinoSoccerFunnyGO.SetActive(false);
			MiniGameSelectedText.text = "Bomber Challenge";
		}
		if (MiniGameSelected == 6)
		{
			ModoTreinoFightArenaGO.SetActive(false);
			ModoTreinoDangerBridgeGO.SetActive(false);
			ModoTreinoOlympicRaceGO.SetActive(false);
			ModoTreinoCaptureTheFlagGO.SetActive(false);
			ModoTreinoCannonWarGO.SetActive(false);
			ModoTreinoBomberChallengeGO.SetActive(false);
			ModoTreinoSoccerFunnyGO.SetActive(true);
			MiniGameSelectedText.text = "Soccer Funny";
		}
	}

	public virtual void CancelReturnToMenu()
	{
		BackToMenuBoxOut = true;
		StartCoroutine(CancelReturnToMenu2());
	}

	public virtual IEnumerator CancelReturnToMenu2()
	{
		// The wait outlasts the shrink before the box is hidden, and BackToMenu is cleared 0.1 s
		// later so Escape works again.
		yield return new WaitForSeconds(1f);
		BackToMenuGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		BackToMenu = false;
	}

	public virtual void ReturnToMenu()
	{
		BackToMenuBoxOut = true;
		StartCoroutine(ReturnToMenu2());
	}

	public virtual IEnumerator ReturnToMenu2()
	{
		yield return new WaitForSeconds(1f);
		BackToMenuGO.SetActive(false);
		// This path passes 4 through the static SceneNumber, where CallPracticeMode2 passes 5.
		LoadingScreenMenus.SceneNumber = 4;
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("LoadingScreenMenus");
	}
}
