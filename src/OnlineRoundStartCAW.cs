/*
 * Keeps the static RoundStartNow flag in step. The server pushes its value to the other peers
 * every physics step through CheckRoundStartNow. With no network session the flag is simply set
 * true.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;
public class OnlineRoundStartCAW : MonoBehaviour
{
	public NetworkView NetView;
	public static bool RoundStartNow;
	public virtual void Start ()
	{
		NetView = GetComponent<NetworkView> ();
		RoundStartNow = false;
	}
	public virtual void FixedUpdate ()
	{
		if (Network.isServer) {
			NetView.RPC ("CheckRoundStartNow", RPCMode.Others, new object[]{RoundStartNow});
		}
		if (Network.isClient) {
			CheckRoundStartNow (RoundStartNow);
		}
		if (!Network.isServer && !Network.isClient) {
			RoundStartNow = true;
		}
	}
	[RPC]
	public virtual void CheckRoundStartNow (bool NewRoundStartNow)
	{
		RoundStartNow = NewRoundStartNow;
	}
}
