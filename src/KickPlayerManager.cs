/*
 * Lets the host remove a player from the waiting room over Unity's legacy networking. Three scene
 * objects coordinate through static fields. On the server, the confirm button sets KickPlayer and,
 * after a delay, closes that player's connection. The wait-room instance broadcasts the kick state
 * to every peer each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class KickPlayerManager : MonoBehaviour {

	public NetworkView NetView;
	public AudioSource MenuSource;
	public AudioClip ClickSound;
	static public int PlayerKickNumber;
	static public bool KickPlayer;
	static public bool CallKickPlayerOneTime;
	public Text KickRoomText;

	//Pegando qual botão
	public bool ThisIsSimKickPlayer;
	public bool ThisIsNaoKickPlayer;
	public bool ThisIsWaitRoom;
	
	public GameObject KickPlayerBackGroundGO;
	public GameObject BotoesBackGroundGO;
	public GameObject CriarGO;
	public GameObject BuscarGO;
	public GameObject WaitRoomGO;

	/// <summary>
	/// The role comes from the object's name. Only SimKickGO, NaoKickGO and WaitRoom respond.
	/// </summary>
	public void Start () {
		NetView = this.GetComponent<NetworkView>();
		MenuSource = (AudioSource)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
		
		if(this.gameObject.name == "SimKickGO"){ ThisIsSimKickPlayer = true;}
		if(this.gameObject.name == "NaoKickGO"){ ThisIsNaoKickPlayer = true;}
		if(this.gameObject.name == "WaitRoom"){ ThisIsWaitRoom = true;}
		
	}

	public void Update () {
	print ("Cliente a ser kikado e " + PlayerKickNumber);
		if(ThisIsWaitRoom){

			print (KickPlayer);
			if(Network.isServer){
				NetView.RPC("CallKickPlayer", RPCMode.All, KickPlayer);
				NetView.RPC("CallPlayerKickNumber", RPCMode.All, PlayerKickNumber);
			}
			if(Network.isClient){
				CallKickPlayer(KickPlayer);
				CallPlayerKickNumber(PlayerKickNumber);
				// CallKickPlayerOneTime stays true for 2 s through ReturnallKickPlayerOneTime, so
				// the kick, seen again every frame, runs this block once. Only the client whose
				// number matches PlayerKickNumber runs PlayerKicked.
				if(KickPlayer == true && !CallKickPlayerOneTime){
					CallKickPlayerOneTime = true;
					StartCoroutine(ReturnallKickPlayerOneTime());
					if(PlayerKickNumber == 2 && EVMEVEXMultiplayerManager.MyClientNumber == 2){
						PlayerKicked();
					}
					if(PlayerKickNumber == 3 && EVMEVEXMultiplayerManager.MyClientNumber == 3){
						PlayerKicked();
					}
					if(PlayerKickNumber == 4 && EVMEVEXMultiplayerManager.MyClientNumber == 4){
						PlayerKicked();
					}
				}
			}

		}
	}

	public void OnClick () {

		MenuSource.PlayOneShot(ClickSound);

		// Only the server can confirm a kick.
		if(ThisIsSimKickPlayer && Network.isServer){
			//Chama o RPC para ativar o kick
			KickPlayer = true;
			StartCoroutine(ReturnRoom());
	}

		//Botao de nao
		if(ThisIsNaoKickPlayer){
			KickPlayerBackGroundGO.SetActive(false);
		}
		
	}
	
	[RPC]
	public void CallKickPlayer(bool NewKickPlayer){
		
		KickPlayer = NewKickPlayer;
	}
	[RPC]
	public void CallPlayerKickNumber(int NewPlayerKickNumber){
		PlayerKickNumber = NewPlayerKickNumber;
	}
	public void PlayerKicked(){
		print ("aoooooooooooooo");
	}
	public IEnumerator ReturnRoom(){
		// During the 0.5 s wait, the server's wait-room Update keeps broadcasting KickPlayer =
		// true before the connection closes.
		yield return new WaitForSeconds(0.5f);
			// The connection index is the player number minus 2; for example, player 3 closes
			// Network.connections[1]. Numbers other than 2 to 4 close nothing.
			if(PlayerKickNumber == 2){
				Network.CloseConnection(Network.connections[0], true);
			}
			if(PlayerKickNumber == 3){
				Network.CloseConnection(Network.connections[1], true);
			}
			if(PlayerKickNumber == 4){
				Network.CloseConnection(Network.connections[2], true);
			}
			
			yield return new WaitForSeconds(1.0f);
			
			KickPlayer = false;
			PlayerKickNumber = 0;
			KickPlayerBackGroundGO.SetActive(false);
		}
	public IEnumerator ReturnallKickPlayerOneTime(){
		yield return new WaitForSeconds(2.0f);
		CallKickPlayerOneTime = false;
	}
}
