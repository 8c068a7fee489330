/*
 * Runs the online lobby over Unity's legacy Network and MasterServer API. A host registers a room
 * with the master server, and other players refresh a host list, see one entry per room and
 * connect. All peers then share player names, ready flags, mini-game and map through RPCs sent
 * every physics step. OnGUI acts on static request flags (CallCreateServer, CallRefreshHostList,
 * CallJoinServer) and clears each one after acting, while FixedUpdate does most of the syncing and
 * UI work. The server takes slot 1 and each client takes the connected count it receives on
 * joining. When Jogar turns true, StartGame fades out, copies the names into the OnlineEndGame win
 * texts and loads a loading scene chosen by mini-game name and map number.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[Serializable]
public class EVMEVEXMultiplayerManager : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from this GameObject; every NetView.RPC call in this class goes through it.
	/// </summary>
	public NetworkView NetView;
	public AudioSource MenuSource;
	public AudioClip StartGameSound;
	/// <summary>
	/// FixedUpdate starts a new StartGame coroutine each step while Jogar is true, so this guard
	/// keeps the start sound to a single play.
	/// </summary>
	public bool PlaySoundOneTime;
	 
	//------- Initialize Server ------
	 
	string typeName = "FightArenaMiniGames";
	/// <summary>
	/// Sent as the host comment in StartServer. It is set in FixedUpdate from the mini-game choice
	/// only while a CreateRoom object exists, so it stays null until then.
	/// </summary>
	string CommentOfServer;
	 
	/// <summary>
	/// Refreshed on every OnGUI call from the room-name field, falling back to "Sem nome" when the
	/// field is empty.
	/// </summary>
	public string gameName;
	public InputField InputFieldNomeSala;
	public InputField InputFieldSenha;

	/// <summary>
	/// True only during a RefreshHostList run. FixedUpdate polls hostList only while this is set
	/// and nulls it otherwise, so OnGUI's room-list code runs only inside that window.
	/// </summary>
	private bool isRefreshingHostList = false;
	private HostData[] hostList;
	 
	//------- RPC CallFunctionCall -------
	 
	[System.NonSerialized]
	public static bool CallCreateServer = false;
	/// <summary>
	/// Like CallCreateServer, these are set by other code and cleared by OnGUI after one action,
	/// and they are acted on only while this peer is neither server nor client.
	/// </summary>
	[System.NonSerialized]
	public static bool CallRefreshHostList = false;
	[System.NonSerialized]
	public static bool CallJoinServer = false;

	//------- Reduce ClientNumber ------
	 
	public bool ReduceClientNumber;

	/// <summary>
	/// Each client reports its own slot's flag to the server every step. OnPlayerDisconnected reads
	/// these flags, and functionReduceClientNumber clears all three.
	/// </summary>
	[System.NonSerialized]
	public static bool Player2Desconectou;
	[System.NonSerialized]
	public static bool Player3Desconectou;
	[System.NonSerialized]
	public static bool Player4Desconectou;
	/// <summary>
	/// Follows numOfConnectedPlayers being non-zero. OnConnectedToServer waits on it before a
	/// client takes a slot.
	/// </summary>
	public bool ReceiveClienteNumber;
	 
	//------------ Rooms ---------------
	 
	public GameObject WaitRoomGO;
	public GameObject SearchRoom;
	public GameObject ScrollBarHostListGO;
	public GameObject BotoesBackGroundGO;
	 
	public GameObject CriarGO;
	public GameObject BuscarGO;
	 
	public GameObject ServerCloseRoomGO;
	public Animator ServerCloseRoomAnim;
	public Text ServerCloseRoomText;
	 
	/// <summary>
	/// Y position for the next room entry. InstantiateServer subtracts 50 per entry, so starting
	/// from 90 the entries land at 40, -10, -60 and so on.
	/// </summary>
	public int ServerPosition = 90;
	public int ServerNewPositon;
	 
	/// <summary>
	/// Copied from EVMEVEXCreateRoomSetas.Jogadores while the CreateRoom object exists, and applied
	/// after Network.InitializeServer.
	/// </summary>
	public int MaxConnections;
	 
	[System.NonSerialized]
	public static int ServerNumber;
	/// <summary>
	/// True while a client is in a room (set in Start and OnConnectedToServer).
	/// OnDisconnectedFromServer shows its popup only when this is set, then clears it, so the
	/// message appears once per disconnect.
	/// </summary>
	[System.NonSerialized]
	public static bool ServerCloseRoom;
	 
	public Transform ServerGroup;
	 
	public GameObject EventSystemControl;
	public GameObject AtualizandoListaTextGO;
	 
	//-------------- Wait Room -----------------
	 
	public string NameP1;
	public string NameP2;
	public string NameP3;
	public string NameP4;

	/// <summary>
	/// This peer's own ready flag. FixedUpdate copies it into whichever P#Ready field matches
	/// MyClientNumber.
	/// </summary>
	public bool Ready;
	public bool P1Ready;
	public bool P2Ready;
	public bool P3Ready;
	public bool P4Ready;

	public Text P1ReadyText;
	public Text P2ReadyText;
	public Text P3ReadyText;
	public Text P4ReadyText;

	public Text JogarButtonText;

	/// <summary>
	/// Start signal. The server sends it to the other peers every step, and every peer starts
	/// StartGame while it is true.
	/// </summary>
	[System.NonSerialized]
	public static bool Jogar;
	 
	//------------ Start Game -----------
	 
	public Animator Fade;
	/// <summary>
	/// On the server this comes from EVMEVEXCreateRoomSetas.Mapa; clients receive it through the
	/// SendMapNumber RPC.
	/// </summary>
	public int MapaNumber;
	 
	public GameObject NameP2GO;
	public GameObject NameP3GO;
	public GameObject NameP4GO;
	 
	//------------ My Name --------------
	 
	public bool CallMyCoroutineOneTime;
	 
	public InputField MyNameInputField;
	[System.NonSerialized]
	public static string MyName;
	 
	public GameObject RoomNameListGO;
	/// <summary>
	/// Room entries currently in the scene. OnGUI refills this from the "Rooms" tag and compares
	/// its length with hostList to decide whether more entries are needed.
	/// </summary>
	public GameObject[] RoomNameListCountGO;
	/// <summary>
	/// While true, each OnGUI call drops the last array element and resets ServerPosition, and
	/// refilling and new entry builds are blocked.
	/// </summary>
	[System.NonSerialized]
	public static bool ResetServerListCount;
	 
	public Text RoomNameText;
	public Text NameTextP1;
	public Text NameTextP2;
	public Text NameTextP3;
	public Text NameTextP4;
	public Text NameOfMiniGameText;
	/// <summary>
	/// Picks the scene in StartGame and shows the profile button only for "Bomber Challenge".
	/// Clients receive it through SendMiniGameText.
	/// </summary>
	public string NameOfMiniGame;
	 
	//---------- Number of the Connections -----------
	 
	public int numOfConnectedPlayers;
	/// <summary>
	/// Slot number: 1 on the server, 2 to 4 on clients from the count received when joining, and 0
	/// after a client disconnects. A client moves down one slot when an earlier slot leaves.
	/// </summary>
	[System.NonSerialized]
	public static int MyClientNumber;
	 
	//------------- Conexao Text -------------
	 
	public Text ConectandoText;
	public GameObject ConectandoGO;
	public Animator ConectandoAnim;
	 
	//-------------- Chat --------------------
	 
	public GameObject ButtonChatGO;
	public GameObject ChatBackGroundGO;
	public GameObject ChatChatTextsGO;
	 
	//------------Perfil BomberChallenge-------
	 
	public GameObject OpenPerfilBomberChallengeGO;
	 
	//----------- Back To Menu ---------------
	 
	public bool BackToMenu;
	public GameObject BackToMenuGO;
	 
	public bool BackToMenuBoxIn;
	public bool BackToMenuBoxOut;
	 
	/// <summary>
	/// Returns the menu to an offline state: it points the master server and NAT facilitator at
	/// fixed endpoints, clears every win text, drops any live connection and resets the request and
	/// room flags.
	/// </summary>
	public virtual void Start () {
		 
		// These endpoints must be set before any RequestHostList, RegisterHost or Connect call,
		// because those calls use them.
		MasterServer.ipAddress = "203.0.113.10";
		MasterServer.port = 23466;
		Network.natFacilitatorIP = "203.0.113.10";
		Network.natFacilitatorPort = 50005;
		 
		OnlineEndGameFA.Player1WinText = string.Empty;
		OnlineEndGameFA.Player2WinText = string.Empty;
		OnlineEndGameFA.Player3WinText = string.Empty;
		OnlineEndGameFA.Player4WinText = string.Empty;

		OnlineEndGameDAB.Player1WinText = string.Empty;
		OnlineEndGameDAB.Player2WinText = string.Empty;

		OnlineEndGameCAF.Player1WinText = string.Empty;
		OnlineEndGameCAF.Player2WinText = string.Empty;
		OnlineEndGameCAF.Player3WinText = string.Empty;
		OnlineEndGameCAF.Player4WinText = string.Empty;

		OnlineEndGameOLY.Player1WinText = string.Empty;
		OnlineEndGameOLY.Player2WinText = string.Empty;
		OnlineEndGameOLY.Player3WinText = string.Empty;
		OnlineEndGameOLY.Player4WinText = string.Empty;
		 
		OnlineEndGameCAW.Player1WinText = string.Empty;
		OnlineEndGameCAW.Player2WinText = string.Empty;
		 
		OnlineEndGameBOC.Player1WinText = string.Empty;
		OnlineEndGameBOC.Player2WinText = string.Empty;
		OnlineEndGameBOC.Player3WinText = string.Empty;
		OnlineEndGameBOC.Player4WinText = string.Empty;
		 
		OnlineEndGameSOC.Player1WinText = string.Empty;
		OnlineEndGameSOC.Player2WinText = string.Empty;
		OnlineEndGameSOC.Player3WinText = string.Empty;
		OnlineEndGameSOC.Player4WinText = string.Empty;
		 
		// NetView and MenuSource are looked up here, so the RPC and sound calls depend on Start
		// having run.
		NetView = GetComponent<NetworkView>();
		MenuSource = (AudioSource)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
		 
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		 
		Player2Desconectou = false;
		Player3Desconectou = false;
		Player4Desconectou = false;
		 
		// A server also unregisters from the master server, so its room no longer shows up in
		// other players' lists.
		if (Network.isServer){
			Network.Disconnect();
			MasterServer.UnregisterHost();
		}
		if (Network.isClient)
			Network.Disconnect();
		 
		Ready = false;
		 
		ResetServerListCount = false;
		 
		// Set true so a disconnect popup can show. OnConnectedToServer sets it again on each new
		// join.
		ServerCloseRoom = true;
		 
		CallCreateServer = false;
		CallRefreshHostList = false;
		CallJoinServer = false;
	}

	public virtual void CallReady(){
		Ready = true;
	}
	 
	/// <summary>
	/// Unity calls OnGUI one or more times per frame, so every block here can run several times
	/// within a single frame.
	/// </summary>
	public virtual void OnGUI (){
		 
		// Trims one element per call while the reset is active. An empty array is left alone.
		if(ResetServerListCount){
			if(RoomNameListCountGO.Length > 0){
				Array.Resize(ref RoomNameListCountGO,RoomNameListCountGO.Length - 1);
				ServerPosition = 90;
			}
		}
		 
		if(!string.IsNullOrEmpty(InputFieldNomeSala.text))
			gameName = InputFieldNomeSala.text;
		else
			gameName = "Sem nome";
		 
		// Requests are handled only while offline, so a connected peer can neither start a server
		// nor join a host.
		if(!Network.isClient && !Network.isServer){
			if(CallCreateServer){
				StartServer(); 
				CallCreateServer = false;
			}
			if(CallRefreshHostList){
				StartCoroutine(RefreshHostList());
				CallRefreshHostList = false;
				print("Call Refresh Host List");
			}
			// hostList is non-null only during a refresh window (see FixedUpdate). More than four
			// listed hosts turn on the scrollbar.
			if(hostList != null){
				if(MasterServer.PollHostList().Length > 4)
					ScrollBarHostListGO.SetActive(true);
				else
					ScrollBarHostListGO.SetActive(false);
				 
				for(int i = 0; i < hostList.Length; i++){
					 
					if(GameObject.Find("RoomName(Clone)") && !ResetServerListCount)
						RoomNameListCountGO = GameObject.FindGameObjectsWithTag("Rooms");
					 
					// A build starts only if entries are fewer than hosts, the search screen
					// exists, no build is running and the master server has hosts.
					// CallMyCoroutineOneTime blocks a second build until the first finishes.
					if((RoomNameListCountGO.Length < hostList.Length) && !ResetServerListCount && GameObject.Find("SearchRoom") && !CallMyCoroutineOneTime && MasterServer.PollHostList().Length > 0)
					StartCoroutine(InstantiateServer());
					 
					// The flag is cleared after the first join, so one request connects once, to
					// the host at the index the loop is on when it sees the flag.
					if(CallJoinServer){
						print("Call Join server");
						JoinServer(hostList[i]); 
						CallJoinServer = false;
					}
				}
			}
			 
		}
	}
	 
	/// <summary>
	/// Unity calls this when a connection attempt fails. The menu buttons come back at once, and
	/// the popup appears 0.5 s later, stays for 2 s, plays its "Out" animation and hides 0.5 s
	/// after that.
	/// </summary>
	public virtual IEnumerator OnFailedToConnect (NetworkConnectionError error){
		Debug.Log("Could not connect to server: " + error);
		ServerCloseRoomText.text = "Sala esta cheia procure outra.";
		ServerCloseRoomText.text = "Senha incorreta."; 
		ServerCloseRoomText.text = "Nao foi possivel conectar a sala.";
		BotoesBackGroundGO.SetActive(true);
		CriarGO.SetActive(true);
		BuscarGO.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		ServerCloseRoomGO.SetActive(true);
		yield return new WaitForSeconds(2);
		ServerCloseRoomAnim.SetTrigger("Out");
		yield return new WaitForSeconds(0.5f);
		ServerCloseRoomGO.SetActive(false);
	}
	 
	//----------------- Criar Server -------------------
	 
	void StartServer (){ 
		// Called only from OnGUI while offline. An empty password field sets an empty incoming
		// password, which clears a password left by an earlier room.
		print("Chamou aqui"); 
		 
		// An empty field clears the password an earlier room left behind.
		if(!string.IsNullOrEmpty(InputFieldSenha.text))
			Network.incomingPassword = InputFieldSenha.text;
		else
			Network.incomingPassword = string.Empty;
		 
		// Listens on port 25000 for up to 5 connections and uses NAT punch-through when the
		// machine has no public address. The host is registered with the master server only after
		// the server is initialized.
		Network.InitializeServer(5, 25000, !Network.HavePublicAddress());
		MasterServer.RegisterHost(typeName, gameName, CommentOfServer);
		 
		// Overrides the connection limit passed above with the room-size choice.
		Network.maxConnections = MaxConnections;
	}
	 
	/// <summary>
	/// The server takes slot 1 through MyServer once initialization succeeds.
	/// </summary>
	public virtual void OnServerInitialized() {
		MyServer();
	}
	 
	/// <summary>
	/// Setting maxConnections to 0 stops new players from joining once a match starts. This
	/// coroutine can run several times in parallel, because FixedUpdate starts it every step while
	/// Jogar is true.
	/// </summary>
	public virtual IEnumerator StartGame(){
		 
		if(Network.isServer)
		Network.maxConnections = 0;
		 
		if(PlaySoundOneTime == false){
			MenuSource.PlayOneShot(StartGameSound);
			PlaySoundOneTime = true;
		}

		Fade.SetTrigger("FadeOut");
		// The names are copied after the 2 s fade, so the values in place at that moment are the
		// ones the end-game screens show.
		yield return new WaitForSeconds(2);
		 
		OnlineEndGameFA.Player1WinText = NameP1;
		OnlineEndGameFA.Player2WinText = NameP2;
		OnlineEndGameFA.Player3WinText = NameP3;
		OnlineEndGameFA.Player4WinText = NameP4;
		 
		OnlineEndGameDAB.Player1WinText = NameP1;
		OnlineEndGameDAB.Player2WinText = NameP2;
		 
		OnlineEndGameCAF.Player1WinText = NameP1;
		OnlineEndGameCAF.Player2WinText = NameP2;
		OnlineEndGameCAF.Player3WinText = NameP3;
		OnlineEndGameCAF.Player4WinText = NameP4;
		 
		OnlineEndGameOLY.Player1WinText = NameP1;
		OnlineEndGameOLY.Player2WinText = NameP2;
		OnlineEndGameOLY.Player3WinText = NameP3;
		OnlineEndGameOLY.Player4WinText = NameP4;
		 
		OnlineEndGameCAW.Player1WinText = NameP1;
		OnlineEndGameCAW.Player2WinText = NameP2;
		 
		OnlineEndGameBOC.Player1WinText = NameP1;
		OnlineEndGameBOC.Player2WinText = NameP2;
		OnlineEndGameBOC.Player3WinText = NameP3;
		OnlineEndGameBOC.Player4WinText = NameP4;
		 
		OnlineEndGameSOC.Player1WinText = NameP1;
		OnlineEndGameSOC.Player2WinText = NameP2;
		OnlineEndGameSOC.Player3WinText = NameP3;
		OnlineEndGameSOC.Player4WinText = NameP4;
		 
		// The loading-scene index is the map number minus one. For example, MapaNumber 3 with
		// "Fight Arena" sets LoadingScreen.SceneNumber to 2 and loads "LoadingScreen1". A pair not
		// listed here loads no scene.
		if(MapaNumber == 1 && NameOfMiniGame == "Fight Arena"){
			LoadingScreen.SceneNumber = 0;
			Application.LoadLevel("LoadingScreen1");
		} 
		if(MapaNumber == 2 && NameOfMiniGame == "Fight Arena"){
			LoadingScreen.SceneNumber = 1;
			Application.LoadLevel("LoadingScreen1");
		} 
		if(MapaNumber == 3 && NameOfMiniGame == "Fight Arena"){
			LoadingScreen.SceneNumber = 2;
			Application.LoadLevel("LoadingScreen1");
		} 
		if(MapaNumber == 4 && NameOfMiniGame == "Fight Arena"){
			LoadingScreen.SceneNumber = 3;
			Application.LoadLevel("LoadingScreen1");
		} 
		if(MapaNumber == 5 && NameOfMiniGame == "Fight Arena"){
			LoadingScreen.SceneNumber = 4;
			Application.LoadLevel("LoadingScreen1");
		} 
		if(MapaNumber == 6 && NameOfMiniGame == "Fight Arena"){
			LoadingScreen.SceneNumber = 5;
			Application.LoadLevel("LoadingScreen1");
		} 
		 
		if(MapaNumber == 1 && NameOfMiniGame == "Danger Bridge"){
			LoadingScreen2.SceneNumber = 0;
			Application.LoadLevel("LoadingScreen2");
		} 
		if(MapaNumber == 2 && NameOfMiniGame == "Danger Bridge"){
			LoadingScreen2.SceneNumber = 1;
			Application.LoadLevel("LoadingScreen2");
		} 

		if(MapaNumber == 1 && NameOfMiniGame == "Olympic Race"){
			LoadingScreen3.SceneNumber = 0;
			Application.LoadLevel("LoadingScreen3");
		} 
		 
		if(MapaNumber == 1 && NameOfMiniGame == "Capture Flag"){
			LoadingScreen4.SceneNumber = 0;
			Application.LoadLevel("LoadingScreen4");
		} 
		if(MapaNumber == 2 && NameOfMiniGame == "Capture Flag"){
			LoadingScreen4.SceneNumber = 1;
			Application.LoadLevel("LoadingScreen4");
		} 

		if(MapaNumber == 1 && NameOfMiniGame == "Cannon War"){
			LoadingScreen5.SceneNumber = 0;
			Application.LoadLevel("LoadingScreen5");
		} 

		if(MapaNumber == 1 && NameOfMiniGame == "Bomber Challenge"){
			LoadingScreen6.SceneNumber = 0;
			Application.LoadLevel("LoadingScreen6");
		} 

		if(MapaNumber == 1 && NameOfMiniGame == "Soccer Funny"){
			LoadingScreen7.SceneNumber = 0;
			Application.LoadLevel("LoadingScreen7");
		} 
	}
	 
	/// <summary>
	/// Escape opens the back-to-menu box only while offline and only if the box is not already
	/// open. BackToMenuBoxIn makes FixedUpdate grow it.
	/// </summary>
	public virtual void Update() {
		if(Input.GetKeyDown(KeyCode.Escape) && BackToMenu == false && Network.isClient == false && Network.isServer == false){
			BackToMenu = true;
			BackToMenuGO.SetActive(true);
			BackToMenuBoxIn = true;
		}
	}
	 
	/// <summary>
	/// Runs every physics step and keeps all lobby state in sync. The order matters: ready flags
	/// are pushed before names, and the count RPC goes out last.
	/// </summary>
	public virtual void FixedUpdate() {
		 
		if(NameOfMiniGame == "Bomber Challenge")
			OpenPerfilBomberChallengeGO.SetActive(true);
		else
			OpenPerfilBomberChallengeGO.SetActive(false);
		 
		// numOfConnectedPlayers arrives from the server's NumberOfConnectedPlayers RPC, so a
		// non-zero value means the client has heard from the server.
		if(numOfConnectedPlayers == 0)
			ReceiveClienteNumber = false;
		else
			ReceiveClienteNumber = true;
		 
		print(Player2Desconectou);
		print(MyClientNumber);
		 
		MyName = MyNameInputField.text;
		 
		if(Jogar)
			StartCoroutine(StartGame());
		 
		// RPCMode.OthersBuffered keeps the call in the buffer, so players who join later also
		// receive it.
		if(Network.isServer)
			NetView.RPC("CallStartGame", RPCMode.OthersBuffered, Jogar);
		 
		if(Network.isClient)
			CallStartGame(Jogar);
		 
		// The server counts itself as a player, so numOfConnectedPlayers is connections + 1 (two
		// clients give 3). The button reads "Jogar" only when every occupied slot is ready. For
		// example, with 2 connections and P3Ready false it reads "Espere".
		if(Ready){
			if(Network.isClient)
				JogarButtonText.text = "Espere";
			 
			if(Network.isServer){
				 
				numOfConnectedPlayers = Network.connections.Length + 1; 
				 
				if(Network.connections.Length == 0)
					JogarButtonText.text = "Espere";
				if(Network.connections.Length == 1 && P1Ready && P2Ready)
					JogarButtonText.text = "Jogar";
				if(Network.connections.Length == 1 && P1Ready && !P2Ready)
					JogarButtonText.text = "Espere";
				if(Network.connections.Length == 2 && P1Ready && P2Ready && P3Ready)
					JogarButtonText.text = "Jogar";
				if(Network.connections.Length == 2 && P1Ready && !(P2Ready && P3Ready))
					JogarButtonText.text = "Espere";
				if(Network.connections.Length == 3 && P1Ready && P2Ready && P3Ready && P4Ready)
					JogarButtonText.text = "Jogar";
				if(Network.connections.Length == 3 && P1Ready && !(P2Ready && P3Ready && P4Ready))
					JogarButtonText.text = "Espere";
				 
			}
		}
		// A client that is not ready yet sees "Jogar" on the button it uses to mark itself ready.
		if(!Ready && Network.isClient)
			JogarButtonText.text = "Jogar";
		 
		if(P1Ready)
			P1ReadyText.text = "Pronto";
		else
			P1ReadyText.text = "Aguardando";
		 
		if(P2Ready)
			P2ReadyText.text = "Pronto";
		else
			P2ReadyText.text = "Aguardando";
		 
		if(P3Ready)
			P3ReadyText.text = "Pronto";
		else
			P3ReadyText.text = "Aguardando";
		 
		if(P4Ready)
			P4ReadyText.text = "Pronto";
		else
			P4ReadyText.text = "Aguardando";
		 
		//----------- SERVIDOR ------------
		if(Network.isServer){
			// The server forces its own Ready on every step, so P1Ready is always true on the
			// server and is broadcast that way.
			Ready = true;
			 
			if(Ready)
				P1Ready = true;
			else
				P1Ready = false;
			 
			NetView.RPC("CheckP1Ready", RPCMode.OthersBuffered, P1Ready);
			CheckP2Ready(P2Ready);
			CheckP3Ready(P3Ready);
			CheckP4Ready(P4Ready);
			}
		 
		//------------- CLIENTE ------------
		if(Network.isClient){
			// Each client pushes only its own slot's flag to the others and keeps the other three
			// as received.
			if(MyClientNumber == 2){
				if(Ready)
					P2Ready = true;
				else
					P2Ready = false;
				 
				NetView.RPC("CheckP2Ready", RPCMode.OthersBuffered, P2Ready);
				CheckP1Ready(P1Ready);
				CheckP3Ready(P3Ready);
				CheckP4Ready(P4Ready);
			}
			 
			if(MyClientNumber == 3){
				if(Ready)
					P3Ready = true;
				else
					P3Ready = false;
				 
				NetView.RPC("CheckP3Ready", RPCMode.OthersBuffered, P3Ready);
				CheckP1Ready(P1Ready);
				CheckP2Ready(P2Ready);
				CheckP4Ready(P4Ready);
			}
			 
			if(MyClientNumber == 4){
				if(Ready)
					P4Ready = true;
				else
					P4Ready = false;
				 
				NetView.RPC("CheckP4Ready", RPCMode.OthersBuffered, P4Ready);
				CheckP1Ready(P1Ready);
				CheckP2Ready(P2Ready);
				CheckP3Ready(P3Ready);
			}
		}
		 
		// While the room-creation panel exists, the settings are re-read every step. MiniGames 1
		// to 7 map to a short comment code and a display name: for example, 4 gives "CAF" and
		// "Capture Flag". Any other value keeps the previous choice.
		if(GameObject.Find("CreateRoom")){
			MaxConnections = EVMEVEXCreateRoomSetas.Jogadores;
			 
			if(EVMEVEXCreateRoomSetas.MiniGames == 1){
				CommentOfServer = "FA";
				NameOfMiniGame = "Fight Arena";
			}
			if(EVMEVEXCreateRoomSetas.MiniGames == 2){
				CommentOfServer = "DAB";
				NameOfMiniGame = "Danger Bridge";
			}
			 
			if(EVMEVEXCreateRoomSetas.MiniGames == 3){
				CommentOfServer = "OLY";
				NameOfMiniGame = "Olympic Race";
			}
			 
			if(EVMEVEXCreateRoomSetas.MiniGames == 4){
				CommentOfServer = "CAF";
				NameOfMiniGame = "Capture Flag";
			}
			 
			if(EVMEVEXCreateRoomSetas.MiniGames == 5){
				CommentOfServer = "CAW";
				NameOfMiniGame = "Cannon War";
			}
			 
			if(EVMEVEXCreateRoomSetas.MiniGames == 6){
				CommentOfServer = "BOC";
				NameOfMiniGame = "Bomber Challenge";
			}
			 
			if(EVMEVEXCreateRoomSetas.MiniGames == 7){
				CommentOfServer = "SOC";
				NameOfMiniGame = "Soccer Funny";
			}
		}
		 
		// Leaving the search screen ends the polling window, which also nulls hostList below.
		if(!GameObject.Find("SearchRoom"))
		isRefreshingHostList = false;
		 
		if(isRefreshingHostList)
			hostList = MasterServer.PollHostList();
		else
			hostList = null;
		 
		// When the master server reports no hosts, every "Rooms" entry is destroyed so no stale
		// rooms stay listed.
		if(GameObject.Find("SearchRoom") && MasterServer.PollHostList().Length == 0){
			 
			GameObject[] SR = null;
			if(GameObject.FindGameObjectWithTag("Rooms")){
					SR = GameObject.FindGameObjectsWithTag("Rooms");
					for (int i=0; i < SR.Length; i++){
					Destroy(SR[i]);
				}
			}
		}
		 
		// Starts a new coroutine each step while the flag is set. Each coroutine clears the flag
		// after 0.1 s.
		if(ReduceClientNumber)
			StartCoroutine (functionReduceClientNumber());
		 
		// The server rebroadcasts the mini-game name and map number every step, so clients always
		// show the current room settings.
		if(Network.isServer){
			NameOfMiniGameText.text = NameOfMiniGame;
			NetView.RPC("SendMiniGameText", RPCMode.OthersBuffered, NameOfMiniGame);
			 
			MapaNumber = EVMEVEXCreateRoomSetas.Mapa;
			NetView.RPC("SendMapNumber", RPCMode.OthersBuffered, MapaNumber);
			 
			// The connection count decides how many name slots are shown. Slots above it are
			// emptied so that names left by departed players disappear, and the chat button
			// appears only when someone else is connected.
			if(Network.connections.Length == 0){
				NameP2 = string.Empty;
				NameP3 = string.Empty;
				NameP4 = string.Empty;
				 
				NameP2GO.SetActive(false);
				NameP3GO.SetActive(false);
				NameP4GO.SetActive(false);
				 
				P3Ready = false;
				P4Ready = false;
				ButtonChatGO.SetActive(false);
			}else
				ButtonChatGO.SetActive(true);
			 
			if(Network.connections.Length == 1){
				NameP3 = string.Empty;
				NameP4 = string.Empty;
				 
				NameP2GO.SetActive(true);
				NameP3GO.SetActive(false);
				NameP4GO.SetActive(false);
				 
				MyOnlineNameP2(NameP2);
				 
				P3Ready = false;
				P4Ready = false;
			}
			 
			if(Network.connections.Length == 2){
				NameP4 = string.Empty;
				 
				NameP2GO.SetActive(true);
				NameP3GO.SetActive(true);
				NameP4GO.SetActive(false);
				 
				MyOnlineNameP2(NameP2);
				MyOnlineNameP3(NameP3);
				 
				P4Ready = false;
			}
			 
			if(Network.connections.Length == 3){
				NameP2GO.SetActive(true);
				NameP3GO.SetActive(true);
				NameP4GO.SetActive(true);
				 
				MyOnlineNameP2(NameP2);
				MyOnlineNameP3(NameP3);
				MyOnlineNameP4(NameP4);
			}
		}
		 
		if(Network.isClient){
			 
			ButtonChatGO.SetActive(true);
			 
			SendMiniGameText(NameOfMiniGame);
			 
			NameOfMiniGameText.text = NameOfMiniGame;
			 
			SendMapNumber(MapaNumber);
			 
			// When told to reduce, a client in slot 3 or 4 moves down one slot (3 becomes 2 after
			// slot 2 leaves), and the flag is cleared so this happens only once. Slot 2 never
			// moves down.
			if (ReduceClientNumber && MyClientNumber > 2){
				MyClientNumber--;
				ReduceClientNumber = false;
			}
			CallReduceClientNumber(ReduceClientNumber);
			 
			// The client shows name slots from the count it received from the server; a count of 1
			// means only the server is in the room.
			if(numOfConnectedPlayers == 1){
				NameP1 = string.Empty;
				NameP2 = string.Empty;
				NameP3 = string.Empty;
				NameP4 = string.Empty;
			}
			 
			if(numOfConnectedPlayers == 2){
				NameP3 = string.Empty;
				NameP4 = string.Empty;
				 
				NameP2GO.SetActive(true);
				NameP3GO.SetActive(false);
				NameP4GO.SetActive(false);
			}
			 
			if(numOfConnectedPlayers == 3){
				NameP4 = string.Empty;
				 
				NameP2GO.SetActive(true);
				NameP3GO.SetActive(true);
				NameP4GO.SetActive(false);
			}
			 
			if(numOfConnectedPlayers == 4){
				NameP2GO.SetActive(true);
				NameP3GO.SetActive(true);
				NameP4GO.SetActive(true);
			}
		}
		 
		if(Network.isServer){
			if(MyClientNumber == 1){
				// The server writes its own name each step and sends it only when at least one
				// client is connected to receive it.
				NameP1 = MyNameInputField.text;
				NameTextP1.text = NameP1;
				if(Network.connections.Length > 0)
					NetView.RPC("MyOnlineNameP1", RPCMode.OthersBuffered, NameP1);
			}
		}
		 
		if(Network.isClient){
			if(MyClientNumber == 2){
				// Each client fills its own slot from the name field, broadcasts it, and reports
				// its disconnect flag to the server alone.
				NameP2 = MyNameInputField.text;
				NameTextP2.text = NameP2;
				NetView.RPC("MyOnlineNameP2", RPCMode.OthersBuffered, NameP2);
				NetView.RPC("CallPlayer2Desconectou", RPCMode.Server, Player2Desconectou);
				MyOnlineNameP1(NameP1);
				MyOnlineNameP3(NameP3);
				MyOnlineNameP4(NameP4);
			}
			if(MyClientNumber == 3){
				NameP3 = MyNameInputField.text;
				NameTextP3.text = NameP3;
				NetView.RPC("MyOnlineNameP3", RPCMode.OthersBuffered, NameP3);
				NetView.RPC("CallPlayer3Desconectou", RPCMode.Server, Player3Desconectou);
				MyOnlineNameP1(NameP1);
				MyOnlineNameP2(NameP2);
				MyOnlineNameP4(NameP4); 
			}
			if(MyClientNumber == 4){
				NameP4 = MyNameInputField.text;
				NameTextP4.text = NameP4;
				NetView.RPC("MyOnlineNameP4", RPCMode.OthersBuffered, NameP4); 
				NetView.RPC("CallPlayer4Desconectou", RPCMode.Server, Player4Desconectou);
				MyOnlineNameP1(NameP1);
				MyOnlineNameP2(NameP2);
				MyOnlineNameP3(NameP3);
			}
		}
		 
		// Sent unbuffered with RPCMode.Others, so only the clients connected at that moment
		// receive it. A new client depends on this to leave its wait loop in OnConnectedToServer.
		if(Network.isServer)
			NetView.RPC("NumberOfConnectedPlayers", RPCMode.Others, numOfConnectedPlayers);
		 
		if(BackToMenuBoxIn){
			 
			if(BackToMenuGO.transform.localScale.x < 1 && BackToMenuGO.transform.localScale.y < 1){
				// Grows the box by 5 units per second on each axis until it reaches 1; starting
				// from 0 this takes about 0.2 s.
				BackToMenuGO.transform.localScale = new Vector3(BackToMenuGO.transform.localScale.x + (5 * Time.deltaTime), BackToMenuGO.transform.localScale.y + (5 * Time.deltaTime), BackToMenuGO.transform.localScale.z);
			}else
				BackToMenuBoxIn = false;
		}
		 
		if(BackToMenuBoxOut){
			 
			// Shrinks the box at the same rate until one axis reaches 0.
			if(BackToMenuGO.transform.localScale.x > 0 && BackToMenuGO.transform.localScale.y > 0){
				BackToMenuGO.transform.localScale = new Vector3(BackToMenuGO.transform.localScale.x - (5 * Time.deltaTime), BackToMenuGO.transform.localScale.y - (5 * Time.deltaTime), BackToMenuGO.transform.localScale.z);
			}else
				BackToMenuBoxOut = false;
		}
	}
	 
	/// <summary>
	/// On the server, names in slots above the remaining connection count are cleared. On a client,
	/// slot, count and kick number are reset, a popup explains the reason, the menu comes back and
	/// all names and ready flags are cleared.
	/// </summary>
	public virtual void OnDisconnectedFromServer(NetworkDisconnection info){
		bool KickPlayerNot = true;
		if(Network.isServer){
			Ready = false;
			if(Network.connections.Length == 1){
				NameP2 = string.Empty;
				NameP3 = string.Empty;
				NameP4 = string.Empty;
			}
			if(Network.connections.Length == 2){
				NameP3 = string.Empty;
				NameP4 = string.Empty;
			}
			if(Network.connections.Length == 3){
				NameP4 = string.Empty;
			}
		}
		 
		if(Network.isClient){
			 
			Ready = false;
			KickPlayerManager.PlayerKickNumber = 0;
			MyClientNumber = 0;
			numOfConnectedPlayers = 0;
			 
			// KickPlayerNot is true, so these two checks split on KickPlayerManager.KickPlayer:
			// false gives the room-closed message and true gives the removed-from-room message.
			if(ServerCloseRoom && !KickPlayerManager.KickPlayer){
				ServerCloseRoomText.text = "O servidor fechou a sala.";
				StartCoroutine(ServerCloseRoomCoroutine());
			}
			 
			if(ServerCloseRoom && KickPlayerManager.KickPlayer == KickPlayerNot){
				ServerCloseRoomText.text = "Voce foi retirado da sala.";
				StartCoroutine(ServerCloseRoomCoroutine());
			}
			 
			BotoesBackGroundGO.SetActive(true);
			CriarGO.SetActive(true);
			BuscarGO.SetActive(true);
			 
			ConectandoGO.SetActive(false);
			WaitRoomGO.SetActive(false);
			 
			ChatBackGroundGO.SetActive(false);
			ChatChatTextsGO.SetActive(false);
			 
			ServerCloseRoom = false;
			 
			NameP1 = string.Empty;
			NameP2 = string.Empty;
			NameP3 = string.Empty;
			NameP4 = string.Empty;
			 
			Ready = false;
			P1Ready = false;
			P2Ready = false;
			P3Ready = false;
			P4Ready = false;
		}
	}
	 
	/// <summary>
	/// Runs on the server when a client drops. If KickPlayerManager.PlayerKickNumber is 4, slot 4
	/// is marked as the one leaving. After 0.1 s the clients are told to shift slots down unless
	/// slot 4 left, since nobody sits above slot 4.
	/// </summary>
	public virtual IEnumerator OnPlayerDisconnected(NetworkPlayer networkPlayer){
		if(Network.isServer){
			 
			CallPlayer2Desconectou(Player2Desconectou);
			CallPlayer3Desconectou(Player3Desconectou);

			if(KickPlayerManager.PlayerKickNumber != 4)
				CallPlayer4Desconectou(Player4Desconectou);
			else
				Player4Desconectou = true;

			yield return new WaitForSeconds(0.1f);
			 
			if(!Player4Desconectou){
				ReduceClientNumber = true;
				NetView.RPC("CallReduceClientNumber", RPCMode.Others, ReduceClientNumber);
			}
		}
		// Removing the player's buffered RPCs stops them from being replayed to players who join
		// later.
		Network.RemoveRPCs(networkPlayer);
		Network.DestroyPlayerObjects(networkPlayer);
	} 
	 
	/// <summary>
	/// A new request is sent only if no refresh window is open. The window lasts 10 s, after which
	/// the input lock set by InstantiateServer is lifted and the entries are moved under
	/// ServerGroup.
	/// </summary>
	IEnumerator RefreshHostList(){
		if (!isRefreshingHostList){
			isRefreshingHostList = true;
			MasterServer.RequestHostList(typeName);
		}
		yield return new WaitForSeconds(10);
		AtualizandoListaTextGO.SetActive(false);
		EventSystemControl.SetActive(true);
		 
		GameObject[] SR = null;
		if(GameObject.FindGameObjectWithTag("Rooms")){
			SR = GameObject.FindGameObjectsWithTag("Rooms");
			for (int i=0; i < SR.Length; i++){
				SR[i].transform.parent = ServerGroup;
			}
		}
		 
		// Closing the window makes FixedUpdate null hostList, which stops OnGUI from building or
		// joining.
		isRefreshingHostList = false;
	}
	 
	void JoinServer (HostData hostData){
		Network.Connect(hostData);
	}
	 
	/// <summary>
	/// Unity calls this on the client. The client waits, one frame at a time, until the server's
	/// count RPC makes numOfConnectedPlayers non-zero, then MyServer turns that count into a slot.
	/// </summary>
	public virtual IEnumerator OnConnectedToServer(){
		 
		if(Network.isServer)
			Ready = true;
		 
		if(Network.isClient){
			 
			ServerCloseRoom = true;
			 
			ConectandoText.text = "Conectando a sala...";
			ConectandoGO.SetActive(true);
			 
			Player2Desconectou = false;
			Player3Desconectou = false;
			Player4Desconectou = false;
			 
			while(!ReceiveClienteNumber)
			yield return null;
			 
			NumberOfConnectedPlayers(numOfConnectedPlayers);
			ConectandoText.text = "Connectado";
			ConectandoAnim.SetTrigger("Conectado");
			 
			print("Eu Sou o jogador " + numOfConnectedPlayers);
		}
		yield return new WaitForSeconds(0.05f);
		ConectandoGO.SetActive(false);
		ConectandoText.text = "Conectando a sala...";
		ConectandoAnim.ResetTrigger("Conectado");
		MyServer();
	}
	 
	public virtual void OnPlayerConnected(NetworkPlayer player){}
	 
	/// <summary>
	/// Slot mapping: the server is 1, and a client takes the count it received. For example, a
	/// server plus one existing client gives 3, so the new client becomes slot 3. A count of 1
	/// leaves the slot as it was.
	/// </summary>
	public virtual void MyServer(){
		if(Network.isServer){
			MyClientNumber = 1;
			 
			NameTextP1.text = NameP1;
		}
		if(Network.isClient){
			WaitRoomGO.SetActive(true);
			SearchRoom.SetActive(false);
			if(numOfConnectedPlayers == 2){
				MyClientNumber = 2;
			}	 
			if(numOfConnectedPlayers == 3){
				MyClientNumber = 3;
			}
			if(numOfConnectedPlayers == 4){
				MyClientNumber = 4;
			}
		}
	}
	 
	/// <summary>
	/// Each [RPC] method only stores its argument. Remote peers call these through NetView.RPC, and
	/// FixedUpdate and OnPlayerDisconnected also call some of them directly.
	/// </summary>
	[RPC]
	public virtual void CallPlayer2Desconectou(bool NewPlayer2Desconectou){
		Player2Desconectou = NewPlayer2Desconectou;
	}

	[RPC]
	public virtual void CallPlayer3Desconectou(bool NewPlayer3Desconectou){
		Player3Desconectou = NewPlayer3Desconectou;
	}
	 
	[RPC]
	public virtual void CallPlayer4Desconectou(bool NewPlayer4Desconectou){
		Player4Desconectou = NewPlayer4Desconectou;
	}
	 
	[RPC]
	public virtual void SendMiniGameText(string NewNameOfMiniGame){
		NameOfMiniGame = NewNameOfMiniGame;
	}
	 
	[RPC]
	public virtual void SendMapNumber(int NewMapaNumber){
		MapaNumber = NewMapaNumber;
	}
	 
	[RPC]
	public virtual void NumberOfConnectedPlayers(int NewnumOfConnectedPlayers){
		numOfConnectedPlayers = NewnumOfConnectedPlayers;
	}
	 
	/// <summary>
	/// Unlike the plain setters, the name RPCs also update the on-screen label.
	/// </summary>
	[RPC]
	public virtual void MyOnlineNameP1(string NewNameP1){
		NameP1 = NewNameP1;
		NameTextP1.text = NameP1;
	}
	 
	[RPC]
	public virtual void MyOnlineNameP2(string NewNameP2){
		NameP2 = NewNameP2;
		NameTextP2.text = NameP2;
	}
	 
	[RPC]
	public virtual void MyOnlineNameP3(string NewNameP3){
		NameP3 = NewNameP3;
		NameTextP3.text = NameP3;
	}
	 
	[RPC]
	public virtual void MyOnlineNameP4(string NewNameP4){
		NameP4 = NewNameP4;
		NameTextP4.text = NameP4;
	}
	 
	/// <summary>
	/// Sent by the server after a client leaves; FixedUpdate on each client then applies the slot
	/// shift.
	/// </summary>
	[RPC]
	public virtual void CallReduceClientNumber(bool NewReduceClientNumber){
		ReduceClientNumber = NewReduceClientNumber;
	}
	 
	[RPC]
	public virtual void CheckP1Ready(bool NewP1Ready){
		P1Ready = NewP1Ready;
	}
	 
	[RPC]
	public virtual void CheckP2Ready(bool NewP2Ready){
		P2Ready = NewP2Ready;
	}
	 
	[RPC]
	public virtual void CheckP3Ready(bool NewP3Ready){
		P3Ready = NewP3Ready;
	}
	 
	[RPC]
	public virtual void CheckP4Ready(bool NewP4Ready){
		P4Ready = NewP4Ready;
	}
	 
	/// <summary>
	/// Receives the server's start signal; FixedUpdate starts StartGame while it stays true.
	/// </summary>
	[RPC]
	public virtual void CallStartGame(bool NewJogar){
		Jogar = NewJogar;
	}
	 
	/// <summary>
	/// Same popup timing as a failed connection. Afterwards the kick flags are cleared so the next
	/// disconnect is reported as a closed room unless the player is kicked again.
	/// </summary>
	public virtual IEnumerator ServerCloseRoomCoroutine(){
		yield return new WaitForSeconds(0.5f);
		ServerCloseRoomGO.SetActive(true);
		yield return new WaitForSeconds(2);
		ServerCloseRoomAnim.SetTrigger("Out");
		yield return new WaitForSeconds(0.5f);
		ServerCloseRoomGO.SetActive(false);
		KickPlayerManager.KickPlayer = false;
		KickPlayerManager.CallKickPlayerOneTime = false;
	}
	 
	/// <summary>
	/// Clearing all three disconnect flags and the reduce flag after 0.1 s gives the clients a step
	/// to act on the shift first.
	/// </summary>
	public virtual IEnumerator functionReduceClientNumber(){
		yield return new WaitForSeconds(0.1f);
		Player2Desconectou = false;
		Player3Desconectou = false;
		Player4Desconectou = false;
		ReduceClientNumber = false;
	}
	 
	/// <summary>
	/// Builds one entry per host at about 0.6 s each, locking input until RefreshHostList restores
	/// it. Positions are read back as int, so y is truncated, and x is fixed at -252.
	/// </summary>
	public virtual IEnumerator InstantiateServer(){
		 
		CallMyCoroutineOneTime = true;
		 
		int i = 0;
		while(i < hostList.Length){
			print("Esse e o host" + i);
			AtualizandoListaTextGO.SetActive(true);
			EventSystemControl.SetActive(false);
			ServerNumber = i;
			GameObject NewRoomNameListGO = (GameObject)Instantiate(RoomNameListGO, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.5f);
			ServerPosition -= 50;
			NewRoomNameListGO.transform.parent = SearchRoom.transform;
			NewRoomNameListGO.transform.localScale = new Vector3(1,1,1);
			((Text) NewRoomNameListGO.GetComponent(typeof(Text))).text = hostList[i].gameName;
			NewRoomNameListGO.transform.localPosition = new Vector3(NewRoomNameListGO.transform.localPosition.x, ServerPosition, NewRoomNameListGO.transform.localPosition.z);
			ServerNewPositon = (int)NewRoomNameListGO.transform.localPosition.y;
			NewRoomNameListGO.transform.localPosition = new Vector3(-252,ServerNewPositon,NewRoomNameListGO.transform.localPosition.z);
			ServerPosition = ServerNewPositon;
 
			yield return new WaitForSeconds(0.1f);
			i++;
		}
		CallMyCoroutineOneTime = false;
	} 
	 
	/// <summary>
	/// Shrinks the box, hides it after 1 s and allows Escape again 0.1 s later, so the box cannot
	/// reopen during the animation.
	/// </summary>
	public virtual void CancelReturnToMenu(){
		BackToMenuBoxOut = true;
		StartCoroutine(CancelReturnToMenu2());
	} 
	 
	public virtual IEnumerator CancelReturnToMenu2(){
		yield return new WaitForSeconds(1);
		BackToMenuGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		BackToMenu = false;
	}
	 
	/// <summary>
	/// Shrinks the box, then after 1 s sets LoadingScreenMenus.SceneNumber to 4 and loads the menus
	/// loading scene.
	/// </summary>
	public virtual void ReturnToMenu(){
		BackToMenuBoxOut = true;
		StartCoroutine(ReturnToMenu2());
	} 
	 
	public virtual IEnumerator ReturnToMenu2(){
		yield return new WaitForSeconds(1);
		BackToMenuGO.SetActive(false);
		LoadingScreenMenus.SceneNumber = 4;
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("LoadingScreenMenus");
	}
}
