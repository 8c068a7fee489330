/*
 * Keeps a static round-started flag: each physics step the server sends its value to the other
 * peers through an RPC, and with no network session the flag is simply set true.
 */
using UnityEngine;

[System.Serializable]
public class OnlineRoundStartCAF : MonoBehaviour
{
  public  NetworkView NetView;
  public static  bool RoundStartNow;
  // Use this for initialization

public virtual void Start (){
	NetView = (NetworkView) GetComponent("NetworkView");
	RoundStartNow = false;
}

public virtual void FixedUpdate (){
	if((Network.isServer)) NetView.RPC("CheckRoundStartNow",RPCMode.Others,RoundStartNow);
	if((Network.isClient)) CheckRoundStartNow(RoundStartNow);
	if((!Network.isServer&&!Network.isClient)) RoundStartNow = true;
}

[RPC]
public virtual void CheckRoundStartNow ( bool NewRoundStartNow  ){
	RoundStartNow = NewRoundStartNow;
}

public virtual void Main (){
}
}
