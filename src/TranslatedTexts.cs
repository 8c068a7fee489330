/*
 * Rewrites the text of one UI Text label in Portuguese, English or Spanish, as its hardcoded
 * strings show, choosing the string from the GameObject's name and a stored language index. Start
 * reads the index from PlayerPrefs, binds the Text on the same GameObject, and switches on the
 * bool flag whose expected object name equals this object's name. It then calls UpdateLanguage,
 * which checks every flag in turn and writes the string for the index into ThisText. The two
 * methods share state only through SelectedLanguage, ThisText and the flags, and UpdateLanguage
 * depends on Start having filled them. An index outside 0 to 2, or an object name that matches no
 * flag, leaves the label's authored text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class TranslatedTexts : MonoBehaviour{
	/// <summary>
	/// Start overwrites any inspector value here with the Text found on this same GameObject, so
	/// the label and this component must share an object. If no Text is found, the first write to
	/// its text in UpdateLanguage fails.
	/// </summary>
	public Text ThisText; 
	/// <summary>
	/// Language index: 0 selects the Portuguese strings, 1 the English and 2 the Spanish. Any other
	/// value matches none of the branches in UpdateLanguage, so the label keeps the text it already
	/// had. Start replaces any inspector value with the stored preference.
	/// </summary>
	public int SelectedLanguage;
	/// <summary>
	/// Each flag marks this label as one specific string. Start only ever sets a flag to true and
	/// never clears one, so a flag ticked in the inspector stays on next to the name-based one.
	/// When two flags are on, UpdateLanguage runs both blocks, and the block further down the
	/// method writes last.
	/// </summary>
	public bool ThisIsCadastrarText;
	public bool ThisIsEntrarText;
	public bool ThisIsEntrarSemCadastroText;
	public bool ThisIsPerfilDoUsuarioText;
	public bool ThisIsNomeText;
	public bool ThisIsPlaceHolderNomeText;
	public bool ThisIsSenhaText;
	public bool ThisIsPlaceHolderSenhaText;
	public bool ThisIsConfirmarSenhaText;
	public bool ThisIsPlaceHolderConfirmarSenhaText;
	public bool ThisIsEmailText;
	public bool ThisIsPlaceHolderEmailText;
	public bool ThisIsEntrarNaContaText;
	public bool ThisIsPlaceHolderLoginNomeText;
	public bool ThisIsPlaceHolderLoginSenhaText;
	public bool ThisIsDicasText;
	public bool ThisIsVerRankingCompletoText;
	public bool ThisIsPontosToggleText;
	public bool ThisIsLevelToggleText;
	public bool ThisIsVitoriasToggleText;
	public bool ThisIsRankingText;
	public bool ThisIsPosText;
	public bool ThisIsNameRankingText;
	public bool ThisIsPontosRankingText;
	public bool ThisIsLevelRankingText;
	public bool ThisIsPartidasRankingText;
	public bool ThisIsPartidasVitoriasText;
	public bool ThisIsModoOnlineText;
	public bool ThisIsMultijogadorText;
	public bool ThisIsJogoRapidoText;
	public bool ThisIsToqueAquiText;
	/// <summary>
	/// Unlike its neighbours, this flag has no ThisIs prefix. Start sets it when the object is
	/// named exactly "CreateUserMenu", and UpdateLanguage uses it for the long register-invitation
	/// sentence.
	/// </summary>
	public bool CreateUserMenu;
	public bool ThisIsAjustesText;
	public bool ThisIsControlesText;
	public bool ThisIsVolumeText;
	public bool ThisIsDoacaoMSGText;
	public bool ThisIsCompreUmKitText;
	public bool ThisIsRemoverAnunciosText;
	public bool ThisIsCompartilharComAmigosText;
	public bool ThisIsResultadosText;
	public bool ThisIsReiniciarText;
	public bool ThisIsNovoRecordeText;
	public bool ThisIsContinuarText;
	public bool ThisIsFalhaDeConexaoText;
	public bool ThisIsFraudText;
	public bool ThisIsSairDoJogoText;
	public bool ThisIsVoltarAoMenuText;
	public bool ThisIsSimText;
	public bool ThisIsNaoText;
	public bool ThisIsWarningEmailText;
	public bool ThisIsPlaceholderForgotPassword;
	public bool ThisIsForgetPasswordLoginUser;
	public bool ThisIsCautionUserGO;
	public bool ThisIsPrincipalTextTypeCode;
	public bool ThisIsPlaceholderTypeCode;
	public bool ThisIsMsgforUserTypeCode;
	/// <summary>
	/// ThisIsRankingSwipeText holds the long description and is set from "RankingSwipeText".
	/// ThisIsRankingSwipe holds the short title and is set from the object named "RankingButtonGO".
	/// The Opcoes and Personagem pairs follow the same split, while practice has only a description
	/// flag.
	/// </summary>
	public bool ThisIsRankingSwipeText;
	public bool ThisIsRankingSwipe;
	public bool ThisIsPracticeSwipeText;
	public bool ThisIsOpcoesSwipeText;
	public bool ThisIsOpcoesSwipe;
	public bool ThisIsPersonagemSwipeText;
	public bool ThisIsPersonagemSwipe;

	
	/// <summary>
	/// Runs once when Unity starts the component, before its first Update. It loads the language,
	/// binds the Text, picks a flag from the object name, and paints the label right away. These
	/// steps run in a fixed order because UpdateLanguage reads all three results.
	/// </summary>
	public virtual void  Start (){
		
		// PlayerPrefs.GetInt returns 0 when the key has never been stored, so a fresh install
		// shows the Portuguese strings. The preference is read only here. A later change to it
		// reaches this label only if SelectedLanguage is assigned and UpdateLanguage is called
		// again.
		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
		
		// Looked up on this GameObject only, not on its children or parents.
		ThisText = GetComponent<Text>();
		
		// Each comparison is an exact, case-sensitive match against gameObject.name, and every if
		// is tested on its own rather than as an else chain. The names in this list are all
		// distinct, so at most one flag is set here. An object whose name matches none, for
		// example one carrying the "(Clone)" suffix Instantiate adds, gets no flag and keeps its
		// text.
		if(gameObject.name == "Cadastrar"){
			ThisIsCadastrarText	=	 true;
		}
		
		if(gameObject.name == "Entrar"){
			ThisIsEntrarText		=	 true;
		}
		
		if(gameObject.name == "EntrarWithoutUser"){
			ThisIsEntrarSemCadastroText		=	 true;
		}
		
		// The header object "PrincipalTextCreateUser" receives the user-profile title, not a
		// registration string.
		if(gameObject.name == "PrincipalTextCreateUser"){
			ThisIsPerfilDoUsuarioText		=	 true;
		}
		
		if(gameObject.name == "Nome"){
			ThisIsNomeText		=	 true;
		}
		
		if(gameObject.name == "PlaceholderNome"){
			ThisIsPlaceHolderNomeText		=	 true;
		}
		
		if(gameObject.name == "Senha"){
			ThisIsSenhaText		=	 true;
		}
		
		if(gameObject.name == "PlaceholderSenha"){
			ThisIsPlaceHolderSenhaText		=	 true;
		}
		
		if(gameObject.name == "RepetirSenha"){
			ThisIsConfirmarSenhaText		=	 true;
		}
		
		if(gameObject.name == "PlaceholderRepetirSenha"){
			ThisIsPlaceHolderConfirmarSenhaText		=	 true;
		}
		
		if(gameObject.name == "Email"){
			ThisIsEmailText		=	 true;
		}
		
		if(gameObject.name == "PlaceholderEmail"){
			ThisIsPlaceHolderEmailText		=	 true;
		}
		
		if(gameObject.name == "PrincipalTextLoginUser"){
			ThisIsEntrarNaContaText		=	 true;
		}
		
		if(gameObject.name == "PlaceholderLoginNome"){
			ThisIsPlaceHolderLoginNomeText		=	 true;
		}
		
		if(gameObject.name == "PlaceholderLoginSenha"){
			ThisIsPlaceHolderLoginSenhaText		=	 true;
		}
		
		if(gameObject.name == "DicasText"){
			ThisIsDicasText		=	 true;
		}
		
		if(gameObject.name == "MostrarRankingText"){
			ThisIsVerRankingCompletoText		=	 true;
		}
		
		if(gameObject.name == "LabelPointsToggle"){
			ThisIsPontosToggleText		=	 true;
		}
		
		if(gameObject.name == "LabelLevelToggle"){
			ThisIsLevelToggleText		=	 true;
		}
		
		if(gameObject.name == "LabelWinsToggle"){
			ThisIsVitoriasToggleText		=	 true;
		}
		
		if(gameObject.name == "RankingText"){
			ThisIsRankingText		=	 true;
		}
		
		if(gameObject.name == "PosRanking"){
			ThisIsPosText		=	 true;
		}
		
		if(gameObject.name == "NameRanking"){
			ThisIsNameRankingText		=	 true;
		}
		
		if(gameObject.name == "PointsRanking"){
			ThisIsPontosRankingText		=	 true;
		}
		
		if(gameObject.name == "LevelRanking"){
			ThisIsLevelRankingText		=	 true;
		}
		
		// This name starts with a lowercase "partidasRanking", unlike the capitalised names around
		// it. An object named "PartidasRanking" would not match.
		if(gameObject.name == "partidasRanking"){
			ThisIsPartidasRankingText		=	 true;
		}
		
		// "VitoriasRanking" switches on ThisIsPartidasVitoriasText, the wins column header of the
		// ranking. It does not touch ThisIsVitoriasToggleText, which belongs to the toggle label.
		if(gameObject.name == "VitoriasRanking"){
			ThisIsPartidasVitoriasText		=	 true;
		}
		
		if(gameObject.name == "OnlineTextRanking"){
			ThisIsModoOnlineText		=	 true;
		}
		
		// For these button names, the button GameObject itself must carry both this component and
		// the Text. "PracticeButtonGO" maps to the quick-game label.
		if(gameObject.name == "MultiplayerButtonGO"){
			ThisIsMultijogadorText		=	 true;
		}
		
		if(gameObject.name == "PracticeButtonGO"){
			ThisIsJogoRapidoText		=	 true;
		}
		
		if(gameObject.name == "ToqueAquiText"){
			ThisIsToqueAquiText		=	 true;
		}
		
		if(gameObject.name == "CreateUserMenu"){
			CreateUserMenu		=	 true;
		}
		
		if(gameObject.name == "AjustesGO"){
			ThisIsAjustesText		=	 true;
		}
		
		if(gameObject.name == "ControlesGO"){
			ThisIsControlesText		=	 true;
		}
		
		if(gameObject.name == "VolumeGO"){
			ThisIsVolumeText		=	 true;
		}
		
		if(gameObject.name == "DonateText"){
			ThisIsDoacaoMSGText		=	 true;
		}
		
		if(gameObject.name == "BuyKit"){
			ThisIsCompreUmKitText		=	 true;
		}
		
		if(gameObject.name == "RemoveADSGO"){
			ThisIsRemoverAnunciosText		=	 true;
		}
		
		if(gameObject.name == "ShareGO"){
			ThisIsCompartilharComAmigosText		=	 true;
		}
		
		if(gameObject.name == "ResultadosTextGO"){
			ThisIsResultadosText		=	 true;
		}
		
		if(gameObject.name == "ReiniciarTextGO"){
			ThisIsReiniciarText		=	 true;
		}
		
		if(gameObject.name == "NovoRecordTextGO"){
			ThisIsNovoRecordeText		=	 true;
		}
		
		if(gameObject.name == "ContinuarTextGO"){
			ThisIsContinuarText		=	 true;
		}
		
		if(gameObject.name == "FalhaDeConexaoGO"){
			ThisIsFalhaDeConexaoText		=	 true;
		}
		
		if(gameObject.name == "FraudRoundGO"){
			ThisIsFraudText		=	 true;
		}
		
		if(gameObject.name == "DesejaSairJogoTextGO"){
			ThisIsSairDoJogoText		=	 true;
		}
		
		if(gameObject.name == "DesejaVoltarAoMenuTextGO"){
			ThisIsVoltarAoMenuText		=	 true;
		}
		
		if(gameObject.name == "SimTextGO"){
			ThisIsSimText		=	 true;
		}
		
		if(gameObject.name == "NaoTextGO"){
			ThisIsNaoText		=	 true;
		}
		
		if(gameObject.name == "WarningEmailText"){
			ThisIsWarningEmailText		=	 true;
		}
		
		if(gameObject.name == "PlaceholderForgotPassword"){
			ThisIsPlaceholderForgotPassword		=	 true;
		}
		
		if(gameObject.name == "ForgetPasswordLoginUser"){
			ThisIsForgetPasswordLoginUser		=	 true;
		}
		
		if(gameObject.name == "CautionUserGO"){
			ThisIsCautionUserGO		=	 true;
		}
		
		if(gameObject.name == "PrincipalTextTypeCode"){
			ThisIsPrincipalTextTypeCode		=	 true;
		}
		
		if(gameObject.name == "PlaceholderTypeCode"){
			ThisIsPlaceholderTypeCode		=	 true;
		}
		
		if(gameObject.name == "MsgforUserTypeCode"){
			ThisIsMsgforUserTypeCode		=	 true;
		}
		
		if(gameObject.name == "RankingSwipeText"){
			ThisIsRankingSwipeText		=	 true;
		}
		
		if(gameObject.name == "PracticeSwipeText"){
			ThisIsPracticeSwipeText		=	 true;
		}
		
		if(gameObject.name == "OpcoesSwipeText"){
			ThisIsOpcoesSwipeText		=	 true;
		}
		
		if(gameObject.name == "PersonagemSwipeText"){
			ThisIsPersonagemSwipeText		=	 true;
		}
		
		// These three button names select the short title flags. The *SwipeText names above select
		// the longer descriptions of the same sections.
		if(gameObject.name == "RankingButtonGO"){
			ThisIsRankingSwipe		=	 true;
		}
		
		if(gameObject.name == "OpcoesButtonGO"){
			ThisIsOpcoesSwipe		=	 true;
		}
		
		if(gameObject.name == "PersonagemButtonGO"){
			ThisIsPersonagemSwipe		=	 true;
		}
		
		// Called last so every field it reads is already set. Without this call, the label would
		// keep its authored text until other code invokes UpdateLanguage.
		UpdateLanguage();
		
	}

	/// <summary>
	/// Applies the current SelectedLanguage to ThisText. It is public and virtual, so other code
	/// can assign SelectedLanguage and call it to relabel without a reload, and subclasses can
	/// override it. Example: an object named "SimTextGO" with stored index 1 has only ThisIsSimText
	/// on, so the Sim block writes "Yes" and every other block is skipped.
	/// </summary>
	public virtual void  UpdateLanguage (){
		
		// Each flag block stands alone, and none returns early, so the whole method is always
		// walked top to bottom.
		if(ThisIsCadastrarText == true){		
			// The three index tests are separate ifs, not else-if. Only one index can equal
			// SelectedLanguage, so at most one assignment in each block runs.
			if(SelectedLanguage == 0)	ThisText.text = "Cadastrar";
			if(SelectedLanguage == 1)	ThisText.text = "register";			
			if(SelectedLanguage == 2)	ThisText.text = "registrar";
		}
		
		if(ThisIsEntrarText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Entrar";
			if(SelectedLanguage == 1)	ThisText.text = "Login";			
			if(SelectedLanguage == 2)	ThisText.text = "acceder";
		}
		
		// The trailing ":(" emoticon is part of the literal in all three languages.
		if(ThisIsEntrarSemCadastroText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Jogar sem cadastro :(";
			if(SelectedLanguage == 1)	ThisText.text = "Play without an account :(";			
			if(SelectedLanguage == 2)	ThisText.text = "Juega sin registro :(";
		}
		
		if(ThisIsPerfilDoUsuarioText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Perfil do Usuario";
			if(SelectedLanguage == 1)	ThisText.text = "User Profile";			
			if(SelectedLanguage == 2)	ThisText.text = "Perfil de usuario";
		}
		
		if(ThisIsNomeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Nome:";
			if(SelectedLanguage == 1)	ThisText.text = "name:";			
			if(SelectedLanguage == 2)	ThisText.text = "nombre:";
		}
		
		// The limits of 4 to 11 characters here, and 4 to 8 for the password fields below, are
		// only hint text. Nothing in this class checks input length.
		if(ThisIsPlaceHolderNomeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "minimo 4 e maximo 11 caracteres";
			if(SelectedLanguage == 1)	ThisText.text = "Minimum 4 and maximum 11 characters";			
			if(SelectedLanguage == 2)	ThisText.text = "Minimo 4 y un maximo de 11 caracteres";
		}
		
		if(ThisIsSenhaText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Senha:";
			if(SelectedLanguage == 1)	ThisText.text = "Pass:";			
			if(SelectedLanguage == 2)	ThisText.text = "contrasena:";
		}
		
		if(ThisIsPlaceHolderSenhaText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "minimo 4 e maximo 8 caracteres";
			if(SelectedLanguage == 1)	ThisText.text = "Minimum 4 and maximum 8 characters";			
			if(SelectedLanguage == 2)	ThisText.text = "Minimo 4 y un maximo de 8 caracteres";
		}
		
		if(ThisIsConfirmarSenhaText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "C.Senha:";
			if(SelectedLanguage == 1)	ThisText.text = "C.Pass:";			
			if(SelectedLanguage == 2)	ThisText.text = "C. la contrasena:";
		}
		
		// This block uses the same strings as the password placeholder above, so changing one hint
		// means editing both blocks.
		if(ThisIsPlaceHolderConfirmarSenhaText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "minimo 4 e maximo 8 caracteres";
			if(SelectedLanguage == 1)	ThisText.text = "Minimum 4 and maximum 8 characters";			
			if(SelectedLanguage == 2)	ThisText.text = "Minimo 4 y un maximo de 8 caracteres";
		}
		
		// All three languages use the same word, so this block writes identical text for any index
		// from 0 to 2.
		if(ThisIsEmailText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Email:";
			if(SelectedLanguage == 1)	ThisText.text = "Email:";			
			if(SelectedLanguage == 2)	ThisText.text = "Email:";
		}
		
		if(ThisIsPlaceHolderEmailText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Digite seu email aqui";
			if(SelectedLanguage == 1)	ThisText.text = "Enter your email here";			
			if(SelectedLanguage == 2)	ThisText.text = "Deja aqui tu email";
		}
		
		if(ThisIsEntrarNaContaText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Entrar na Conta";
			if(SelectedLanguage == 1)	ThisText.text = "Login to Account";			
			if(SelectedLanguage == 2)	ThisText.text = "Entrar en su cuenta";
		}
		
		if(ThisIsPlaceHolderLoginNomeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "digite seu nome de usuario";
			if(SelectedLanguage == 1)	ThisText.text = "Enter your username";			
			if(SelectedLanguage == 2)	ThisText.text = "introduzca su nombre de usuario";
		}
		
		if(ThisIsPlaceHolderLoginSenhaText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "digite sua senha";
			if(SelectedLanguage == 1)	ThisText.text = "type your password";			
			if(SelectedLanguage == 2)	ThisText.text = "introduzca su contrasena";
		}
		
		if(ThisIsDicasText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Dicas :)";
			if(SelectedLanguage == 1)	ThisText.text = "Tips :)";			
			if(SelectedLanguage == 2)	ThisText.text = "consejos :)";
		}
		
		if(ThisIsVerRankingCompletoText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Ver Ranking completo";
			if(SelectedLanguage == 1)	ThisText.text = "See complete ranking";			
			if(SelectedLanguage == 2)	ThisText.text = "Ver la clasificacion";
		}
		
		if(ThisIsPontosToggleText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Pontos";
			if(SelectedLanguage == 1)	ThisText.text = "Points";			
			if(SelectedLanguage == 2)	ThisText.text = "Puntos";
		}
		
		// The level label appears twice, once for the toggle and once for the ranking column, with
		// identical strings. The points label does the same.
		if(ThisIsLevelToggleText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Nivel";
			if(SelectedLanguage == 1)	ThisText.text = "Level";			
			if(SelectedLanguage == 2)	ThisText.text = "Nivel";
		}
		
		if(ThisIsVitoriasToggleText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Vitorias";
			if(SelectedLanguage == 1)	ThisText.text = "Wins";			
			if(SelectedLanguage == 2)	ThisText.text = "Triunfos";
		}
		
		if(ThisIsRankingText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Ranking";
			if(SelectedLanguage == 1)	ThisText.text = "Ranking";			
			if(SelectedLanguage == 2)	ThisText.text = "Clasificacion";
		}
		
		// Index 2 writes a different abbreviation from the shared Portuguese and English "Pos".
		if(ThisIsPosText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Pos";
			if(SelectedLanguage == 1)	ThisText.text = "Pos";			
			if(SelectedLanguage == 2)	ThisText.text = "Cla";
		}
		
		if(ThisIsNameRankingText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Nome";
			if(SelectedLanguage == 1)	ThisText.text = "Name";			
			if(SelectedLanguage == 2)	ThisText.text = "Nombre";
		}
		
		if(ThisIsPontosRankingText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Pontos";
			if(SelectedLanguage == 1)	ThisText.text = "Points";			
			if(SelectedLanguage == 2)	ThisText.text = "Puntos";
		}
		
		if(ThisIsLevelRankingText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Nivel";
			if(SelectedLanguage == 1)	ThisText.text = "Level";			
			if(SelectedLanguage == 2)	ThisText.text = "Nivel";
		}
		
		// The column headers are abbreviated forms in each language and stand alone from the
		// toggle labels above.
		if(ThisIsPartidasRankingText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Part.";
			if(SelectedLanguage == 1)	ThisText.text = "Round.";			
			if(SelectedLanguage == 2)	ThisText.text = "Jueg.";
		}
		
		if(ThisIsPartidasVitoriasText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "vit.";
			if(SelectedLanguage == 1)	ThisText.text = "wins";			
			if(SelectedLanguage == 2)	ThisText.text = "Triu.";
		}
		
		if(ThisIsModoOnlineText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Modo Online";
			if(SelectedLanguage == 1)	ThisText.text = "Online Mode";			
			if(SelectedLanguage == 2)	ThisText.text = "modo multijugador";
		}
		
		if(ThisIsMultijogadorText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Multijogador";
			if(SelectedLanguage == 1)	ThisText.text = "Multiplayer";			
			if(SelectedLanguage == 2)	ThisText.text = "Multijugador";
		}
		
		if(ThisIsJogoRapidoText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Jogo Rapido";
			if(SelectedLanguage == 1)	ThisText.text = "Fast game";			
			if(SelectedLanguage == 2)	ThisText.text = "juego rapido";
		}
		
		if(ThisIsToqueAquiText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Toque na tela para iniciar";
			if(SelectedLanguage == 1)	ThisText.text = "Tap the screen to start";			
			if(SelectedLanguage == 2)	ThisText.text = "Toque la pantalla para iniciar";
		}
		
		// The long strings, like this one and the warnings further down, are written as whole
		// literals. This class sets only the content, never font size or layout.
		if(CreateUserMenu == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Clique aqui para cadastrar o seu usuario, e ter acesso a alterar skins e participar do ranking.";
			if(SelectedLanguage == 1)	ThisText.text = "Click here to register your user, and have access to change skins and participate in the ranking.";			
			if(SelectedLanguage == 2)	ThisText.text = "Haga clic aqui para registrar su usuario, y tener acceso a cambiar pieles y participar en el ranking.";
		}
		
		if(ThisIsAjustesText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Ajustes";
			if(SelectedLanguage == 1)	ThisText.text = "Settings";			
			if(SelectedLanguage == 2)	ThisText.text = "Ajustes";
		}
		
		if(ThisIsControlesText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Controles";
			if(SelectedLanguage == 1)	ThisText.text = "Joystick";			
			if(SelectedLanguage == 2)	ThisText.text = "Controles";
		}
		
		if(ThisIsVolumeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Volume";
			if(SelectedLanguage == 1)	ThisText.text = "Sounds";			
			if(SelectedLanguage == 2)	ThisText.text = "volumen";
		}
		
		if(ThisIsDoacaoMSGText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Valorize o nosso trabalho doando e receba pontos em troca :)";
			if(SelectedLanguage == 1)	ThisText.text = "Appreciate our work by donating and earn points in return :)";			
			if(SelectedLanguage == 2)	ThisText.text = "Apreciar nuestro trabajo con la donacion y ganar puntos a cambio :)";
		}
		
		// The point amounts, written with a dot as the thousands separator, are literal text
		// repeated in each language. A change of amount must be edited in all three strings, and
		// in the ads block below.
		if(ThisIsCompreUmKitText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Compre um Kit ganhe 3.000pts";
			if(SelectedLanguage == 1)	ThisText.text = "Buy a kit and win 3.000pts";			
			if(SelectedLanguage == 2)	ThisText.text = "Comprar un kit y obtener 3.000pts";
		}
		
		if(ThisIsRemoverAnunciosText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Remover anuncios 200.000pts";
			if(SelectedLanguage == 1)	ThisText.text = "Remove ads 200.000pts";			
			if(SelectedLanguage == 2)	ThisText.text = "Evitar Los Anuncios 200.000pts";
		}
		
		if(ThisIsCompartilharComAmigosText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Compartilhar com seus amigos";
			if(SelectedLanguage == 1)	ThisText.text = "Share with your friends";			
			if(SelectedLanguage == 2)	ThisText.text = "Comparte con tus amigos";
		}
		
		if(ThisIsResultadosText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Resultados";
			if(SelectedLanguage == 1)	ThisText.text = "Results";			
			if(SelectedLanguage == 2)	ThisText.text = "Resultados";
		}
		
		if(ThisIsReiniciarText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Reiniciar";
			if(SelectedLanguage == 1)	ThisText.text = "Restart";			
			if(SelectedLanguage == 2)	ThisText.text = "Reanudar";
		}
		
		if(ThisIsNovoRecordeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Novo Recorde!!!";
			if(SelectedLanguage == 1)	ThisText.text = "New Recorde!!!";			
			if(SelectedLanguage == 2)	ThisText.text = "Nuevo record!!!";
		}
		
		if(ThisIsContinuarText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Continuar";
			if(SelectedLanguage == 1)	ThisText.text = "Continue";			
			if(SelectedLanguage == 2)	ThisText.text = "Prosseguir";
		}
		
		if(ThisIsFalhaDeConexaoText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Falha de conexao...";
			if(SelectedLanguage == 1)	ThisText.text = "Connection failure...";			
			if(SelectedLanguage == 2)	ThisText.text = "Fallo en la conexion...";
		}
		
		// The warning is only displayed here. This class makes no decision about ranking or about
		// the match itself.
		if(ThisIsFraudText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "aviso: Voce esta jogando contra o seu proprio usuario, essa partida nao sera contada para o ranking...";
			if(SelectedLanguage == 1)	ThisText.text = "Warning: You are playing against your own User, not this game will be counted for ranking...";			
			if(SelectedLanguage == 2)	ThisText.text = "Advertencia: Usted esta jugando contra su propio usuario, este juego no se contara para la clasificacion...";
		}
		
		// For index 2 this prompt and the back-to-menu prompt below are the same string, so both
		// confirmations read alike in Spanish.
		if(ThisIsSairDoJogoText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Tem certeza? jogue mais :)";
			if(SelectedLanguage == 1)	ThisText.text = "Are you sure? play more :)";			
			if(SelectedLanguage == 2)	ThisText.text = "DEJAR DE JUGAR ¿ESTA SEGURO? :)";
		}
		
		if(ThisIsVoltarAoMenuText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Tem certeza? espere mais :)";
			if(SelectedLanguage == 1)	ThisText.text = "Are you sure? wait :)";			
			if(SelectedLanguage == 2)	ThisText.text = "DEJAR DE JUGAR ¿ESTA SEGURO? :)";
		}
		
		if(ThisIsSimText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Sim";
			if(SelectedLanguage == 1)	ThisText.text = "Yes";			
			if(SelectedLanguage == 2)	ThisText.text = "Si";
		}
		
		if(ThisIsNaoText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Nao";
			if(SelectedLanguage == 1)	ThisText.text = "No";			
			if(SelectedLanguage == 2)	ThisText.text = "No";
		}
		
		// In all three versions, the two newline escapes put a blank line before the closing tap
		// instruction.
		if(ThisIsWarningEmailText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "caro usuario, digite um email que voce utiliza, pois vamos enviar um codigo para validar o seu cadastro, assim voce pode participar de todos os recursos do jogo, como o multijogador, ranking e ate campeonatos promovidos. \n\n Toque Aqui para fechar";
			if(SelectedLanguage == 1)	ThisText.text = "Dear user, enter an email that you use, because we will send a code to validate your registration, so you can participate in all the features of the game, such as multiplayer and ranking. \n\n Tap here to close";			
			if(SelectedLanguage == 2)	ThisText.text = "Usuario caro, escriba un correo electrónico que utilice, porque vamos a enviar un código para validar su inscripción, para que pueda participar en todas las características del juego, tales como multijugador y clasificaciones. \n\n Toque aqui para cerrar";
		}
		
		// Index 2 reuses the Portuguese "Digite aqui" rather than a Spanish form.
		if(ThisIsPlaceholderForgotPassword == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Digite aqui";
			if(SelectedLanguage == 1)	ThisText.text = "type here";			
			if(SelectedLanguage == 2)	ThisText.text = "Digite aqui";
		}
		
		if(ThisIsForgetPasswordLoginUser == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Esqueceu a senha?";
			if(SelectedLanguage == 1)	ThisText.text = "Forgot password?";			
			if(SelectedLanguage == 2)	ThisText.text = "Olvido la contrasena?";
		}
		
		if(ThisIsCautionUserGO == true){		
			if(SelectedLanguage == 0)	ThisText.text = "usuario inativo :(";
			if(SelectedLanguage == 1)	ThisText.text = "inactive user :(";			
			if(SelectedLanguage == 2)	ThisText.text = "inactiva usuario :(";
		}
		
		if(ThisIsPrincipalTextTypeCode == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Digite o codigo recebido";
			if(SelectedLanguage == 1)	ThisText.text = "Enter the received code";			
			if(SelectedLanguage == 2)	ThisText.text = "Introduce el codigo recibido";
		}
		
		if(ThisIsPlaceholderTypeCode == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Digite o codigo recebido no email";
			if(SelectedLanguage == 1)	ThisText.text = "Enter the code you received in the email";			
			if(SelectedLanguage == 2)	ThisText.text = "Introduce el codigo recibido en el correo";
		}
		
		// The keyword players are told to type ('testar', 'test' or 'prueba') differs per
		// language. This block only shows the hint text.
		if(ThisIsMsgforUserTypeCode == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Digite o codigo recebido no email para ativar o modo multijogador, ranking e poder participar de campeonatos, ou voce pode digitar 'testar' para continuar sem ativar essas funcionalidades.";
			if(SelectedLanguage == 1)	ThisText.text = "Enter the code received in the email to activate the multiplayer mode and ranking, or you can type 'test' to continue without activating these features.";			
			if(SelectedLanguage == 2)	ThisText.text = "Introduce el codigo recibido en el correo electrónico para activar multijugador y clasificaciones, o puede escribir 'prueba' para continuar sin activar estas funciones.";
		}
		
		if(ThisIsRankingSwipeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Confira o Ranking de todos os jogadores";
			if(SelectedLanguage == 1)	ThisText.text = "Check out the Ranking of all players";			
			if(SelectedLanguage == 2)	ThisText.text = "Echa un vistazo a la clasificacion de todos los jugadores";
		}
		
		if(ThisIsPracticeSwipeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Jogue partidas rapidas e participe do ranking";
			if(SelectedLanguage == 1)	ThisText.text = "Play quick games and take part in the ranking";			
			if(SelectedLanguage == 2)	ThisText.text = "Juega rapido y participar en la clasificacion";
		}
		
		if(ThisIsOpcoesSwipeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Ajuste as configuracoes do jogo";
			if(SelectedLanguage == 1)	ThisText.text = "Adjust game settings";			
			if(SelectedLanguage == 2)	ThisText.text = "Ajustar las configuraciones del juego";
		}
		
		if(ThisIsPersonagemSwipeText == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Customize seu personagem";
			if(SelectedLanguage == 1)	ThisText.text = "Customize your character";			
			if(SelectedLanguage == 2)	ThisText.text = "Personalizar a tu personaje";
		}
		
		// These short section titles go on the button objects. For index 1 the options title
		// reuses "Settings", the same string as the settings label.
		if(ThisIsRankingSwipe == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Ranking";
			if(SelectedLanguage == 1)	ThisText.text = "Ranking";			
			if(SelectedLanguage == 2)	ThisText.text = "Classificacion";
		}
		
		if(ThisIsOpcoesSwipe == true){		
			if(SelectedLanguage == 0)	ThisText.text = "opcoes";
			if(SelectedLanguage == 1)	ThisText.text = "Settings";			
			if(SelectedLanguage == 2)	ThisText.text = "Ajustes";
		}
		
		// This is the last block in the method, so when several flags are on, its text is the one
		// that remains.
		if(ThisIsPersonagemSwipe == true){		
			if(SelectedLanguage == 0)	ThisText.text = "Personagem";
			if(SelectedLanguage == 1)	ThisText.text = "Character";			
			if(SelectedLanguage == 2)	ThisText.text = "Caracter";
		}
	}

}
