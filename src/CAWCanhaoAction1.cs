/*
 * Drives one player's networked cannon: aiming from an on-screen joystick, sliding along a track,
 * firing one of four pooled balls, reload timing with coloured LED and crystal feedback, and
 * scoring hits from the opponent's balls. Start finds the scene objects and either spawns the
 * balls over the network (owner) or looks up the clones made by the owner. Every FixedUpdate, the
 * owning client reads the static input flags, moves and aims, and fires. It then calls CallFire
 * and sends RPCs so the other peer replays the launch. Non-owners only interpolate toward the
 * position and rotation received in OnSerializeNetworkView.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class CAWCanhaoAction1 : MonoBehaviour
{
	public AudioSource ThisAudioSource;
	public AudioClip FireSound;
	public AudioClip ContactSound;
	public NetworkView NetView;
	public Quaternion syncRotation = Quaternion.identity;
	public Quaternion atualRotation;
	public Vector3 syncPosition;
	public Vector3 atualPosition;
	public Transform FireTrans;
	/// <summary>
	/// Ball index used by CallFire and its RPC twins; only values 1 to 4 select a ball there.
	/// </summary>
	public int RandomBall = 0;
	public Rigidbody thisRidigbody;
	/// <summary>
	/// Static, so it is shared by every instance and can be set from any script; FixedUpdate clears
	/// it once the shot has been processed.
	/// </summary>
	public static bool Fire;		
	/// <summary>
	/// Static flag that lets ReloadingTime advance; CallFire sets it after the ball is released,
	/// and FixedUpdate clears it when the timer reaches 2.
	/// </summary>
	public static bool Reloading;	
	/// <summary>
	/// Reload timer running from 0 right after a shot up to 2 when ready; the LED thresholds in
	/// FixedUpdate are read against this value.
	/// </summary>
	public float ReloadingTime = 2;
	/// <summary>
	/// Reload rate in timer units per second; set to CanhaoMaxPower / CanhaoPower on each shot, so
	/// stronger shots reload more slowly.
	/// </summary>
	public static float SpeedReloading;
	public float MaxReloadingTime;
	public Image ReloadingBar;
	/// <summary>
	/// Static launch speed given to the ball, shared across instances and kept in step between
	/// peers by the OnlineCanhaoPower RPC.
	/// </summary>
	public static float CanhaoPower;	
	public float CanhaoMaxPower;		
	public Image CanhaoPowerBar;	
	public GameObject BolaPraiaPrefab;
	public GameObject BolaPraia2Prefab;
	public GameObject BolaPraia3Prefab;
	public GameObject BolaPraia4Prefab;
	public GameObject BolaPraiaGO;
	public GameObject BolaPraia2GO;
	public GameObject BolaPraia3GO;
	public GameObject BolaPraia4GO;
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
	//no quadro x o numero do canhao é invertido no quadro z provavelmente por isso tenho que inserir o numero negativo para mover o canhao-
	public static bool MoveLeft;         
	public static bool MoveRight;    
	/// <summary>
	/// Track speed that ramps up while one direction is held and drops to 0 when the input stops or
	/// conflicts.
	/// </summary>
	public float Speedmove;           
	public Transform CanhaoPositionTrans;
	public Vector3 CanhaoPosition;
	public Transform CanhaoBase;
	/// <summary>
	/// Latch that lets one hit score only once; MyCoroutine clears it one second later.
	/// </summary>
	public bool CountContactOneTime;
		
	/// <summary>
	/// Runs as a coroutine, so FixedUpdate can already be running while the waits below are pending
	/// and before PlayerAnimator has been assigned.
	/// </summary>
	IEnumerator Start ()
	{
		
		CanhaoPositionTrans = GameObject.Find("CanhaoPositionP1Trans").transform;	
		CanhaoBase = GameObject.Find("CAWCannonBasePlaceP1").transform;
		MoveLeft = false;
		MoveRight = false;

		SpeedReloading = 1;
		// Starting power 35 against a maximum of 60 gives an initial bar fill of 35/60, about
		// 0.58.
		CanhaoPower = 35;	
		CanhaoMaxPower = 60;
		CanhaoStatusLed1.startColor = new Color(0.04f,1f,0.44f,1);
		CanhaoStatusLed2.startColor = new Color(0.04f,1f,0.44f,1);
		CanhaoCristal.color = new Color(0.04f,1f,0.44f,0.62f);

		Reloading = false;
		Fire = false;	
		MaxReloadingTime = 2;
		ReloadingTime = 2;	
		
		// Fixed spawn pose: every instance starts at this point with yaw 270, the middle of the
		// 225 to 315 aim range used in FixedUpdate.
		transform.position = new Vector3(19.773f,3.452f,0);
		
		Vector3 EulerAngle = new Vector3(0, 270, 0);
		Vector3 rot;
		rot = EulerAngle;
		Quaternion OrigemRotationNegativa = transform.rotation;
		Vector3 eA = rot;        
		OrigemRotationNegativa.eulerAngles = eA;
		transform.rotation = OrigemRotationNegativa;
		
		NetView = GetComponent<NetworkView>();
			
		// The integer overload of Random.Range excludes the maximum, so client 1 gets 1, 2 or 3
		// and client 2 gets 5, 6 or 7.
		if(EVMEVEXMultiplayerManager.MyClientNumber == 1)	RandomBall = Random.Range(1, 4);
		if(EVMEVEXMultiplayerManager.MyClientNumber == 2)	RandomBall = Random.Range(5, 8);
		
		if(NetView.isMine && GameObject.Find("LeftJoystick"))
		{	
			moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent("Joystick");
			CanhaoPowerBar = (Image)GameObject.Find("PowerCanhaoBar").GetComponent(typeof(Image));
			ReloadingBar = (Image)GameObject.Find("ReloadingBar").GetComponent(typeof(Image));	
			CanhaoPowerBar.fillAmount = CanhaoPower/CanhaoMaxPower;//Gambi ultilizada aqui para a barra sincronizar a posicao inicial
		}
		
		// Only the owner creates the four balls, through Network.Instantiate, so they also appear
		// on the other peer as "(Clone)" objects.
		if(NetView.isMine)
		{
			NetworkManagerInGameTrans = GameObject.Find("NetworkManagerInGame").transform;
			
			BolaPraiaGO = Network.Instantiate(BolaPraiaPrefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			
			BolaPraia2GO = Network.Instantiate(BolaPraia2Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			
			BolaPraia3GO = Network.Instantiate(BolaPraia3Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
			
			BolaPraia4GO = Network.Instantiate(BolaPraia4Prefab, NetworkManagerInGameTrans.transform.position, NetworkManagerInGameTrans.transform.rotation, 0) as GameObject;
		}
		else
		{
			// Waits two seconds so the owner's network-instantiated balls have time to arrive
			// before they are looked up by name.
			yield return new WaitForSeconds(2);
			
			BolaPraiaGO = GameObject.Find("BolaPraia(Clone)");
			BolaPraia2GO = GameObject.Find("BolaPraia2(Clone)");
			BolaPraia3GO = GameObject.Find("BolaPraia3(Clone)");
			BolaPraia4GO = GameObject.Find("BolaPraia4(Clone)");
			
			//Codigo para remover as colisoes com as bolas - Esse codigo é ultilizado caso a bola nao seja criada no PC do j2
			Collider[] colls = (Collider[]) FindObjectsOfType(typeof(Collider));
			for (int i = 0, l = colls.Length; i < l; i++)
			{
				Physics.IgnoreCollision(colls[i], BolaPraiaGO.GetComponent<SphereCollider>());
				Physics.IgnoreCollision(colls[i], BolaPraia2GO.GetComponent<SphereCollider>());
				Physics.IgnoreCollision(colls[i], BolaPraia3GO.GetComponent<SphereCollider>());
				Physics.IgnoreCollision(colls[i], BolaPraia4GO.GetComponent<SphereCollider>());
			}	
		}

		// Polls once per frame until the player object exists, because its Animator is needed for
		// the fire and turn triggers.
		while(!GameObject.Find("PlayerP1(Clone)"))
		{
			yield return null;
			print("Pronto kkkkkkkkkkk");
		}
		
		print("Parou de esperar");
		
		PlayerAnimator = (Animator)GameObject.Find("PlayerP1(Clone)").GetComponent(typeof(Animator));
		
	}
	
	/// <summary>
	/// The writer sends rigidbody position and then rotation, and the reader must read them in that
	/// same order. Received values go to atualPosition and atualRotation, which FixedUpdate
	/// interpolates toward.
	/// </summary>
	void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{

		if(stream.isWriting)
		{
			syncPosition = thisRidigbody.position;
			stream.Serialize(ref syncPosition);

			syncRotation = thisRidigbody.transform.rotation;
			stream.Serialize(ref syncRotation);
		}
		else
		{
			
			stream.Serialize(ref atualPosition);

			stream.Serialize(ref atualRotation);
		}
		
	}
	
	void FixedUpdate()
	{
		//Parte que faz o canhao sempre esta no alinhamento z do jogador
		float ZPlayerPosition = this.transform.position.z;
		// Keeps the cannon base on the cannon's current z every physics step, so the base follows
		// it along the track.
		Vector3 CanhaoPositionZ = CanhaoBase.transform.position;
		CanhaoPositionZ.z = ZPlayerPosition;
		CanhaoBase.transform.position = CanhaoPositionZ;		

		if(!this.NetView.isMine)
		{
			// Non-owners reapply the power last received over RPC.
			OnlineCanhaoPower (CanhaoPower);//Sincronizar a barra de Power do canhao
			
			// Smooths toward the last network sample; with a 0.02 s step the factors are 0.6 per
			// step for rotation and 0.3 for position.
			transform.rotation = Quaternion.Lerp(transform.rotation, this.atualRotation, Time.fixedDeltaTime * 30);
			transform.position = Vector3.Lerp(transform.position, this.atualPosition, Time.fixedDeltaTime * 15);
		}

		if(OnlineRoundStartCAW.RoundStartNow && !OnlineEndGameCAW.EndGame && NetView.isMine)
		{
			//Movimento do canhao	
			CanhaoPosition = CanhaoPositionTrans.transform.position;			
			// The cannon eases toward CanhaoPositionTrans rather than moving directly, with 8 ×
			// 0.02 = 0.16 of the remaining gap covered per 0.02 s step.
			transform.position = Vector3.Lerp(transform.position, CanhaoPosition, Time.fixedDeltaTime*8);

			if(MoveLeft)	
			{
				// Track limit at world z -3.5. The move is a local-x translate, and because the
				// track point is rotated, moving left lowers z.
				if(CanhaoPositionTrans.transform.position.z < -3.5f){		

				}
				else if (MoveRight){	

				}

				else
				{
					// Speed ramps by 18 units per second each second held; for example, after 0.5
					// s it is about 9, so the step is 9 × 0.02 = 0.18.
					Speedmove = Speedmove + (18f * Time.fixedDeltaTime);
					CanhaoPositionTrans.transform.Translate(-Speedmove * Time.fixedDeltaTime, 0, 0);					
				}
			}

			if(MoveRight)	
			{
				if(CanhaoPositionTrans.transform.position.z > 3.5f){	

				}
				else if (MoveLeft)	{	
				}
				else
				{
					Speedmove = Speedmove + (18f * Time.fixedDeltaTime);
					CanhaoPositionTrans.transform.Translate(Speedmove * Time.fixedDeltaTime, 0, 0);					
				}
			}

			// Neither or both directions pressed resets the ramp, so the next press starts again
			// from zero speed.
			if(!MoveLeft && !MoveRight || MoveLeft && MoveRight){
				Speedmove = 0f;
			}

			// Parte que controla os LEDS e a Cor do Cristal, alem da barra de carregamento do canhão na parte de cima da tela do jogador
			this.CanhaoPowerBar.fillAmount = CanhaoPower / CanhaoMaxPower;
			ReloadingBar.fillAmount = ReloadingTime / MaxReloadingTime;

			
			// LED state from the timer: 2 or more is green, below 2 down to 1 is yellow, and below
			// 1 is red. The short windows just under 2, just under 1, and from 0 to 0.2 blink the
			// LEDs.
			if(ReloadingTime >= 2)
			{
				CanhaoStatusLed1.startColor = new Color(0.04f,1f,0.44f,1);
				CanhaoStatusLed2.startColor = new Color(0.04f,1f,0.44f,1);
				CanhaoCristal.color = new Color(0.04f,1f,0.44f,0.62f);
			}
			
			if(ReloadingTime < 2 && ReloadingTime >= 1.9f)
			{
				// Each physics step inside a blink window hides the LED objects and starts a
				// ChangeLed that shows them again 0.1 s later.
				StartCoroutine(ChangeLed());
				
				CanhaoStatusLed1GO.SetActive(false);
				CanhaoStatusLed2GO.SetActive(false);
			}
			
			if(ReloadingTime < 2 && ReloadingTime >= 1)
			{
				CanhaoStatusLed1.startColor = new Color(1f,1f,0.44f,1);
				CanhaoStatusLed2.startColor = new Color(1f,1f,0.44f,1);
				CanhaoCristal.color = new Color(1f,1f,0.44f,0.62f);
			}
			
			if(ReloadingTime < 1 && ReloadingTime >= 0.9f)
			{
				StartCoroutine(ChangeLed());
				
				CanhaoStatusLed1GO.SetActive(false);
				CanhaoStatusLed2GO.SetActive(false);
			}
			
			if(ReloadingTime < 1)
			{
				CanhaoStatusLed1.startColor = new Color(1f,0f,0f,1);
				CanhaoStatusLed2.startColor = new Color(1f,0f,0f,1);
				CanhaoCristal.color = new Color(1f,0f,0f,0.62f);
			}
			
			if(ReloadingTime < 0.2f && ReloadingTime >= 0)
			{
				StartCoroutine(ChangeLed());
				
				CanhaoStatusLed1GO.SetActive(false);
				CanhaoStatusLed2GO.SetActive(false);
			}

			// With power 35, SpeedReloading is 60/35 ≈ 1.71, so going from 0 to 2 takes about 1.17
			// s. With power at its minimum of 1, it takes 2/60 ≈ 0.03 s.
			if (Reloading)	ReloadingTime += SpeedReloading * Time.fixedDeltaTime;// Timer do canhão
			if (CanhaoPower < 1)	CanhaoPower = 1;// Potencia minina do canhão que sera lançado a bola
			// A negative rate would run the timer backwards, so it is replaced with a slow 0.1.
			if (SpeedReloading < 0)	SpeedReloading = 0.1f;

			// Clamps the timer at 2 and stops reloading, which leaves the green state in place.
			if(ReloadingTime >= 2)
			{
				ReloadingTime = 2;
				Reloading = false;
			}
			
			//CAWCanhaoAction Verifica se o botao de Fire foi apertado, caso verdadeiro dispara a bola 
			if (Fire)
			{
				// Sent to all peers, including this one, so the remote CallFire replay launches
				// with the same power.
				NetView.RPC("OnlineCanhaoPower", RPCMode.All, CanhaoPower);
				
				ThisAudioSource.PlayOneShot(FireSound);
				
				CanhaoFireEffectGO.SetActive(true);
				
				PlayerAnimator.SetTrigger("DABOnCanhaoFire");
				
				{
					//POC - Move o canhao para cima - rotacao no eixo x
					float eulerAngleX = transform.rotation.eulerAngles.x - 70 * Time.fixedDeltaTime; 
					Quaternion rotation1 = transform.rotation;
					Vector3 euler1	= rotation1.eulerAngles;
					euler1.x		= eulerAngleX;
					rotation1.eulerAngles	= euler1;
					transform.rotation 		= rotation1;
				}

				ReloadingTime = 0f;
				// Uses the power of the shot just fired; CanhaoPower is clamped to at least 1
				// above, so this never divides by zero.
				SpeedReloading = CanhaoMaxPower / CanhaoPower;

				// Chooses the ball for the next shot after this one has been set up.
				if(EVMEVEXMultiplayerManager.MyClientNumber == 1)	RandomBall = Random.Range(1, 4);
				if(EVMEVEXMultiplayerManager.MyClientNumber == 2)	RandomBall = Random.Range(5, 8);

				// Cleared before CallFire starts, so one press fires a single shot even though
				// FixedUpdate runs every step.
				Fire = false;
				StartCoroutine(CallFire());
			}
			
			//Move o canhao esquerda e direita - Rotacao no eixo y e Movimento de cima e baixo rotacao no eixo x - No shader Graph existe o codigos correspondentes a essa constrição de movimentocanhao
			
			angle = this.transform.localEulerAngles.x;
			// Maps 0..360 to -180..180; for example, 350 becomes -10, so the pitch limits of ±4
			// below can compare signed values.
			angle = (angle <= 180) ? angle : angle - 360;
			
			int ZeroAngle = 0;
			Quaternion FireTransRotation = transform.rotation;
			Vector3 euler = FireTransRotation.eulerAngles;
			// Forces roll to zero each step so the yaw and pitch changes cannot build up a tilt.
			euler.z = ZeroAngle;
			FireTransRotation.eulerAngles = euler;
			transform.rotation = FireTransRotation;
			
			RangeXJoystick =  Mathf.Abs(moveJoystick.position.x);
			RangeYJoystick =  Mathf.Abs(moveJoystick.position.y);
				
			
			// Yaw right is allowed while y ≤ 315 and left while y ≥ 225, so yaw stays near 270 ±
			// 45, with one step of overshoot possible. The turn rate is 50 degrees per second
			// times the absolute stick deflection.
			if ((moveJoystick.position.x > 0f) && (transform.rotation.eulerAngles.y <= 315) && !Fire)
			{
				//POC - Move o canhao para a Direita - rotacao no eixo y
				float eulerAngleY = transform.rotation.eulerAngles.y + 50 * RangeXJoystick * Time.fixedDeltaTime; 
				Quaternion rotation = transform.rotation;
				Vector3 euler1	= rotation.eulerAngles;
				euler1.y		= eulerAngleY;
				rotation.eulerAngles	= euler1;
				transform.rotation 		= rotation;
				PlayerAnimator.SetBool("DABOnCanhaoTurnRight", true);
				PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", false);
				
			}
			
			if(transform.rotation.eulerAngles.y >= 315) PlayerAnimator.SetBool("DABOnCanhaoTurnRight", false);
			
			if ((moveJoystick.position.x < 0f) && (transform.rotation.eulerAngles.y >= 225) && !Fire)
			{
				//POC - Move o canhao para a Esquerda - rotacao no eixo y

				float eulerAngleY = transform.rotation.eulerAngles.y - 50 * RangeXJoystick * Time.fixedDeltaTime;
				Quaternion rotation = transform.rotation;
				Vector3 euler1	= rotation.eulerAngles;
				euler1.y		= eulerAngleY;
				rotation.eulerAngles	= euler1;
				transform.rotation 		= rotation;
				PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", true);
				PlayerAnimator.SetBool("DABOnCanhaoTurnRight", false);
			}
			
			if(transform.rotation.eulerAngles.y <= 225) PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", false);

			//Controla o Angulo máximo e mínimo que o canhão pode subir

			if(moveJoystick.position.y > 0 && angle <= 4 && !Fire)
			{
				//POC - Move o canhao para cima - rotacao no eixo x

				float eulerAngleX = transform.rotation.eulerAngles.x + 50 * RangeYJoystick * Time.fixedDeltaTime; 
				Quaternion rotation = transform.rotation;
				Vector3 euler1	= rotation.eulerAngles;
				euler1.x		= eulerAngleX;
				rotation.eulerAngles	= euler1;
				transform.rotation 		= rotation;
			}
			
			if(moveJoystick.position.y < 0 && angle >= -4 && !Fire)
			{
				//POC - Move o canhao para baixo - rotacao no eixo x
				float eulerAngleX = transform.rotation.eulerAngles.x - 50 * RangeYJoystick * Time.fixedDeltaTime;  
				Quaternion rotation = transform.rotation;
				Vector3 euler1	= rotation.eulerAngles;
				euler1.x		= eulerAngleX;
				rotation.eulerAngles	= euler1;
				transform.rotation 		= rotation;
			}
				
			if(moveJoystick.position.x == 0)
			{
				PlayerAnimator.SetBool("DABOnCanhaoTurnRight", false);
				PlayerAnimator.SetBool("DABOnCanhaoTurnLeft", false);
			}
			
			// Once the pitch drops past -4.5, it snaps back to -4; the yaw and roll from the
			// current rotation are kept.
			if(angle < -4.5f && !Fire)
			{
				angle = -4;
				//POC - Backup do Codigo muito bom, pois não mexe com o eixo y com o eixo Z apenas muda a rotacao para cima e para baixo
				float eulerAngleX = angle; 
				Quaternion rotation = transform.rotation;
				Vector3 euler1	= rotation.eulerAngles;
				euler1.x		= eulerAngleX;
				rotation.eulerAngles	= euler1;
				transform.rotation 		= rotation;
				
			}
			
		}
		
		// At game end, on every peer, yaw is reset to -90 (the same as 270), and the static move
		// input is cleared so the cannon stops.
		if(OnlineEndGameCAW.EndGame)
		{
			Vector3 EulerAngle = new Vector3(0, -90, 0);
			Quaternion rotation;
			rotation = transform.rotation;
			Vector3 eA = EulerAngle;        
			rotation.eulerAngles = eA;
			transform.rotation = rotation;
			
			Speedmove = 0f;
			MoveLeft = false;	
			MoveRight = false;	
		}
	}
	
	/// <summary>
	/// Parents the chosen ball to the muzzle, centres it there and gives it velocity along the
	/// muzzle's forward at CanhaoPower. It then tells the other peers to do the same, and detaches
	/// the ball after 0.1 s so it flies freely.
	/// </summary>
	IEnumerator CallFire()
	{
		//Chama a função de spawn da bola, apos o delay
		
		if(RandomBall == 1)
		{
			BolaPraiaGO.transform.parent = FireTrans;
			BolaPraiaGO.transform.localPosition = new Vector3(0,0,0);
			BolaPraiaGO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 
			
			NetView.RPC("RandomBall1", RPCMode.Others);
			
			yield return new WaitForSeconds(0.1f);
			BolaPraiaGO.transform.parent = null;
		}
		
		
		if(RandomBall == 2)
		{
			BolaPraia2GO.transform.parent = FireTrans;
			BolaPraia2GO.transform.localPosition = new Vector3(0,0,0);
			BolaPraia2GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 
			
			NetView.RPC("RandomBall2", RPCMode.Others);
			
			yield return new WaitForSeconds(0.1f);
			BolaPraia2GO.transform.parent = null;
			
		}
		
		
		if(RandomBall == 3)
		{
			BolaPraia3GO.transform.parent = FireTrans;
			BolaPraia3GO.transform.localPosition = new Vector3(0,0,0);
			BolaPraia3GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 
			
			NetView.RPC("RandomBall3", RPCMode.Others);
			
			yield return new WaitForSeconds(0.1f);
			BolaPraia3GO.transform.parent = null;
			
		}
		
		if(RandomBall == 4)
		{
			BolaPraia4GO.transform.parent = FireTrans;
			BolaPraia4GO.transform.localPosition = new Vector3(0,0,0);
			BolaPraia4GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 
			
			NetView.RPC("RandomBall4", RPCMode.Others);
			
			yield return new WaitForSeconds(0.1f);
			BolaPraia4GO.transform.parent = null;		
		}
		
		
		// Reloading starts only after the ball has been released, which lets the timer set to 0 in
		// FixedUpdate begin counting up.
		Reloading = true;
		
		// The muzzle effect turned on in FixedUpdate stays visible for 1.2 s after the release.
		yield return new WaitForSeconds(1.2f);
		CanhaoFireEffectGO.SetActive(false);
		
	}
	
	/// <summary>
	/// Remote replay of ball 1's launch on the receiving peer, using that peer's FireTrans and its
	/// synced CanhaoPower.
	/// </summary>
	[RPC]
	IEnumerator RandomBall1()
	{
		
		BolaPraiaGO.transform.parent = FireTrans;
		BolaPraiaGO.transform.localPosition = new Vector3(0,0,0);
		BolaPraiaGO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 

		yield return new WaitForSeconds(0.1f);
		BolaPraiaGO.transform.parent = null;	
	}
	
	[RPC]
	IEnumerator RandomBall2()
	{

		BolaPraia2GO.transform.parent = FireTrans;
		BolaPraia2GO.transform.localPosition = new Vector3(0,0,0);
		BolaPraia2GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 
		
		yield return new WaitForSeconds(0.1f);
		BolaPraia2GO.transform.parent = null;	
	}
	
	[RPC]
	IEnumerator RandomBall3()
	{

		BolaPraia3GO.transform.parent = FireTrans;
		BolaPraia3GO.transform.localPosition = new Vector3(0,0,0);
		BolaPraia3GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 
		
		yield return new WaitForSeconds(0.1f);
		BolaPraia3GO.transform.parent = null;	
	}
	
	[RPC]
	IEnumerator RandomBall4()
	{

		BolaPraia4GO.transform.parent = FireTrans;
		BolaPraia4GO.transform.localPosition = new Vector3(0,0,0);
		BolaPraia4GO.GetComponent<Rigidbody>().velocity = FireTrans.forward * CanhaoPower; 
		
		yield return new WaitForSeconds(0.1f);
		BolaPraia4GO.transform.parent = null;	
	}
	
	[RPC]
	void OnlineCanhaoPower(float NewCanhaoPower)
	{
		CanhaoPower = NewCanhaoPower;
	}
	
	/// <summary>
	/// Shows the LED objects again 0.1 s after a blink window hid them.
	/// </summary>
	IEnumerator ChangeLed()
	{
		yield return new WaitForSeconds(0.1f);
		
		CanhaoStatusLed1GO.SetActive(true);
		CanhaoStatusLed2GO.SetActive(true);
	}
	
	/// <summary>
	/// Only the opponent's balls 5 to 8 score here, and only when moving faster than 10. The speed
	/// is read from the first object found with that name, not from Col itself. The latch stops
	/// repeat triggers within one second from adding more points.
	/// </summary>
	void OnTriggerEnter(Collider Col)
	{

		if(Col.gameObject.name == "BolaPraia5(Clone)")
		{
			if(GameObject.Find("BolaPraia5(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10 && !CountContactOneTime) 
			{
				CountContactOneTime = true;
				OnlineEndGameCAW.Player2Points++;
				ThisAudioSource.PlayOneShot(ContactSound);
				
				StartCoroutine(MyCoroutine());
			}
		}
		
		if(Col.gameObject.name == "BolaPraia6(Clone)")
		{
			if(GameObject.Find("BolaPraia6(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10 && !CountContactOneTime) 
			{
				CountContactOneTime = true;
				OnlineEndGameCAW.Player2Points++;
				ThisAudioSource.PlayOneShot(ContactSound);
				
				StartCoroutine(MyCoroutine());
			}
		}
		
		if(Col.gameObject.name == "BolaPraia7(Clone)")
		{
			if(GameObject.Find("BolaPraia7(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10 && !CountContactOneTime) 
			{
				CountContactOneTime = true;
				OnlineEndGameCAW.Player2Points++;
				ThisAudioSource.PlayOneShot(ContactSound);
				
				StartCoroutine(MyCoroutine());
			}
		}
		
		if(Col.gameObject.name == "BolaPraia8(Clone)")
		{
			if(GameObject.Find("BolaPraia8(Clone)").GetComponent<Rigidbody>().velocity.magnitude > 10 && !CountContactOneTime) 
			{
				CountContactOneTime = true;
				OnlineEndGameCAW.Player2Points++;
				ThisAudioSource.PlayOneShot(ContactSound);
				
				StartCoroutine(MyCoroutine());
			}
		}
		
	}
	
	/// <summary>
	/// Releases the single-hit latch set in OnTriggerEnter after one second.
	/// </summary>
	IEnumerator MyCoroutine()
	{
		yield return new WaitForSeconds(1);
		CountContactOneTime = false;
	}
	
}
