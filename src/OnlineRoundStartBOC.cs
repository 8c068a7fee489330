/*
 * Shares the RoundStartNow flag across the network. The server sends its value to every other peer
 * on each physics step, and play with no connection treats the round as started.
 */
using System;
using UnityEngine;

[Serializable]
public class OnlineRoundStartBOC : MonoBehaviour
{
	public NetworkView NetView;
	[NonSerialized]
	public static bool RoundStartNow;

	public virtual void Start ()
	{
		NetView = GetComponent<NetworkView> ();
		RoundStartNow = false;
	}

	public virtual void FixedUpdate ()
	{
		if (Network.isServer)
			NetView.RPC ("CheckRoundStartNow", RPCMode.Others, RoundStartNow);
		if (Network.isClient)
			CheckRoundStartNow (RoundStartNow);
		if (!Network.isServer && !Network.isClient)
			RoundStartNow = true;
	}

	/// <summary>
	/// Called remotely on clients to overwrite their flag with the server's value.
	/// </summary>
	[RPC]
	public virtual void CheckRoundStartNow (bool NewRoundStartNow)
	{
		RoundStartNow = NewRoundStartNow;
	}
}
