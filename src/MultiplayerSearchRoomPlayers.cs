/*
 * Fills one search row with its host's player count and lock icon, using the row index from
 * EVMEVEXMultiplayerManager.ServerNumber at Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class MultiplayerSearchRoomPlayers : MonoBehaviour
{
	public int ServerPlayers;
	public Text ThisText;
	public int CurrentPlayers;
	public int MaxPlayers;
	private HostData[] hostList;
	public GameObject PasswordProtectedGO;
	public GameObject NoPasswordProtectedGO;

    public virtual IEnumerator Start()
	{
		hostList = MasterServer.PollHostList();
		
		ServerPlayers = EVMEVEXMultiplayerManager.ServerNumber;
		yield return new WaitForSeconds(0.1f);
		MaxPlayers = hostList[ServerPlayers].playerLimit;
		CurrentPlayers = hostList[ServerPlayers].connectedPlayers;
		ThisText = (Text) GetComponent(typeof(Text));
		// For a host with 3 connected players and a limit of 4, this shows "3/4".
		ThisText.text = CurrentPlayers + "/" + MaxPlayers;
		//update at security number
		ServerPlayers = EVMEVEXMultiplayerManager.ServerNumber;
		
		print("Esse e o Texto Player "+ServerPlayers);
		// Exactly one of the two icons is activated, chosen by the host's passwordProtected flag.
		if(hostList[ServerPlayers].passwordProtected)
			PasswordProtectedGO.SetActive(true);
		else
			NoPasswordProtectedGO.SetActive(true);
		
	}
}
