/*
 * Drives a networked cannon: the owning client moves it along a rail, aims it with a joystick,
 * updates the power and reload bars and status lights, and fires one of four networked balls.
 * Other clients follow the owner's streamed pose and launch the same ball when an RPC arrives.
 * Start sets the shared static flags and creates or finds the balls before FixedUpdate's owner
 * branch relies on them. FixedUpdate reads the static Fire, MoveLeft and MoveRight flags and hands
 * each shot to CallFire. The CallFire and RandomBall RPCs do the launch. OnTriggerEnter scores
 * fast ball hits, allowing at most one point per second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable] public class CAWCanhaoAction2 : MonoBehaviour
{	
	public AudioSource ThisAudioSource;
	public AudioClip FireSound;
	public AudioClip ContactSound;	
	public NetworkView NetView;
	/// <summary>
	/// The sync fields are scratch values that the owner writes to the stream. The atual fields
	/// hold the values received from the owner, which FixedUpdate lerps toward on the other
	/// clients.
	/// </summary>
	public Quaternion syncRotation = Quaternion.identity;	
	public Quaternion atualRotation;	
	public Vector3 syncPosition = Vector3.zero;	
	public Vector3 atualPosition = Vector3.zero;
	public Transform FireTrans;
	/// <summary>
	/// Picks which ball CallFire launches. CallFire acts only on the values 5 to 8.
	/// </summary>
	public int RandomBall;

	public Rigidbody thisRidigbody;
	/// <summary>
	/// These statics hold one value shared by every instance of this component. Start resets them.
	/// </summary>
	public static bool Fire;
	public static bool Reloading;
	/// <summary>
	/// Counts up from 0 to 2 after a shot. The reload bar and the status light colour both follow
	/// it.
	/// </summary>
	public float ReloadingTime = 2f;
	public static float SpeedReloading;
	public float MaxReloadingTime;
	public Image ReloadingBar;
	public static float CanhaoPower;
	public float CanhaoMaxPower;
	public Image CanhaoPowerBar;
	public GameObject BolaPraia5Prefab;
	public GameObject BolaPraia6Prefab;
	public GameObject BolaPraia7Prefab;
	public GameObject BolaPraia8Prefab;
	public GameObject BolaPraia5GO;
	public GameObject BolaPraia6GO;
	public GameObject BolaPraia7GO;
	public GameObject BolaPraia8GO;
	public Animator PlayerAnimator;
	public Joystick moveJoystick;
	public float angle;
	public float RangeXJoystick;
	public float RangeYJoystick;
	public ParticleSystem CanhaoStatusLed1;
	public ParticleSystem CanhaoStatusLed2;	
	public GameObject CanhaoStatusLed1GO;
	public GameObject CanhaoStatusLed2GO;
	public GameObject CanhaoFireEffectGO;
	public Material CanhaoCristal;
	public Transform NetworkManagerInGameTrans;	
	public static bool MoveLeft;
	public static bool MoveRight;
	public float Speedmove;
	public Transform CanhaoPositionTrans;
	public Vector3 CanhaoPosition;
	public Transform CanhaoBase;
	
	/// <summary>
	/// Stops OnTriggerEnter from scoring again until MyCoroutine clears it.
	/// </summary>
	public bool CountContactOneTime;	
	
	/// <summary>
	/// Runs as a coroutine, so FixedUpdate can start before the balls and PlayerAnimator are
	/// assigned.
	/// </summary>
	public IEnumerator Start () 
	{	
		CanhaoPositionTrans = GameObject.Find("CanhaoPositionP2Trans").transform;
		CanhaoBase = GameObject.Find("CAWCannonBasePlaceP2").transform;
		MoveLeft = false;
		MoveRight = false;
		SpeedReloading = 1f;
		CanhaoPower = 35;
		CanhaoMaxPower = 60;	
		CanhaoStatusLed1.startColor = new Color(0.04f, 1, 0.44f, 1);
		CanhaoStatusLed2.startColor = new Color(0.04f, 1, 0.44f, 1);	
		CanhaoCristal.color = new Color(0.04f, 1, 0.44f, 0.62f);
		
		Reloading = false;
        Fire = false;
		MaxReloadingTime = 2f;
		ReloadingTime = 2f;		
		// Fixed spawn pose, with the cannon turned 90 degrees around y.
		transform.position = new Vector3(-19.773f, 3.452f, 0);
		Vector3 Rotation = new Vector3(0, 90, 0);
		Quaternion NewRotation = transform.rotation;
		NewRotation.eulerAngles = Rotation;
		transform.rotation = NewRotation;
		NetView = GetComponent<NetworkView>();
		
		// The integer overload of Random.Range excludes its maximum. Client 1 therefore draws 1 to
		// 3 and client 2 draws 5 to 7.
		if(EVMEVEXMultiplayerManager.MyClientNumber == 1) RandomBall = UnityEngine.Random.Range (1, 4);
		if(EVMEVEXMultiplayerManager.MyClientNumber == 2) RandomBall = UnityEngine.Random.Range (5, 8);
		
		// UI references are bound only when this client owns the view and a LeftJoystick object
		// exists. FixedUpdate's owner branch reads all three of them.
		if (NetView.isMine)
        if(GameObject.Find("LeftJoystick"))
		{	
		    moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
		    CanhaoPowerBar = GameObject.Find("PowerCanhaoBar").GetComponent(typeof(Image)) as Image;
			ReloadingBar = GameObject.Find("ReloadingBar").GetComponent(typeof(Image)) as Image;
			// With the defaults from above, 35/60 gives a fill of about 0.58.
			CanhaoPowerBar.fillAmount = CanhaoPower/CanhaoMaxPower;
		}
		
		if (NetView.isMine)
		{
			NetworkManagerInGameTrans = GameObject.Find("NetworkManagerInGame").transform;
			// All four balls spawn at NetworkManagerInGame's pose in group 0. They stay there
			// until CallFire moves one to FireTrans.
			BolaPraia5GO = Network.Instantiate(BolaPraia5Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia6GO = Network.Instantiate(BolaPraia6Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia7GO = Network.Instantiate(BolaPraia7Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia8GO = Network.Instantiate(BolaPraia8Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;			
		}
		else
		{
		    // The delay gives the owner's Network.Instantiate calls time to arrive before the
		    // clones are looked up by name.
		    yield return new WaitForSeconds(2);
		    BolaPraia5GO = GameObject.Find("BolaPraia5(Clone)");
			BolaPraia6GO = GameObject.Find("BolaPraia6(Clone)");
			BolaPraia7GO = GameObject.Find("BolaPraia7(Clone)");
			BolaPraia8GO = GameObject.Find("BolaPraia8(Clone)");
			// On a non-owner, each ball's sphere collider is set to ignore every collider that
			// exists at this moment.
			Collider[] colls = FindObjectsOfType(typeof(Collider)) as Collider[];

			for (int i = 0, y = colls.Length; i < y; i++) {
				Physics.IgnoreCollision(colls[i], BolaPraia5GO.GetComponent<SphereCollider>());
				Physics.IgnoreCollision(colls[i], BolaPraia6GO.GetComponent<SphereCollider>());
				Physics.IgnoreCollision(colls[i], BolaPraia7GO.GetComponent<SphereCollider>());
				Physics.IgnoreCollision(colls[i], BolaPraia8GO.GetComponent<SphereCollider>());
			}
		}
		// Checks once per frame until the player clone appears, then reads its Animator.
		while(!GameObject.Find("PlayerP2(Clone)"))
        {
        yield return null;
        print ("Pronto kkkkkkkkkkk");
        }

        print ("Parou de esperar");
		PlayerAnimator = GameObject.Find("PlayerP2(Clone)").GetComponent(typeof(Animator)) as Animator;
	}

    /// <summary>
    /// The writer sends position and then rotation. The reader must deserialize in the same order
    /// into atualPosition and atualRotation.
    /// </summary>
    public void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if (stream.isWriting)
		{
			//this is OUR local player, we need to send our actual position to the network
			syncPosition = thisRidigbody.position;
			stream.Serialize(ref syncPosition);//send our position
			syncRotation = thisRidigbody.transform.rotation;
			stream.Serialize(ref syncRotation);//send our rotation
		}
		else
		{
			//is someone else it, we need to recieve their position (as set above), and lerp it to this clients version
			stream.Serialize(ref atualPosition);
			stream.Serialize(ref atualRotation);
		}
	}
	
	public void FixedUpdate () 
	{	
	    // Keeps CanhaoBase's z equal to the cannon's z on every client, owner or not.
	    float z = transform.position.z; 
		Vector3 CanhaoBasePos = CanhaoBase.transform.position;
		CanhaoBasePos.z = z;
		CanhaoBase.transform.position = CanhaoBasePos;
		
	    if(!NetView.isMine)
		{
		OnlineCanhaoPower(CanhaoPower);
		// With a fixed step of 0.02, the rotation closes 60% of the gap and the position closes
		// 30% of the gap each step.
		transform.rotation = Quaternion.Lerp(transform.rotation, atualRotation , Time.fixedDeltaTime *30);//Movimento personagem de rede
		transform.position = Vector3.Lerp(transform.position, atualPosition, Time.fixedDeltaTime * 15);
		}

		// Local control runs only for the owner, and only while a round is running and the game
		// has not ended.
		if(OnlineRoundStartCAW.RoundStartNow == true && OnlineEndGameCAW.EndGame == false && NetView.isMine)
		{
		    CanhaoPosition = CanhaoPositionTrans.transform.position;
		    // At a step of 0.02, the cannon covers 16% of the distance to the rail marker each
		    // step. The controls below move the marker, not the cannon itself.
		    transform.position = Vector3.Lerp(transform.position, CanhaoPosition, Time.fixedDeltaTime * 8);
				
    		// Speedmove grows by 18 per second while a direction is held, so after one second the
    		// marker moves at 18 units per second. The z limit is checked before the move, so the
    		// marker can pass it by one step.
    		if(MoveLeft == true)
			if(CanhaoPositionTrans.transform.position.z <= 3.5f)
			if(MoveRight == false)
			{
			 Speedmove = Speedmove + 18*Time.fixedDeltaTime;
			 CanhaoPositionTrans.transform.Translate(-Speedmove * Time.fixedDeltaTime, 0 , 0);
			}
			
			if(MoveRight == true)
			if(CanhaoPositionTrans.transform.position.z >= -3.5f)
			if(MoveLeft == false)
			{
			Speedmove = Speedmove + 18*Time.fixedDeltaTime;
			CanhaoPositionTrans.transform.Translate(Speedmove * Time.fixedDeltaTime, 0 , 0);
			}
			
			// Speed resets when neither direction is held or both are. When both are held, neither
			// branch above moves the marker.
			if(MoveLeft == false && MoveRight == false || MoveLeft == true && MoveRight == true)
			Speedmove = 0;
				
			CanhaoPowerBar.fillAmount = CanhaoPower / CanhaoMaxPower;
			ReloadingBar.fillAmount = ReloadingTime / MaxReloadingTime;
				
			// Status light colour by ReloadingTime: green at 2, yellow from 1 up to 2, red below
			// 1.
			if(ReloadingTime >= 2)
			{
			CanhaoStatusLed1.startColor = new Color(0.04f, 1, 0.44f, 1);
			CanhaoStatusLed2.startColor = new Color(0.04f, 1, 0.44f, 1);
			CanhaoCristal.color = new Color(0.04f, 1, 0.44f, 0.62f);
			}
			
			// For every step inside a blink window, the lights are hidden and a ChangeLed is
			// started. They reappear 0.1 seconds after the last step in the window.
			if(ReloadingTime < 2 && ReloadingTime >= 1.9f)
			{
			StartCoroutine(ChangeLed());
			CanhaoStatusLed1GO.SetActive(false);
			CanhaoStatusLed2GO.SetActive(false);
			}
			
			if(ReloadingTime < 2 && ReloadingTime >= 1)
			{
			CanhaoStatusLed1.startColor = new Color(1, 1, 0.44f, 1);
			CanhaoStatusLed2.startColor = new Color(1, 1, 0.44f, 1);
			CanhaoCristal.color = new Color(1, 1, 0.44f, 0.62f);
			}		
			
			if(ReloadingTime < 1 && ReloadingTime >= 0.9f)
			{
			StartCoroutine(ChangeLed());
			CanhaoStatusLed1GO.SetActive(false);
			CanhaoStatusLed2GO.SetActive(false);
			}
			
			if(ReloadingTime < 1)
			{
			CanhaoStatusLed1.startColor = new Color(1f, 0, 0, 1);
			CanhaoStatusLed2.startColor = new Color(1f, 0, 0, 1);
			CanhaoCristal.color = new Color(1f, 0, 0, 0.62f);
			}		

			if(ReloadingTime < 0.2f && ReloadingTime >= 0)
			{
			StartCoroutine(ChangeLed());
			CanhaoStatusLed1GO.SetActive(false);
			CanhaoStatusLed2GO.SetActive(false);
			}			
			
			// Example: firing at power 35 sets SpeedReloading to 60/35, about 1.71 per second, so
			// the 0-to-2 refill takes about 1.17 seconds. At power 60 it takes 2 seconds.
			if(Reloading) ReloadingTime = ReloadingTime + SpeedReloading * Time.fixedDeltaTime;
				
			// Keeping power at least 1 keeps the division that sets SpeedReloading finite.
			if(CanhaoPower < 1)
			CanhaoPower = 1;
				
			if(SpeedReloading < 0)
			SpeedReloading = 0.1f;
			
			// Clamps at full and stops the reload, which turns the lights green on the next step.
			if(ReloadingTime >= 2)
			{
			ReloadingTime = 2;
			Reloading = false;
			}
            
            // The OnlineCanhaoPower RPC goes to all clients first, so the RandomBall RPCs sent
            // later from CallFire launch with the same power everywhere.
            if(Fire == true)
            {
			NetView.RPC("OnlineCanhaoPower", RPCMode.All, CanhaoPower);
			ThisAudioSource.PlayOneShot(FireSound);
			CanhaoFireEffectGO.SetActive(true);	
			PlayerAnimator.SetTrigger ("DABOnCanhaoFire");
		
	    	// Kicks the pitch back by 70 degrees per second times one step, which is 1.4 degrees
	    	// at a step of 0.02.
	    	float RotX = transform.rotation.eulerAngles.x - 70* Time.fixedDeltaTime;
			Quaternion RotationX = transform.rotation;
			Vector3 TempEulerAnglesX = RotationX.eulerAngles;
			TempEulerAnglesX.x = RotX;
			RotationX.eulerAngles = TempEulerAnglesX;
			transform.rotation = RotationX;
		
			ReloadingTime = 0;
			SpeedReloading = CanhaoMaxPower/CanhaoPower;
		
		    if(EVMEVEXMultiplayerManager.MyClientNumber == 1) RandomBall = UnityEngine.Random.Range (1, 4);
		    if(EVMEVEXMultiplayerManager.MyClientNumber == 2) RandomBall = UnityEngine.Random.Range (5, 8);
		   
			// Cleared within the same step, so each true value fires exactly once.
			Fire = false;
		    
		    StartCoroutine(CallFire());
			}
					
			angle = transform.localEulerAngles.x;
           
			// Maps the 0..360 Euler value to -180..180. For example, 350 becomes -10, which the
			// pitch checks below compare against ±4.
			angle = angle <= 180 ? angle : angle - 360;
			
			// Forces the roll to zero each step, so the Euler edits below cannot accumulate any z
			// roll.
			int RotZ = 0;
			Quaternion RotationZ = transform.rotation;
			Vector3 TempEulerAnglesZ = RotationZ.eulerAngles;
			TempEulerAnglesZ.z = RotZ;
			RotationZ.eulerAngles = TempEulerAnglesZ;
			transform.rotation = RotationZ;
			
			RangeXJoystick = Mathf.Abs (moveJoystick.position.x);
			RangeYJoystick = Mathf.Abs (moveJoystick.position.y);
			
			//Turning Right
			if(moveJoystick.position.x > 0)
			if(transform.rotation.eulerAngles.y <= 135)
			if(Fire == false)
			{
			// Turns at up to 50 degrees per second, scaled by how far the stick is pushed. Right
			// turns happen only while y ≤ 135 and left turns only while y ≥ 45, around the
			// 90-degree start.
			float RotY = transform.rotation.eulerAngles.y + 50* RangeXJoystick * Time.fixedDeltaTime;
			Quaternion Rotation = transform.rotation;
			Vector3 TempEulerAngles = Rotation.eulerAngles;
			TempEulerAngles.y = RotY;
			Rotation.eulerAngles = TempEulerAngles;
			transform.rotation = Rotation;
			PlayerAnimator.SetBool ("DABOnCanhaoTurnRight", true);
			PlayerAnimator.SetBool ("DABOnCanhaoTurnLeft", false);
			}
			if(transform.rotation.eulerAngles.y >= 315)
			PlayerAnimator.SetBool ("DABOnCanhaoTurnRight", false);
			
			//Turning Left
			if(moveJoystick.position.x < 0)
			if(transform.rotation.eulerAngles.y >= 45)
			if (Fire == false)
			{
			float RotY2 = transform.rotation.eulerAngles.y - 50* RangeXJoystick * Time.fixedDeltaTime;
			Quaternion Rotation2 = transform.rotation;
			Vector3 TempEulerAngles2 = Rotation2.eulerAngles;
			TempEulerAngles2.y = RotY2;
			Rotation2.eulerAngles = TempEulerAngles2;
			transform.rotation = Rotation2;
			PlayerAnimator.SetBool ("DABOnCanhaoTurnLeft", true);
			PlayerAnimator.SetBool ("DABOnCanhaoTurnRight", false);
			}
			if(transform.rotation.eulerAngles.y <= 225)
			PlayerAnimator.SetBool ("DABOnCanhaoTurnLeft", false);
			
			//Up
			if(moveJoystick.position.y > 0)
			if(angle <= 4)
			if (Fire == false)
			{
			// Pitch changes at up to 50 degrees per second while the normalized angle is within
			// ±4. The check comes before the change, so the pitch can pass the limit by one step.
			float RotX = transform.rotation.eulerAngles.x + 50* RangeYJoystick * Time.fixedDeltaTime;
			Quaternion RotationX = transform.rotation;
			Vector3 TempEulerAnglesX = RotationX.eulerAngles;
			TempEulerAnglesX.x = RotX;
			RotationX.eulerAngles = TempEulerAnglesX;
			transform.rotation = RotationX;
			}
			
			//Down
			if(moveJoystick.position.y < 0)
			if(angle >= -4)
			if (Fire == false)
			{
			float RotX = transform.rotation.eulerAngles.x - 50* RangeYJoystick * Time.fixedDeltaTime;
			Quaternion RotationX = transform.rotation;
			Vector3 TempEulerAnglesX = RotationX.eulerAngles;
			TempEulerAnglesX.x = RotX;
			RotationX.eulerAngles = TempEulerAnglesX;
			transform.rotation = RotationX;
			}

			if(moveJoystick.position.x == 0)
			{
			PlayerAnimator.SetBool ("DABOnCanhaoTurnRight", false);
			PlayerAnimator.SetBool ("DABOnCanhaoTurnLeft", false);
			}

			// If the pitch drops below -4.5, it snaps back to -4, which is written as Euler x 356.
			if(angle < -4.5f)
			if (Fire == false)
			{
			angle = -4;
			float RotX = angle;
			Quaternion RotationX = transform.rotation;
			Vector3 TempEulerAnglesX = RotationX.eulerAngles;
			TempEulerAnglesX.x = RotX;
			RotationX.eulerAngles = TempEulerAnglesX;
			transform.rotation = RotationX;
			}			
		}
		
		// Runs on every client, owner or not, and restores the start rotation and clears movement.
		if(OnlineEndGameCAW.EndGame == true)
		{
		Vector3 Rotation = new Vector3(0, 90, 0);
		Quaternion NewRotation = transform.rotation;
		NewRotation.eulerAngles = Rotation;
		transform.rotation = NewRotation;
		Speedmove = 0;
		MoveLeft = false;
		MoveRight = false;
		}		
	}

    /// <summary>
    /// The ball matching RandomBall is placed at FireTrans, given a velocity of FireTrans.forward
    /// times power, and released from FireTrans 0.1 seconds later. Reloading is set after that, so
    /// the bar starts filling 0.1 seconds after a matched shot, or at once if no ball matched.
    /// </summary>
    public IEnumerator CallFire()
    {
		if(RandomBall == 5)
		{
         BolaPraia5GO.transform.parent = FireTrans;
		 BolaPraia5GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia5GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		 // Tells the other clients to launch their copy of the same ball. RandomBall1 through
		 // RandomBall4 map to balls 5 through 8.
		 NetView.RPC("RandomBall1", RPCMode.Others);
		 yield return new WaitForSeconds(0.1f);
		 BolaPraia5GO.transform.parent = null;
		}
		
		if(RandomBall == 6)
		{
		 BolaPraia6GO.transform.parent = FireTrans;
		 BolaPraia6GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia6GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		 NetView.RPC("RandomBall2", RPCMode.Others);
	     yield return new WaitForSeconds(0.1f);
		 BolaPraia6GO.transform.parent = null;
        }
		
		if(RandomBall == 7)
		{
		 BolaPraia7GO.transform.parent = FireTrans;
		 BolaPraia7GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia7GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		 NetView.RPC("RandomBall3", RPCMode.Others);
         yield return new WaitForSeconds(0.1f);
		 BolaPraia7GO.transform.parent = null;
		}
		
		if(RandomBall == 8)
		{
		 BolaPraia8GO.transform.parent = FireTrans;
		 BolaPraia8GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia8GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		 NetView.RPC("RandomBall4", RPCMode.Others);
		 yield return new WaitForSeconds(0.1f);
		 BolaPraia8GO.transform.parent = null;
		}
		Reloading = true;

		yield return new WaitForSeconds(1.2f);	
		CanhaoFireEffectGO.SetActive(false);
    }

	/// <summary>
	/// Runs on the receiving clients. It uses their CanhaoPower, which the earlier
	/// OnlineCanhaoPower RPC has set.
	/// </summary>
	[RPC] public IEnumerator RandomBall1()
	{
		 BolaPraia5GO.transform.parent = FireTrans;
		 BolaPraia5GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia5GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		 yield return new WaitForSeconds(0.1f);
		 BolaPraia5GO.transform.parent = null;
	}
	
	[RPC] public IEnumerator RandomBall2()
	{
		 BolaPraia6GO.transform.parent = FireTrans;
		 BolaPraia6GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia6GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
	     yield return new WaitForSeconds(0.1f);
		 BolaPraia6GO.transform.parent = null;
	}

    [RPC] public IEnumerator RandomBall3()
	{
		 BolaPraia7GO.transform.parent = FireTrans;
		 BolaPraia7GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia7GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
         yield return new WaitForSeconds(0.1f);
		 BolaPraia7GO.transform.parent = null;
	}

    [RPC] public IEnumerator RandomBall4()
	{
		 BolaPraia8GO.transform.parent = FireTrans;
		 BolaPraia8GO.transform.localPosition = new Vector3(0, 0, 0);
		 BolaPraia8GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		 yield return new WaitForSeconds(0.1f);
		 BolaPraia8GO.transform.parent = null;
	}
	
	/// <summary>
	/// Sets the shared static power. The firing code sends this to all clients.
	/// </summary>
	[RPC] public void OnlineCanhaoPower(float NewCanhaoPower)
	{
	CanhaoPower = NewCanhaoPower;
	}
	
	/// <summary>
	/// Shows the status lights again 0.1 seconds after FixedUpdate hid them.
	/// </summary>
	public IEnumerator ChangeLed()
    {
		yield return new WaitForSeconds(0.1f);
		CanhaoStatusLed1GO.SetActive(true);
		CanhaoStatusLed2GO.SetActive(true);
    }
	
	/// <summary>
	/// Each block matches the entering collider by name and reads the speed of the first object
	/// found with that name, not necessarily Col. Faster than 10 units per second scores one point
	/// for Player1Points.
	/// </summary>
	public void OnTriggerEnter(Collider Col)
    {
		if(Col.gameObject.name == "BolaPraia(Clone)")
		if(GameObject.Find("BolaPraia(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10)
		if(CountContactOneTime == false)
		{	
		CountContactOneTime = true;
		OnlineEndGameCAW.Player1Points = OnlineEndGameCAW.Player1Points + 1;
		ThisAudioSource.PlayOneShot(ContactSound);
		StartCoroutine(MyCoroutine());
		}
		
		if(Col.gameObject.name == "BolaPraia2(Clone)")
		if(GameObject.Find("BolaPraia2(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10)
		if(CountContactOneTime == false)
		{	
		CountContactOneTime = true;
		OnlineEndGameCAW.Player1Points = OnlineEndGameCAW.Player1Points + 1;
		ThisAudioSource.PlayOneShot(ContactSound);
		StartCoroutine(MyCoroutine());
		}
		
		if(Col.gameObject.name == "BolaPraia3(Clone)")
		if(GameObject.Find("BolaPraia3(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10)
		if(CountContactOneTime == false)
		{	
		CountContactOneTime = true;
		OnlineEndGameCAW.Player1Points = OnlineEndGameCAW.Player1Points + 1;
		ThisAudioSource.PlayOneShot(ContactSound);
		StartCoroutine(MyCoroutine());
		}
		
	    if(Col.gameObject.name == "BolaPraia4(Clone)")
		if(GameObject.Find("BolaPraia4(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10)
		if(CountContactOneTime == false)
		{	
		CountContactOneTime = true;
		OnlineEndGameCAW.Player1Points = OnlineEndGameCAW.Player1Points + 1;
		ThisAudioSource.PlayOneShot(ContactSound);
		StartCoroutine(MyCoroutine());
		}
	}
	
	/// <summary>
	/// Clears the flag after one second, so each instance scores at most one hit per second.
	/// </summary>
	public IEnumerator MyCoroutine() {			
		yield return new WaitForSeconds (1);
        CountContactOneTime = false;		
    }
}
