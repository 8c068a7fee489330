/*
 * Runs one online two-player match between a host and one connected client: spawning both players,
 * a synced countdown, live score exchange, picking the winner, a timed results screen, score
 * upload and the way back to the menu. The server side always acts as player 1 (MyClientNumber 0)
 * and the client as player 2 (MyClientNumber 1). Start brings both sides into the match, and
 * FixedUpdate then drives every timed phase from a few float timers. The two sides stay in step
 * through the RPC methods at the end, which just copy received values into the shared fields. The
 * ended flag triggers CallSecurePoints, and the exit coroutines wait on PointsSended, which
 * CallSecurePoints sets.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class GameOnLineControl : MonoBehaviour {
	public NetworkView NetView;
	public GameObject playerPrefab;                // Reference to the player prefab.
	public GameObject player2Prefab;
	public GameObject AguardandoJogadoresGO;
	/// <summary>
	/// Set true on the client in Start and passed to the server by RPC; until then the server does
	/// not spawn player 1 and FixedUpdate runs the waiting-for-players countdown.
	/// </summary>
	public bool WaitClientLoadScene = false;
	public int MyClientNumber = 0;
	
	/// <summary>
	/// Counted inside CallSecurePoints: Partidas goes up once per submitted match, while Vitorias
	/// goes up on a win and drops back to 0 on any non-win.
	/// </summary>
	public int Partidas= 0;
	public int Vitorias = 0;
	public bool GameOnLineStarted = false;
	public bool GameOnLineEnded = false;
	public bool PlayerWin = false;
	public bool Player2Win = false;
	
	public bool StartCountTime = false;
	/// <summary>
	/// Seconds left in the pre-match countdown; only the server decrements it and sends it to the
	/// client every fixed step.
	/// </summary>
	public float TimeForStart = 4;
	public GameObject TimeForStartGO;
	public Text TimeForStartText;
	
	public bool BonusPointsShow = false;
	public Vector3 PlayerPointsBonusShowPosition;
	public GameObject PlayerPointsBonusGO;
	public bool Bonus2PointsShow = false;
	public Vector3 Player2PointsBonusShowPosition;
	public GameObject Player2PointsBonusGO;
	public GameObject VoiceSoundsGO;

	public float PlayerPoints;
	public int PlayerLevel;
	public string PlayerName;

	public Text PlayerPointsText;
	public Text PlayerLevelText;
	public Text PlayerNameText;
	
	public float Player2Points;
	public int Player2Level;
	public string Player2Name;
	
	public Text Player2PointsText;
	public Text Player2LevelText;
	public Text Player2NameText;

	public GameObject FalhaDeConexaoGO;

	public bool NewRecord = false;
	public GameObject NewRecordGO;
	public Text NewRecordText;

	public float TimeShowResults = 3f;
	public GameObject ResultadosGO;
	public bool ResultadosBoxIn = false;
	public bool ResultadosBoxOut = false;

	public Text PlayerPointsResultadosText;
	public Text PlayerLevelResultadosText;
	public Text PlayerNameResultadosText;

	public Text Player2PointsResultadosText;
	public Text Player2LevelResultadosText;
	public Text Player2NameResultadosText;

	/// <summary>
	/// Guards CallSecurePoints so the upload starts at most once per match.
	/// </summary>
	bool SecurePoints = false;
	public bool PointsSended = false;

	/// <summary>
	/// Set when both players have the same name, ignoring case; it stops the score upload.
	/// </summary>
	public bool FraudRound = false;
	public GameObject FraudRoundGO;
	
	public GameObject CameraDirectionP1GO;
	public GameObject PlayerP1;
	public GameObject CameraDirectionP2GO;
	public GameObject PlayerP2;

	public GameObject PrincipalMenu;
	public GameObject MyPrincipalMenuUI;
	public GameObject AdsGO;
	public bool ExitGame = false;
	public GameObject ExitGameGO;
	public bool ExitGameBoxIn = false;
	public bool ExitGameBoxOut = false;

	public GameObject EventSystemGO;
	public GameObject LeftAndRightLedsGO;
	public GameObject LeftAndRightLeds2GO;
	/// <summary>
	/// Seconds the host waits for a client; FixedUpdate counts it down through text, disconnect and
	/// scene-change windows below zero.
	/// </summary>
	public float TimeWaitPlayers = 60f;
	public Text AguardandoJogadoresText;

	public bool CallReturnMenuOneTime = false;
	public GameObject RotateLeftGO;
	public GameObject RotateRightGO;
	public GameObject LeftJoystick;
	public GameObject LeftJoystickBackground;

	public int SelectedLanguage;
	public bool exitManually;
	public bool isGamePause;

	/// <summary>
	/// When the app is paused on the server before the match has begun, the host is dropped: it
	/// disconnects, unregisters from the master server, waits for unused assets to unload and loads
	/// the menu scene.
	/// </summary>
	public IEnumerator OnApplicationPause(bool isGamePause) {
		if (isGamePause && !GameOnLineStarted && Network.isServer) {
			Network.Disconnect();
			MasterServer.UnregisterHost();
			GC.Collect();
			AsyncOperation unloader = Resources.UnloadUnusedAssets();
			while (!unloader.isDone) {
				yield return null;
			}
			Application.LoadLevel("ReturnMenuScreen");
		}
	}

	/// <summary>
	/// Brings both sides into the match in order: the server spawns player 1 only after the client
	/// reports its scene loaded, while the client spawns player 2 and reports at once. Both then
	/// wait until both clones exist, swap names, set up the controls, show the names and finally
	/// start the countdown.
	/// </summary>
	public IEnumerator Start() {
		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
		NetView = GetComponent<NetworkView>();
		// The one-second delay comes before anything is enabled or spawned.
		yield return new WaitForSeconds(1);
		EventSystemGO.SetActive(true);
		if (Network.isServer) {
			// Polls each frame until the client's OnlineWaitClientLoadScene RPC arrives.
			while (!WaitClientLoadScene) {
				yield return null;
			}
			Network.Instantiate(playerPrefab, playerPrefab.transform.position, playerPrefab.transform.rotation, 0);
		}
		if (Network.isClient) {
			AguardandoJogadoresGO.SetActive(false);
			WaitClientLoadScene = true;
			NetView.RPC("OnlineWaitClientLoadScene", RPCMode.Others, WaitClientLoadScene);
			Network.Instantiate(player2Prefab, player2Prefab.transform.position, player2Prefab.transform.rotation, 0);
		}
		// Spawned objects are found by the prefab name plus Unity's "(Clone)" suffix, so renaming
		// either prefab would leave this loop waiting forever.
		while (!GameObject.Find("PlayerP1(Clone)")) {
			yield return null;
		}
		while (!GameObject.Find("PlayerP2(Clone)")) {
			yield return null;
		}
		AguardandoJogadoresGO.SetActive(false);
		LeftAndRightLedsGO.SetActive(true);
		LeftAndRightLeds2GO.SetActive(true);
		VoiceSoundsGO.SetActive(true);
		PlayerP1 = GameObject.Find("PlayerP1(Clone)");
		PlayerP2 = GameObject.Find("PlayerP2(Clone)");
		if (Network.isServer) {
			MyClientNumber = 0;
			CameraDirectionP1GO = GameObject.Find("CameraDirectionP1");
			// The server owns player 1's name and sends it to the client; the client does the
			// mirror image with player 2's name.
			PlayerName = PlayerPrefs.GetString("PlayerName").ToString();
			NetView.RPC("OnlinePlayerName", RPCMode.Others, PlayerName);
			OnlinePlayer2Name(Player2Name);
			// ControlTypeSelected 0 keeps the rotate buttons and hides the joystick; any other
			// value keeps the joystick and hides the rotate buttons.
			if (PlayerPrefs.GetInt("ControlTypeSelected") == 0) {
				LeftJoystick.SetActive(false);
				LeftJoystickBackground.SetActive(false);
			} else {
				RotateLeftGO.SetActive(false);
				RotateRightGO.SetActive(false);
			}
		}
		if (Network.isClient) {
			MyClientNumber = 1;
			CameraDirectionP2GO = GameObject.Find("CameraDirectionP2");
			Player2Name = PlayerPrefs.GetString("PlayerName").ToString();
			NetView.RPC("OnlinePlayer2Name", RPCMode.Others, Player2Name);
			OnlinePlayerName(PlayerName);
			if (PlayerPrefs.GetInt("ControlTypeSelected") == 0) {
				LeftJoystick.SetActive(false);
				LeftJoystickBackground.SetActive(false);
			} else {
				RotateLeftGO.SetActive(false);
				RotateRightGO.SetActive(false);
			}
		}
		// Gives the name RPCs a second to arrive before the labels are filled.
		yield return new WaitForSeconds(1);
		// Only languages 0, 1 and 2 have text; any other value leaves these labels unchanged, and
		// the same holds for every language switch below.
		if (SelectedLanguage == 0) {
			PlayerNameText.text = "Nome: " + PlayerName;
			Player2NameText.text = "Nome: " + Player2Name;
		}
		if (SelectedLanguage == 1) {
			PlayerNameText.text = "Name: " + PlayerName;
			Player2NameText.text = "Name: " + Player2Name;
		}
		if (SelectedLanguage == 2) {
			PlayerNameText.text = "Nombre: " + PlayerName;
			Player2NameText.text = "Nombre: " + Player2Name;
		}
		yield return new WaitForSeconds(4);
		// A case-insensitive name match, e.g. "Ana" against "ANA", marks the round as fraud, so
		// its scores are never uploaded.
		if (PlayerName.ToLower() == Player2Name.ToLower()) {
			FraudRound = true;
			FraudRoundGO.SetActive(true);
		}
		StartCountTime = true;
	}

	/// <summary>
	/// Runs every timed phase from float timers compared against windows, so each action happens on
	/// the steps where a timer falls inside its range rather than at one exact moment.
	/// </summary>
	public void FixedUpdate() {
		// With TimeWaitPlayers starting at 60, the text counts down while it is between 60 and 0,
		// says no player was found between 0 and -1, disconnects once between -1 and -2, and loads
		// the menu between -2 and -2.5.
		if (!WaitClientLoadScene) {
			TimeWaitPlayers -= Time.fixedDeltaTime;
			if (TimeWaitPlayers < 60 && TimeWaitPlayers > 0) {
				if (SelectedLanguage == 0) AguardandoJogadoresText.text = "Aguardando jogadores... " + TimeWaitPlayers.ToString("n0");
				if (SelectedLanguage == 1) AguardandoJogadoresText.text = "Waiting for players... " + TimeWaitPlayers.ToString("n0");
				if (SelectedLanguage == 2) AguardandoJogadoresText.text = "Espera de los jugadores... " + TimeWaitPlayers.ToString("n0");
			}
			if (TimeWaitPlayers < 0 && TimeWaitPlayers > -1) {
				if (SelectedLanguage == 0) AguardandoJogadoresText.text = "Nenhum jogador encontrado...";
				if (SelectedLanguage == 1) AguardandoJogadoresText.text = "No player found...";
				if (SelectedLanguage == 2) AguardandoJogadoresText.text = "No se han encontrado jugador...";
			}
			if (TimeWaitPlayers < -1 && TimeWaitPlayers > -2 && !CallReturnMenuOneTime) {
				CallReturnMenuOneTime = true;
				Network.Disconnect();
				MasterServer.UnregisterHost();
			}
			if (TimeWaitPlayers < -2 && TimeWaitPlayers > -2.5f) {
				Application.LoadLevel("ReturnMenuScreen");
			}
		}

		if (Network.isServer) {
			if (Input.GetKey(KeyCode.Escape) && !ExitGame && !GameOnLineEnded) {
				// The exit panel opens only on the server, only before the match ends, and only
				// while no exit panel is already showing.
				if (AguardandoJogadoresGO || FalhaDeConexaoGO) {
					ExitGame = true;
					ExitGameGO.SetActive(true);
					ExitGameBoxIn = true;
				}
			}
			if (ExitGameBoxIn) {
				// Grows the panel by 5 units per second on x and y, so it goes from scale 0 to 1
				// in about 0.2 seconds; the shrink below runs the same way back to 0.
				if (ExitGameGO.transform.localScale.x < 1 && ExitGameGO.transform.localScale.y < 1) {
					Vector3 exitScale = ExitGameGO.transform.localScale;
					exitScale.x += 5 * Time.fixedDeltaTime;
					exitScale.y += 5 * Time.fixedDeltaTime;
					ExitGameGO.transform.localScale = exitScale;
				} else {
					ExitGameBoxIn = false;
				}
			}
			if (ExitGameBoxOut) {
				if (ExitGameGO.transform.localScale.x > 0 && ExitGameGO.transform.localScale.y > 0) {
					Vector3 exitScale = ExitGameGO.transform.localScale;
					exitScale.x -= 5 * Time.fixedDeltaTime;
					exitScale.y -= 5 * Time.fixedDeltaTime;
					ExitGameGO.transform.localScale = exitScale;
				} else {
					ExitGameBoxOut = false;
				}
			}
			if (!WaitClientLoadScene) {
				OnlineWaitClientLoadScene(WaitClientLoadScene);
			}
			// The server is the only clock for the countdown and pushes its TimeForStart to the
			// client on every fixed step.
			if (StartCountTime) {
				TimeForStart -= Time.fixedDeltaTime;
				NetView.RPC("OnlineStartCountTime", RPCMode.Others, StartCountTime, TimeForStart);
			}
		}
		// On the client this hands the values the RPC already stored back to the same setter, so
		// the client's countdown follows the server's.
		if (!GameOnLineStarted && Network.isClient) {
			OnlineStartCountTime(StartCountTime, TimeForStart);
		}

		// With TimeForStart starting at 4, the first second shows nothing, then "3", "2" and "1"
		// appear as it crosses each whole second.
		if (TimeForStart < 3 && TimeForStart > 2) {
			ButtonsMenuPositionControl.ThrowButtons = true;
			VoiceSoundsGO.SetActive(false);
			TimeForStartGO.SetActive(true);
			TimeForStartText.text = "3";
		}
		if (TimeForStart < 2 && TimeForStart > 1) TimeForStartText.text = "2";
		if (TimeForStart < 1 && TimeForStart > 0) TimeForStartText.text = "1";
		// The short window below zero starts the match once; GameOnLineStarted keeps this from
		// running again, and each side sets up only its own player's camera.
		if (TimeForStart < 0 && TimeForStart > -0.3f && !GameOnLineStarted) {
			TimeForStartGO.SetActive(false);
			GameOnLineStarted = true;
			StartCountTime = false;
			if (Network.isServer) {
				CameraDirectionP1GO.transform.localPosition = new Vector3(0, 3.85f, -1.95f);
				Quaternion cameraRotation = CameraDirectionP1GO.transform.localRotation;
				cameraRotation.eulerAngles = new Vector3(25.98451f, 7.237164e-07f, 2.979784e-07f);
				CameraDirectionP1GO.transform.localRotation = cameraRotation;
			}
			if (Network.isClient) {
				CameraDirectionP2GO.transform.localPosition = new Vector3(0, 3.85f, -1.95f);
				Quaternion cameraRotation = CameraDirectionP2GO.transform.localRotation;
				cameraRotation.eulerAngles = new Vector3(25.98451f, 7.237164e-07f, 2.979784e-07f);
				CameraDirectionP2GO.transform.localRotation = cameraRotation;
			}
		}

		if (!GameOnLineEnded) {
			// Being neither server nor client means the connection is gone. A server with no
			// connections counts as failed only after the client has reported in, so the pre-join
			// wait does not trigger it.
			if (!Network.isServer && !Network.isClient) {
				GameOnLineEnded = true;
				FalhaDeConexaoGO.SetActive(true);
			}
			if (Network.isServer && Network.connections.Length == 0 && WaitClientLoadScene) {
				GameOnLineEnded = true;
				FalhaDeConexaoGO.SetActive(true);
			}
		}

		if (GameOnLineStarted && !GameOnLineEnded) {
			// The match ends only when both players are dead; the upload also needs the round not
			// to be a fraud round.
			if (PlayerMovementOnline.IsDead && Player2MovementOnline.IsDead) {
				GameOnLineEnded = true;
				if (!SecurePoints && !FraudRound) {
					SecurePoints = true;
					StartCoroutine(CallSecurePoints());
					print("Chamou aqui");
				}
			}
			// Each side reads its own player's level from that player's movement component, shows
			// both players' values, and sends its own status to the other side. The local call
			// then stores the other side's values that arrived by RPC.
			if (Network.isServer) {
				PlayerLevel = PlayerP1.GetComponent<PlayerMovementOnline>().Level;
				if (SelectedLanguage == 0) {
					PlayerPointsText.text = "Pontos: " + PlayerPoints.ToString("n0");
					PlayerLevelText.text = "Nivel: " + PlayerLevel.ToString();
					Player2PointsText.text = "Pontos: " + Player2Points.ToString("n0");
					Player2LevelText.text = "Nivel: " + Player2Level.ToString();
				}
				if (SelectedLanguage == 1) {
					PlayerPointsText.text = "Points: " + PlayerPoints.ToString("n0");
					PlayerLevelText.text = "Level: " + PlayerLevel.ToString();
					Player2PointsText.text = "Points: " + Player2Points.ToString("n0");
					Player2LevelText.text = "Level: " + Player2Level.ToString();
				}
				if (SelectedLanguage == 2) {
					PlayerPointsText.text = "Puntos: " + PlayerPoints.ToString("n0");
					PlayerLevelText.text = "Nivel: " + PlayerLevel.ToString();
					Player2PointsText.text = "Puntos: " + Player2Points.ToString("n0");
					Player2LevelText.text = "Nivel: " + Player2Level.ToString();
				}
				NetView.RPC("OnlinePlayerStatus", RPCMode.Others, PlayerLevel, PlayerPoints, BonusPointsShow);
				OnlinePlayer2Status(Player2Level, Player2Points, Bonus2PointsShow);
			}
			if (Network.isClient) {
				Player2Level = PlayerP2.GetComponent<Player2MovementOnline>().Level;
				if (SelectedLanguage == 0) {
					Player2PointsText.text = "Pontos: " + Player2Points.ToString("n0");
					Player2LevelText.text = "Nivel: " + Player2Level.ToString();
					PlayerPointsText.text = "Pontos: " + PlayerPoints.ToString("n0");
					PlayerLevelText.text = "Nivel: " + PlayerLevel.ToString();
				}
				if (SelectedLanguage == 1) {
					Player2PointsText.text = "Points: " + Player2Points.ToString("n0");
					Player2LevelText.text = "Level: " + Player2Level.ToString();
					PlayerPointsText.text = "Points: " + PlayerPoints.ToString("n0");
					PlayerLevelText.text = "Level: " + PlayerLevel.ToString();
				}
				if (SelectedLanguage == 2) {
					Player2PointsText.text = "Puntos: " + Player2Points.ToString("n0");
					Player2LevelText.text = "Nivel: " + Player2Level.ToString();
					PlayerPointsText.text = "Puntos: " + PlayerPoints.ToString("n0");
					PlayerLevelText.text = "Nivel: " + PlayerLevel.ToString();
				}
				NetView.RPC("OnlinePlayer2Status", RPCMode.Others, Player2Level, Player2Points, Bonus2PointsShow);
				OnlinePlayerStatus(PlayerLevel, PlayerPoints, BonusPointsShow);
			}
			if (BonusPointsShow) {
				// Moves the bonus label half of the remaining distance toward its show position
				// every fixed step.
				PlayerPointsBonusGO.transform.localPosition = Vector3.Lerp(PlayerPointsBonusGO.transform.localPosition, PlayerPointsBonusShowPosition, 0.5f);
			}
			if (Bonus2PointsShow) {
				Player2PointsBonusGO.transform.localPosition = Vector3.Lerp(Player2PointsBonusGO.transform.localPosition, Player2PointsBonusShowPosition, 0.5f);
			}
		}

		// Hidden bonus labels are pushed far off to the side, player 1's to x -1000 and player 2's
		// to x +1000.
		if (!BonusPointsShow || GameOnLineEnded) {
			Vector3 bonusPosition = PlayerPointsBonusGO.transform.localPosition;
			bonusPosition.x = -1000;
			PlayerPointsBonusGO.transform.localPosition = bonusPosition;
		}
		if (!Bonus2PointsShow || GameOnLineEnded) {
			Vector3 bonus2Position = Player2PointsBonusGO.transform.localPosition;
			bonus2Position.x = 1000;
			Player2PointsBonusGO.transform.localPosition = bonus2Position;
		}

		if (GameOnLineEnded) {
			if (Network.isServer) {
				// After the end, the host accepts no new connections.
				Network.maxConnections = 0;
			}
			FalhaDeConexaoGO.SetActive(false);
			ButtonsMenuPositionControl.ThrowButtons = false;
			// TimeShowResults starts at 3: the winner banner appears between 3 and 2.5, the
			// results panel is filled and opened between 0 and -0.5, and the network is closed
			// between -3 and -4.
			TimeShowResults -= Time.fixedDeltaTime;
			// The winner has the higher level plus points. For example, level 3 with 120 points
			// (123) beats level 5 with 100 points (105). On an exact tie neither win flag is set
			// and no banner appears.
			if (PlayerLevel + PlayerPoints > Player2Level + Player2Points) {
				if (TimeShowResults < 3 && TimeShowResults > 2.5f) {
					NewRecordGO.SetActive(true);
					if (SelectedLanguage == 0) NewRecordText.text = PlayerName + " Venceu :)";
					if (SelectedLanguage == 1) NewRecordText.text = PlayerName + " Won :)";
					if (SelectedLanguage == 2) NewRecordText.text = PlayerName + " Gano :)";
				}
				PlayerWin = true;
			}
			if (Player2Level + Player2Points > PlayerLevel + PlayerPoints) {
				if (TimeShowResults < 3 && TimeShowResults > 2.5f) {
					NewRecordGO.SetActive(true);
					if (SelectedLanguage == 0) NewRecordText.text = Player2Name + " Venceu :)";
					if (SelectedLanguage == 1) NewRecordText.text = Player2Name + " Won :)";
					if (SelectedLanguage == 2) NewRecordText.text = Player2Name + " Gano :)";
				}
				Player2Win = true;
			}
			// Status is exchanged once more so both screens show the final values before the
			// results are written.
			if (TimeShowResults < 0 && TimeShowResults > -0.5f) {
				if (Network.isServer) {
					NetView.RPC("OnlinePlayerStatus", RPCMode.Others, PlayerLevel, PlayerPoints, BonusPointsShow);
					OnlinePlayer2Status(Player2Level, Player2Points, Bonus2PointsShow);
				}
				if (Network.isClient) {
					NetView.RPC("OnlinePlayer2Status", RPCMode.Others, Player2Level, Player2Points, Bonus2PointsShow);
					OnlinePlayerStatus(PlayerLevel, PlayerPoints, BonusPointsShow);
				}

				PlayerNameResultadosText.text = PlayerName;
				float playerFinalPoints;
				string playerMultiplier;
				// The winner's points are tripled and the other player's doubled. With the example
				// above, player 1 shows 120x3 = 360 and player 2 shows 100x2 = 200.
				if (PlayerWin) {
					playerFinalPoints = PlayerPoints * 3;
					playerMultiplier = "x3 = ";
				} else {
					playerFinalPoints = PlayerPoints * 2;
					playerMultiplier = "x2 = ";
				}
				if (SelectedLanguage == 0) PlayerPointsResultadosText.text = "Pontos: " + PlayerPoints.ToString("n0") + playerMultiplier + playerFinalPoints.ToString("n0");
				if (SelectedLanguage == 1) PlayerPointsResultadosText.text = "Points: " + PlayerPoints.ToString("n0") + playerMultiplier + playerFinalPoints.ToString("n0");
				if (SelectedLanguage == 2) PlayerPointsResultadosText.text = "Puntos: " + PlayerPoints.ToString("n0") + playerMultiplier + playerFinalPoints.ToString("n0");
				if (SelectedLanguage == 0) PlayerLevelResultadosText.text = "Nivel: " + PlayerLevel.ToString();
				if (SelectedLanguage == 1) PlayerLevelResultadosText.text = "Level: " + PlayerLevel.ToString();
				if (SelectedLanguage == 2) PlayerLevelResultadosText.text = "Nivel: " + PlayerLevel.ToString();

				Player2NameResultadosText.text = Player2Name;
				float player2FinalPoints;
				string player2Multiplier;
				if (Player2Win) {
					player2FinalPoints = Player2Points * 3;
					player2Multiplier = "x3 = ";
				} else {
					player2FinalPoints = Player2Points * 2;
					player2Multiplier = "x2 = ";
				}
				if (SelectedLanguage == 0) Player2PointsResultadosText.text = "Pontos: " + Player2Points.ToString("n0") + player2Multiplier + player2FinalPoints.ToString("n0");
				if (SelectedLanguage == 1) Player2PointsResultadosText.text = "Points: " + Player2Points.ToString("n0") + player2Multiplier + player2FinalPoints.ToString("n0");
				if (SelectedLanguage == 2) Player2PointsResultadosText.text = "Puntos: " + Player2Points.ToString("n0") + player2Multiplier + player2FinalPoints.ToString("n0");
				if (SelectedLanguage == 0) Player2LevelResultadosText.text = "Nivel: " + Player2Level.ToString();
				if (SelectedLanguage == 1) Player2LevelResultadosText.text = "Level: " + Player2Level.ToString();
				if (SelectedLanguage == 2) Player2LevelResultadosText.text = "Nivel: " + Player2Level.ToString();

				ResultadosGO.SetActive(true);
				ResultadosBoxIn = true;
			}
			// Disconnects on the steps while the timer is between -3 and -4, leaving the results
			// on screen for a few seconds.
			if (TimeShowResults < -3 && TimeShowResults > -4) {
				Network.Disconnect();
				MasterServer.UnregisterHost();
			}
			// Opens the results panel with the same 5-per-second scale animation used for the exit
			// panel.
			if (ResultadosBoxIn) {
				if (ResultadosGO.transform.localScale.x < 1 && ResultadosGO.transform.localScale.y < 1) {
					Vector3 resultsScale = ResultadosGO.transform.localScale;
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
	/// Moves only the local player's camera, to a nearer position than the one set at match start.
	/// </summary>
	public void CallStartGame() {
		if (Network.isServer) {
			CameraDirectionP1GO.transform.localPosition = new Vector3(0, 1.91f, -1.71f);
		}
		if (Network.isClient) {
			CameraDirectionP2GO.transform.localPosition = new Vector3(0, 1.91f, -1.71f);
		}
	}

	public void RestartGame() {
		StartCoroutine(ProcedureReturn());
	}

	/// <summary>
	/// Leaves the match: the host also unregisters from the master server, while the client only
	/// disconnects. It then waits for an object named "ADSReturned" to exist before unloading
	/// unused assets and loading the menu scene.
	/// </summary>
	public IEnumerator ProcedureReturn() {
		yield return new WaitForSeconds(0.1f);
		if (MyClientNumber == 0) {
			Network.Disconnect();
			MasterServer.UnregisterHost();
		}
		if (MyClientNumber == 1) {
			Network.Disconnect();
		}
		while (!GameObject.Find("ADSReturned")) {
			yield return null;
		}
		GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		while (!unloader.isDone) {
			yield return null;
		}
		Application.LoadLevel("ReturnMenuScreen");
	}

	/// <summary>
	/// Uploads this side's result once per match. The two-second delay lets FixedUpdate set the win
	/// flags first, because they are set on the ended steps that follow the one that started this
	/// coroutine.
	/// </summary>
	public IEnumerator CallSecurePoints() {
		yield return new WaitForSeconds(2);
		// Partidas rises on every upload, while Vitorias counts consecutive wins. For example,
		// after win, win, loss it reads 1, 2, then 0.
		Partidas++;
		if (MyClientNumber == 0) {
			if (PlayerWin) {
				Vitorias++;
			} else {
				Vitorias = 0;
			}
		}
		if (MyClientNumber == 1) {
			if (Player2Win) {
				Vitorias++;
			} else {
				Vitorias = 0;
			}
		}
		// The account fields come from PlayerPrefs, and the time of play is sent formatted as
		// day/month/year hours:minutes.
		WWWForm form = new WWWForm();
		form.AddField("DigitedUsernameInGame", PlayerPrefs.GetString("PlayerUsername").ToString());
		form.AddField("DigitedPasswordInGame", PlayerPrefs.GetString("PlayerPass").ToString());
		form.AddField("SelectedGame", "ELR");
		form.AddField("LastDataPlayedInGame", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
		if (MyClientNumber == 0) {
			if (PlayerWin) {
				// Points are multiplied and then cut to an int, so 120.7 points on a win are sent
				// as 362.
				form.AddField("PointsUserInGame", (int)(PlayerPoints * 3));
				form.AddField("LevelUserInGame", PlayerLevel);
			} else {
				form.AddField("PointsUserInGame", (int)(PlayerPoints * 2));
				form.AddField("LevelUserInGame", PlayerLevel);
			}
		}
		if (MyClientNumber == 1) {
			if (Player2Win) {
				form.AddField("PointsUserInGame", (int)(Player2Points * 3));
				form.AddField("LevelUserInGame", Player2Level);
			} else {
				form.AddField("PointsUserInGame", (int)(Player2Points * 2));
				form.AddField("LevelUserInGame", Player2Level);
			}
		}
		form.AddField("RoundsUserInGame", Partidas);
		form.AddField("WinsUserInGame", Vitorias);
		WWW w = new WWW("http://game-scores.example/AllGames/updatescores.php", form);
		// PointsSended becomes true once the request finishes, whether or not it reported an
		// error, which releases GoToExitGame2.
		yield return w;
		if (w.error != null) {
			PointsSended = true;
		} else {
			PointsSended = true;
		}
	}

	/// <summary>
	/// Shrinks the exit panel, then hides it after a second and clears ExitGame a little later so
	/// Escape can open it again.
	/// </summary>
	public void CancelExitGame() {
		ExitGameBoxOut = true;
		StartCoroutine(CancelExitGame2());
	}

	public IEnumerator CancelExitGame2() {
		yield return new WaitForSeconds(1);
		ExitGameGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		ExitGame = false;
	}

	public void GoToExitGame() {
		ExitGameBoxOut = true;
		StartCoroutine(GoToExitGame2());
	}

	/// <summary>
	/// Sets PointsSended because no upload will happen before the match starts, so GoToExitGame2
	/// does not wait for one.
	/// </summary>
	public void GoToExitGameBeforeStart() {
		ExitGameBoxOut = true;
		StartCoroutine(GoToExitGame2());
		PointsSended = true;
	}

	/// <summary>
	/// Disconnects at once, hides the exit panel a second later, and holds the scene change until
	/// the score upload has finished. It then unloads unused assets and loads the menu.
	/// </summary>
	public IEnumerator GoToExitGame2() {
		if (MyClientNumber == 0) {
			Network.Disconnect();
			MasterServer.UnregisterHost();
		}
		if (MyClientNumber == 1) {
			Network.Disconnect();
		}
		yield return new WaitForSeconds(1);
		ExitGameGO.SetActive(false);
		while (!PointsSended) {
			yield return null;
		}
		GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		while (!unloader.isDone) {
			yield return null;
		}
		Application.LoadLevel("ReturnMenuScreen");
		yield return new WaitForSeconds(0.1f);
	}

	public void OnFailedToConnect(NetworkConnectionError error) {
		print(error);
	}

	/// <summary>
	/// The RPC handlers below only copy their arguments into fields. The sending side calls them on
	/// the other peer, and they are also called locally with the fields' own current values.
	/// </summary>
	[RPC]
	public void OnlinePlayerName(string NewPlayerName) {
		PlayerName = NewPlayerName;
	}

	[RPC]
	public void OnlinePlayer2Name(string NewPlayer2Name) {
		Player2Name = NewPlayer2Name;
	}

	[RPC]
	public void OnlineWaitClientLoadScene(bool NewWaitClientLoadScene) {
		WaitClientLoadScene = NewWaitClientLoadScene;
	}

	[RPC]
	public void OnlineStartCountTime(bool NewStartCountTime, float NewTimeForStart) {
		StartCountTime = NewStartCountTime;
		TimeForStart = NewTimeForStart;
	}

	[RPC]
	public void OnlinePlayerStatus(int NewPlayerLevel, float NewPlayerPoints, bool NewBonusPointsShow) {
		PlayerLevel = NewPlayerLevel;
		PlayerPoints = NewPlayerPoints;
		BonusPointsShow = NewBonusPointsShow;
	}

	[RPC]
	public void OnlinePlayer2Status(int NewPlayer2Level, float NewPlayer2Points, bool NewBonus2PointsShow) {
		Player2Level = NewPlayer2Level;
		Player2Points = NewPlayer2Points;
		Bonus2PointsShow = NewBonus2PointsShow;
	}
}
