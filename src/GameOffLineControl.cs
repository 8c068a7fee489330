/*
 * Runs one offline run as a chain of phases driven by FixedUpdate: wait until the menu is thrown
 * out, count down from TimeForStart, show points while playing, and then, once GameOffLineEnded is
 * set, send the score once and show the results box. RestartGame and GoToExitGame shrink the box
 * and call ProcedureReturn, which waits for PointsSended and then reloads "InfinityRunning".
 * AutomaticRestartGame is static, so it outlives that reload. Start reads it and starts the next
 * run without the menu.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The offline endless run: countdown, points, end and results.
/// </summary>
[System.Serializable]
public class GameOffLineControl : MonoBehaviour {
	public bool GameOffLineStarted = false;
	public bool GameOffLineEnded = false;
	public int GameMode = 0;
	[System.NonSerialized]
	public static bool AutomaticRestartGame;

	public bool StartCountTime = false;
	public float TimeForStart = 4;
	public GameObject TimeForStartGO;
	public Text TimeForStartText;

	public bool BonusPointsShow = false;
	public Vector3 PlayerPointsBonusShowPosition;
	public GameObject PlayerPointsBonusGO;

	public float PlayerPoints;
	public int PlayerLevel;
	public Text PlayerPointsText;
	public GameObject PlayerP1;

	public float TimeShowResults = 3f;
	public GameObject ResultadosGO;
	public bool ResultadosBoxIn = false;
	public bool ResultadosBoxOut = false;

	public Text PlayerPointsResultadosText;
	public Text PlayerLevelResultadosText;

	bool SecurePoints = false;
	public bool PointsSended = false;

	public int SelectedLanguage;

	/// <summary>
	/// The one-second wait gives the scene time to settle before ThrowButtons is set. FixedUpdate
	/// picks that flag up on its next step.
	/// </summary>
	public IEnumerator Start() {
		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
		yield return new WaitForSeconds(1);
		// A run asked for again from the results starts without the menu.
		if (AutomaticRestartGame) {
			ButtonsMenuPositionControl.ThrowButtons = true;
		}
	}

	/// <summary>
	/// Phase changes depend on time windows rather than exact values. For example, with
	/// TimeForStart at 4 the digit "3" is shown while it falls from 3 to 2, that is during the
	/// second second, and the run starts on the step that lands between 0 and -0.3.
	/// </summary>
	public void FixedUpdate() {
		// The practice button throws the menu out (PrincipalMenu.StartGame): the countdown starts.
		if (ButtonsMenuPositionControl.ThrowButtons && !StartCountTime && !GameOffLineStarted && !GameOffLineEnded) {
			PlayerP1 = GameObject.Find("PlayerP1(Clone)");
			StartCountTime = true;
		}
		if (StartCountTime) {
			TimeForStart -= Time.fixedDeltaTime;
		}

		if (TimeForStart < 3 && TimeForStart > 2) {
			TimeForStartGO.SetActive(true);
			TimeForStartText.text = "3";
		}
		if (TimeForStart < 2 && TimeForStart > 1) TimeForStartText.text = "2";
		if (TimeForStart < 1 && TimeForStart > 0) TimeForStartText.text = "1";
		if (TimeForStart < 0 && TimeForStart > -0.3f && !GameOffLineStarted) {
			TimeForStartGO.SetActive(false);
			GameOffLineStarted = true;
			StartCountTime = false;
		}

		if (GameOffLineStarted && !GameOffLineEnded) {
			PlayerLevel = PlayerP1.GetComponent<PlayerMovement>().Level;
			// Language 0 is Portuguese, 1 is English and 2 is Spanish. Any other value leaves the
			// text as it was.
			if (SelectedLanguage == 0) PlayerPointsText.text = "Pontos: " + PlayerPoints.ToString("n0");
			if (SelectedLanguage == 1) PlayerPointsText.text = "Points: " + PlayerPoints.ToString("n0");
			if (SelectedLanguage == 2) PlayerPointsText.text = "Puntos: " + PlayerPoints.ToString("n0");
			if (BonusPointsShow) {
				// A factor of 0.5 halves the remaining distance on each step, for example -1000,
				// -500, -250 and so on toward the target.
				PlayerPointsBonusGO.transform.localPosition = Vector3.Lerp(PlayerPointsBonusGO.transform.localPosition, PlayerPointsBonusShowPosition, 0.5f);
			}
		}

		// While no bonus is shown, or once the run has ended, the bonus is parked off screen at x
		// = -1000.
		if (!BonusPointsShow || GameOffLineEnded) {
			Vector3 bonusPosition = PlayerPointsBonusGO.transform.localPosition;
			bonusPosition.x = -1000;
			PlayerPointsBonusGO.transform.localPosition = bonusPosition;
		}

		if (GameOffLineEnded) {
			ButtonsMenuPositionControl.ThrowButtons = false;
			// Without an account, or with the server down in the menu, the points are not sent.
			if (!SecurePoints) {
				SecurePoints = true;
				if (!Database.DontSendPointsAndLevel && !LoadingScreenAndMyName.enterWithoutCadastro) {
					StartCoroutine(CallSecurePoints());
				} else {
					PointsSended = true;
				}
			}
			TimeShowResults -= Time.fixedDeltaTime;
			// This window is about half a second long, so the texts are set on several steps, and
			// ResultadosBoxIn may be set again after it was cleared.
			if (TimeShowResults < 0 && TimeShowResults > -0.5f) {
				if (SelectedLanguage == 0) PlayerPointsResultadosText.text = "Pontos: " + PlayerPoints.ToString("n0");
				if (SelectedLanguage == 1) PlayerPointsResultadosText.text = "Points: " + PlayerPoints.ToString("n0");
				if (SelectedLanguage == 2) PlayerPointsResultadosText.text = "Puntos: " + PlayerPoints.ToString("n0");
				if (SelectedLanguage == 0) PlayerLevelResultadosText.text = "Nivel: " + PlayerLevel.ToString();
				if (SelectedLanguage == 1) PlayerLevelResultadosText.text = "Level: " + PlayerLevel.ToString();
				if (SelectedLanguage == 2) PlayerLevelResultadosText.text = "Nivel: " + PlayerLevel.ToString();
				ResultadosGO.SetActive(true);
				ResultadosBoxIn = true;
			}
			if (ResultadosBoxIn) {
				if (ResultadosGO.transform.localScale.x < 1 && ResultadosGO.transform.localScale.y < 1) {
					Vector3 resultsScale = ResultadosGO.transform.localScale;
					// The scale grows by 5 per second, so with a 0.02 s step it rises by 0.1 and
					// reaches 1 in about 10 steps.
					resultsScale.x += 5 * Time.fixedDeltaTime;
					resultsScale.y += 5 * Time.fixedDeltaTime;
					ResultadosGO.transform.localScale = resultsScale;
				} else {
					ResultadosBoxIn = false;
				}
			}
			if (ResultadosBoxOut) {
				if (ResultadosGO.transform.localScale.x > 0 && ResultadosGO.transform.localScale.y > 0) {
					Vector3 resultsScale = ResultadosGO.transform.localScale;
					resultsScale.x -= 5 * Time.fixedDeltaTime;
					resultsScale.y -= 5 * Time.fixedDeltaTime;
					ResultadosGO.transform.localScale = resultsScale;
				} else {
					ResultadosBoxOut = false;
				}
			}
		}
	}

	/// <summary>
	/// Waits two seconds, then posts the stored credentials, the game code, the local time and the
	/// points truncated to an int. PointsSended is set once the request finishes, whatever its
	/// result.
	/// </summary>
	public IEnumerator CallSecurePoints() {
		yield return new WaitForSeconds(2);
		WWWForm form = new WWWForm();
		form.AddField("DigitedUsernameInGame", PlayerPrefs.GetString("PlayerUsername").ToString());
		form.AddField("DigitedPasswordInGame", PlayerPrefs.GetString("PlayerPass").ToString());
		form.AddField("SelectedGame", "ELR");
		form.AddField("LastDataPlayedInGame", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
		form.AddField("PointsUserInGame", (int)PlayerPoints);
		form.AddField("LevelUserInGame", PlayerLevel);
		WWW w = new WWW("http://game-scores.example/AllGames/updatescores.php", form);
		yield return w;
		PointsSended = true;
	}

	public void RestartGame() {
		AutomaticRestartGame = true;
		ResultadosBoxOut = true;
		StartCoroutine(ProcedureReturn());
	}

	public void GoToExitGame() {
		AutomaticRestartGame = false;
		ResultadosBoxOut = true;
		StartCoroutine(ProcedureReturn());
	}

	/// <summary>
	/// Waiting for PointsSended keeps the scene load from cutting off the score request. The
	/// collection and asset unload run before the reload.
	/// </summary>
	public IEnumerator ProcedureReturn() {
		yield return new WaitForSeconds(0.1f);
		while (!PointsSended) {
			yield return null;
		}
		GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		while (!unloader.isDone) {
			yield return null;
		}
		Application.LoadLevel("InfinityRunning");
	}
}
