/*
 * Drives the room lobby through PlayRun. Each test runs a step script with Minigames, either a
 * named step file or inline commands such as include, click, type, wait, peek and peer. It then
 * checks the logged lines with Shows and ShowsNot, or asserts on Lines directly. Peer commands act
 * as the other machines: they host rooms, join, send RPCs or close the connection. Some tests run
 * a second script on the same PlayRun, so state saved by the first run, such as prefs, carries
 * into the second.
 */
using Xunit;

// The minigames' room lobby (MultiPlayerMenu): the other players are played by the step
// files through the network stand-in.
public class LobbyTests
{
	/// <summary>
	/// Shared opening for the inline scripts. It enters the lobby, waits briefly, types the name
	/// "Ana", confirms it and waits half a second, so the lobby buttons are ready before the test's
	/// own steps begin.
	/// </summary>
	const string Name = "include to-lobby\nwait 0.1\ntype MyNameInputField \"Ana\"\nclick OkNomeText\nwait 0.5\n";

	[Fact]
	public void LobbyNameIsAskedOnceAndEscapeGoesBackToTheMenu()
	{
		// The first run asks for the name and saves it as the MyName pref. Escape then leads
		// through LoadingScreenMenus with scene number 4.
		PlayRun run = new PlayRun().Minigames("lobby-name");
		run.Shows("NomeDoUsuario.active = True", "== prefs MyName = \"Ana\"", "Criar.active = True", "BackToMenu.active = True",
			"LoadingScreenMenus", "LoadingScreenMenus.SceneNumber = 4");
		// This second script runs on the same PlayRun and expects the name panel to stay off,
		// because MyName was saved by the first run.
		run.Minigames("include to-lobby\nwait 0.1\npeek NomeDoUsuario GameObject.active\npeek Criar GameObject.active");
		run.Shows("NomeDoUsuario.active = False", "Criar.active = True");
	}

	[Fact]
	public void HostRegistersTheRoomWithItsMinigameAndOpensTheWaitRoom()
	{
		PlayRun run = new PlayRun().Minigames("host-room");
		// Worked numbers: JogadoresText 3 counts the host, so the room allows 3 − 1 = 2
		// connections. That is the MaxConnections = 2 expected further on. The master entry
		// carries FA as its comment for Fight Arena.
		run.Shows("MiniGamesText: Fight Arena", "JogadoresText: 3", "Objetos = 2", "== net server started on port 25000",
			"== master registered FightArenaMiniGames \"Sala da Ana\" FA", "Jogador1Text: Ana",
			"MyClientNumber = 1", "MaxConnections = 2", "MapaNumber = 3");
	}

	// Also the rows' ping: each row pings its own room's host (the room number indexed a
	// host's address list, so the second row threw and the first pinged the last host).
	[Fact]
	public void SearchListsTheRoomsAndJoinGivesThePlayerNumber()
	{
		PlayRun run = new PlayRun().Minigames("join-room");
		// Bob's room (1/4) is expected open and Carla's (2/2) locked. Ana joins Bob's room as its
		// second player, so she sends MyOnlineNameP2 and gets client number 2.
		run.Shows("Players: 1/4", "RoomName(Clone): Sala do Bob", "Players: 2/2", "RoomName(Clone): Sala da Carla",
			"NoLock.active = True", "Lock.active = True", "IpServer = \"192.0.2.11\"", "RawImage.texture = LowPing",
			"== net connect to Sala do Bob", "ConectandoText: Connectado", "Jogador1Text: Bob", "NameOfMiniGameText: Fight Arena",
			"Jogador2Text: Ana", "== rpc MyOnlineNameP2(\"Ana\")", "MyClientNumber = 2");
		// ShowsNot guards the ping rows: any exception line fails the test.
		run.ShowsNot("== exception");
	}

