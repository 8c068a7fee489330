/*
 * Keeps the static RoundStartNow in step across the network: the server sends its value to other
 * peers by RPC on each physics step, and without a network session the value is simply set to
 * true.
 */
using System;
using UnityEngine;

[Serializable]
public class OnlineRoundStartDAB : MonoBehaviour
{
	public NetworkView NetView;
	public static int RoundCount;
	public int RoundCountCheck;
	public static bool RoundStartNow = false;
	public void Start ()
	{
		NetView = GetComponent<NetworkView>();
		RoundStartNow = false;
		RoundCountCheck = RoundCount;
	}
	
	public void FixedUpdate ()
	{
		if(Network.isServer) NetView.RPC("CheckRoundStartNow",RPCMode.Others,RoundStartNow);
				
		if(Network.isClient) CheckRoundStartNow(RoundStartNow);
		
		if(!Network.isServer && !Network.isClient) RoundStartNow = true;
	}
	
	[RPC]
	public void CheckRoundStartNow ( bool NewRoundStartNow  )  
	{
		RoundStartNow = NewRoundStartNow;
	}
}
