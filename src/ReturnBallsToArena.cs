/*
 * On the server, watches eight named balls leave this object's trigger and, after a delay, snaps
 * each one to a return point and launches it back, repeating both steps on other peers by RPC.
 * OnTriggerExit marks a ball as out, FixedUpdate counts its timer down and runs the hold and
 * launch windows, and OnTriggerStay clears the flag and restores the timer while the ball is
 * inside. Start must finish finding the balls before FixedUpdate acts, which the ReceiveObjects
 * flag enforces. The RPC handlers apply the same transform and velocity changes on the receiving
 * side.
 */
using UnityEngine;
using System.Collections;

public class ReturnBallsToArena : MonoBehaviour {

   /*NETWORK*/
	public NetworkView NetView;
	
	/// <summary>
	/// Balls 1, 4 and 7 use ReturnPoint1, balls 2, 5 and 8 use ReturnPoint2, and balls 3 and 6 use
	/// ReturnPoint3. A ball is parented to its point at local origin, then sent off along the
	/// point's forward axis.
	/// </summary>
	public Transform ReturnPoint1; 
	public Transform ReturnPoint2;
	public Transform ReturnPoint3;
	
	/// <summary>
	/// Start fills these from scene objects named BolaPraia and BolaPraia2 through BolaPraia8,
	/// overwriting any value set in the Inspector.
	/// </summary>
	public GameObject BolaPraiaGO; 
	public GameObject BolaPraia2GO; 
	public GameObject BolaPraia3GO; 
	public GameObject BolaPraia4GO; 
	public GameObject BolaPraia5GO; 
	public GameObject BolaPraia6GO; 
	public GameObject BolaPraia7GO; 
	public GameObject BolaPraia8GO; 
	/// <summary>
	/// Rigidbodies of the same eight balls, used only to set the launch velocity.
	/// </summary>
	public Rigidbody BolaPraiaRig;
	public Rigidbody BolaPraia2Rig; 
	public Rigidbody BolaPraia3Rig; 
	public Rigidbody BolaPraia4Rig; 
	public Rigidbody BolaPraia5Rig; 
	public Rigidbody BolaPraia6Rig; 
	public Rigidbody BolaPraia7Rig; 
	public Rigidbody BolaPraia8Rig; 
	
	/// <summary>
	/// OnTriggerExit sets a flag when its ball leaves the trigger, and OnTriggerStay clears it.
	/// While the flag is true, that ball's timer counts down.
	/// </summary>
	public bool Object1Out;
	public bool Object2Out;
	public bool Object3Out;
	public bool Object4Out;
	public bool Object5Out;
	public bool Object6Out;
	public bool Object7Out;
	public bool Object8Out;
	/// <summary>
	/// Each timer starts at 3 seconds and is reset to 3 by OnTriggerStay. Below zero it acts as a
	/// phase clock: between 0 and -0.5 the ball is held at its return point, and between -0.5 and
	/// -0.7 it is launched.
	/// </summary>
	public float TimeReturnObject1 = 3;
	public float TimeReturnObject2 = 3;
	public float TimeReturnObject3 = 3;
	public float TimeReturnObject4 = 3;
	public float TimeReturnObject5 = 3;
	public float TimeReturnObject6 = 3;
	public float TimeReturnObject7 = 3;
	public float TimeReturnObject8 = 3;
	
	/// <summary>
	/// Keeps FixedUpdate idle until Start has looked up every ball and waited one more second.
	/// </summary>
	public bool ReceiveObjects;
	
	IEnumerator Start()
	{
		NetView = GetComponent<NetworkView>();
		
		// GameObject.Find runs only after one second. If a ball is still missing, GetComponent on
		// the null result throws, the coroutine stops and ReceiveObjects is never set.
		yield return new WaitForSeconds(1);
		
		BolaPraiaGO = GameObject.Find("BolaPraia");
		BolaPraia2GO = GameObject.Find("BolaPraia2");
		BolaPraia3GO = GameObject.Find("BolaPraia3"); 
		BolaPraia4GO = GameObject.Find("BolaPraia4"); 
		BolaPraia5GO = GameObject.Find("BolaPraia5"); 
		BolaPraia6GO = GameObject.Find("BolaPraia6"); 
		BolaPraia7GO = GameObject.Find("BolaPraia7"); 
		BolaPraia8GO = GameObject.Find("BolaPraia8"); 
		BolaPraiaRig = GameObject.Find("BolaPraia").GetComponent<Rigidbody>();
		BolaPraia2Rig = GameObject.Find("BolaPraia2").GetComponent<Rigidbody>();
		BolaPraia3Rig = GameObject.Find("BolaPraia3").GetComponent<Rigidbody>(); 
		BolaPraia4Rig = GameObject.Find("BolaPraia4").GetComponent<Rigidbody>(); 
		BolaPraia5Rig = GameObject.Find("BolaPraia5").GetComponent<Rigidbody>(); 
		BolaPraia6Rig = GameObject.Find("BolaPraia6").GetComponent<Rigidbody>(); 
		BolaPraia7Rig = GameObject.Find("BolaPraia7").GetComponent<Rigidbody>(); 
		BolaPraia8Rig = GameObject.Find("BolaPraia8").GetComponent<Rigidbody>();
		yield return new WaitForSeconds(1);
		
		ReceiveObjects = true;
	}
	
