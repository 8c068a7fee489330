using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene of Danger Bridge: loads the round for SceneNumber; RandomPlayerPlace says who starts on the cannon.
/// </summary>
[System.Serializable]
public class LoadingScreen2 : MonoBehaviour
{
	[System.NonSerialized]
	public static int SceneNumber;
	[System.NonSerialized]
	public static int RandomPlayerPlace;

	public NetworkView NetView;

	/// <summary>
	/// RandomPlayerPlace 1 puts player 1 on the cannon and player 2 on the bridge, 2 the other way
	/// round; DABButtonsFinish swaps them at RoundCount 3. Only the host draws it and sends it, as
	/// NetworkManagerInGame spawns one cannon only when both peers hold the same value. SceneNumber 0
	/// or 1 is the map picked in the lobby minus one.
	/// </summary>
	public virtual IEnumerator Start()
	{
		NetView = GetComponent<NetworkView>();
		RandomPlayerPlace = 0;
		if(!Network.isClient)
			RandomPlayerPlace = Random.Range(1,3);
		yield return new WaitForSeconds(3);
		// The client waits for the host's draw.
		while(RandomPlayerPlace == 0)
			yield return null;
		if(RandomPlayerPlace == 1)
		{
			DangerBridgeP1.OnCanhao = true;
			DangerBridgeP1.OnBridge = false;
			DangerBridgeP2.OnCanhao = false;
			DangerBridgeP2.OnBridge = true;
		}
		if(RandomPlayerPlace == 2)
		{
			DangerBridgeP1.OnCanhao = false;
			DangerBridgeP1.OnBridge = true;
			DangerBridgeP2.OnCanhao = true;
			DangerBridgeP2.OnBridge = false;
		}
		Application.LoadLevel("DangerBridgeRound" + SceneNumber);
	}

	public virtual void FixedUpdate()
	{
		// Buffered and sent every step, as the lobby sends the map, so a late client still gets it.
		if(Network.isServer)
			NetView.RPC("SendRandomPlayerPlace", RPCMode.OthersBuffered, RandomPlayerPlace);
	}

	[RPC]
	public virtual void SendRandomPlayerPlace(int NewRandomPlayerPlace)
	{
		RandomPlayerPlace = NewRandomPlayerPlace;
	}
}
