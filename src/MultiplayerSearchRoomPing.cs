/*
 * Rates the latency of one listed host. At Start it takes the row index from
 * EVMEVEXMultiplayerManager.ServerNumber, pings that host's first IP and sets the row's RawImage
 * to a ping icon.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class MultiplayerSearchRoomPing : MonoBehaviour
{
	public int ServerPingList;
	public RawImage ThisRawImage;
	public Texture NoPing;
	public Texture LowPing;
	public Texture GoodPing;
	public Texture HighPing;
	private HostData[] hostList;
	public string IpServer = string.Empty;
	public Ping ServerPing;
	public int Latency;
	public virtual IEnumerator Start()
	{
		hostList = MasterServer.PollHostList();
		
		ServerPingList = EVMEVEXMultiplayerManager.ServerNumber;
		
		
		ThisRawImage = (RawImage) GetComponent(typeof(RawImage));
		
		HostData[] hosts = hostList;
		for(int i = 0, l = hosts.Length; i < l; i++)
		{
			// Only this row's host (ServerNumber indexes the host list) is pinged, at its first address.
			if(i == ServerPingList)
				IpServer = hosts[i].ip[0];
			
			print(IpServer);
		}
		yield return new WaitForSeconds(1);
		// The ping starts after 1 s and is checked once, 7 s later; a reply that has not arrived
		// by then shows NoPing.
		ServerPing = new Ping(IpServer);
		yield return new WaitForSeconds(7);
		if(ServerPing.isDone)
		{
			Latency = ServerPing.time;
			yield return new WaitForSeconds(0.5f);
			
			// Thresholds in milliseconds: up to 50 shows LowPing, 51 to 100 GoodPing, and above
			// 100 HighPing. A 75 ms reply shows GoodPing.
			if(ServerPing.time <= 50)
				ThisRawImage.texture = LowPing;
			if(ServerPing.time > 50 && ServerPing.time <= 100)
				ThisRawImage.texture = GoodPing;
			if(ServerPing.time > 100)
				ThisRawImage.texture = HighPing;
		}
		else
		{
			ThisRawImage.texture = NoPing;
		}
	}
}