	void FixedUpdate()
	{
		// Only the server runs the return cycle; clients get its results through the RPC handlers
		// below.
		if ( Network.isServer && ReceiveObjects ) {
			// Only the decrement depends on Object1Out. The two window checks after it run every
			// step, but they match only once the timer is below zero. With a 0.02 s fixed step,
			// the timer reaches 0 after about 150 steps, stays in the hold window for about 25
			// steps and in the launch window for about 10.
			if(Object1Out) TimeReturnObject1-= Time.fixedDeltaTime;
			    // Every step inside this window re-parents the ball at the return point's origin
			    // and sends the prepare RPC again, so the ball is held there for about half a
			    // second.
			    if ( TimeReturnObject1 < 0 && TimeReturnObject1 > -0.5f){
				      BolaPraiaGO.transform.parent = ReturnPoint1;
				      BolaPraiaGO.transform.localPosition = new Vector3(0,0,0);
					  NetView.RPC("OnlinePrepareBolaPraia", RPCMode.Others);
					
			    } 
				// Every step inside this window sets the velocity to 12 units per second along the
				// return point's forward axis, unparents the ball and resends the return RPC. Past
				// -0.7 neither window matches, so nothing more happens until OnTriggerStay resets
				// the timer.
				if( TimeReturnObject1 < -0.5f && TimeReturnObject1 > -0.7f){
						 BolaPraiaRig.velocity = ReturnPoint1.transform.forward*12;
					         BolaPraiaGO.transform.parent = null;
						  		NetView.RPC("OnlineReturnBolaPraia", RPCMode.Others);
			}
			
			
			// Balls 2 to 8 repeat the same steps, each with its own flag, timer, return point and
			// RPC names.
			if(Object2Out) TimeReturnObject2-= Time.fixedDeltaTime;
			    if ( TimeReturnObject2 < 0 && TimeReturnObject2 > -0.5f){
				      BolaPraia2GO.transform.parent = ReturnPoint2;
				      BolaPraia2GO.transform.localPosition = new Vector3(0,0,0);
						  NetView.RPC("OnlinePrepareBolaPraia2", RPCMode.Others);
					
			    } 
				if( TimeReturnObject2 < -0.5f && TimeReturnObject2 > -0.7f){
						 BolaPraia2Rig.velocity = ReturnPoint2.transform.forward*12;
					         BolaPraia2GO.transform.parent = null;
					  	 			NetView.RPC("OnlineReturnBolaPraia2", RPCMode.Others);
			}
			
			
			if(Object3Out) TimeReturnObject3-= Time.fixedDeltaTime;
			    if ( TimeReturnObject3 < 0 && TimeReturnObject3 > -0.5f){
				      BolaPraia3GO.transform.parent = ReturnPoint3;
				      BolaPraia3GO.transform.localPosition = new Vector3(0,0,0);
						  NetView.RPC("OnlinePrepareBolaPraia3", RPCMode.Others);
					
			    } 
				if( TimeReturnObject3 < -0.5f && TimeReturnObject3 > -0.7f){
						 BolaPraia3Rig.velocity = ReturnPoint3.transform.forward*12;
					         BolaPraia3GO.transform.parent = null;
					                NetView.RPC("OnlineReturnBolaPraia3", RPCMode.Others);
			}
			
			
			if(Object4Out) TimeReturnObject4-= Time.fixedDeltaTime;
			    if ( TimeReturnObject4 < 0 && TimeReturnObject4 > -0.5f){
				      BolaPraia4GO.transform.parent = ReturnPoint1;
				      BolaPraia4GO.transform.localPosition = new Vector3(0,0,0);
						  NetView.RPC("OnlinePrepareBolaPraia4", RPCMode.Others);
					
			    } 
				if( TimeReturnObject4 < -0.5f && TimeReturnObject4 > -0.7f){
						 BolaPraia4Rig.velocity = ReturnPoint1.transform.forward*12;
					         BolaPraia4GO.transform.parent = null;
					  		    NetView.RPC("OnlineReturnBolaPraia4", RPCMode.Others);
			}
			
			
			if(Object5Out) TimeReturnObject5-= Time.fixedDeltaTime;
			    if ( TimeReturnObject5 < 0 && TimeReturnObject5 > -0.5f){
				      BolaPraia5GO.transform.parent = ReturnPoint2;
				      BolaPraia5GO.transform.localPosition = new Vector3(0,0,0);
						  NetView.RPC("OnlinePrepareBolaPraia5", RPCMode.Others);
					
			    } 
				if( TimeReturnObject5 < -0.5f && TimeReturnObject5 > -0.7f){
						 BolaPraia5Rig.velocity = ReturnPoint2.transform.forward*12;
					         BolaPraia5GO.transform.parent = null;
						  		NetView.RPC("OnlineReturnBolaPraia5", RPCMode.Others);
			}
			
			
			if(Object6Out) TimeReturnObject6-= Time.fixedDeltaTime; 
			    if ( TimeReturnObject6 < 0 && TimeReturnObject6 > -0.5f){
				      BolaPraia6GO.transform.parent = ReturnPoint3;
				      BolaPraia6GO.transform.localPosition = new Vector3(0,0,0);
						  NetView.RPC("OnlinePrepareBolaPraia6", RPCMode.Others);
					
			    } 
				if( TimeReturnObject6 < -0.5f && TimeReturnObject6 > -0.7f){
						 BolaPraia6Rig.velocity = ReturnPoint3.transform.forward*12;
					         BolaPraia6GO.transform.parent = null;
						  		NetView.RPC("OnlineReturnBolaPraia6", RPCMode.Others);
			}
			
			
			if(Object7Out) TimeReturnObject7-= Time.fixedDeltaTime; 
			    if ( TimeReturnObject7 < 0 && TimeReturnObject7 > -0.5f){
				      BolaPraia7GO.transform.parent = ReturnPoint1;
				      BolaPraia7GO.transform.localPosition = new Vector3(0,0,0);
					  	NetView.RPC("OnlinePrepareBolaPraia7", RPCMode.Others);
			    } 
				if( TimeReturnObject7 < -0.5f && TimeReturnObject7 > -0.7f){
						 BolaPraia7Rig.velocity = ReturnPoint1.transform.forward*12;
					         BolaPraia7GO.transform.parent = null;
					  		NetView.RPC("OnlineReturnBolaPraia7", RPCMode.Others);
			}
			
			
			if(Object8Out) TimeReturnObject8-= Time.fixedDeltaTime; 
			    if ( TimeReturnObject8 < 0 && TimeReturnObject8 > -0.5f){
				      BolaPraia8GO.transform.parent = ReturnPoint2;
				      BolaPraia8GO.transform.localPosition = new Vector3(0,0,0);
					  NetView.RPC("OnlinePrepareBolaPraia8", RPCMode.Others);
					
			    } 
				if( TimeReturnObject8 < -0.5f && TimeReturnObject8 > -0.7f){
						 BolaPraia8Rig.velocity = ReturnPoint2.transform.forward*12;
					         BolaPraia8GO.transform.parent = null;
					  NetView.RPC("OnlineReturnBolaPraia8", RPCMode.Others);
			}
		}	
	}
	
	
	//Calls
	void OnTriggerStay(Collider Col)
	{
		// Unity calls this each physics step while a collider overlaps the trigger, so a ball
		// inside keeps its timer at 3 and its flag false. A launched ball that lands back inside
		// ends its cycle here.
		if ( Network.isServer ) {
			if(Col.gameObject == BolaPraiaGO){ TimeReturnObject1 = 3; Object1Out = false;}
			if(Col.gameObject == BolaPraia2GO){ TimeReturnObject2 = 3; Object2Out = false;}
			if(Col.gameObject == BolaPraia3GO){ TimeReturnObject3 = 3; Object3Out = false;}
			if(Col.gameObject == BolaPraia4GO){ TimeReturnObject4 = 3; Object4Out = false;}
			if(Col.gameObject == BolaPraia5GO){ TimeReturnObject5 = 3; Object5Out = false;}
			if(Col.gameObject == BolaPraia6GO){ TimeReturnObject6 = 3; Object6Out = false;}
			if(Col.gameObject == BolaPraia7GO){ TimeReturnObject7 = 3; Object7Out = false;}
			if(Col.gameObject == BolaPraia8GO){ TimeReturnObject8 = 3; Object8Out = false;}
		}
	
	}
	
