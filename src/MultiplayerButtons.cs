/*
 * Drives every button of the multiplayer lobby from one component. Start works out which button
 * this instance is and sets one ThisIs flag. OnClick plays the click sound, sets BlockClick, tints
 * the label a lighter red and starts MyColor. After short waits, MyColor restores the red, swaps
 * the active menu panels and clears BlockClick. Requests to the rest of the game go out as static
 * flags on EVMEVEXMultiplayerManager. Join rows also keep a MasterServer host list and their row
 * index, both taken at Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class MultiplayerButtons : MonoBehaviour
{
	// Adicionei
	public Text ThisText;
	/// <summary>
	/// Set by OnClick and cleared inside MyColor, so clicks that arrive during a transition are
	/// ignored except for the click sound.
	/// </summary>
	public bool BlockClick;
	public AudioSource MenuSource;
	public AudioClip ClickSound;
	public AudioClip WaitClientSound;

	//Nome do Usuario
	public bool ThisIsOkButton;
	//==================
	
	public bool ThisIsCriarButton;
	public bool ThisIsBuscarButton;
	
	public bool ThisIsVoltarCreateRoom;
	public bool ThisIsVoltarSalaButton;
	public bool ThisIsCriarSalaButton;
	public bool ThisIsVoltarSearchRoomButton;
	public bool ThisIsJogarWaitRoomButton;
	public bool ThisIsFecharPerfilBomberChallenge;
	public Text JogarWaitRoomText;
	public GameObject WaitClientsGO;
	public Text WaitClientsText;
	public Animator WaitClientsAnim;
	[System.NonSerialized]
	public static int Jogar;
	public bool ThisIsVoltarWaitRoomButton;
	
	//Join
	public bool ThisIsJoinButton;
	/// <summary>
	/// Copied from EVMEVEXMultiplayerManager.ServerNumber once at Start, so each row keeps the
	/// value that was current when it started.
	/// </summary>
	public int ServerNumberJoin;
	public bool ReceiveNumber;
	public string gameName;
	public string NameP1;
	public string NameP2;
	public string NameP3;
	public string NameP4;
	/// <summary>
	/// Taken from MasterServer.PollHostList() at Start and not polled again at click time.
	/// </summary>
	private HostData[] hostList;
	//=================
	//Alterar Animaçao Create e Buscar
	public Animator CriarButtonAnim;
	public Animator BuscarButtonAnim;
	public Animator BackgroundRoomStatusAnim;
	
	//Telas
	public GameObject NomeDoUsuarioGO;
	public GameObject BotoesBackGroundGO;
	public GameObject CriarGO;
	public GameObject BuscarGO;
	public GameObject CreateRoomGO;
	public GameObject SearchRoomRoomGO;
	public GameObject SearchRoomTextGO;
	public InputField SearchRoomInputPassword;
	public GameObject WaitRoomGO;
	public GameObject ChatBackGroundGO;
	public Canvas ChatBackGroundCanvas;
	public Canvas ScrollBarCanvas;
	public Canvas ChatGroupCanvas;
	public GameObject BackGroundPerfilBomberChallenge;
    public virtual void Start()
	{
		// Adicionei
		BlockClick = false;
		// Sounds play through the AudioSource on the object tagged MainCamera, so Start must have
		// run before OnClick.
		MenuSource = (AudioSource) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));

		// GameObject.Find returns a single active object with that name, so each check matches
		// only when this instance is that object. A button with none of these names keeps every
		// flag false.
		if(this.gameObject == GameObject.Find("OkNomeText"))
		{
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsOkButton = true;
		}
		//=====================
		if(this.gameObject == GameObject.Find("CriarButton"))
		{
			
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsCriarButton = true;
		}
		
		if(this.gameObject == GameObject.Find("BuscarButton"))
		{
			
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsBuscarButton = true;
		}
		
		
		if(this.gameObject == GameObject.Find("VoltarSalaButton"))
		{
			
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsVoltarSalaButton = true;
		}
		
		
		if(this.gameObject == GameObject.Find("CriarSalaButton"))
		{
			
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsCriarSalaButton = true;
		}
		
		if(this.gameObject == GameObject.Find("VoltarSearchRoomButton"))
		{
			
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsVoltarSearchRoomButton = true;
		}
		if(this.gameObject == GameObject.Find("JogarWaitRoom"))
		{
			
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsJogarWaitRoomButton= true;
		}
		
		if(this.gameObject == GameObject.Find("VoltarWaitRoom"))
		{
			
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsVoltarWaitRoomButton = true;
		}
		
		// Search rows are compared by name rather than through GameObject.Find, because several
		// rows can share the name JoinButton and Find would return only one of them.
		if(this.gameObject.name == "JoinButton")
		{		
			SearchRoomRoomGO = GameObject.Find("SearchRoom");
			SearchRoomTextGO = GameObject.Find("SearchRoomTexts");
			ThisIsJoinButton = true;
			hostList = MasterServer.PollHostList();
			
			ServerNumberJoin = EVMEVEXMultiplayerManager.ServerNumber;
			
			print("Esse e o botao do server "+ServerNumberJoin);
		}
		
		if(this.gameObject == GameObject.Find("FecharPerfilBomberChallenge"))
		{
			ThisText = (Text) GetComponent(typeof(Text));
			ThisText.color = new Color(0.97f,0,0.14f,1);
			ThisIsFecharPerfilBomberChallenge = true;	
		}
	}
	
	/// <summary>
	/// The sound plays before the BlockClick check. An object has one name, so Start sets at most
	/// one flag and at most one branch below runs. With no flag set, no coroutine starts and
	/// BlockClick stays true.
	/// </summary>
	public virtual void OnClick()
	{
		// Adicionei AudioSource
		MenuSource.PlayOneShot(ClickSound);
		//=========================
		if(!BlockClick) // adicionei
		{
			// Adicionei 
			BlockClick = true;
			//==========
			if(ThisIsVoltarSalaButton)
			{
				ThisText.color = new Color(1,0.46f,0.54f,1);
				// MyColor reads the same flag to choose which panels to swap, so each branch here
				// only does what must happen at click time.
				StartCoroutine(MyColor());
				
			}
			
			if(ThisIsCriarSalaButton)
			{
				// Only raises a flag; the server itself is created by EVMEVEXMultiplayerManager.
				EVMEVEXMultiplayerManager.CallCreateServer = true;
				ThisText.color = new Color(1,0.46f,0.54f,1);
				StartCoroutine(MyColor());
			}
			// O nome do usuario
			if(ThisIsOkButton)
			{
				ThisText.color = new Color(1,0.46f,0.54f,1);
				StartCoroutine(MyColor());
			}
			//=====================
			if(ThisIsCriarButton)
			{
				ThisText.color = new Color(1,0.46f,0.54f,1);
				//Alterar Animação
				CriarButtonAnim.SetTrigger("PrincipalButtonClick");
				// The clicked main button gets the "PrincipalButtonClick" trigger and the other
				// gets "PrincipalButtonNonClick"; the Buscar branch mirrors this.
				BuscarButtonAnim.SetTrigger("PrincipalButtonNonClick");
				//Alterar Animação
				StartCoroutine(MyColor());
				
			}
			
			if(ThisIsBuscarButton)
			{
				ThisText.color = new Color(1,0.46f,0.54f,1);
				//Alterar Animação
				CriarButtonAnim.SetTrigger("PrincipalButtonNonClick");
				BuscarButtonAnim.SetTrigger("PrincipalButtonClick");
				// Leaves the chat in the same state the VoltarWaitRoom branch of MyColor ends
				// with: background object off and the three chat canvases on.
				ChatBackGroundGO.SetActive(false);
				ChatBackGroundCanvas.enabled = true;
				ScrollBarCanvas.enabled = true;
				ChatGroupCanvas.enabled = true;
				//Alterar Animação
				StartCoroutine(MyColor());
			}
			
			if(ThisIsVoltarSearchRoomButton)
			{
				// Set here and cleared by MyColor about 0.7 s later (0.1 + 0.5 + 0.1 s of waits),
				// after the room rows are destroyed and the main buttons are back.
				EVMEVEXMultiplayerManager.ResetServerListCount = true;
				ThisText.color = new Color(1,0.46f,0.54f,1);
				StartCoroutine(MyColor());
			}
			
			if(ThisIsJogarWaitRoomButton)
			{
				
				ThisText.color = new Color(1,0.46f,0.54f,1);
				
				StartCoroutine(MyColor());
			}
			
			if(ThisIsVoltarWaitRoomButton)
			{
				ThisText.color = new Color(1,0.46f,0.54f,1);
				StartCoroutine(MyColor());
				
			}
			
			if(ThisIsJoinButton)
			{
				
				JoinServer(hostList[ServerNumberJoin]);
				print("Entrando no servidor"+ServerNumberJoin);
				
				StartCoroutine(MyColor());
				
			}
			if(ThisIsFecharPerfilBomberChallenge)
			{
				ThisText.color = new Color(1,0.46f,0.54f,1);
				StartCoroutine(MyColor());
			}
		}
	}
	
	/// <summary>
	/// Password-protected hosts are joined with the text typed into SearchRoomInputPassword, and
	/// other hosts with no password. The check reads hostList at ServerNumberJoin, which is also
	/// what OnClick passes in.
	/// </summary>
	private void JoinServer (HostData hostData) { // executa a conexao com o servidor
		if(hostList[ServerNumberJoin].passwordProtected)
			Network.Connect(hostData, SearchRoomInputPassword.text);
		else
			Network.Connect(hostData);
	}
	// Adicionei todo o codigo abaixo
	public virtual IEnumerator MyColor()
	{
		yield return new WaitForSeconds(0.1f);
		
		if(ThisIsOkButton)
		{
			ThisText.color = new Color(0.97f,0,0.14f,1);
			BotoesBackGroundGO.SetActive(true);
			CriarGO.SetActive(true);
			BuscarGO.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			BlockClick = false;
			// Saving under "MyName" lets MultiplayerMenu.Start skip the name screen and prefill
			// the field on later runs.
			PlayerPrefs.SetString("MyName",EVMEVEXMultiplayerManager.MyName);
			NomeDoUsuarioGO.SetActive(false);
		}
		if(ThisIsCriarButton)
		{
			ThisText.color = new Color(0.97f,0,0.14f,1);
			CreateRoomGO.SetActive(true);
			BotoesBackGroundGO.SetActive(false);
			yield return new WaitForSeconds(0.1f);
			BlockClick = false;
			CriarGO.SetActive(false);
			BuscarGO.SetActive(false);
		}
		
		if(ThisIsBuscarButton)
		{
			ThisText.color = new Color(0.97f,0,0.14f,1);
			
			EVMEVEXMultiplayerManager.CallRefreshHostList = true;
			
			SearchRoomRoomGO.SetActive(true);
			SearchRoomTextGO.SetActive(true);
			BotoesBackGroundGO.SetActive(false);
			yield return new WaitForSeconds(0.1f);
			BlockClick = false;
			CriarGO.SetActive(false);
			BuscarGO.SetActive(false);
		}
		if(ThisIsVoltarSalaButton)
		{
			ThisText.color = new Color(0.97f,0,0.14f,1);
			BotoesBackGroundGO.SetActive(true);
			CriarGO.SetActive(true);
			BuscarGO.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			BlockClick = false;
			CreateRoomGO.SetActive(false);
		}
		if(ThisIsCriarSalaButton)
		{
			ThisText.color = new Color(0.97f,0,0.14f,1);
			WaitRoomGO.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			BlockClick = false;
			CreateRoomGO.SetActive(false);
		}
		if(ThisIsVoltarSearchRoomButton)
		{
			ThisText.color = new Color(0.97f,0,0.14f,1);
			// Every object tagged Rooms is destroyed, so the next search starts from an empty
			// list; the FindGameObjectWithTag check skips the loop when there are none.
			if(GameObject.FindGameObjectWithTag("Rooms"))
			{
				GameObject[] Rooms = GameObject.FindGameObjectsWithTag("Rooms");
				for(var i = 0; i < Rooms.Length; i++)
					Destroy(Rooms[i]);
			}
			
			Network.Disconnect();
			
			yield return new WaitForSeconds(0.5f);
			BotoesBackGroundGO.SetActive(true);
			CriarGO.SetActive(true);
			BuscarGO.SetActive(true);
			
			yield return new WaitForSeconds(0.1f);
			EVMEVEXMultiplayerManager.ResetServerListCount = false;
			BlockClick = false;
			SearchRoomRoomGO.SetActive(false);
			SearchRoomTextGO.SetActive(false);
		}
		if(ThisIsJogarWaitRoomButton)
		{
			yield return new WaitForSeconds(0.1f);
			ThisText.color = new Color(0.97f,0,0.14f,1);
			print("clicou");
			// Only the host can start the match: when the label reads exactly "Jogar" it sets
			// EVMEVEXMultiplayerManager.Jogar. On a client the click only restores the color.
			if(Network.isServer)
			{
				if(JogarWaitRoomText.text == "Jogar") //Aqui o server da play
				{
					EVMEVEXMultiplayerManager.Jogar=true;
				}
				else //Aqui o server não da play
				{
					MenuSource.PlayOneShot(WaitClientSound);
					// With 0 connections the hint asks the host to wait for friends; with 1 or
					// more it says every player must be ready. The hint shows for 3 s and hides 1
					// s after the "Out" trigger, so clicks stay blocked about 4.3 s.
					if(Network.connections.Length==0)
						WaitClientsText.text = "Assim que alguns amigos entrarem, voce pode iniciar a partida :)";
					if(Network.connections.Length > 0)
						WaitClientsText.text = "Todos os jogadores precisam estar prontos antes de voce iniciar a partida.";
					WaitClientsGO.SetActive(true);
					yield return new WaitForSeconds(3);
					WaitClientsAnim.SetTrigger("Out");
					yield return new WaitForSeconds(1);
					WaitClientsGO.SetActive(false);
				}
			}
			
			yield return new WaitForSeconds(0.1f);
			BlockClick = false;
		}
		if(ThisIsVoltarWaitRoomButton)
		{
			ThisText.color = new Color(0.97f,0,0.14f,1);
			// The chat canvases are switched off while the messages are destroyed and switched
			// back on about 0.06 s later.
			ChatBackGroundGO.SetActive(true);
			ChatBackGroundCanvas.enabled = false;
			ScrollBarCanvas.enabled = false;
			ChatGroupCanvas.enabled = false;
			yield return new WaitForSeconds(0.03f);
			if(GameObject.FindGameObjectWithTag("Messages"))
			{
				GameObject[] Messages = GameObject.FindGameObjectsWithTag("Messages");
				for(var i = 0; i < Messages.Length; i++)
					if(Messages.Length >0)
				{
					Destroy(Messages[i]);
					NetWorkChatNoMineReceive.ChatGroupSizeHeight = 0; // Reseta o Height do ChatGroup
					ChatNetWorkControlMessages.AtualMessagePosY = 0; // Reseta o controle do Y da mensagem
				}
			}
			yield return new WaitForSeconds(0.03f);
			print("Aquiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii222");
			ChatBackGroundGO.SetActive(false);
			ChatBackGroundCanvas.enabled = true;
			ScrollBarCanvas.enabled = true;
			ChatGroupCanvas.enabled = true;
			// The host closes the room: 0.5 s later it disconnects and removes its entry from the
			// master server list.
			if(Network.isServer)
			{
				yield return new WaitForSeconds(0.4f);
				BlockClick = false;
				yield return new WaitForSeconds(0.1f);
				Network.Disconnect();
				MasterServer.UnregisterHost();
			}
			if(Network.isClient)
			{
				// A client records that it left on its own and sets the PlayerNDesconectou flag
				// for client number 2, 3 or 4; any other number sets none. It disconnects 0.5 s
				// later.
				NetWorkChatNoMineReceive.DisconnectedByMe = true;
				EVMEVEXMultiplayerManager.ServerCloseRoom = false;
				if(EVMEVEXMultiplayerManager.MyClientNumber == 2)
					EVMEVEXMultiplayerManager.Player2Desconectou = true;
				if(EVMEVEXMultiplayerManager.MyClientNumber == 3)
					EVMEVEXMultiplayerManager.Player3Desconectou = true;
				if(EVMEVEXMultiplayerManager.MyClientNumber == 4)
					EVMEVEXMultiplayerManager.Player4Desconectou = true;
				yield return new WaitForSeconds(0.5f);
				BlockClick = false;
				Network.Disconnect();
			}
			
			yield return new WaitForSeconds(0.9f);
			BotoesBackGroundGO.SetActive(true);
			CriarGO.SetActive(true);
			BuscarGO.SetActive(true);
			BlockClick = false;
			yield return new WaitForSeconds(0.1f);
			WaitRoomGO.SetActive(false);
			
		}
		
		if(ThisIsJoinButton)
		{
			print("foiiiiiiiiiiiiiii");
			yield return new WaitForSeconds(0.1f);
			BlockClick = false;
			SearchRoomRoomGO.SetActive(false);
			SearchRoomTextGO.SetActive(false);
			// GameObject.Find sees only active objects, so if the wait room has not opened within
			// 5 s of the join, the main buttons are shown again.
			yield return new WaitForSeconds(5);
			if(GameObject.Find("WaitRoom") == null)
			{
				BotoesBackGroundGO.SetActive(true);
				CriarGO.SetActive(true);
				BuscarGO.SetActive(true);
			}
			
		}
		if(ThisIsFecharPerfilBomberChallenge)
		{
			yield return new WaitForSeconds(0.1f);
			ThisText.color = new Color(0.97f,0,0.14f,1);
			BlockClick = false;
			BackGroundPerfilBomberChallenge.SetActive(false);
		}
		
	}
}
