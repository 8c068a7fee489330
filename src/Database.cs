/*
 * Runs account handling and online stats for the game through one MonoBehaviour that behaves
 * differently by scene. On "LoadingScreen" it finds the registration, login, activation-code and
 * password-recovery inputs by name, checks them in Update every frame, and posts them to server
 * scripts as WWW forms. On "InfinityRunning" it fetches the player's status and rank position,
 * checks the game version and builds an animated ranking list. Work moves through coroutine
 * chains: CallCheckUserDataBase → CheckUserDataBase → AddNewUserDataBase, CallLoginUser →
 * LoginUser → CheckUserActivationStatus, and CallResetPassword → ResetPassword. Static fields
 * carry results to other scripts and across scene loads. The "OneTime" bools block repeated button
 * presses until a coroutine clears them, and panels are switched by flags on the
 * LoadingScreenAndMyName component of "PrincipalMenu".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

[Serializable]
public class Database : MonoBehaviour {
	
	/// <summary>
	/// Registration inputs. On the LoadingScreen scene, Start finds these by GameObject name, so
	/// that lookup replaces whatever the inspector assigned.
	/// </summary>
	public InputField NomeDeUsuarioField;
	public InputField SenhaField;
	public InputField RepetirSenhaField;
	public InputField EmailField;
	
	/// <summary>
	/// Login inputs, also found by name in Start. TypeCodeField takes the activation code, and
	/// Update checks that code once it reaches 10 characters.
	/// </summary>
	public InputField NomeDeUsuarioLoginField;
	public InputField SenhaLoginField;
	public InputField TypeCodeField;
	
	/// <summary>
	/// Set to true when a request returns without error. TimeOut and TimeOut2 read it after their
	/// delays to decide whether to show a "no response" message.
	/// </summary>
	public bool responseOfServerOk;
	
	/// <summary>
	/// Working copies of the registration inputs, refreshed every frame in Update. When the login
	/// fields are valid, Update overwrites NomeDeUsuario and Senha with them later in the same
	/// frame, so login input wins when both forms are filled.
	/// </summary>
	string NomeDeUsuario;
	string Senha;
	string RepetirSenha;
	string Email;
	
	/// <summary>
	/// Activation state shared with other scripts. It is loaded from PlayerPrefs in Start and
	/// written back when the server confirms activation. A value of 1 unlocks the swipe menus in
	/// ReturnMyStatus, 0 keeps them locked, and a failed status request sets it to 0.
	/// </summary>
	[NonSerialized]
	public static int UserActivated;
	/// <summary>
	/// Stops Update from starting CheckActivationCode on every frame while a 10-character code sits
	/// in the field. CheckActivationCode clears it again on an invalid code or a request error.
	/// </summary>
	public bool CheckActivationCodeOneTime;
	
	public Text ReturnCodeText;
	
	string NomeDeUsuarioLogin;
	string SenhaLogin;
	
	/// <summary>
	/// Holds the last server reply text, or error text added by the failure branches.
	/// </summary>
	public string returnWWWmsg;
	
	public GameObject OkButtonCreateUserGO;
	/// <summary>
	/// Guards CallCheckUserDataBase. It is cleared only when the server reports the username or
	/// email as taken, which lets the user try again.
	/// </summary>
	public bool CallRegisterUserOneTime;
	
	public GameObject OkButtonLoginUserGO;
	public bool CallLoginUserOneTime;
	
	public Text MsgforUserCreateUserText;
	public Text MsgforUserLoginUserText;
	
	/// <summary>
	/// Set on a timeout or request error. While it is true, Update keeps the login OK button
	/// hidden.
	/// </summary>
	public bool ConnectionFailed;
	
	public bool LoginSucefull;
	
	public GameObject EmailSendGO;
	
	/// <summary>
	/// Read from PlayerPrefs in Start and saved as 1 after a successful login. When it is above 0
	/// and the user is not activated, Start fetches the stored activation code from the server.
	/// </summary>
	public int AutoLogin;
	public Text AutoLoginText;
	
	/// <summary>
	/// Flat comma-split ranking reply with five entries per player: name, points, level, rounds,
	/// wins.
	/// </summary>
	public string[] RankingText;
	public Text RankingUIText;
	public Transform RankingDadTrans;
	
	public GameObject rankingPlayers;
	/// <summary>
	/// Number of ranking rows to build. Increase allows up to 50, but Update clamps the value into
	/// 7..15 on the next frame, so 15 is the effective maximum.
	/// </summary>
	public int MaxResults = 7;
	public Text MaxResultsText;
	
	//Botoes do ranking
	public GameObject EventSystemGO;
	public GameObject RankingButtonGO;
	public GameObject VoltarRankingButtonGO;
	
	/// <summary>
	/// Panel that grows and shrinks while the ranking opens and closes. Its scale, driven from
	/// Update, also tells ReturnRanking when the panel is fully open.
	/// </summary>
	public GameObject ShowRankingGO;
	public GameObject cameraGO;
	public Text[] UITextsNoRanking;
	public RawImage[] RawImageNoRanking;
	public GameObject myMovies;
	/// <summary>
	/// While true, Update grows (In) or shrinks (Out) ShowRankingGO each frame. Each clears itself
	/// once the scale leaves the range 0..1.
	/// </summary>
	public bool ShowRankingBoxIn;
	public bool ShowRankingBoxOut;
	public bool CallShowRankingOneTime;
	public bool CallCloseRankingOneTime;
	
	/// <summary>
	/// Sort toggles. Update maps each one to the order key sent to the ranking request.
	/// </summary>
	public Toggle ShortByPointsToggle;
	public Toggle ShortByLevelToggle;
	public Toggle ShortByWinsToggle;
	/// <summary>
	/// Order key posted as "SelectedOrder" to the ranking request. Update sets it from the toggles
	/// every frame.
	/// </summary>
	public string ShotBy;
	
	public GameObject[] RankintTexts;
	public GameObject[] RankintTextsDad;
	
	public Text PlayerPointsMenuText;
	public Text PlayerLevelMenuText;
	public Text PlayerRoundsText;
	public Text PlayerWinsText;
	/// <summary>
	/// Comma-split status reply. ReturnMyStatus reads fields 0–7 as points, level, wins, rounds,
	/// the three special kits and the activation flag.
	/// </summary>
	public string[] PlayerStatus;
	/// <summary>
	/// Comma-split list of usernames in rank order. A match at index i is shown as position i + 1.
	/// </summary>
	public string[] PlayerPos;
	/// <summary>
	/// Player stats from ReturnMyStatus, kept static so other scripts and later scenes can read
	/// them.
	/// </summary>
	[NonSerialized]
	public static float PlayerPoints;
	[NonSerialized]
	public static int PlayerLevel;
	
	/// <summary>
	/// Set to false when a registered player enters InfinityRunning. Set to true when the status
	/// request fails or TimeOut2 fires.
	/// </summary>
	[NonSerialized]
	public static bool DontSendPointsAndLevel;
	[NonSerialized]
	public static int PlayerRounds;
	[NonSerialized]
	public static int PlayerWins;
	
	
	//Versao do game
	public string VersionGame = "2.7";
	public string VersionGameWeb;
	public Text VersionText;
	/// <summary>
	/// Static, so once the versions have matched, later loads of InfinityRunning skip the version
	/// request and just hide VersionText.
	/// </summary>
	[NonSerialized]
	public static bool CheckVersionOnetime;
	/// <summary>
	/// Font size for ranking texts is this value minus 20, so the default of 40 gives size 20.
	/// HideRanking2 saves the value to PlayerPrefs.
	/// </summary>
	public Slider RankingTextSizeSlider;
	
	/// <summary>
	/// Height of the ranking content. ReturnRanking adds 50 per row, and HideRanking2 resets it to
	/// 50.
	/// </summary>
	public RectTransform RankingGroup;
	public Transform RankingGroupTrans;
	
	public Text PrincipalMSGText;
	public string PrincipalMSG;
	
	/// <summary>
	/// When true, Start does not call ReturnMyStatus.
	/// </summary>
	[NonSerialized]
	public static bool DontCallReturnMyStatus;
	
	/// <summary>
	/// Kit counts from status fields 4–6. Both failure paths reset them to 0.
	/// </summary>
	[NonSerialized]
	public static int SpecialKit1;
	[NonSerialized]
	public static int SpecialKit2;
	[NonSerialized]
	public static int SpecialKit3;
	
	public GameObject CautionTextForUserGO;
	
	public Text JogadoresJogoText;
	public bool StopUpdateJogadoresJogoRapido;
	
	public float CampeonatoMeta = 300;
	public float CampeonatoRecebido;
	
	public float CampeonatoAtual;
	public Text CampeonatoText;
	
	/// <summary>
	/// Chooses the message language: 0 Portuguese, 1 English, 2 Spanish. Any other value leaves the
	/// texts as they are.
	/// </summary>
	public int SelectedLanguage;
	
	public InputField RecoveryField;
	public GameObject OkButtonForgetPassword;
	/// <summary>
	/// Mode of the single recovery input: email, then code, then new password. With none set,
	/// CallResetPassword starts in email mode.
	/// </summary>
	public bool TypeEmail;
	public bool TypeCode;
	public bool TypeNewPassword;
	public Text PrincipalTextForgetPassword;
	/// <summary>
	/// Blocks re-entry into ResetPassword until the current step finishes and clears it.
	/// </summary>
	public bool SendCallResetOneTime;
	public bool CallEmailWarninigOneTime;
	public GameObject SendEmailRecoveryGO;
	/// <summary>
	/// Recovery reply: [0] is the stored activation code, or the text "cadastro nao encontrado"
	/// when no account matches; [1] is the username.
	/// </summary>
	public string[] UserDataRecovered;
	
	
	//CADASTRAR USUARIO AO ENTRAR PELO MENU 
	public GameObject cadastrarUsuarioGO;
	public Text cadastrarUsuarioText;
	
	//versoes paga ou free
	public bool paidVersion;
	
	
	
	
	/// <summary>
	/// Coroutine Start: it reads settings, binds UI for the current scene and, in-game, waits on
	/// the version request before finishing.
	/// </summary>
	IEnumerator Start () {	
		
		//Pegar se eh versao paga ou free
		paidVersion = ControlObjectsFreeAndPaidVersion.paidVersion;
		
		VersionGame = ControlObjectsFreeAndPaidVersion.versionGame;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install starts in Portuguese
		// with AutoLogin 0 and the user not activated.
		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
		
		AutoLogin = PlayerPrefs.GetInt("AutoLogin");
		UserActivated = PlayerPrefs.GetInt("jknn1kn23n974jfkjkuoi93u8hu");
		
		// The registration and login UI lives only in this scene, so its objects are looked up
		// here instead of relying on the inspector.
		if(Application.loadedLevelName == "LoadingScreen")
		   {
			    RecoveryField = GameObject.Find("InputFieldEmailRecovery").GetComponent<InputField>();
			    OkButtonForgetPassword = GameObject.Find("OkButtonForgetPassword");
		   		PrincipalTextForgetPassword = GameObject.Find("PrincipalTextForgetPassword").GetComponent<Text>();
			   
			    NomeDeUsuarioField = GameObject.Find("InputFieldName").GetComponent<InputField>();
		   		SenhaField = GameObject.Find("InputFieldSenha").GetComponent<InputField>();
				RepetirSenhaField = GameObject.Find("InputFieldRepetirSenha").GetComponent<InputField>();
				EmailField = GameObject.Find("InputFieldEmail").GetComponent<InputField>();
			    TypeCodeField = GameObject.Find("InputFieldTypeCode").GetComponent<InputField>();
				MsgforUserCreateUserText = GameObject.Find("MsgforUserCreateUser").GetComponent<Text>();
			    MsgforUserLoginUserText = GameObject.Find("MsgforUserLoginUser").GetComponent<Text>();
			    OkButtonCreateUserGO = GameObject.Find("OkButtonCreateUser");
			    OkButtonLoginUserGO = GameObject.Find("OkButtonLoginUser");
			   
			    NomeDeUsuarioLoginField = GameObject.Find("InputFieldNameLogin").GetComponent<InputField>();
			    SenhaLoginField = GameObject.Find("InputFieldSenhaLogin").GetComponent<InputField>();
			   
			   	// Prefills the login form with the stored credentials so a returning user only has
			   	// to press OK.
			   	NomeDeUsuario = PlayerPrefs.GetString("PlayerUsername");
			   
			   	NomeDeUsuarioLoginField.text = PlayerPrefs.GetString("PlayerUsername");
			   
				SenhaLogin = PlayerPrefs.GetString("PlayerPass");
			   
			   	SenhaLoginField.text = PlayerPrefs.GetString("PlayerPass");
			   
			    // For an auto-login user who is not yet activated, fetches the activation code
			    // into PlayerPrefs so a later code check has it.
			    if(AutoLogin > 0 && UserActivated == 0)StartCoroutine(CheckActivationCodeForAutoLogin());

			    // Short wait before writing the localized texts.
			    yield return new WaitForSeconds(0.1f);
			   if(SelectedLanguage == 0)AutoLoginText.text =  "ola novamente " + PlayerPrefs.GetString("PlayerName") + "\n divirta-se muito :)";
			   if(SelectedLanguage == 1)AutoLoginText.text =  "Hello again " + PlayerPrefs.GetString("PlayerName") + "\n have fun with the game :)"; 
			   if(SelectedLanguage == 2)AutoLoginText.text =  "Hola nuevamente " + PlayerPrefs.GetString("PlayerName") + "\n divertirse con el juego :)"; 
			   
			   
			   if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Preencha seus dados para continuar";
			   if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Fill in your details to continue";
			   if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "Rellene sus datos para continuar";
			   
			   if(SelectedLanguage == 0)MsgforUserLoginUserText.text = "Preencha seus dados para continuar";
			   if(SelectedLanguage == 1)MsgforUserLoginUserText.text = "Fill in your details to continue";
			   if(SelectedLanguage == 2)MsgforUserLoginUserText.text = "Rellene sus datos para continuar";
			   
			   if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Digite seu email cadastrado";
			   if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Enter your email address";
			   if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Introduzca su correo electronico";
			   
		   }
		
		//verifica se o usuario entrou no jogo, para ai sim, atualizar o ranking
		if(Application.loadedLevelName == "InfinityRunning" && LoadingScreenAndMyName.enterWithoutCadastro == false){
			
			DontSendPointsAndLevel = false;
			if(SelectedLanguage == 0){
			PlayerPointsMenuText.text = "Pontos: ...";
			PlayerLevelMenuText.text = "Nivel: ...";
			PlayerRoundsText.text = "Partidas: ...";
			PlayerWinsText.text = "Vitorias: ...";
			}
			if(SelectedLanguage == 1){
			PlayerPointsMenuText.text = "Points: ...";
			PlayerLevelMenuText.text = "Level: ...";
			PlayerRoundsText.text = "Rounds: ...";
			PlayerWinsText.text = "wins: ...";
			}
			if(SelectedLanguage == 2){
			PlayerPointsMenuText.text = "Puntos: ...";
			PlayerLevelMenuText.text = "Nivel: ...";
			PlayerRoundsText.text = "Juegos: ...";
			PlayerWinsText.text = "Triunfos: ...";
			}
			 // A stored value of 0 means the slider was never saved, so the default of 40 is used.
			 if(PlayerPrefs.GetFloat("RankingTextSizeSliderConfig") != 0)RankingTextSizeSlider.value = PlayerPrefs.GetFloat("RankingTextSizeSliderConfig");else RankingTextSizeSlider.value = 40;
			
			NomeDeUsuario = PlayerPrefs.GetString("PlayerUsername");
			Senha = PlayerPrefs.GetString("PlayerPass");
			
			// Started as a separate coroutine, so the status request runs alongside the version
			// check below.
			if(DontCallReturnMyStatus == false)StartCoroutine(ReturnMyStatus());
			
			if(CheckVersionOnetime == false){
				  //CHECAR VERSAO FREE OU PAGA
					WWWForm formGameVersion = new WWWForm();
					formGameVersion.AddField("SelectedGame", "ELR");//ELR
					WWW VersionWWW = new WWW("http://game-server.example/allgames/versiongame.php",formGameVersion);
					yield return VersionWWW;
					if(VersionWWW.error == null){
					VersionGameWeb = VersionWWW.text;
					// Exact string comparison, so any difference in the reply counts as outdated.
					// After a 1-second pause the store page for the paid or free build opens.
					if(VersionGame == VersionGameWeb){
					VersionText.enabled = false;
					CheckVersionOnetime = true;
					}else{
						if(SelectedLanguage == 0)VersionText.text = "seu jogo esta desatualizado";
						if(SelectedLanguage == 1)VersionText.text = "Your game is outdated";
						if(SelectedLanguage == 2)VersionText.text = "Su juego no esta actualizado";
						yield return new WaitForSeconds(1);
						if(paidVersion) {
							Application.OpenURL("https://play.google.com/store/apps/details?id=PAID_APP_ID");
						}else{
							Application.OpenURL("https://play.google.com/store/apps/details?id=FREE_APP_ID");
						}
					}
					}else{	
						if(SelectedLanguage == 0)VersionText.text = "impossivel verificar a versao";
						if(SelectedLanguage == 1)VersionText.text = "impossible to check the version";
						if(SelectedLanguage == 2)VersionText.text = "imposible de comprobar la version";
					}
				}else{
					VersionText.enabled = false;
				}
			
		}
		
		// Guest mode: shows the invitation to register. Tapping it goes through CreaterUserByMenu.
		if(LoadingScreenAndMyName.enterWithoutCadastro && Application.loadedLevelName == "InfinityRunning"){
			cadastrarUsuarioGO.SetActive(true);
			if(SelectedLanguage == 0)cadastrarUsuarioText.text = "Toque aqui para cadastrar o seu usuario, e ter acesso ao modo online, alterar skins e participar do ranking.";
			if(SelectedLanguage == 1)cadastrarUsuarioText.text = "Touch here to register your user, and access the online mode, change skins and participate in the ranking.";
			if(SelectedLanguage == 2)cadastrarUsuarioText.text = "Toque aqui para registrar su usuario, y tener acceso a la modalidad en línea, cambiar pieles y participar en el ranking.";
		}
		
	}

	/// <summary>
	/// Clears the guest flag and reloads LoadingScreen, whose Start then binds the registration
	/// fields.
	/// </summary>
	public void CreaterUserByMenu(){
		LoadingScreenAndMyName.enterWithoutCadastro = false;
		Application.LoadLevel("LoadingScreen");
	}
	
	/// <summary>
	/// Five-second watchdog started by ReturnMyStatus. If no successful reply has arrived, it shows
	/// "server down", blocks sending points and zeroes the kits and the activation flag, matching
	/// the error branch.
	/// </summary>
	IEnumerator TimeOut2(){
		yield return new WaitForSeconds(5);
		if(responseOfServerOk == false){
			print("Aquiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
			CautionTextForUserGO.SetActive(true);
			if(SelectedLanguage == 0)CautionTextForUserGO.GetComponent<Text>().text = "server sem resposta :(";
			if(SelectedLanguage == 1)CautionTextForUserGO.GetComponent<Text>().text = "Server down :(";
			if(SelectedLanguage == 2)CautionTextForUserGO.GetComponent<Text>().text = "servidor sin respuesta :(";
			DontSendPointsAndLevel = true;
			SpecialKit1 = 0;
			SpecialKit2 = 0;
			SpecialKit3 = 0;
			UserActivated = 0;
		}
	}
	
	/// <summary>
	/// Posts the stored username and password, then fills the menu stats and the static player
	/// fields. A second request then finds the player's rank position. Both requests run even when
	/// the first one fails.
	/// </summary>
	public IEnumerator ReturnMyStatus(){
		WWWForm form = new WWWForm();
		form.AddField("DigitedUsernameInGame", NomeDeUsuario);
		form.AddField("DigitedPasswordInGame", Senha);
		form.AddField("SelectedGame", "ELR");//ELR
		WWW w = new WWW("http://game-server.example/allgames/returnmystatus.php",form);
		StartCoroutine(TimeOut2());
		yield return w;
		if(w.error == null){
			 	responseOfServerOk = true;
				// ","[0] is the char ',', so the reply is split on commas.
				PlayerStatus = w.text.Split(","[0]);
				// Runs Length/8 times and reads fixed indices 0–7 on each pass. For example, an
				// 8-field reply runs once. A reply with fewer than 8 fields runs zero times and
				// leaves the "..." placeholders.
				for(int i = 0; i < PlayerStatus.Length/8;i++){
					
					PlayerPoints = float.Parse(PlayerStatus[0]);
			    	PlayerLevel = int.Parse(PlayerStatus[1]);
			   	 	PlayerWins = int.Parse(PlayerStatus[2]);
			   	 	PlayerRounds = int.Parse(PlayerStatus[3]);
					if(SelectedLanguage == 0)PlayerPointsMenuText.text = "Pontos: " + PlayerStatus[0].ToString();
					if(SelectedLanguage == 0)PlayerLevelMenuText.text = "Nivel: " + PlayerStatus[1].ToString();
					if(SelectedLanguage == 0)PlayerRoundsText.text = "Partidas: " + PlayerStatus[2].ToString();
					if(SelectedLanguage == 0)PlayerWinsText.text = "Vitorias: " + PlayerStatus[3].ToString();
					if(SelectedLanguage == 1)PlayerPointsMenuText.text = "Points: " + PlayerStatus[0].ToString();
					if(SelectedLanguage == 1)PlayerLevelMenuText.text = "Level: " + PlayerStatus[1].ToString();
					if(SelectedLanguage == 1)PlayerRoundsText.text = "Rounds: " + PlayerStatus[2].ToString();
					if(SelectedLanguage == 1)PlayerWinsText.text = "wins: " + PlayerStatus[3].ToString();

					if(SelectedLanguage == 2)PlayerPointsMenuText.text = "Puntos: " + PlayerStatus[0].ToString();
					if(SelectedLanguage == 2)PlayerLevelMenuText.text = "Nivel: " + PlayerStatus[1].ToString();
					if(SelectedLanguage == 2)PlayerRoundsText.text = "Juegos: " + PlayerStatus[2].ToString();
					if(SelectedLanguage == 2)PlayerWinsText.text = "Triunfos: " + PlayerStatus[3].ToString();

					SpecialKit1 = int.Parse(PlayerStatus[4]);
					SpecialKit2 = int.Parse(PlayerStatus[5]);
					SpecialKit3 = int.Parse(PlayerStatus[6]);
					UserActivated = int.Parse(PlayerStatus[7]);
			   		// Only an activation value of 1 enables scrolling and swiping of the main
			   		// menu. Any other value locks them and shows the inactive-user notice.
			   		if(UserActivated == 1){
						GameObject.Find("ScrollMyMenus").GetComponent<ScrollRect>().enabled = true;
						GameObject.Find("MyPrincipalMenuUI").GetComponent<SwipeMenuControl>().enabled = true;
			   		}else{
						GameObject.Find("ScrollMyMenus").GetComponent<ScrollRect>().enabled = false;
						GameObject.Find("MyPrincipalMenuUI").GetComponent<SwipeMenuControl>().enabled = false;
						CautionTextForUserGO.SetActive(true);
						if(SelectedLanguage == 0){
							PlayerPointsMenuText.text = "Pontos: ...";
							PlayerLevelMenuText.text = "Nivel: ...";
							PlayerRoundsText.text = "Partidas: ...";
							PlayerWinsText.text = "Vitorias: ...";
							CautionTextForUserGO.GetComponent<Text>().text = "usuario inativo :(";
						}
						if(SelectedLanguage == 1){
							PlayerPointsMenuText.text = "Points: ...";
							PlayerLevelMenuText.text = "Level: ...";
							PlayerRoundsText.text = "Rounds: ...";
							PlayerWinsText.text = "wins: ...";
							CautionTextForUserGO.GetComponent<Text>().text = "inactive user :(";
						}
						if(SelectedLanguage == 2){
							PlayerPointsMenuText.text = "Puntos: ...";
							PlayerLevelMenuText.text = "Nivel: ...";
							PlayerRoundsText.text = "Juegos: ...";
							PlayerWinsText.text = "Triunfos: ...";
							CautionTextForUserGO.GetComponent<Text>().text = "inactiva usuario :(";
						}
					}
		}
		}
		else
		{
			CautionTextForUserGO.SetActive(true);
			if(SelectedLanguage == 0){
					    PlayerPointsMenuText.text = "Pontos: ...";
						PlayerLevelMenuText.text = "Nivel: ...";
						PlayerRoundsText.text = "Partidas: ...";
						PlayerWinsText.text = "Vitorias: ...";
				CautionTextForUserGO.GetComponent<Text>().text = "Server sem resposta :(";
			}
			if(SelectedLanguage == 1){
				PlayerPointsMenuText.text = "Points: ...";
				PlayerLevelMenuText.text = "Level: ...";
				PlayerRoundsText.text = "Rounds: ...";
				PlayerWinsText.text = "wins: ...";
				CautionTextForUserGO.GetComponent<Text>().text = "Server down :(";
			}
			if(SelectedLanguage == 2){
				PlayerPointsMenuText.text = "Puntos: ...";
				PlayerLevelMenuText.text = "Nivel: ...";
				PlayerRoundsText.text = "Juegos: ...";
				PlayerWinsText.text = "Triunfos: ...";
				CautionTextForUserGO.GetComponent<Text>().text = "servidor sin respuesta :(";
			}
			returnWWWmsg = w.error;
			DontSendPointsAndLevel = true;
			
			SpecialKit1 = 0;
			SpecialKit2 = 0;
			SpecialKit3 = 0;
			
			UserActivated = 0;
		}
		// Short pause, then the position request. It uses PlayerPoints from above, or the earlier
		// static value if the status request failed.
		yield return new WaitForSeconds(0.1f);
		print("Chamou aqui");
		WWWForm returnmyposition = new WWWForm();
		returnmyposition.AddField("SelectedGame", "ELR");//ELR
		WWW w2 = new WWW("http://game-server.example/allgames/returnmyposition.php",returnmyposition);
		yield return w2;
		if(w2.error == null){
				PlayerPos = w2.text.Split(","[0]);
				// Compares names without regard to case. Example: reply "ana,Bob,carl" with stored
				// username "bob" matches at i = 1 and shows "Pos: 2". "n0" formats points with
				// group separators and no decimals.
				for(int i = 0; i < PlayerPos.Length;i++){
					if(PlayerPos[i].ToLower() == PlayerPrefs.GetString("PlayerUsername").ToString().ToLower()){
						 if(SelectedLanguage == 0)PlayerPointsMenuText.text = "Sua classificacao Pontos: " + PlayerPoints.ToString("n0") + " Pos: " + (i + 1);
						 if(SelectedLanguage == 1)PlayerPointsMenuText.text = "Your rating Points: " + PlayerPoints.ToString("n0") + " Pos: " + (i + 1);
						 if(SelectedLanguage == 2)PlayerPointsMenuText.text = "Su clasificacion Puntos: " + PlayerPoints.ToString("n0") + " Cla: " + (i + 1);
					}
				}	 
		}else returnWWWmsg = w2.error;
	}
	
	/// <summary>
	/// Checks only when both password fields have text. It shows a mismatch message, or restores
	/// the default prompt once the two match.
	/// </summary>
	public void CheckPasswordAndConfirmPassword(){
		if(SenhaField.text.Length > 0 && RepetirSenhaField.text.Length > 0){
			if(SenhaField.text != RepetirSenhaField.text){
				if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "campos Senha e C.Senha nao correspondem";
				if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Password and C.Password fields do not match";
				if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "Los campos de contrasena y C. la contrasena no coinciden";
			}
		}
		if(SenhaField.text.Length > 0 && RepetirSenhaField.text.Length > 0){
			if(SenhaField.text == RepetirSenhaField.text){
				if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Preencha seus dados para continuar";
				if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Fill in your details to continue";
				if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "Rellene sus datos para continuar";
			}
		}
	}//senha
	
	/// <summary>
	/// Empties the four registration fields after 0.2 seconds.
	/// </summary>
	IEnumerator BlockSpace(){
		 yield return new WaitForSeconds(0.2f);
			NomeDeUsuarioField.text = string.Empty;
			SenhaField.text = string.Empty;
			RepetirSenhaField.text = string.Empty;
			EmailField.text = string.Empty;
	}

	/// <summary>
	/// Checks the forms every frame on LoadingScreen, and runs the ranking animation and sort
	/// choice on InfinityRunning.
	/// </summary>
	void Update () {
		if(Application.loadedLevelName == "LoadingScreen")
	    {
			// Escape quits the app only while the registration panel is centered.
			if(Application.loadedLevelName == "LoadingScreen" && GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CadastrarGOCenter == true && Input.GetKey(KeyCode.Escape))Application.Quit();
			// The registration and recovery checks run unless the user both auto-logs in and is
			// activated.
			if(AutoLogin == 0 || UserActivated == 0){	
			NomeDeUsuario = NomeDeUsuarioField.text;
			Senha = SenhaField.text;
			RepetirSenha = RepetirSenhaField.text;
			Email = EmailField.text;
			// Enables registration when username and password are each over 3 characters (e.g.
			// "abcd"), the repeat matches, and the email contains both '@' and '.'.
			if(NomeDeUsuario.Length > 3 && Senha.Length > 3 && Senha == RepetirSenha && Email.Contains("@") && Email.Contains(".")){
				
				OkButtonCreateUserGO.SetActive(true);
				
			}
			else
			{
				OkButtonCreateUserGO.SetActive(false);
			}
			
			// Starts the server check once the typed code reaches 10 characters. The one-time flag
			// stops it from starting again on the next frames.
			if(TypeCodeField.text.Length == 10 && CheckActivationCodeOneTime == false){
				ReturnCodeText.text = "Verificando codigo...";
				CheckActivationCodeOneTime = true;
				StartCoroutine(CheckActivationCode());
			}//if typecodelength
			
			if(TypeCodeField.text == "testar" && SelectedLanguage == 0 || TypeCodeField.text == "test" && SelectedLanguage == 1 || TypeCodeField.text == "prueba" && SelectedLanguage == 2){
				
				 UserActivated = 2;
				 
			}
			
			// Enables the recovery OK button for each mode: a code needs 10 characters, an email
			// needs an '@', and a new password needs at least 4 characters.
			if(TypeCode){
						if(RecoveryField.text.Length < 10){
							OkButtonForgetPassword.SetActive(false);
						}else{
							OkButtonForgetPassword.SetActive(true);
						}
					}
			if(TypeEmail){
						if(RecoveryField.text.Contains("@")){
							OkButtonForgetPassword.SetActive(true);
						}else{
							OkButtonForgetPassword.SetActive(false);
						}
					}
			if(!TypeEmail && !TypeCode && !TypeNewPassword){
						if(RecoveryField.text.Contains("@")){
							OkButtonForgetPassword.SetActive(true);
						}else{
							OkButtonForgetPassword.SetActive(false);
						}
					}
			
			if(TypeNewPassword){
						if(RecoveryField.text.Length < 4){
							OkButtonForgetPassword.SetActive(false);
						}else{
							OkButtonForgetPassword.SetActive(true);
						}
					}
			
			}
			// The login button needs over 3 characters in each field and no earlier connection
			// failure. Valid input is copied into NomeDeUsuario and Senha, which CallLoginUser
			// sends.
			if(NomeDeUsuarioLoginField.text.Length > 3 && SenhaLoginField.text.Length > 3 && ConnectionFailed == false){
				OkButtonLoginUserGO.SetActive(true);
				NomeDeUsuario = NomeDeUsuarioLoginField.text;
				Senha = SenhaLoginField.text;
			}
			else
			{
				OkButtonLoginUserGO.SetActive(false);
			}
			
			// CallLoginUser posts these copies, so they hold the login input when it is valid, and
			// otherwise the registration input.
			NomeDeUsuarioLogin = NomeDeUsuario;
			SenhaLogin = Senha;
			
			// Removes every character that is not a word character, '.', '_', '@', '#', '!' or a
			// digit. .NET's \w matches Unicode letters, so "jo ão$" becomes "joão". Pasted text is
			// stripped on the next frame.
			NomeDeUsuarioField.text = Regex.Replace(NomeDeUsuarioField.text, "[^\\w\\._@#!1234567890]", "");
			SenhaField.text = Regex.Replace(SenhaField.text, "[^\\w\\._@#!1234567890]", "");
			RepetirSenhaField.text = Regex.Replace(RepetirSenhaField.text, "[^\\w\\._@#!1234567890]", "");
			NomeDeUsuarioLoginField.text = Regex.Replace(NomeDeUsuarioLoginField.text, "[^\\w\\._@#!1234567890]", "");
			SenhaLoginField.text = Regex.Replace(SenhaLoginField.text, "[^\\w\\._@#!1234567890]", "");
			
		}
	
		
		// Grows or shrinks the ranking panel by 5 × fixedDeltaTime per rendered frame. With a 0.02
		// s fixed step that is 0.1 per frame, so about 10 frames from 0 to 1.
		if(Application.loadedLevelName == "InfinityRunning" && LoadingScreenAndMyName.enterWithoutCadastro == false){
		 if(ShowRankingBoxIn){
		 if(ShowRankingGO.transform.localScale.x < 1 && ShowRankingGO.transform.localScale.y < 1){
		 ShowRankingGO.transform.localScale = new Vector3(ShowRankingGO.transform.localScale.x + 5 * Time.fixedDeltaTime, 
		 										ShowRankingGO.transform.localScale.y + 5 * Time.fixedDeltaTime, ShowRankingGO.transform.localScale.z);
		 }else ShowRankingBoxIn = false;
		 }
		 
		 if(ShowRankingBoxOut){
		 if(ShowRankingGO.transform.localScale.x > 0 && ShowRankingGO.transform.localScale.y > 0){
		 ShowRankingGO.transform.localScale = new Vector3(ShowRankingGO.transform.localScale.x - 5 * Time.fixedDeltaTime, 
		 										ShowRankingGO.transform.localScale.y - 5 * Time.fixedDeltaTime, ShowRankingGO.transform.localScale.z);
		 }else ShowRankingBoxOut = false;
		 }
		 
		 // Checked in order, so if several toggles are on, wins overrides level and level
		 // overrides points.
		 if(ShortByPointsToggle.isOn)ShotBy = "pointsELR";//ELR
		 if(ShortByLevelToggle.isOn)ShotBy = "levelELR";//ELR
		 if(ShortByWinsToggle.isOn)ShotBy = "winsELR";//ELR
		 // The label shows the value before this frame's clamp, so a value pushed past 15 appears
		 // for one frame.
		 MaxResultsText.text = MaxResults.ToString();
		 if(MaxResults <= 7)MaxResults = 7;
		 if(MaxResults >= 15)MaxResults = 15;
		
		}
		
		// Applies the slider size to every text tagged "RankingTexts", including rows created
		// after the slider moved.
		if(GameObject.FindGameObjectWithTag("RankingTexts")){
		RankintTexts = GameObject.FindGameObjectsWithTag("RankingTexts");
		foreach(GameObject uaau in RankintTexts){
			uaau.GetComponent<Text>().fontSize = (int)(RankingTextSizeSlider.value - 20);
		}
		}
	}
	
	/// <summary>
	/// Adds one row to the ranking, up to 50. Update still clamps the count to 15.
	/// </summary>
	public void IncreaseMaxResults(){
		if(MaxResults < 50){
			MaxResults += 1;
			}
	}
	
	/// <summary>
	/// Removes one row from the ranking, down to the minimum of 7.
	/// </summary>
	public void DecreaseMaxResults(){
		if(MaxResults > 7){
		MaxResults -= 1;
		}
	}
	
	/// <summary>
	/// Opens the ranking only when no "Ranking" object exists and no open is in progress. It turns
	/// off the camera, movies and listed UI before the panel appears.
	/// </summary>
	public void ShowRanking(){
		if(CallShowRankingOneTime == false){
			CallShowRankingOneTime = true;
			if(!GameObject.Find("Ranking")){
				cameraGO.GetComponent<Camera>().enabled = false;//cameraGO
				myMovies.SetActive(false);
				foreach(Text uaa in UITextsNoRanking){
					uaa.enabled = false;
				}
				
				foreach(RawImage uab in RawImageNoRanking){
					uab.enabled = false;
				}
				StartCoroutine(ShowRanking2());
			}
		}
	}//showranking
	
	/// <summary>
	/// Starts the grow animation and the ranking download together. After one second it hides the
	/// ranking button and allows another open.
	/// </summary>
	IEnumerator ShowRanking2(){
		ShowRankingBoxIn = true;
		ShowRankingGO.SetActive(true);
		StartCoroutine(ReturnRanking());
		yield return new WaitForSeconds(1);
		RankingButtonGO.SetActive(false);
		CallShowRankingOneTime = false;
	}//showranking
	
	/// <summary>
	/// Guarded by CallCloseRankingOneTime, so repeated presses during the close animation are
	/// ignored.
	/// </summary>
	public void HideRanking(){
		if(CallCloseRankingOneTime == false){
			CallCloseRankingOneTime = true;
			StartCoroutine(HideRanking2());
			
		}
	}//hideranking
	
	/// <summary>
	/// Restores the camera and UI, starts the shrink, and destroys every row tagged
	/// "RankingPlayersDad". It also resets the list height and saves the text size. Both guards are
	/// cleared only after the panel is deactivated about one second later.
	/// </summary>
	IEnumerator HideRanking2(){
		ShowRankingBoxOut = true;
		cameraGO.GetComponent<Camera>().enabled = true;//cameraGO
		myMovies.SetActive(true);
		foreach(Text uaa in UITextsNoRanking){
					uaa.enabled = true;
				}
				
		foreach(RawImage uab in RawImageNoRanking){
					uab.enabled = true;
				}
		
		yield return new WaitForSeconds(0.01f);
		RankintTextsDad = GameObject.FindGameObjectsWithTag("RankingPlayersDad");
		foreach(GameObject uaa in RankintTextsDad){
			Destroy(uaa);
		}
		
		RankingGroup.sizeDelta = new Vector2(RankingGroup.sizeDelta.x, 50);
		
		PlayerPrefs.SetFloat("RankingTextSizeSliderConfig", RankingTextSizeSlider.value);
		
		yield return new WaitForSeconds(0.9f);
		ShowRankingGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		CallCloseRankingOneTime = false;
		CallShowRankingOneTime = false;
	}//HideRanking
	
	/// <summary>
	/// Builds one row per five reply fields, limited by MaxResults, one row every 0.3 s. Example:
	/// 12 fields give 12/5 = 2 rows. Row i reads fields 5i to 5i+4, and a row whose name matches
	/// the stored PlayerName (ignoring case) is tinted gold.
	/// </summary>
	public IEnumerator ReturnRanking(){
		WWWForm form = new WWWForm();
		form.AddField("SelectedOrder", ShotBy);
		form.AddField("SelectedGame", "ELR");//ELR
		WWW w = new WWW("http://game-server.example/allgames/returnranking.php",form);
		VoltarRankingButtonGO.SetActive(false);
		if(SelectedLanguage == 0)RankingUIText.text = "Atualizando...";
		if(SelectedLanguage == 1)RankingUIText.text = "Updating...";
		if(SelectedLanguage == 2)RankingUIText.text = "Actualizando...";
		// The request is already running, so this one-second wait overlaps with the download.
		yield return new WaitForSeconds(1);
		yield return w;
		if(w.error == null){
			RankingText = w.text.Split(","[0]);
			// Waits until the panel is fully grown, so rows are added to a panel that is fully
			// open.
			while(ShowRankingGO.transform.localScale.x < 1){
			//parar de gerar rapido :D :S :P
			yield return null;
			}
			for(int i = 0;i < RankingText.Length/5  && i < MaxResults;i++){
			GameObject atualRankingPlayers = (GameObject)Instantiate(rankingPlayers, transform.position, transform.rotation);
			atualRankingPlayers.transform.parent = RankingGroupTrans;
			atualRankingPlayers.transform.localScale = new Vector3(1,1,1);
			GameObject PosGO = atualRankingPlayers.transform.Find("Pos").gameObject;
			PosGO.GetComponent<Text>().text = (i+1).ToString();
			GameObject NameGO = atualRankingPlayers.transform.Find("Name").gameObject;
			NameGO.GetComponent<Text>().text = RankingText[i+i+i+i+i];
			GameObject PointsGO = atualRankingPlayers.transform.Find("Points").gameObject;
			// The points field must parse as an int, or int.Parse throws and the coroutine stops
			// partway through the list.
			int CurrentPlayerPoints = int.Parse(RankingText[i+i+i+i+i+1]);
			PointsGO.GetComponent<Text>().text = CurrentPlayerPoints.ToString("n0");
			GameObject LevelGO = atualRankingPlayers.transform.Find("Level").gameObject;
			LevelGO.GetComponent<Text>().text = RankingText[i+i+i+i+i+2];
			GameObject RoundsGO = atualRankingPlayers.transform.Find("Partidas").gameObject;
			RoundsGO.GetComponent<Text>().text = RankingText[i+i+i+i+i+3];
			GameObject WinsGO = atualRankingPlayers.transform.Find("Vitorias").gameObject;
			WinsGO.GetComponent<Text>().text = RankingText[i+i+i+i+i+4];
			if(NameGO.GetComponent<Text>().text.ToLower() == PlayerPrefs.GetString("PlayerName").ToLower()){
			PosGO.GetComponent<Text>().color = new Color(0.99f,0.83f,0.34f);
			PosGO.GetComponent<Outline>().effectColor = new Color(0.99f,0.83f,0.34f,0.5f);
			NameGO.GetComponent<Text>().color = new Color(0.99f,0.83f,0.34f);
			NameGO.GetComponent<Outline>().effectColor = new Color(0.99f,0.83f,0.34f,0.5f);
			PointsGO.GetComponent<Text>().color = new Color(0.99f,0.83f,0.34f);
			PointsGO.GetComponent<Outline>().effectColor = new Color(0.99f,0.83f,0.34f,0.5f);
			LevelGO.GetComponent<Text>().color = new Color(0.99f,0.83f,0.34f);
			LevelGO.GetComponent<Outline>().effectColor = new Color(0.99f,0.83f,0.34f,0.5f);
			RoundsGO.GetComponent<Text>().color = new Color(0.99f,0.83f,0.34f);
			RoundsGO.GetComponent<Outline>().effectColor = new Color(0.99f,0.83f,0.34f,0.5f);
			WinsGO.GetComponent<Text>().color = new Color(0.99f,0.83f,0.34f);
			WinsGO.GetComponent<Outline>().effectColor = new Color(0.99f,0.83f,0.34f,0.5f);
			}
			yield return new WaitForSeconds(0.3f);
			RankingGroup.sizeDelta = new Vector2(RankingGroup.sizeDelta.x, RankingGroup.sizeDelta.y + 50);
			print(RankingText[i]);
			}
			print("TERMINADO");
			// The loop adds 50 height per row; this trims one step off the total at the end.
			RankingGroup.sizeDelta = new Vector2(RankingGroup.sizeDelta.x, RankingGroup.sizeDelta.y -50);
			if(SelectedLanguage == 0)RankingUIText.text = "Ranking";
			if(SelectedLanguage == 1)RankingUIText.text = "Ranking";
			if(SelectedLanguage == 2)RankingUIText.text = "La clasificacion";
			VoltarRankingButtonGO.SetActive(true);
			}
			else
			{
				returnWWWmsg = "ERROR: " + w.error + "\n";
				VoltarRankingButtonGO.SetActive(true);
				RankingUIText.text = "Erro :(";
			}
	}//ReturnRanking
	
	/// <summary>
	/// Sends the entered username and email to the "user exists" check, then shows a checking
	/// message. Only one check runs until the flag is cleared.
	/// </summary>
	public void CallCheckUserDataBase(){
		if(CallRegisterUserOneTime == false){
		CallRegisterUserOneTime = true;
		
		//Parte que checa apenas se o usuario ja existe
		WWWForm formCheckExistUser = new WWWForm();
		formCheckExistUser.AddField("DigitedUsernameInGame", NomeDeUsuario);
		formCheckExistUser.AddField("DigitedEmailInGame", Email);
		formCheckExistUser.AddField("DigitedLastVersionInGame", "NewGame");
		WWW w = new WWW("http://game-server.example/allgames/checkuserexist.php",formCheckExistUser);
		StartCoroutine(CheckUserDataBase(w));
		if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Verificando dados...";
		if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Checking data...";
		if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "Comprobacion de datos...";
		}
		
	}//CallCheckUserDataBase
	
	/// <summary>
	/// Ten-second watchdog started by registration and login. If no successful reply has set
	/// responseOfServerOk, it shows the failure, marks the connection failed and, two seconds
	/// later, sends the menu into the game.
	/// </summary>
	public IEnumerator TimeOut(){
		yield return new WaitForSeconds(10);
		if(responseOfServerOk == false){
		if(SelectedLanguage == 0){
		MsgforUserCreateUserText.text = "Nao foi possivel comunicar com o servidor";
		MsgforUserLoginUserText.text = "Nao foi possivel comunicar com o servidor";
		}
		if(SelectedLanguage == 1){
		MsgforUserCreateUserText.text = "Could not communicate with the server";
		MsgforUserLoginUserText.text = "Could not communicate with the server";
		}
		if(SelectedLanguage == 2){
		MsgforUserCreateUserText.text = "No podia comunicarse con el servidor";
		MsgforUserLoginUserText.text = "No podia comunicarse con el servidor";
		}
		ConnectionFailed = true;
		yield return new WaitForSeconds(2);
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CadastrarGOCenter = false;
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CreateUserGOCenter = false;
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = false;
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().GOForGame = true;
		}
	}
	
	/// <summary>
	/// Reads the "user exists" reply. A reply containing "usuario ja existe" means taken and allows
	/// a retry. Otherwise registration needs a 10-character ActivationCode in PlayerPrefs. Without
	/// one, it wipes all PlayerPrefs and quits after one second.
	/// </summary>
	public IEnumerator CheckUserDataBase(WWW w){
	
		StartCoroutine(TimeOut());
		yield return w;
		if(w.error == null){
			responseOfServerOk = true;
			returnWWWmsg = w.text;
		
			//Checar Nome usuario existente no banco de dados
			if(returnWWWmsg.Contains("usuario ja existe")){
			if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Usuario ou email ja estao sendo utilizados";
			if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "User or email are already being used";
			if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "Ya se estan utilizando de usuario o correo electronico";
			CallRegisterUserOneTime = false;
			}else if(PlayerPrefs.GetString("ActivationCode").Length == 10){
			
				//Registrar novo jogador aqui
				if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Registrando seu usuario";
				if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Registering your User";
				if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "El registro de su usuario";
				WWWForm form = new WWWForm();
				form.AddField("DigitedUsernameInGame", NomeDeUsuario);
				form.AddField("DigitedPasswordInGame", Senha);
				form.AddField("DigitedEmailInGame", Email);
				// Account date is local time formatted as day/month/year hours:minutes.
				form.AddField("DigitedAccountDataInGame", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
				form.AddField("DigitedActivationCodeInGame", PlayerPrefs.GetString("ActivationCode"));
				WWW wRegister = new WWW("http://game-server.example/allgames/addnewuser.php",form);
				StartCoroutine(AddNewUserDataBase(wRegister));
			
			}
			else
			{
				
				if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Erro ao registrar, reinicie o jogo";
				if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Error registering, restart game";
				if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "Error al registrar reiniciar el juego";
				PlayerPrefs.DeleteAll();
				yield return new WaitForSeconds(1);
				Application.Quit();
			}
		}else
		{
			returnWWWmsg = returnWWWmsg + "ERROR: " + w.error + "\n";
			if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Nao foi possivel comunicar com o servidor";
			if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Could not communicate with the server";
			if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "No podia comunicarse con el servidor";
			ConnectionFailed = true;
			yield return new WaitForSeconds(2);
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CadastrarGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CreateUserGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().GOForGame = true;
		}
	}//CheckUserDataBase
	
	/// <summary>
	/// On success it moves the OK button to y = -1000, stores the credentials and fills the login
	/// form. After two seconds it shows the send-email panel, checks every 4 seconds until
	/// "SendJavaScriptGO" exists, then switches to the login panel.
	/// </summary>
	public IEnumerator AddNewUserDataBase(WWW wRegister){
			StartCoroutine(TimeOut());
			yield return wRegister;
			if(wRegister.error == null){
				responseOfServerOk = true;
			if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Usuario Registrado com sucesso";
			if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "User successfully Joined";
			if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "Usuario Registrado con exito";
			
			OkButtonCreateUserGO.transform.position = new Vector3(OkButtonCreateUserGO.transform.position.x, -1000,
			OkButtonCreateUserGO.transform.position.z);
			if(SelectedLanguage == 0)MsgforUserLoginUserText.text = "Preencha seus dados para continuar";
			if(SelectedLanguage == 1)MsgforUserLoginUserText.text = "Fill in your details to continue";
			if(SelectedLanguage == 2)MsgforUserLoginUserText.text = "Rellene sus datos para continuar";
			
			PlayerPrefs.SetString("PlayerUsername", NomeDeUsuario);
			PlayerPrefs.SetString("PlayerName", NomeDeUsuario);
			PlayerPrefs.SetString("PlayerPass", Senha);
			PlayerPrefs.SetString("PlayerEmail", Email);
			NomeDeUsuarioLoginField.text = NomeDeUsuario;
			SenhaLoginField.text = Senha;
			yield return new WaitForSeconds(2);
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CadastrarGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CreateUserGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().SendEmailGOCenter = true;
			EmailSendGO.SetActive(true);
			while(!GameObject.Find("SendJavaScriptGO")){
				yield return new WaitForSeconds(4);
			}
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().SendEmailGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = true;
			}
			else
			{
				returnWWWmsg = returnWWWmsg + "ERROR: " + wRegister.error + "\n";
				if(SelectedLanguage == 0)MsgforUserCreateUserText.text = "Nao foi possivel comunicar com o servidor";
				if(SelectedLanguage == 1)MsgforUserCreateUserText.text = "Could not communicate with the server";
				if(SelectedLanguage == 2)MsgforUserCreateUserText.text = "No podia comunicarse con el servidor";
				ConnectionFailed = true;
				yield return new WaitForSeconds(2);
				GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CadastrarGOCenter = false;
				GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CreateUserGOCenter = false;
				GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = false;
				GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().GOForGame = true;
			}
	}
	
	/// <summary>
	/// Posts NomeDeUsuarioLogin and SenhaLogin, which Update keeps in sync, then shows a "trying"
	/// message. Only one login runs until an invalid reply clears the flag.
	/// </summary>
	public void CallLoginUser(){
		if(CallLoginUserOneTime == false){
		CallLoginUserOneTime = true;
		WWWForm formLogin = new WWWForm();
		formLogin.AddField("DigitedUsernameInGame", NomeDeUsuarioLogin);
		formLogin.AddField("DigitedPasswordInGame", SenhaLogin);
		WWW w = new WWW("http://game-server.example/allgames/loginuser.php",formLogin);
		StartCoroutine(LoginUser(w));
		if(SelectedLanguage == 0)MsgforUserLoginUserText.text = "Tentando entrar na conta...";
		if(SelectedLanguage == 1)MsgforUserLoginUserText.text = "Trying to get into the account...";
		if(SelectedLanguage == 2)MsgforUserLoginUserText.text = "Tratando de entrar en la cuenta...";	
		}
	}//CallLogin
	
	/// <summary>
	/// A reply containing "Username ou password invalido" allows a retry. Any other reply counts as
	/// success: it saves the credentials and starts the activation check, then waits frame by frame
	/// until UserActivated is non-zero. After that it enters the game and saves AutoLogin = 1.
	/// </summary>
	public IEnumerator LoginUser(WWW w){//Checagem de login
	
			StartCoroutine(TimeOut());
			yield return w;
			if(w.error == null){
				responseOfServerOk = true;
			returnWWWmsg = w.text;
			
			//Checar Nome usuario existente no banco de dados
			if(returnWWWmsg.Contains("Username ou password invalido")){
			if(SelectedLanguage == 0)MsgforUserLoginUserText.text = "Usuario ou senha invalidos";
			if(SelectedLanguage == 1)MsgforUserLoginUserText.text = "Username or password is invalid";
			if(SelectedLanguage == 2)MsgforUserLoginUserText.text = "Usuario o contrasena no valido";
			CallLoginUserOneTime = false;
			}else{
			//Logado com sucesso
			if(SelectedLanguage == 0)MsgforUserLoginUserText.text = "Logado com sucesso :)";
			if(SelectedLanguage == 1)MsgforUserLoginUserText.text = "Logged in successfully :)";
			if(SelectedLanguage == 2)MsgforUserLoginUserText.text = "Conectado con exito :)";
			OkButtonLoginUserGO.transform.position = new Vector3(OkButtonLoginUserGO.transform.position.x, -1000,
			OkButtonLoginUserGO.transform.position.z);
			
			PlayerPrefs.SetString("PlayerUsername", NomeDeUsuario);
			PlayerPrefs.SetString("PlayerName", NomeDeUsuario);
			PlayerPrefs.SetString("PlayerPass", Senha);
			LoginSucefull = true;
			yield return new WaitForSeconds(2);
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CadastrarGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CreateUserGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = false;
			StartCoroutine(CheckUserActivationStatus());
			// This wait ends only when UserActivated changes. If the account is not active, that
			// happens through the code entry shown by CheckUserActivationStatus.
			while(UserActivated == 0){
				yield return null;
			}
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().TypeCodeGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().GOForGame = true;
			AutoLogin = 1;
			PlayerPrefs.SetInt("AutoLogin", AutoLogin);
			}
		}else
		{
			if(SelectedLanguage == 0)MsgforUserLoginUserText.text = "Nao foi possivel comunicar com o servidor";
			if(SelectedLanguage == 1)MsgforUserLoginUserText.text = "Could not communicate with the server";
			if(SelectedLanguage == 2)MsgforUserLoginUserText.text = "No podia comunicarse con el servidor";
			returnWWWmsg = returnWWWmsg + "ERROR: " + w.error + "\n";
			ConnectionFailed = true;
			yield return new WaitForSeconds(2);
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CadastrarGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().CreateUserGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = false;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().GOForGame = true;
		}
	}//LoginUser
	
	/// <summary>
	/// Opens the email warning panel only once per component lifetime, because the flag is never
	/// cleared here.
	/// </summary>
	public void CallEmalMsgWarninig(){
		if(CallEmailWarninigOneTime == false){
			CallEmailWarninigOneTime = true;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().EmailWarningGOCenter = true;
		}
	}
	
	/// <summary>
	/// Hides the email warning panel.
	/// </summary>
	public void CloseEmalMsgWarninig(){
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().EmailWarningGOCenter = false;
	}
	
	/// <summary>
	/// A reply of exactly "1" marks the user active and saves the flag to PlayerPrefs. Any other
	/// reply opens the code-entry panel, which LoginUser then waits on.
	/// </summary>
	public IEnumerator CheckUserActivationStatus(){
	
	WWWForm form = new WWWForm();
		form.AddField("DigitedUsernameInGame", NomeDeUsuario);
		form.AddField("DigitedPasswordInGame", Senha);
	
	WWW wCheckUserActive = new WWW("http://game-server.example/allgames/CheckUserActive.php",form);
	yield return wCheckUserActive;
	if(wCheckUserActive.error == null){
		if(wCheckUserActive.text == "1"){
		UserActivated = 1;
		PlayerPrefs.SetInt("jknn1kn23n974jfkjkuoi93u8hu", UserActivated);
		}else{
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().TypeCodeGOCenter = true;
		}
	}else{
		UserActivated = 1;
	}
	
	}
	
	/// <summary>
	/// Sends the stored credentials and activation code, then compares the typed code in lowercase
	/// with the reply text exactly. On a match it activates the user. On a mismatch it clears the
	/// field and resets the guard so Update can check again.
	/// </summary>
	public IEnumerator CheckActivationCode(){
		WWWForm form = new WWWForm();
		form.AddField("DigitedUsernameInGame", PlayerPrefs.GetString("PlayerUsername"));
		form.AddField("DigitedPasswordInGame", PlayerPrefs.GetString("PlayerPass"));
		form.AddField("DigitedActivationCodeInGame", PlayerPrefs.GetString("ActivationCode"));
		WWW wCheckCodeActivation = new WWW("http://game-server.example/allgames/CheckActivationCode.php",form);
		yield return wCheckCodeActivation;
		if(wCheckCodeActivation.error == null){
			if(TypeCodeField.text.ToLower() == wCheckCodeActivation.text){
				if(SelectedLanguage == 0)ReturnCodeText.text = "Usuario Ativado";
				if(SelectedLanguage == 1)ReturnCodeText.text = "User Enabled";
				if(SelectedLanguage == 2)ReturnCodeText.text = "Activado por usuario";
				StartCoroutine(ActiveUser());
			}else{
				if(SelectedLanguage == 0)ReturnCodeText.text = "Codigo invalido";
				if(SelectedLanguage == 1)ReturnCodeText.text = "Invalid code";
				if(SelectedLanguage == 2)ReturnCodeText.text = "codigo no valido";
				TypeCodeField.text = string.Empty;
				CheckActivationCodeOneTime = false;
			}
		}else{
			FailedActiveUser();
			TypeCodeField.text = string.Empty;
				CheckActivationCodeOneTime = false;
		}
	}
	
	/// <summary>
	/// The activation request starts when the WWW is constructed. After a one-second pause the flag
	/// is set and saved without reading the reply.
	/// </summary>
	public IEnumerator ActiveUser(){
		WWWForm form = new WWWForm();
		form.AddField("DigitedUsernameInGame", NomeDeUsuario);
		form.AddField("DigitedPasswordInGame", Senha);
		form.AddField("StatusUserInGame", "1");
		WWW wActiveUser = new WWW("http://game-server.example/allgames/ActiveUser.php",form);
		yield return new WaitForSeconds(1);
		UserActivated = 1;
		PlayerPrefs.SetInt("jknn1kn23n974jfkjkuoi93u8hu", UserActivated);
	}
	
	/// <summary>
	/// Shows the "failed to verify" message in the active language.
	/// </summary>
	public void FailedActiveUser(){
		if(SelectedLanguage == 0)ReturnCodeText.text = "Falha ao verificar";
		if(SelectedLanguage == 1)ReturnCodeText.text = "Failed to verify";
		if(SelectedLanguage == 2)ReturnCodeText.text = "No se ha podido comprobar";
		UserActivated = 1;
	}
	
	/// <summary>
	/// Switches from the login panel to the recovery panel.
	/// </summary>
	public void ForgetPassword(){
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = false;
		GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().ForgetPasswordGOCenter = true;
	}
	
	/// <summary>
	/// Starts the recovery step for the current mode. On the first call no mode is set, so it
	/// starts with email.
	/// </summary>
	public void CallResetPassword(){
		if(SendCallResetOneTime == false){
			SendCallResetOneTime = true;
			if(TypeEmail == false && TypeCode == false && TypeNewPassword == false){
				TypeEmail = true;
			}
			StartCoroutine(ResetPassword());
			
		}
	}
	
	/// <summary>
	/// Runs one step of the current recovery mode and stops with yield break, so each press moves
	/// through at most one mode.
	/// </summary>
	IEnumerator ResetPassword(){
		if(TypeEmail == true){
			RecoveryField.contentType = InputField.ContentType.EmailAddress;
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Digite seu email cadastrado";
			if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Enter your email address";
			if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Introduzca su correo electronico";
			WWWForm form = new WWWForm();
			form.AddField("DigitedEmailInGame", RecoveryField.text);
			WWW wCheckActivationCode = new WWW("http://game-server.example/allgames/CheckActivationCodeForResetPassword.php",form);
			yield return wCheckActivationCode;
			if(wCheckActivationCode.error == null){
				// A found account replies "code,username". The code is saved so the next step can
				// compare against it locally.
				UserDataRecovered = wCheckActivationCode.text.Split(","[0]);
				if(UserDataRecovered[0] != "cadastro nao encontrado"){
					PlayerPrefs.SetString("ActivationCode", UserDataRecovered[0]);
					PlayerPrefs.SetString("PlayerUsername", UserDataRecovered[1]);
					PlayerPrefs.SetString("PlayerEmail", RecoveryField.text);
					SendEmailRecoveryGO.SetActive(true);
					// Checks every second until "SendJavaScriptRecoveryGO" exists, then switches
					// to code entry.
					while(!GameObject.Find("SendJavaScriptRecoveryGO")){
				    yield return new WaitForSeconds(1);
					}
					if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Digite o codigo recebido no email";
					if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Enter the code you received in the email";
					if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Introduce el codigo recibido en el correo";
					TypeEmail = false;
					TypeNewPassword = false;
					TypeCode = true;
					// Limits the field to 10 characters, the length of an activation code.
					RecoveryField.characterLimit = 10;//total possivel
					SendCallResetOneTime = false;
					RecoveryField.text = string.Empty;
				}else{
					if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "cadastro nao encontrado";
					if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Registration not found";
					if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Registro no encontrado";
					SendCallResetOneTime = false;
				}
			}else{
				if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Falha ao comunicar com o servidor";
				if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Failed to communicate with server";
				if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Error al comunicarse con el servidor";
				SendCallResetOneTime = false;
			}
			yield break;
		}
		
		if(TypeCode == true){
			RecoveryField.contentType = InputField.ContentType.Standard;
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Digite o codigo recebido no email";
			if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Enter the code you received in the email";
			if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Introduce el código recibido en el correo";
			// Any code shorter than 10 characters is rejected after a one-second "checking"
			// message.
			if(RecoveryField.text.Length < 10){
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Verificando o codigo";
			if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Checking the code";
			if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Codigo de comprobacion";
			yield return new WaitForSeconds(1);
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Codigo invalido";
			if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Invalid code";
			if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Código no valido";
			SendCallResetOneTime = false;
			}
			
			// Case-sensitive comparison with the saved code. CheckActivationCode, by contrast,
			// lowercases the typed code.
			if(RecoveryField.text.Length == 10 && RecoveryField.text == (PlayerPrefs.GetString("ActivationCode"))){
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Verificando o codigo";
				if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Checking the code";
				if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Codigo de comprobacion";
			yield return new WaitForSeconds(1);
				if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Digite a nova senha";
				if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Enter the new password";
				if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Introduzca la nueva contrasena";
			TypeEmail = false;
			TypeNewPassword = true;
			TypeCode = false;
			// The new password is limited to 11 characters, and Update requires at least 4.
			RecoveryField.characterLimit = 11;
			RecoveryField.contentType = InputField.ContentType.Password;
			SendCallResetOneTime = false;
			RecoveryField.text = string.Empty;
			}
			
			if(RecoveryField.text.Length == 10 && RecoveryField.text != (PlayerPrefs.GetString("ActivationCode"))){
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Verificando o codigo";
				if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Checking the code";
				if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Codigo de comprobacion";
			yield return new WaitForSeconds(1);
				if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Codigo invalido";
				if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Invalid code";
				if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Código no valido";
			yield return new WaitForSeconds(2);
				if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Digite o codigo recebido no email";
				if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Enter the code you received in the email";
				if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Introduce el código recibido en el correo";
			SendCallResetOneTime = false;
			}
			yield break;
		}//end code
		
		// Posts the saved recovery email with the new password. Any reply without a request error
		// counts as success.
		if(TypeNewPassword == true){
		WWWForm form = new WWWForm();
		print(PlayerPrefs.GetString("PlayerEmail"));
		form.AddField("DigitedEmailInGame", PlayerPrefs.GetString("PlayerEmail"));
		form.AddField("DigitedPasswordInGame", RecoveryField.text);
		WWW wUpdateNewPassword = new WWW("http://game-server.example/allgames/UpdateNewPassword.php",form);
		yield return wUpdateNewPassword;
			if(wUpdateNewPassword.error != null){
				if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Falha ao comunicar com o servidor";
				if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Failed to communicate with server";
				if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Error al comunicarse con el servidor";
				SendCallResetOneTime = false;
				yield break;
			}
			print (wUpdateNewPassword.text);
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Senha alterada com sucesso";
			if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Password changed successfully";
			if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Contrasena cambiada con exito";
			yield return new WaitForSeconds(1);
			// The field returns to email input with a 255-character limit, but the mode is set to
			// code entry, so reopening recovery continues at the code step.
			RecoveryField.contentType = InputField.ContentType.EmailAddress;
			RecoveryField.characterLimit = 255;
			TypeEmail = false;
			TypeNewPassword = false;
			TypeCode = true;
			RecoveryField.text = string.Empty;
			SenhaLoginField.text = string.Empty;
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().LoginUserGOCenter = true;
			GameObject.Find("PrincipalMenu").GetComponent<LoadingScreenAndMyName>().ForgetPasswordGOCenter = false;
			yield return new WaitForSeconds(0.2f);
			SendCallResetOneTime = false;
			if(SelectedLanguage == 0)PrincipalTextForgetPassword.text = "Digite o codigo recebido no email";
			if(SelectedLanguage == 1)PrincipalTextForgetPassword.text = "Enter the code you received in the email";
			if(SelectedLanguage == 2)PrincipalTextForgetPassword.text = "Introduce el código recibido en el correo";
		}
	}
	
	/// <summary>
	/// On success, saves the reply text as the ActivationCode in PlayerPrefs. CheckActivationCode
	/// and CheckUserDataBase read that value later.
	/// </summary>
	public IEnumerator CheckActivationCodeForAutoLogin(){
		WWWForm form = new WWWForm();
		form.AddField("DigitedUsernameInGame", PlayerPrefs.GetString("PlayerUsername"));
		form.AddField("DigitedPasswordInGame", PlayerPrefs.GetString("PlayerPass"));
		WWW wCheckActivationCode = new WWW("http://game-server.example/allgames/CheckActivationCodeForAutoLogin.php",form);
		yield return wCheckActivationCode;
		if(wCheckActivationCode.error == null){
		PlayerPrefs.SetString("ActivationCode", wCheckActivationCode.text);
		}
	}
	
	/// <summary>
	/// Empty method.
	/// </summary>
	public void Main () {
	
	}
}