	void OnTriggerExit(Collider Col)
	{
		// Only the out flag is set here. The timer keeps the value OnTriggerStay last gave it,
		// normally 3.
		if ( Network.isServer ) {
			if(Col.gameObject == BolaPraiaGO){ Object1Out = true;}
			if(Col.gameObject == BolaPraia2GO){ Object2Out = true;}
			if(Col.gameObject == BolaPraia3GO){ Object3Out = true;}
			if(Col.gameObject == BolaPraia4GO){ Object4Out = true;}
			if(Col.gameObject == BolaPraia5GO){ Object5Out = true;}
			if(Col.gameObject == BolaPraia6GO){ Object6Out = true;}
			if(Col.gameObject == BolaPraia7GO){ Object7Out = true;}
			if(Col.gameObject == BolaPraia8GO){ Object8Out = true;}
		}
	
	}
	
	
	//NETWORK
	
	[RPC]
	void OnlinePrepareBolaPraia() {
		
		// Client side of the prepare step; each client handler uses the same return point as the server.
		BolaPraiaGO.transform.parent = ReturnPoint1;
		BolaPraiaGO.transform.localPosition = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// Receiving side of the launch step for ball 1, with the same velocity and unparenting as the
	/// server's launch window.
	/// </summary>
	[RPC]
	void OnlineReturnBolaPraia() {
		
		// The server sends this RPC once per physics step in the launch window, so a client runs
		// this handler that many times.
		BolaPraiaRig.velocity = ReturnPoint1.transform.forward*12;
        BolaPraiaGO.transform.parent = null;
	}
	
	[RPC]
	void OnlinePrepareBolaPraia2() {
		
		BolaPraia2GO.transform.parent = ReturnPoint2;
		BolaPraia2GO.transform.localPosition = new Vector3(0,0,0);
	}
	
	[RPC]
	void OnlineReturnBolaPraia2() {
		
		BolaPraia2Rig.velocity = ReturnPoint2.transform.forward*12;
        BolaPraia2GO.transform.parent = null;
	}
	
	[RPC]
	void OnlinePrepareBolaPraia3() {
		
		BolaPraia3GO.transform.parent = ReturnPoint3;
		BolaPraia3GO.transform.localPosition = new Vector3(0,0,0);
	}
	
	[RPC]
	void OnlineReturnBolaPraia3() {
		
		BolaPraia3Rig.velocity = ReturnPoint3.transform.forward*12;
        BolaPraia3GO.transform.parent = null;
	}
	
	[RPC]
	void OnlinePrepareBolaPraia4() {
		
		BolaPraia4GO.transform.parent = ReturnPoint1;
		BolaPraia4GO.transform.localPosition = new Vector3(0,0,0);
	}
	
	[RPC]
	void OnlineReturnBolaPraia4() {
		
		BolaPraia4Rig.velocity = ReturnPoint1.transform.forward*12;
        BolaPraia4GO.transform.parent = null;
	}
	
	[RPC]
	void OnlinePrepareBolaPraia5() {
		
		BolaPraia5GO.transform.parent = ReturnPoint2;
		BolaPraia5GO.transform.localPosition = new Vector3(0,0,0);
	}
	
	[RPC]
	void OnlineReturnBolaPraia5() {
		
		BolaPraia5Rig.velocity = ReturnPoint2.transform.forward*12;
        BolaPraia5GO.transform.parent = null;
	}
	
	[RPC]
	void OnlinePrepareBolaPraia6() {
		
		BolaPraia6GO.transform.parent = ReturnPoint3;
		BolaPraia6GO.transform.localPosition = new Vector3(0,0,0);
	}
	
	[RPC]
	void OnlineReturnBolaPraia6() {
		
		BolaPraia6Rig.velocity = ReturnPoint3.transform.forward*12;
        BolaPraia6GO.transform.parent = null;
	}
	
	[RPC]
	void OnlinePrepareBolaPraia7() {
		
		BolaPraia7GO.transform.parent = ReturnPoint1;
		BolaPraia7GO.transform.localPosition = new Vector3(0,0,0);
	}
	
	[RPC]
	void OnlineReturnBolaPraia7() {
		
		BolaPraia7Rig.velocity = ReturnPoint1.transform.forward*12;
        BolaPraia7GO.transform.parent = null;
	}
	
	[RPC]
	void OnlinePrepareBolaPraia8() {
		
		BolaPraia8GO.transform.parent = ReturnPoint2;
		BolaPraia8GO.transform.localPosition = new Vector3(0,0,0);
	}
	
	[RPC]
	void OnlineReturnBolaPraia8() {
		
		BolaPraia8Rig.velocity = ReturnPoint2.transform.forward*12;
        BolaPraia8GO.transform.parent = null;
	}
}
