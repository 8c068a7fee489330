using UnityEngine;

[System.Serializable]
public class OLYCheckPlayersFinish : MonoBehaviour {

	/// <summary>
	/// At most one of these four flags is set, in Start, chosen by this object's name; it marks
	/// which player slot this trigger checks.
	/// </summary>
	public bool ThisIsCheckP1Time;
	public bool ThisIsCheckP2Time;
	public bool ThisIsCheckP3Time;
	public bool ThisIsCheckP4Time;
	
	/// <summary>
	/// An object with any other name keeps every flag false, so its trigger never stops a time.
	/// </summary>
	public void Start(){

if (this.gameObject.name=="CheckP1Time"){ThisIsCheckP1Time=true;}
if (this.gameObject.name=="CheckP2Time"){ThisIsCheckP2Time=true;}
if (this.gameObject.name=="CheckP3Time"){ThisIsCheckP3Time=true;}
if (this.gameObject.name=="CheckP4Time"){ThisIsCheckP4Time=true;}

} //Start
	
	/// <summary>
	/// A stop flag is set only when the entering object, this trigger's slot and the local client
	/// number all match the same player.
	/// </summary>
	public void OnTriggerEnter(Collider Col)
{
if (Col.gameObject.name=="PlayerP1(Clone)"&&ThisIsCheckP1Time && EVMEVEXMultiplayerManager.MyClientNumber==1){OnlineEndGameOLY.Player1StopTime=true;}
if (Col.gameObject.name=="PlayerP2(Clone)"&&ThisIsCheckP2Time && EVMEVEXMultiplayerManager.MyClientNumber==2){OnlineEndGameOLY.Player2StopTime=true;}
if (Col.gameObject.name=="PlayerP3(Clone)"&&ThisIsCheckP3Time && EVMEVEXMultiplayerManager.MyClientNumber==3){OnlineEndGameOLY.Player3StopTime=true;}
if (Col.gameObject.name=="PlayerP4(Clone)"&&ThisIsCheckP4Time && EVMEVEXMultiplayerManager.MyClientNumber==4){OnlineEndGameOLY.Player4StopTime=true;}
}

} //Main
