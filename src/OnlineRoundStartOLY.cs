/// <summary>
/// Keeps the static RoundStartNow flag in step across peers. Each fixed step the server sends its
/// value to the others by RPC, and offline play sets it true at once.
/// </summary>
[System.Serializable]
public class OnlineRoundStartOLY : UnityEngine.MonoBehaviour {
	public UnityEngine.NetworkView NetView;

	[System.NonSerialized]
	public static bool RoundStartNow;

	public void Start () {
		NetView = ((UnityEngine.NetworkView)gameObject.GetComponent(typeof(UnityEngine.NetworkView)));
		RoundStartNow = false;
	}
	
	public void FixedUpdate () {
		if (UnityEngine.Network.isServer)
			NetView.RPC("CheckRoundStartNow", UnityEngine.RPCMode.Others, RoundStartNow);

		if (UnityEngine.Network.isClient)
			CheckRoundStartNow(RoundStartNow);

		// Offline, neither branch above runs, so the flag is set here.
		if (!UnityEngine.Network.isServer && !UnityEngine.Network.isClient)
			RoundStartNow = true;
	}

	[UnityEngine.RPC]
	public void CheckRoundStartNow (bool NewRoundStartNow) {
		RoundStartNow = NewRoundStartNow;
	}
}
