/*
 * Keeps a static round-start flag, false in a networked game and true offline; when it turns true
 * on the server, the server sends it to the other peers.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OnlineRoundStartFA : MonoBehaviour{ 

	public NetworkView NetView;
	public static bool RoundStartNow;
	
	public IEnumerator Start () 
	{
		NetView = GetComponent<NetworkView>();

		if (Network.isServer || Network.isClient)
			RoundStartNow = false;
		
		if (!Network.isServer && !Network.isClient)
			RoundStartNow = true;

		if (Network.isServer)
		{
			// Checks once per frame; the RPC below goes out only once.
			while (RoundStartNow == false)
				yield return null;
			
			NetView.RPC("CheckRoundStartNow", RPCMode.Others, RoundStartNow);
		}
	}
	
	public void FixedUpdate () 
	{
		if (Network.isClient)
		{
			if(!RoundStartNow)
				CheckRoundStartNow(RoundStartNow);
		}
	}

	[RPC]
	public void CheckRoundStartNow (bool NewRoundStartNow) 
	{
		RoundStartNow = NewRoundStartNow ;
	}
}
