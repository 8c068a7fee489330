/*
 * Keeps the static RoundStartNow flag in step across peers. On each physics step the server sends
 * its value to the other peers with the CheckRoundStartNow RPC, and a client re-applies its own
 * copy. When the game is neither server nor client, the flag is forced true so the round starts at
 * once.
 */
using System;
using UnityEngine;

[Serializable]
public class OnlineRoundStartSOC : MonoBehaviour
{
	public NetworkView NetView;

	[NonSerialized]
	public static bool RoundStartNow;

	public void Start()
	{
		this.NetView = (NetworkView)this.GetComponent<NetworkView>();
		OnlineRoundStartSOC.RoundStartNow = false;
	}

	public void FixedUpdate()
	{
		if (Network.isServer)
		{
			this.NetView.RPC("CheckRoundStartNow", RPCMode.Others, new object[]
			{
				OnlineRoundStartSOC.RoundStartNow
			});
		}
		if (Network.isClient)
		{
			this.CheckRoundStartNow(OnlineRoundStartSOC.RoundStartNow);
		}
		if (!Network.isServer && !Network.isClient)
		{
			OnlineRoundStartSOC.RoundStartNow = true;
		}
	}

	[RPC]
	public void CheckRoundStartNow(bool NewRoundStartNow)
	{
		OnlineRoundStartSOC.RoundStartNow = NewRoundStartNow;
	}

	public void Main()
	{
	}
}
