/*
 * Runs a networked cannon that the owning peer aims with a joystick and fires balls from, while
 * the other peers mirror it. Start places the cannon and wires up the owner's UI. It gets eight
 * ball objects: the owner spawns them and the others find them by clone name. It then waits for
 * both player clones so it can pick an animator. On the owner, each FixedUpdate updates the bars
 * and LEDs, advances reloading, handles a pending shot and turns the cannon within limits.
 * Non-owners ease toward the rotation streamed by OnSerializeNetworkView, and CallFire launches a
 * ball here and on the other peers through the RandomBall RPCs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DABCanhaoAction : MonoBehaviour 
{
	public NetworkView NetView;
	/// <summary>
	/// Buffer the owner fills with its current rotation just before writing it to the network
	/// stream.
	/// </summary>
	public Quaternion syncRotation = Quaternion.identity;
	/// <summary>
	/// Last rotation read from the stream; on non-owners FixedUpdate eases toward it.
	/// </summary>
	public Quaternion atualRotation;
	public Transform FireTrans;
	/// <summary>
	/// Selects which of the ball objects the next shot uses; CallFire and the RPC names match it
	/// against 1 to 8.
	/// </summary>
	public int RandomBall;

	/// <summary>
	/// Shot request shared by all instances. This class only ever clears it; the owner's
	/// FixedUpdate handles it and clears it in the same step, so a shot runs once.
	/// </summary>
	public static bool Fire;
	/// <summary>
	/// True from 0.1 s after a shot until ReloadingTime reaches 2.
	/// </summary>
	public static bool Reloading;
	/// <summary>
	/// Reload progress, 0 right after a shot and full at 2; it drives the reload bar and the LED
	/// colour bands.
	/// </summary>
	public float ReloadingTime = 2;
	/// <summary>
	/// Reload units gained per second, set to CanhaoMaxPower / CanhaoPower at each shot and floored
	/// at 0.1 if it goes negative.
	/// </summary>
	public static float SpeedReloading;
	public float MaxReloadingTime;
	public Image ReloadingBar;

	/// <summary>
	/// Static, so every instance on a peer shares it; it is also the ball's launch speed along
	/// FireTrans.forward, and the OnlineCanhaoPower RPC overwrites it.
	/// </summary>
	public static float CanhaoPower;
	public float CanhaoMaxPower;
	public Image CanhaoPowerBar;

	//Bolas
	
	public GameObject BolaPraiaPrefab;
	public GameObject BolaPraia2Prefab;
	public GameObject BolaPraia3Prefab;
	public GameObject BolaPraia4Prefab;
	public GameObject BolaPraia5Prefab;
	public GameObject BolaPraia6Prefab;
	public GameObject BolaPraia7Prefab;
	public GameObject BolaPraia8Prefab;
	//GO DAS BOLAS
	public GameObject BolaPraiaGO;
	public GameObject BolaPraia2GO;
	public GameObject BolaPraia3GO;
	public GameObject BolaPraia4GO;
	public GameObject BolaPraia5GO;
	public GameObject BolaPraia6GO;
	public GameObject BolaPraia7GO;
	public GameObject BolaPraia8GO;

	public Animator PlayerAnimator;

	public Joystick moveJoystick;
	/// <summary>
	/// Pitch in degrees, recomputed on each owner step from the local x angle and mapped into -180
	/// to 180.
	/// </summary>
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


	/// <summary>
	/// Runs as a coroutine so non-owners can wait for the owner's balls, and both sides can wait
	/// for the player clones, without blocking.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// Power 25 of a maximum of 40 starts the power bar at 25 / 40 = 0.625.
		SpeedReloading = 1;
		CanhaoPower = 25;
		CanhaoMaxPower = 40;

		CanhaoStatusLed1.startColor = new Color(0.04f, 1, 0.44f, 1);
		CanhaoStatusLed2.startColor = new Color(0.04f, 1, 0.44f, 1);
		CanhaoCristal.color = new Color(0.04f, 1, 0.44f, 0.62f);

		Reloading = false;
		Fire = false;
		MaxReloadingTime = 2;
		ReloadingTime = 2;

		// Fixed spawn pose; yaw 270 is the middle of the 225 to 315 turning range enforced in
		// FixedUpdate.
		transform.position = new Vector3(19.773f, 3.452f, 0);
		Vector3 Eje = new Vector3(0, 270, 0);
		transform.rotation = Quaternion.Euler(Eje);

		NetView = GetComponent<NetworkView>();
		// Random.Range with int arguments excludes the upper bound, so this yields 1 to 7.
		RandomBall = Random.Range(1, 8);

		// The UI lookups run only on the owner and only when the joystick object exists, yet the
		// owner branch of FixedUpdate uses moveJoystick and both bars without null checks.
		if(NetView.isMine == true && GameObject.Find("LeftJoystick") != null){
		
			moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
			CanhaoPowerBar = GameObject.Find("PowerCanhaoBar").GetComponent(typeof(Image)) as Image;
			ReloadingBar = GameObject.Find("ReloadingBar").GetComponent(typeof(Image)) as Image;
			CanhaoPowerBar.fillAmount = CanhaoPower / CanhaoMaxPower;
		}

		//Bolas
		if(NetView.isMine == true){

			NetworkManagerInGameTrans = GameObject.Find("NetworkManagerInGame").transform;
			// Each ball is made with Network.Instantiate in group 0 at the network manager's pose,
			// which gives every peer a copy; the non-owner branch below finds those copies by
			// their "(Clone)" names.
			BolaPraiaGO = Network.Instantiate(BolaPraiaPrefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
		    BolaPraia2GO = Network.Instantiate(BolaPraia2Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia3GO = Network.Instantiate(BolaPraia3Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia4GO = Network.Instantiate(BolaPraia4Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia5GO = Network.Instantiate(BolaPraia5Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia6GO = Network.Instantiate(BolaPraia6Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia7GO = Network.Instantiate(BolaPraia7Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			BolaPraia8GO = Network.Instantiate(BolaPraia8Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;

		}else{

			// Non-owners wait 2 s so that the owner's network-spawned balls have time to arrive
			// before the name lookups; any ball not yet present stays null.
			yield return new WaitForSeconds(2);

			BolaPraiaGO = GameObject.Find("BolaPraia(Clone)");
			BolaPraia2GO = GameObject.Find("BolaPraia2(Clone)");
			BolaPraia3GO = GameObject.Find("BolaPraia3(Clone)");
			BolaPraia4GO = GameObject.Find("BolaPraia4(Clone)");
			BolaPraia5GO = GameObject.Find("BolaPraia5(Clone)");
			BolaPraia6GO = GameObject.Find("BolaPraia6(Clone)");
			BolaPraia7GO = GameObject.Find("BolaPraia7(Clone)");
			BolaPraia8GO = GameObject.Find("BolaPraia8(Clone)");

		}

		// Polls once per frame until the first player clone exists, printing on every frame it
		// waits.
		while(GameObject.Find("PlayerP1(Clone)") == null){
			yield return null;
			print("Pronto kkkkkkkkkkk");
		}
		
		
		print("Parou de esperar");
		// If both OnCanhao flags are true, the P2 animator assigned below replaces this one.
		if(DangerBridgeP1.OnCanhao == true){
			
			PlayerAnimator = GameObject.Find("PlayerP1(Clone)").GetComponent(typeof(Animator)) as Animator;
		}
		
		while(GameObject.Find("PlayerP2(Clone)") == null){
			yield return null;
		}

		if(DangerBridgeP2.OnCanhao == true){
			
			PlayerAnimator = GameObject.Find("PlayerP2(Clone)").GetComponent(typeof(Animator)) as Animator;
		}

	}


	/// <summary>
	/// Only the owner writes, sending its rotation on each serialization tick; readers just store
	/// it, and the smoothing happens in FixedUpdate.
	/// </summary>
	public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if(stream.isWriting == true){
			
			syncRotation = transform.rotation;			
			stream.Serialize(ref syncRotation);
			
		}else{
			stream.Serialize(ref atualRotation);

		}
	}

	public virtual void FixedUpdate()
	{

		if (NetView.isMine == false){
			OnlineCanhaoPower(CanhaoPower);
			// Lerp factor Time.fixedDeltaTime * 30; at a 0.02 s step that is 0.6, closing 60% of
			// the remaining gap per step.
			transform.rotation = Quaternion.Lerp(transform.rotation, atualRotation, Time.fixedDeltaTime * 30);
		}
		
		// All owner control runs only between round start and end of game.
		if(OnlineRoundStartDAB.RoundStartNow == true && OnlineEndGameDAB.EndGame == false){

			if(NetView.isMine == true){
				
				///////Energia////////

				CanhaoPowerBar.fillAmount = CanhaoPower / CanhaoMaxPower;
				// The power bar shows CanhaoPower / CanhaoMaxPower and the reload bar shows
				// ReloadingTime / 2; for example, 1 / 2 is half full.
				ReloadingBar.fillAmount = ReloadingTime / MaxReloadingTime;

				/////LEDS//////

				if(ReloadingTime >= 2){

					// LED bands: green at full reload, yellow from 1 to just under 2, red below 1.
					CanhaoStatusLed1.startColor = new Color(0.04f, 1, 0.44f, 1);
					CanhaoStatusLed2.startColor = new Color(0.04f, 1, 0.44f, 1);
					CanhaoCristal.color = new Color(0.04f, 1, 0.44f, 0.62f);

				}
				
				
				// Blink windows at [1.9, 2), [0.9, 1) and [0, 0.2): the LED objects are hidden and
				// ChangeLed shows them 0.1 s later. A new ChangeLed starts on every step spent
				// inside a window.
				if(ReloadingTime < 2 && ReloadingTime >= 1.9f){
					
					StartCoroutine(ChangeLed()); CanhaoStatusLed1GO.SetActive(false);  CanhaoStatusLed2GO.SetActive(false);
				}
				
				
				
				if(ReloadingTime < 2 && ReloadingTime >= 1.0f){

					CanhaoStatusLed1.startColor = new Color(1, 1, 0.44f, 1);
					CanhaoStatusLed2.startColor = new Color(1, 1, 0.44f, 1);
					CanhaoCristal.color = new Color(1, 1, 0.44f, 0.62f);

				}
				
				
				if(ReloadingTime < 1 && ReloadingTime >= 0.9f){
					
					StartCoroutine(ChangeLed()); CanhaoStatusLed1GO.SetActive(false);  CanhaoStatusLed2GO.SetActive(false);
				}
				
				if(ReloadingTime < 1){
					
					CanhaoStatusLed1.startColor = new Color(1, 0, 0, 1);
					CanhaoStatusLed2.startColor = new Color(1, 0, 0, 1);
					CanhaoCristal.color = new Color(1, 0, 0, 0.62f);

				}

				
				if(ReloadingTime < 0.2f && ReloadingTime >= 0){
					
					StartCoroutine(ChangeLed()); CanhaoStatusLed1GO.SetActive(false);  CanhaoStatusLed2GO.SetActive(false);
				}
				
				
				if(Reloading == true){
					// After a shot at power 25, the speed is 40 / 25 = 1.6, so going from 0 to 2
					// takes 1.25 s; at power 40 it takes 2 s.
					ReloadingTime += SpeedReloading * Time.fixedDeltaTime;
				}
				
				if(CanhaoPower < 1){
					// A floor of 1 keeps CanhaoMaxPower / CanhaoPower finite at the next shot, at
					// most 40 per second.
					CanhaoPower = 1;
				}
				
				if(SpeedReloading < 0){
					// At 0.1 per second a full reload from 0 takes 20 s.
					SpeedReloading = 0.1f;
				}
				
				if(ReloadingTime >= 2){
					// Clamps at full and stops reloading, which puts the LEDs back in the green
					// band.
					ReloadingTime = 2; Reloading = false;
				}

				////////////////////////////
				
				
				if(Fire == true){
		
					// Sends the power to every peer, this one included, before CallFire's ball
					// RPC, so the other copies launch their ball at the same speed.
					NetView.RPC("OnlineCanhaoPower", RPCMode.All, CanhaoPower);
					CanhaoFireEffectGO.SetActive(true);
					PlayerAnimator.SetTrigger("DABOnCanhaoFire");

					// Recoil kick: pitch drops by 70 * fixedDeltaTime degrees, which is 1.4 at a
					// 0.02 s step; the -4.5 check below can snap it back.
					float angle = transform.rotation.eulerAngles.x - 70 * Time.fixedDeltaTime;
					var rotation = transform.rotation;
					var euler = rotation.eulerAngles;
					euler.x = angle;
					rotation.eulerAngles = euler;
					transform.rotation = rotation;

					ReloadingTime = 0;

					// Lower power reloads faster: power 10 gives 40 / 10 = 4 per second (0.5 s),
					// while power 40 gives 1 per second (2 s).
					SpeedReloading = CanhaoMaxPower / CanhaoPower;

					// Re-rolled before CallFire reads it, so this shot uses the new value.
					RandomBall = Random.Range(1, 8);

					Fire = false;

					StartCoroutine(CallFire());
				}

				// Maps the local pitch from 0..360 to -180..180; for example, 356 becomes -4,
				// which the ±4 limits below need.
				angle = transform.localEulerAngles.x;
				angle = (angle <= 180) ? angle : angle - 360;


				// Forces roll to zero on each step so that the Euler edits for yaw and pitch leave
				// no tilt.
				int Axis = 0;
				
				var rotation3 = transform.rotation;
				var euler3 = rotation3.eulerAngles;
				euler3.z = Axis;
				rotation3.eulerAngles = euler3;
				transform.rotation = rotation3;
		
				// Turn speed is 50 degrees per second times the absolute stick deflection on that
				// axis.
				RangeXJoystick = Mathf.Abs(moveJoystick.position.x);	
				RangeYJoystick = Mathf.Abs(moveJoystick.position.y);
				
				
				if(moveJoystick.position.x > 0){
					
					// Turning right is allowed only while yaw is at most 315, and left only while
					// it is at least 225, keeping the cannon about 45 degrees either side of its
					// 270 start. One step can overshoot slightly before the check stops it.
					if(transform.rotation.eulerAngles.y <= 315 && Fire == false){ //Turn Right
						float angle = transform.rotation.eulerAngles.y + 50*RangeXJoystick * Time.fixedDeltaTime;
						var rotation = transform.rotation;
						var euler = rotation.eulerAngles;
						euler.y = angle;
						rotation.eulerAngles = euler;
						transform.rotation = rotation;
						PlayerAnimator.SetBool("DABOnCanhaoTurnRight", true);
						PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", false);
					}
					
				}

				// At a yaw limit the matching turn animation flag is cleared.
				if(transform.rotation.eulerAngles.y >= 315 ){
					PlayerAnimator.SetBool("DABOnCanhaoTurnRight", false);
				}
				
				if(moveJoystick.position.x < 0){
					
					if(transform.rotation.eulerAngles.y >= 225 && Fire == false){ //Turn Left
						float angle = transform.rotation.eulerAngles.y - 50*RangeXJoystick * Time.fixedDeltaTime;
						var rotation = transform.rotation;
						var euler = rotation.eulerAngles;
						euler.y = angle;
						rotation.eulerAngles = euler;
						transform.rotation = rotation;
						PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", true);
						PlayerAnimator.SetBool("DABOnCanhaoTurnRight", false);
					}
					
				}

				if(transform.rotation.eulerAngles.y <= 225 ){
					PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", false);
				}
				
				if(moveJoystick.position.y > 0){
					
					// Pitch goes up only while angle is at most 4 and down only while it is at
					// least -4, using the angle measured earlier in this step.
					if(angle <= 4 && Fire == false){
						float angle = transform.rotation.eulerAngles.x + 50*RangeYJoystick * Time.fixedDeltaTime;
						var rotation = transform.rotation;
						var euler = rotation.eulerAngles;
						euler.x = angle;
						rotation.eulerAngles = euler;
						transform.rotation = rotation;
					}
					
				}
				
				if(moveJoystick.position.y < 0){
					
					if(angle >= -4 && Fire == false){
						float angle = transform.rotation.eulerAngles.x - 50*RangeYJoystick * Time.fixedDeltaTime;
						var rotation = transform.rotation;
						var euler = rotation.eulerAngles;
						euler.x = angle;
						rotation.eulerAngles = euler;
						transform.rotation = rotation;
					}
					
				}
				
				if(moveJoystick.position.x == 0){
					
					PlayerAnimator.SetBool("DABOnCanhaoTurnRight", false);
					PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", false);
				}

				// Snaps the pitch back to -4 once it passes -4.5, as repeated recoil kicks can do.
				if(angle < -4.5f && Fire == false){
				
					angle = -4;
					var angle2 = angle;
					var rotation = transform.rotation;
					var euler = rotation.eulerAngles;
					euler.x = angle2;
					rotation.eulerAngles = euler;
					transform.rotation = rotation;

				}

			}

		}else if(OnlineEndGameDAB.EndGame == true){

			// A yaw of -90 is the same facing as the 270 start, so the cannon returns to centre at
			// game end.
			Vector3 Eje = new Vector3(0, -90, 0);
			transform.rotation = Quaternion.Euler(Eje);

		}
      
	}

	/// <summary>
	/// Parents the chosen ball to FireTrans at its local origin so it starts at the muzzle. It sets
	/// the velocity to FireTrans.forward * CanhaoPower, tells the other peers to do the same and
	/// unparents after 0.1 s. Reloading starts only then, and the fire effect hides 1.2 s later.
	/// </summary>
	public virtual IEnumerator CallFire()
	{

		if(RandomBall == 1){
		BolaPraiaGO.transform.parent = FireTrans;
		BolaPraiaGO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraiaGO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		// The owner has already moved its own copy; RPCMode.Others makes each other peer run the
		// matching RandomBall handler on its copy.
		NetView.RPC("RandomBall1", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraiaGO.transform.parent = null;
	}

	if(RandomBall == 2){
		BolaPraia2GO.transform.parent = FireTrans;
		BolaPraia2GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia2GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		NetView.RPC("RandomBall2", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia2GO.transform.parent = null;
	}

	if(RandomBall == 3){
		BolaPraia3GO.transform.parent = FireTrans;
		BolaPraia3GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia3GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		NetView.RPC("RandomBall3", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia3GO.transform.parent = null;
	}

	if(RandomBall == 4){
		BolaPraia4GO.transform.parent = FireTrans;
		BolaPraia4GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia4GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;

		NetView.RPC("RandomBall4", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia4GO.transform.parent = null;
	}

	if(RandomBall == 5){
		BolaPraia5GO.transform.parent = FireTrans;
		BolaPraia5GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia5GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		NetView.RPC("RandomBall5", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia5GO.transform.parent = null;
	}

	if(RandomBall == 6){
		BolaPraia6GO.transform.parent = FireTrans;
		BolaPraia6GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia6GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		NetView.RPC("RandomBall6", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia6GO.transform.parent = null;
	}

	if(RandomBall == 7){
		BolaPraia7GO.transform.parent = FireTrans;
		BolaPraia7GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia7GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		NetView.RPC("RandomBall7", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia7GO.transform.parent = null;
	}

	if(RandomBall == 8){
		BolaPraia8GO.transform.parent = FireTrans;
		BolaPraia8GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia8GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		NetView.RPC("RandomBall8", RPCMode.Others);
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia8GO.transform.parent = null;
	}

	// ReloadingTime stays at 0 until here, 0.1 s after the shot.
	Reloading = true;

	yield return new WaitForSeconds(1.2f);
		
	CanhaoFireEffectGO.SetActive(false);
		
	}
	
	/// <summary>
	/// The RPC handlers repeat one CallFire branch without forwarding it, using this peer's
	/// CanhaoPower, which the OnlineCanhaoPower RPC sent just before has set.
	/// </summary>
	[RPC]
	public virtual IEnumerator RandomBall1()
	{
		
		BolaPraiaGO.transform.parent = FireTrans;
		BolaPraiaGO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraiaGO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraiaGO.transform.parent = null;
		
	}

	[RPC]
	public virtual IEnumerator RandomBall2()
	{
		
		BolaPraia2GO.transform.parent = FireTrans;
		BolaPraia2GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia2GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia2GO.transform.parent = null;
		
	}

	[RPC]
	public virtual IEnumerator RandomBall3()
	{
		
		BolaPraia3GO.transform.parent = FireTrans;
		BolaPraia3GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia3GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia3GO.transform.parent = null;
		
	}

	[RPC]
	public virtual IEnumerator RandomBall4()
	{
		
		BolaPraia4GO.transform.parent = FireTrans;
		BolaPraia4GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia4GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia4GO.transform.parent = null;
		
	}

	[RPC]
	public virtual IEnumerator RandomBall5()
	{
		
		BolaPraia5GO.transform.parent = FireTrans;
		BolaPraia5GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia5GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia5GO.transform.parent = null;
		
	}

	[RPC]
	public virtual IEnumerator RandomBall6()
	{
		
		BolaPraia6GO.transform.parent = FireTrans;
		BolaPraia6GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia6GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia6GO.transform.parent = null;
		
	}

	[RPC]
	public virtual IEnumerator RandomBall7()
	{
		
		BolaPraia7GO.transform.parent = FireTrans;
		BolaPraia7GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia7GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia7GO.transform.parent = null;
		
	}

	[RPC]
	public virtual IEnumerator RandomBall8()
	{
		
		BolaPraia8GO.transform.parent = FireTrans;
		BolaPraia8GO.transform.localPosition = new Vector3(0, 0, 0);
		BolaPraia8GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower;
		
		yield return new WaitForSeconds(0.1f);
		
		BolaPraia8GO.transform.parent = null;
		
	}

	/// <summary>
	/// Called with RPCMode.All, so it also runs on the sender and keeps each peer's static power in
	/// step.
	/// </summary>
	[RPC]
	public virtual void OnlineCanhaoPower(float NewCanhaoPower){

		CanhaoPower = NewCanhaoPower;
	}
	
	/// <summary>
	/// Ends a blink by showing both LED objects again 0.1 s after FixedUpdate hid them.
	/// </summary>
	public virtual IEnumerator ChangeLed()
	{
		
		yield return new WaitForSeconds(0.1f);
		CanhaoStatusLed1GO.SetActive(true);
		CanhaoStatusLed2GO.SetActive(true);
		
	}
}