	// With three rooms listed and more, each shows once (a row is 50 units below the one
	// before, from 90) and each row's button joins the room it names, the second with its password.
	[Fact]
	public void EachListedRoomShowsOnceAndItsRowJoinsIt()
	{
		// Worked numbers for the rows: 90 − 50 × 3 = −60 after three listed rooms. The fourth room
		// added below makes it 90 − 50 × 4 = −110.
		PlayRun run = new PlayRun().Minigames("join-third-room");
		run.Shows("RoomName(Clone)[1] Text.text = \"Arena do Caio\"", "RoomName(Clone)[2] Text.text = \"Ponte da Duda\"",
			"RoomName(Clone)[3] Text.text = \"Bandeira do Edu\"", "ServerPosition = -60", "== net connect to Bandeira do Edu");
		// The step file is read from the steps folder beside the test binaries and edited as text.
		// string.Replace changes nothing when the searched text is absent, so these edits need the
		// file to keep "click BuscarButton" and "click JoinButton[3]" word for word.
		string steps = System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "steps", "join-third-room.txt"));
		// The first edit makes peer 4 host a fourth room before the search. The second replaces
		// the third row's join with typing the password and clicking the second row's button.
		run = new PlayRun().Minigames(steps.Replace("click BuscarButton", "peer 4 host FightArenaMiniGames \"Canhao do Gil\" comment=CAW players=3/4\nclick BuscarButton")
			.Replace("click JoinButton[3]", "type SearchRoomInputPassword \"ponte\"\nclick JoinButton[2]"));
		// Expects the added room listed at −110, and the second row's button connecting to Ponte
		// da Duda, the room it names.
		run.Shows("RoomName(Clone): Canhao do Gil", "ServerPosition = -110", "== net connect to Ponte da Duda", "== net connected as player 1");
	}

	[Fact]
	public void HostStartsWhenTheOthersAreReadyAndTheRoundLoads()
	{
		// A single connected peer is enough for the host's Jogar. Fight Arena loads through
		// LoadingScreen1 with scene number 0.
		PlayRun run = new PlayRun().Minigames("ready-start");
		run.Shows("WaitClientsText: Assim que alguns amigos entrarem", "== net player 1 connected", "Jogador2Text: Bob",
			"JogarWaitRoom: Jogar", "== rpc CallStartGame(True)", "== scene LoadingScreen1", "LoadingScreen.SceneNumber = 0",
			"== scene FightArenaRound0");
	}

	// The host draws who starts on Danger Bridge's cannon and the client takes its draw.
	[Fact]
	public void PlayerReadiesAndDangerBridgeRolesComeFromTheHost()
	{
		// Client side: readying changes the button from Jogar to Espere. On this machine Danger
		// Bridge puts player 2 on the cannon.
		PlayRun run = new PlayRun().Minigames("ready-start-client");
		run.Shows("JogarWaitRoom: Jogar", "JogarWaitRoom: Espere", "== rpc CheckP2Ready(True)", "== scene LoadingScreen2",
			"LoadingScreen2.SceneNumber = 1", "== scene DangerBridgeRound1", "DangerBridgeP1.OnCanhao = False", "DangerBridgeP2.OnCanhao = True");
		// Host side, on the same run: the host sends its draw of 1 with OthersBuffered, so later
		// joiners receive it too, and here player 1 takes the cannon.
		run.Minigames("start-danger-bridge");
		run.Shows("== scene LoadingScreen2", "== rpc SendRandomPlayerPlace(1) OthersBuffered from Loading", "== scene DangerBridgeRound0",
			"RandomPlayerPlace = 1", "DangerBridgeP1.OnCanhao = True", "DangerBridgeP2.OnCanhao = False");
	}

	[Fact]
	public void BomberChallengeRoomHasTheProfilePanel()
	{
		// A Bomber Challenge room registers with BOC as its comment and sets two profile toggles
		// before its loading screen.
		PlayRun run = new PlayRun().Minigames("start-bomber-challenge");
		run.Shows("== master registered FightArenaMiniGames \"Sala da Ana\" BOC", "BomberChallengeMenuToggle.Perfil3 = True",
			"BomberChallengeMenuToggle.Perfil2 = True",
			"== scene LoadingScreen6", "== scene BomberChallengeRound0");
	}

	[Fact]
	public void HostChatsKicksAndClosesTheRoom()
	{
		// Expects, in the host's log: the chat is spawned and both messages appear, player 3 is
		// kicked through two All RPCs, then the room closes and is unregistered.
		PlayRun run = new PlayRun().Minigames("kick-leave-chat");
		run.Shows("== net instantiate ChatOnlineGO(Clone)", "ChatOnlineGO(Clone): Ana: Oi pessoal",
			"== rpc SendThisChat(\"Ana: Oi pessoal\", 0.3, 0.3, 0.3) AllBuffered", "ChatOnlineGO(Clone): Bob: Oi Ana",
			"AtualMessagePosY = -30", "KickPlayerText: Deseja remover o Jogador 3?", "== rpc CallPlayerKickNumber(3) All",
			"== rpc CallKickPlayer(True) All", "== net close connection to player 2", "== net disconnect", "== master unregistered Sala da Ana");
	}

	// Also: as player 4 the slot-2 label follows the (now empty) slot-2 name, and a room closed
	// with no chat lines left the chat panel open, with its canvases off.
	[Fact]
	public void PlayerIsKickedSeesTheRoomCloseAndLeaves()
	{
		PlayRun run = new PlayRun().Minigames("kick-leave-chat-client");
		run.Shows("ChatOnlineGO(Clone): Bob: Bem-vinda", "ReceivedNewMessage = True", "== net the server closed the connection",
			"ServerCloseRoomText: Voce foi retirado da sala.", "ServerCloseRoomText: O servidor fechou a sala.", "ChatBackGround.active = False", "Jogador4Text: Ana",
			"show Jogador4Text: Ana", "== rpc CallPlayer4Desconectou(True) Server", "== net disconnect");
		run.ShowsNot("show Jogador2Text");
		run.ShowsNot("== exception");
	}

	[Fact]
	public void ArrowsKeepPlayersMinigameAndMapInRange()
	{
		// Both strings are templates, with {0} filled by Jogadores, Mapa or MiniGames. The peek
		// first advances one frame, so the arrows' active states are read after they update.
		string seta = "click SetaDireita{0}\n", peek = "frames 1\npeek SetaDireita{0} GameObject.active\npeek SetaEsquerda{0} GameObject.active\n";
		// Trace: players go from 2 to 4 by two right clicks, and then only the left arrow shows.
		// Five map clicks reach the last map. Moving to Danger Bridge sets players back to 2 with
		// both player arrows hidden. Five more minigame clicks reach Soccer Funny, where a players
		// click reaches 4.
		PlayRun run = new PlayRun().Minigames(Name + "click CriarButton\nwait 0.5\n" + string.Format(peek, "Jogadores")
			+ string.Format(seta, "Jogadores") + string.Format(seta, "Jogadores") + string.Format(peek, "Jogadores")
			+ string.Concat(System.Linq.Enumerable.Repeat(string.Format(seta, "Mapa"), 5)) + string.Format(peek, "Mapa")
			+ string.Format(seta, "MiniGames") + string.Format(peek, "Jogadores") + string.Format(seta, "Mapa") + string.Format(peek, "Mapa")
			+ string.Concat(System.Linq.Enumerable.Repeat(string.Format(seta, "MiniGames"), 5)) + string.Format(peek, "MiniGames")
			+ string.Format(seta, "Jogadores") + "frames 1\n");
		run.Shows("JogadoresText: 2", "SetaDireitaJogadores.active = True", "SetaEsquerdaJogadores.active = False",
			"JogadoresText: 4", "SetaDireitaJogadores.active = False", "SetaEsquerdaJogadores.active = True",
			"SetaDireitaMapa.active = False", "SetaEsquerdaMapa.active = True",
			"JogadoresText: 2", "MiniGamesText: Danger Bridge", "SetaDireitaJogadores.active = False", "SetaEsquerdaJogadores.active = False",
			"SetaDireitaMapa.active = False", "SetaEsquerdaMapa.active = True",
			"MiniGamesText: Soccer Funny", "SetaDireitaMiniGames.active = False", "SetaEsquerdaMiniGames.active = True", "JogadoresText: 4");
	}

	[Fact]
	public void HostCannotStartUntilEveryoneIsReady()
	{
		// Jogar is clicked twice: first with only peer 1 ready, which shows the all-ready message,
		// then after peer 2 readies, which starts the game.
		PlayRun run = new PlayRun().Minigames(Name + "click CriarButton\nwait 0.5\nclick SetaDireitaJogadores\nclick CriarSalaButton\nwait 0.5\n"
			+ "peer join\npeer join\npeer 1 rpc MultiplayerManager CheckP2Ready true\nwait 0.1\nclick JogarWaitRoom\nwait 4.5\n"
			+ "peer 2 rpc MultiplayerManager CheckP3Ready true\nwait 0.1\nclick JogarWaitRoom\nwait 3");
		run.Shows("P2ReadyText: Pronto", "WaitClientsText: Todos os jogadores precisam estar prontos", "JogarWaitRoom: Jogar",
			"== rpc CallStartGame(True)", "== scene LoadingScreen1");
	}

	// A room made with an empty password field after a room with a password kept the old
	// password, so the next room refused everyone.
	[Fact]
	public void ARoomKeepsItsPasswordAndLimitAndTheNextRoomIsOpen()
	{
		// The included file is expected to have refused two wrong passwords and one player over
		// the limit. The room made afterwards with an empty password field must accept a plain
		// join.
		PlayRun run = new PlayRun().Minigames("include room-password-limit\nclick VoltarWaitRoom\nwait 3\nclick CriarButton\nwait 0.5\n"
			+ "type InputFieldNomeSala \"Sala aberta\"\ntype InputFieldSenha \"\"\nclick CriarSalaButton\nwait 0.5\npeer join\nwait 0.5\n"
			+ "peek MultiplayerManager EVMEVEXMultiplayerManager.numOfConnectedPlayers");
		run.Shows("== net refused a player: InvalidPassword", "== net refused a player: InvalidPassword", "numOfConnectedPlayers = 1",
			"numOfConnectedPlayers = 2", "== net refused a player: TooManyConnectedPlayers", "== master unregistered Sala da Ana",
			"== master registered FightArenaMiniGames \"Sala aberta\"", "numOfConnectedPlayers = 2");
	}

	[Fact]
	public void WrongRoomPasswordIsRefused()
	{
		// Template for one search-and-join attempt, with {0} as the typed password. The wrong
		// password is tried first, then the right one.
		string join = "click BuscarButton\nwait 10.5\ntype SearchRoomInputPassword \"{0}\"\nclick JoinButton\nwait 3.5\n";
		PlayRun run = new PlayRun().Minigames(Name + "peer host FightArenaMiniGames \"Sala do Bob\" comment=FA players=1/4 password=xyz\n"
			+ string.Format(join, "abc") + string.Format(join, "xyz"));
		run.Shows("== net failed to connect: InvalidPassword", "ServerCloseRoomText: Nao foi possivel conectar a sala.",
			"== net connected as player 1");
	}
}
