/*
 * Runs two-player online matchmaking through Unity's legacy Network and MasterServer API. Start
 * first probes whether the master server answers by registering a test host that admits no player.
 * A master server event marks the server up, or Update's 10-second countdown marks it down. With
 * the server up, RefreshHostList requests rooms of typeName, and OnGUI either joins a room that is
 * not full or hosts a new one when every room is full, none are listed, or the retry count is
 * exactly 6. Hosting and joining both end in MyServer, which sets MyClientNumber and loads the
 * multiplayer loading scene, while CheckClienteConnected retries failed joins. These Unity
 * callbacks and coroutines coordinate only through the public flags below, which keep repeated
 * callbacks from acting twice.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class Multiplayer : MonoBehaviour
{
    /// <summary>
    /// StartServer registers the real room under these values, and typeName is also the filter
    /// RefreshHostList and RefreshHostList2 request, so hosts and joiners only find each other
    /// while they share it.
    /// </summary>
    string typeName = "FightArenaMiniGamesEndLessRoom";
    string gameName = "FAMGELRRoom";

    /// <summary>
    /// MasterServerTest registers under these values only, so the probe host never appears in the
    /// typeName list that players search.
    /// </summary>
    string typeNameTest = "FAMGTestServer";
    string gameNameTest = "FAMGTestServerRoom";

    public bool isRefreshingHostList = false;
    /// <summary>
    /// RefreshHostList sets this about 3.1 seconds after requesting the list, and OnGUI makes no
    /// decision before then, which gives the reply time to reach hostList through Update's polling.
    /// </summary>
    public bool RefreshFinished = false;
    /// <summary>
    /// CallStartServer and CallJoinGame are latches: OnGUI can run several times per frame, and
    /// they keep StartServer and Network.Connect to one call each until a failure or retry clears
    /// CallJoinGame.
    /// </summary>
    public bool CallStartServer = false;
    public bool CallJoinGame = false;
    /// <summary>
    /// True while the probe is in progress. OnServerInitialized and OnMasterServerEvent use it to
    /// tell the probe host from a real room, and RefreshListAgain ignores the button while it is
    /// set.
    /// </summary>
    public bool CallTestConnection = false;
    /// <summary>
    /// DisconnectTestServer sets this after a successful probe, and from then on Update writes the
    /// player count label.
    /// </summary>
    public bool ShowPlayers = false;
    public int ConnectedPlayers = 0;
    public bool TryPlayOnline = false;
    public float RefreshConnectedPlayersTime = 5;
    public bool MasterServerUp = false;
    /// <summary>
    /// While this is true, Update subtracts Time.deltaTime from CheckStatusMasterServerManualTime
    /// each frame. Once the time falls below zero, it declares the master server down unless
    /// GameShowedError is set. MyServerTeste and OnFailedToConnect clear it to stop the countdown.
    /// </summary>
    public bool CheckStatusMasterServerManual = false;
    public float CheckStatusMasterServerManualTime = 10;
    /// <summary>
    /// Update replaces this only when PollHostList returns a nonempty array, so an empty poll keeps
    /// the previous list. OnFailedToConnect sets it to null, and OnGUI then hosts a room while
    /// MasterServerUp is true.
    /// </summary>
    public HostData[] hostList;
    public bool ClientConnected = false;
    /// <summary>
    /// Each CheckClienteConnected run adds one. Joins are retried while the value is at most 5,
    /// OnGUI hosts a room when it equals exactly 6, and the stuck-connection path also assigns 6
    /// directly.
    /// </summary>
    public int TryReconnectCount = 0;
    /// <summary>
    /// Set after a failed connect so that Update's probe timeout does not overwrite the error
    /// message on screen; RefreshListAgain clears it before a new probe.
    /// </summary>
    public bool GameShowedError = false;

    public Text TextLOGText;
    public Text ServidoresText;
    public Text ServidoresDisponiveis;
    public Text Conexoes;
    public bool Teste = false;
    /// <summary>
    /// MyServer sets 0 on the hosting side and 1 on the joining side before loading the match
    /// scene.
    /// </summary>
    public int MyClientNumber = 0;
    public Text MultiplayerStatusText;
    public Text MultiplayerTotalPlayersText;
    public Text MultiplayerButtonText;

    /// <summary>
    /// Read from PlayerPrefs in Start. Values 0, 1 and 2 select Portuguese, English and Spanish
    /// texts; any other value leaves every label unchanged.
    /// </summary>
    public int SelectedLanguage = 0;

    /// <summary>
    /// When true, MyServer does not load the match on the client side; RefreshHostList resets it
    /// before each search.
    /// </summary>
    public bool isUsingChat = false;
    public GameObject chatComponentGO;

    /// <summary>
    /// MyServerTeste sets this when the probe succeeds, and while it is true OnFailedToConnect
    /// skips all its handling; RefreshHostList clears it before a real search.
    /// </summary>
    public bool ErrorByOther = false;

    IEnumerator Start()
    {
        SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");

        // Drops any connection or host registration that is still active, so a room from an
        // earlier match is not left listed when this scene begins.
        Network.Disconnect();
        MasterServer.UnregisterHost();

        // -1 is SleepTimeout.NeverSleep, which keeps the device screen on while the player waits
        // for a match.
        Screen.sleepTimeout = -1;
        MasterServer.ipAddress = "masterserver.example";
        MasterServer.port = 23466;
        Network.natFacilitatorIP = "masterserver.example";
        Network.natFacilitatorPort = 50005;

        if (SelectedLanguage == 0)
            MultiplayerTotalPlayersText.text = "Jogadores: 0";
        if (SelectedLanguage == 1)
            MultiplayerTotalPlayersText.text = "Players: 0";
        if (SelectedLanguage == 2)
            MultiplayerTotalPlayersText.text = "Jugadores: 0";

        yield return new WaitForSeconds(1);

        if (SelectedLanguage == 0)
            MultiplayerButtonText.text = "Aguarde...";
        if (SelectedLanguage == 1)
            MultiplayerButtonText.text = "Wait...";
        if (SelectedLanguage == 2)
            MultiplayerButtonText.text = "Espere...";

        // The probe starts here only when both static flags are false and the stored PlayerPrefs
        // integer is nonzero; otherwise nothing goes online until the player presses the button
        // that calls RefreshListAgain.
        if (!GameOffLineControl.AutomaticRestartGame && !LoadingScreenAndMyName.enterWithoutCadastro && PlayerPrefs.GetInt("jknn1kn23n974jfkjkuoi93u8hu") != 0)
        {
            //Joga online, vai perguntar se o servidor esta online (se sim cria a sala, se não testa se não funciona igual offline)
            CallTestConnection = true;
            MasterServerTest();
            // The countdown starts at its field value of 10 seconds; if no master server event
            // ends the probe within that time, Update marks the server down.
            CheckStatusMasterServerManual = true;
        }
    }

    /// <summary>
    /// Button handler. It does nothing while a probe runs. If the server is known to be up, it
    /// starts a real room search; otherwise it reruns the probe with a fresh 10-second countdown.
    /// </summary>
    public void RefreshListAgain()
    {
        if (!CallTestConnection)
        {
            if (SelectedLanguage == 0)
                MultiplayerButtonText.text = "Aguarde...";
            if (SelectedLanguage == 1)
                MultiplayerButtonText.text = "Wait...";
            if (SelectedLanguage == 2)
                MultiplayerButtonText.text = "Espere...";

            if (MasterServerUp)
                StartCoroutine(RefreshHostList());
            else
            {
                CallTestConnection = true;

                if (SelectedLanguage == 0)
                {
                    MultiplayerStatusText.text = "Status do servidor: Verificando...";
                    MultiplayerTotalPlayersText.text = "Jogadores: 0";
                }
                if (SelectedLanguage == 1)
                {
                    MultiplayerStatusText.text = "Server Status: Checking...";
                    MultiplayerTotalPlayersText.text = "Players: 0";
                }
                if (SelectedLanguage == 2)
                {
                    MultiplayerStatusText.text = "Estado d. servidor: Comprobacion...";
                    MultiplayerTotalPlayersText.text = "Jugadores: 0";
                }

                MasterServerTest();
                // Clearing GameShowedError lets the new countdown report a timeout even after an
                // earlier connect error was shown.
                GameShowedError = false;
                CheckStatusMasterServerManual = true;
                CheckStatusMasterServerManualTime = 10;
            }
        }
    }

    void OnGUI()
    {
        // Matchmaking decisions happen only while this player is neither client nor server, after
        // a finished refresh, and with the master server known up.
        if (!Network.isClient && !Network.isServer && RefreshFinished && MasterServerUp)
        {
            if (hostList != null)
            {
                // Go though all the hosts if they exist and display their name, connected players, player limit
                for (int i = 0; i < hostList.Length; i++)
                {
                    print("Nome da sala: " + hostList[i].gameName + "Limite de jogadores: " + hostList[i].playerLimit + "Jogadores Conectados: " + hostList[i].connectedPlayers);

                    // EX 1/10 / 10/10
                    if (hostList[i].connectedPlayers != hostList[i].playerLimit)
                    {
                        print("Sala disponivel conectando");

                        if (!CallJoinGame)
                        {
                            if (SelectedLanguage == 0)
                                MultiplayerStatusText.text = "Conectando a uma partida...";
                            if (SelectedLanguage == 1)
                                MultiplayerStatusText.text = "Connecting to a game...";
                            if (SelectedLanguage == 2)
                                MultiplayerStatusText.text = "Conexion a un juego...";

                            // The check coroutine starts before Network.Connect, so its 8-second
                            // wait covers the whole connect attempt.
                            StartCoroutine(CheckClienteConnected());
                            CallJoinGame = true;
                            Network.Connect(hostList[i]);
                        }
                    }
                    else
                    {
                        print("Salas Cheia Criando uma sala...");

                        // This branch hosts only when every listed room is full. A single free
                        // room anywhere in the list stops hosting, even while the current entry is
                        // full.
                        if (!CallStartServer && Array.TrueForAll(hostList, h => h.connectedPlayers == h.playerLimit))
                        {
                            if (SelectedLanguage == 0)
                                MultiplayerStatusText.text = "Criando uma partida...";
                            if (SelectedLanguage == 1)
                                MultiplayerStatusText.text = "Creating a game...";
                            if (SelectedLanguage == 2)
                                MultiplayerStatusText.text = "Creacion de un juego...";

                            CallStartServer = true;
                            StartServer();
                        }
                    }
                }
            }

            //Pelo que entendi o pessoal so analisa "hostList" se esta vazio cria o servidor.
            if (hostList == null && MasterServerUp && !CallStartServer)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Criando uma partida...";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Creating a game...";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Creacion de un juego...";

                CallStartServer = true;
                StartServer();
            }

            // Hosting is forced when TryReconnectCount equals 6, a value it reaches on the sixth
            // check after a failed join, once all five retries are used up.
            if (hostList != null && MasterServerUp && TryReconnectCount == 6 && !CallStartServer)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Criando uma partida...";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Creating a game...";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Creacion de un juego...";

                CallStartServer = true;
                StartServer();
            }
        }

        //So para ter certeza que somente 1 jogador vai entrar
        if (Network.isServer && Network.connections.Length > 0)
            Network.maxConnections = 0;
    }

    // Create a server and register it
    public void StartServer()
    {
        // Starts a server for 5 connections on port 25000 with NAT punchthrough and registers it
        // as a real room. maxConnections then drops to 1 so that only one opponent can join, and
        // OnGUI drops it to 0 once a connection exists.
        Network.InitializeServer(5, 25000, true);
        MasterServer.RegisterHost(typeName, gameName);

        //Sempre apenas aceitar 1 jogador
        Network.maxConnections = 1;
    }

    /// <summary>
    /// The probe starts a local server like StartServer but registers it under the test type and
    /// admits no one. Reachability is decided by the reply that OnMasterServerEvent handles, and
    /// the probe host is removed on failure or by DisconnectTestServer.
    /// </summary>
    public void MasterServerTest()
    {
        Network.InitializeServer(5, 25000, true);
        MasterServer.RegisterHost(typeNameTest, gameNameTest);

        Network.maxConnections = 0;
    }

    // This runs on the server when it gets initialized
    void OnServerInitialized()
    {
        // Both the probe and a real room arrive here. During the probe only the status label
        // changes, and only a real room goes on to MyServer to load the match.
        if (CallTestConnection)
        {
            if (MasterServerUp)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Comunicacao com o servidor ok :)";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Communication with the server OK :)";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "La comunicación con el servidor OK :)";
            }
            else
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Testando comunicacao com o servidor :)";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Testing communication with the server :)";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Prueba de comunicacion con el servidor :)";
            }
        }

        else
        {
            //Begin thread for the server
            StartCoroutine(MyServer());
        }
    }

    // Start refreshing for hosts
    void Update()
    {
        // PollHostList is called a second time to take the array, and only after the first call
        // showed it is nonempty.
        if (MasterServerUp == true)
            if (MasterServer.PollHostList().Length > 0)
                hostList = MasterServer.PollHostList();


        if (ShowPlayers)
        {
            if (!CallTestConnection)
            {
                if (SelectedLanguage == 0)
                    MultiplayerTotalPlayersText.text = "Jogadores: " + ConnectedPlayers;
                if (SelectedLanguage == 1)
                    MultiplayerTotalPlayersText.text = "Players: " + ConnectedPlayers;
                if (SelectedLanguage == 2)
                    MultiplayerTotalPlayersText.text = "Jugadores: " + ConnectedPlayers;

                // After the loop, ConnectedPlayers holds the value from the last pass: the number
                // of rooms plus the last room's players. For example, two rooms whose last holds 1
                // player give 2 + 1 = 3. The label above shows the previous frame's value.
                if (hostList != null || Teste)
                {
                    for (int i = 0; i < hostList.Length; i++)
                        ConnectedPlayers = hostList.Length + hostList[i].connectedPlayers;
                }
            }
        }

        if(CheckStatusMasterServerManual)
        {
            CheckStatusMasterServerManualTime -= Time.deltaTime;

            // When the countdown passes zero with no connection error on screen, the server is
            // marked down, the button offers a new check, and the probe host is disconnected and
            // unregistered.
            if (CheckStatusMasterServerManualTime < 0)
            {
                if(!GameShowedError)
                {
                    MasterServerUp = false;

                    if (SelectedLanguage == 0)
                    {
                        MultiplayerButtonText.text = "Verificar";
                        MultiplayerStatusText.text = "Tempo maximo de resposta atingido :(";
                        MultiplayerTotalPlayersText.text = "Jogadores: 0";
                    }

                    if (SelectedLanguage == 1)
                    {
                        MultiplayerButtonText.text = "Check";
                        MultiplayerStatusText.text = "Maximum response time reached :(";
                        MultiplayerTotalPlayersText.text = "Players: 0";
                    }

                    if (SelectedLanguage == 2)
                    {
                        MultiplayerButtonText.text = "Comprobar";
                        MultiplayerStatusText.text = "Tiempo de respuesta maximo alcanzado :(";
                        MultiplayerTotalPlayersText.text = "Jugadores: 0";
                    }

                    CheckStatusMasterServerManual = false;
                    CallTestConnection = false;
                    Network.Disconnect();
                    MasterServer.UnregisterHost();
                }
            }
        }
    }

    // This function sends out a request for all host with the "type" of game we identified above.
    public IEnumerator RefreshHostList()
    {
        // Waits until any client connection has closed, so a retry that follows a
        // Network.Disconnect does not search while still connected.
        while (Network.isClient) { yield return null; }
        ClientConnected = false;
        isUsingChat = false;

        ErrorByOther = false;

        // GameObject.Find returns only active objects, so the chat object is hidden only when it
        // is currently shown.
        if (GameObject.Find("Chat"))
            GameObject.Find("Chat").SetActive(false);

        if (SelectedLanguage == 0)
            MultiplayerStatusText.text = "Verificando jogos disponiveis...";
        if (SelectedLanguage == 1)
            MultiplayerStatusText.text = "Checking games available...";
        if (SelectedLanguage == 2)
            MultiplayerStatusText.text = "Comprobacion de juegos disponibles...";

        // With the master server up, this requests rooms of typeName and waits 3.1 seconds in
        // total before setting RefreshFinished, which lets OnGUI act. Otherwise it runs the probe
        // again.
        if (MasterServerUp)
        {
            TryPlayOnline = true;
            isRefreshingHostList = false;

            if (!isRefreshingHostList)
            {
                isRefreshingHostList = true;
                MasterServer.RequestHostList(typeName);

                yield return new WaitForSeconds(3);
                yield return new WaitForSeconds(0.1f);

                RefreshFinished = true;
            }
        }
        else
        {
            if (SelectedLanguage == 0)
            {
                MultiplayerStatusText.text = "Status do servidor: Verificando...";
                MultiplayerTotalPlayersText.text = "Jogadores: 0";
            }
            if (SelectedLanguage == 1)
            {
                MultiplayerStatusText.text = "Server Status: Checking...";
                MultiplayerTotalPlayersText.text = "Players: 0";
            }
            if (SelectedLanguage == 2)
            {
                MultiplayerStatusText.text = "Estado del servidor: Comprobacion...";
                MultiplayerTotalPlayersText.text = "Jugadores: 0";
            }

            CallTestConnection = true;
            MasterServerTest();
        }
    }

    // This function sends out a request for all host with the "type" of game we identified above.
    public void RefreshHostList2()
    {
        // Requests the room list without waiting and without touching RefreshFinished. It runs
        // after a successful probe so that Update can fill hostList for the player count before
        // any search.
        isRefreshingHostList = false;

        if (!isRefreshingHostList)
        {
            isRefreshingHostList = true;
            MasterServer.RequestHostList(typeName);
        }
    }

    // This runs on the client when its connected successfully and starts a thread
    void OnConnectedToServer()
    {
        // CheckClienteConnected reads this flag after its 8-second wait to choose between the
        // stuck-connection path and a retry.
        ClientConnected = true;
        StartCoroutine(MyServer());
    }

    public IEnumerator MyServerTeste()
    {
        // Runs beside DisconnectTestServer after a successful probe. The one-second wait leaves
        // the finishing message on screen; then the probe ends, the timeout stops, and after 0.5
        // seconds more the labels show the server online.
        yield return new WaitForSeconds(1);

        if (MasterServerUp)
        {
            CallTestConnection = false;
            ErrorByOther = true;

            if (SelectedLanguage == 0)
                MultiplayerStatusText.text = "Teste com o servidor Concluido :)";
            if (SelectedLanguage == 1)
                MultiplayerStatusText.text = "Test the server was Done :)";
            if (SelectedLanguage == 2)
                MultiplayerStatusText.text = "Probar el servidor estaba hecho :)";

            CheckStatusMasterServerManual = false;

            yield return new WaitForSeconds(0.5f);

            if (SelectedLanguage == 0)
            {
                MultiplayerStatusText.text = "Status do servidor: Online :)";
                MultiplayerButtonText.text = "MultiJogador";
            }
            if (SelectedLanguage == 1)
            {
                MultiplayerStatusText.text = "Server Status: Online :)";
                MultiplayerButtonText.text = "Multiplayer";
            }
            if (SelectedLanguage == 2)
            {
                MultiplayerStatusText.text = "Estado del servidor: En Linea :)";
                MultiplayerButtonText.text = "Multijugador";
            }
        }
    }

    //In here when "Server is created or connection completed" this coroutine is started
    public IEnumerator MyServer()
    {
        // Starts one second after a real room initializes on the host, or after a client connects.
        // It then loads LoadingScreenMP with MyClientNumber 0 on the server side, or 1 on the
        // client side unless isUsingChat is set.
        yield return new WaitForSeconds(1);

        //A unica maneira de saber qual player eh qual sem declarar mais ninguem na funcao handlecharchange acho que foi essa :D
        if (Network.isServer)
        {
            MyClientNumber = 0;
            Application.LoadLevel("LoadingScreenMP");
        }

        //isUsingChat Deve estar aki pois no OnConnectedToServer() tem por ex hora que nem inicia o jogo (ainda chama o metodo) mesmo usando o chat.

        if (!isUsingChat)
        {
            if (Network.isClient)
            {
                MyClientNumber = 1;
                Application.LoadLevel("LoadingScreenMP");
            }
        }
    }

    // This runs on the client when it fails to connected for some reason (game might have been removed or reached maximum connections)
    void OnFailedToConnect(NetworkConnectionError error)
    {
        Debug.Log("Could not connect to server: " + error);

        // When the probe has not set ErrorByOther, a failed join shows the error and offers a new
        // check. It clears hostList and the join and probe flags, so OnGUI can host a room next.
        if (!ErrorByOther)
        {
            if (SelectedLanguage == 0)
            {
                MultiplayerStatusText.text = "Houve um erro ao se conectar :(";
                MultiplayerTotalPlayersText.text = "Jogadores: 0";
                MultiplayerButtonText.text = "Verificar";
            }

            if (SelectedLanguage == 1)
            {
                MultiplayerStatusText.text = "Failed to connect to server :(";
                MultiplayerTotalPlayersText.text = "Players: 0";
                MultiplayerButtonText.text = "Check";
            }

            if (SelectedLanguage == 2)
            {
                MultiplayerStatusText.text = "Se ha producido un error al conectarse :(";
                MultiplayerTotalPlayersText.text = "Jugadores: 0";
                MultiplayerButtonText.text = "Comprobar";
            }

            GameShowedError = true;

            hostList = null;
            CallJoinGame = false;
            TryPlayOnline = false;

            CallTestConnection = false;
            CheckStatusMasterServerManual = false;
        }
    }

    void OnMasterServerEvent(MasterServerEvent MSevent)
    {
        print(MSevent);

        // Only events that arrive during the probe are handled; events from a real room's
        // registration are printed and otherwise ignored.
        if (CallTestConnection)
        {
            // This event ends the probe as a failure: the server is marked down and the probe host
            // is disconnected and unregistered.
            if (MSevent == MasterServerEvent.RegistrationFailedGameType)
            {
                if (SelectedLanguage == 0)
                {
                    MultiplayerStatusText.text = "Houve um erro ao se conectar :(";
                    MultiplayerTotalPlayersText.text = "Jogadores: 0";
                    MultiplayerButtonText.text = "Verificar";
                }

                if (SelectedLanguage == 1)
                {
                    MultiplayerStatusText.text = "There was an error connecting :(";
                    MultiplayerTotalPlayersText.text = "Players: 0";
                    MultiplayerButtonText.text = "Check";
                }

                if (SelectedLanguage == 2)
                {
                    MultiplayerStatusText.text = "Se ha producido un error al conectarse :(";
                    MultiplayerTotalPlayersText.text = "Jugadores: 0";
                    MultiplayerButtonText.text = "Comprobar";
                }

                MasterServerUp = false;
                Network.Disconnect();
                MasterServer.UnregisterHost();
            }

            // The master server refuses the test host, which takes no player, with this event. An
            // answer came, so MasterServerUp is set to true and the test ends as a success.
            if (MSevent == MasterServerEvent.RegistrationFailedNoServer)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Finalizando o teste com o Servidor :)";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Finishing the test with the server :)";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Finalizacion de la prueba con el servidor :)";

                MasterServerUp = true;

                StartCoroutine(MyServerTeste());
                // Both coroutines run side by side: DisconnectTestServer removes the probe host
                // after 0.1 seconds, while MyServerTeste updates the labels after 1 second.
                StartCoroutine(DisconnectTestServer());
            }
        }
    }

    public IEnumerator DisconnectTestServer()
    {
        // Steps after a successful probe: at 0.1 s the probe host is removed and chatComponentGO
        // is enabled, at 0.3 s a room list is requested, and at 1.3 s ShowPlayers turns on the
        // player count in Update.
        yield return new WaitForSeconds(0.1f);

        Network.Disconnect();
        MasterServer.UnregisterHost();
        chatComponentGO.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        RefreshHostList2();

        yield return new WaitForSeconds(1f);

        ShowPlayers = true;
    }

    public IEnumerator CheckClienteConnected()
    {
        // Checks a join 8 seconds after Network.Connect. A client that is connected while
        // BattleBash is still loaded counts as stuck and is disconnected, and a new search follows
        // 2 seconds later.
        yield return new WaitForSeconds(8f);

        //Bug q as vezes trava s pessoas conectando. Linha debaixo trata esse erro.
        if (ClientConnected && Application.loadedLevelName == "BattleBash")
        {
            if (SelectedLanguage == 0)
                MultiplayerStatusText.text = "Erro ao se conectar";
            if (SelectedLanguage == 1)
                MultiplayerStatusText.text = "Error connecting";
            if (SelectedLanguage == 2)
                MultiplayerStatusText.text = "Error al conectar";

            TryReconnectCount = 6; //6 para não tentar mais

            Network.Disconnect();
            isRefreshingHostList = false;
            CallJoinGame = false;
            RefreshFinished = false;
            TryPlayOnline = false;

            yield return new WaitForSeconds(2f);

            StartCoroutine(RefreshHostList());
        }

        // Every check adds one here, including a check that took the stuck path above.
        TryReconnectCount += 1;
        yield return new WaitForSeconds(0.1f);

        // Retries while not connected and the count is at most 5. For example, the third failed
        // check shows "3 of 5", then resets the join state and starts a new search about 1.2
        // seconds later. That search leads OnGUI to join again and start another check. The sixth
        // check, with a count of 6, does not retry.
        if (!ClientConnected && TryReconnectCount <= 5)
        {
            if (SelectedLanguage == 0)
                MultiplayerStatusText.text = "Erro ao se conectar";
            if (SelectedLanguage == 1)
                MultiplayerStatusText.text = "Error connecting";
            if (SelectedLanguage == 2)
                MultiplayerStatusText.text = "Error al conectar";

            yield return new WaitForSeconds(0.5f);

            if (TryReconnectCount == 1)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Tentando Novamente 1 de 5...";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Trying Again 1 of 5...";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Una vez mas tratando 1 de 5...";
            }
            if (TryReconnectCount == 2)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Tentando Novamente 2 de 5...";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Trying Again 2 of 5...";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Una vez mas tratando 2 de 5...";
            }
            if (TryReconnectCount == 3)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Tentando Novamente 3 de 5...";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Trying Again 3 of 5...";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Una vez mas tratando 3 de 5...";
            }
            if (TryReconnectCount == 4)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Tentando Novamente 4 de 5...";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Trying Again 4 of 5...";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Una vez mas tratando 4 de 5...";
            }
            if (TryReconnectCount == 5)
            {
                if (SelectedLanguage == 0)
                    MultiplayerStatusText.text = "Tentando Novamente 5 de 5...";
                if (SelectedLanguage == 1)
                    MultiplayerStatusText.text = "Trying Again 5 of 5...";
                if (SelectedLanguage == 2)
                    MultiplayerStatusText.text = "Una vez mas tratando 5 de 5...";
            }

            yield return new WaitForSeconds(0.5f);

            if (SelectedLanguage == 0)
                MultiplayerStatusText.text = "Conectando a uma partida...";
            if (SelectedLanguage == 1)
                MultiplayerStatusText.text = "Connecting to a game...";
            if (SelectedLanguage == 2)
                MultiplayerStatusText.text = "Conexion a un juego...";

            isRefreshingHostList = false;
            CallJoinGame = false;
            RefreshFinished = false;
            TryPlayOnline = false;

            yield return new WaitForSeconds(0.2f);

            StartCoroutine(RefreshHostList());
        }
    }
}
