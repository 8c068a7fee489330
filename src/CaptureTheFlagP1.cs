/*
 * Handles one player's side of picking up, carrying and dropping a single shared flag over Unity's
 * legacy NetworkView, along with a two-shot projectile attack. The owning instance finds the flag
 * with a short raycast, runs the pickup and drop countdowns, and sends each changed value to peers
 * by RPC. Remote copies replay the same steps from those values. LargueFlag, PegouFlag, Fire and
 * Reloading are public statics, so every instance of this class shares them. FixedUpdate needs the
 * flag references that Start looks up.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class CaptureTheFlagP1 : MonoBehaviour {

	public NetworkView NetView;

	public GameObject FlagGO;
	public Rigidbody FlagRig;
	public CapsuleCollider FlagCol;

	/// <summary>
	/// Set once TempoPegar passes through the pickup window. Together with the flag having no
	/// parent, it allows the attach step.
	/// </summary>
	public bool PegueFlag;
	/// <summary>
	/// Static, so one value is shared by all instances. While it is true, each FixedUpdate counts
	/// TempoLargar down until the flag is released.
	/// </summary>
	[System.NonSerialized]
	public static bool LargueFlag;
	/// <summary>
	/// True during a drop and for 3 seconds after release. The pickup test requires it to be false,
	/// so it works as a re-grab cooldown.
	/// </summary>
	public bool FlagCaptured;

	/// <summary>
	/// The owner sets it when its raycast finds the flag and sends it to peers, which then start
	/// their own pickup. It is cleared when the flag is attached.
	/// </summary>
	public bool ColididoFlag;

	public Transform RayTrans;

	public Transform DropObject;

	public Transform MaoDireitaLanca;
	public Transform MaoDireita;

	/// <summary>
	/// While true, TempoPegar falls by the physics step on each FixedUpdate.
	/// </summary>
	public bool TimeBoolPegueObject;

	public Collider PeitoGO;

	public Collider BracoDireitoGO;
	public Collider BracoEsquerdoGO;
	public Collider HeadGO;

	public Animator PlayerAnimator;

	public RaycastHit Colidido;

	/// <summary>
	/// Both timers start at 1 and fall in seconds of physics time. The thresholds in FixedUpdate
	/// compare against them, and drops and respawns reset them to 1.
	/// </summary>
	public float TempoPegar = 1;
	public float TempoLargar = 1;

	/// <summary>
	/// Set 0.3 s after the take animation starts and cleared on release, so a lasting raycast hit
	/// does not restart CallAnimationTakeFlag every step.
	/// </summary>
	public bool EvitarLoop;

	public Quaternion OlheFlag;
	public bool OlheFlagBool;

	/// <summary>
	/// Recomputed at the start of every FixedUpdate from whether the flag is a child of MaoDireita.
	/// </summary>
	[System.NonSerialized]
	public static bool PegouFlag;


	public IEnumerator Start () {
		
		NetView = GetComponent<NetworkView>();

		LargueFlag = false;
		PegouFlag = false;

		// Polls once per frame until the spawned flag exists. FixedUpdate reads FlagGO every step,
		// so it depends on these references.
		while (!GameObject.Find("FlagBase(Clone)"))
			yield return null;

		FlagGO = GameObject.Find("FlagBase(Clone)");
		FlagRig = GameObject.Find("FlagBase(Clone)").GetComponent<Rigidbody>();
		FlagCol = GameObject.Find("FlagBase(Clone)").GetComponent<CapsuleCollider>();

	}

	public IEnumerator CallAnimationTakeFlag()
	{
		PlayerAnimations.AnimationEstado = 14;
		yield return new WaitForSeconds (0.3f);
		EvitarLoop = true;
	}

	public IEnumerator FlagCapturedCoroutine()
	{
		yield return new WaitForSeconds (3);
		FlagCaptured = false;
	}

	public void FixedUpdate()
	{
		
		if (FlagGO.transform.parent == MaoDireita)
			PegouFlag = true;
		else
			PegouFlag = false;

		if (PegouFlag)
			OlheFlagBool = false;

		// Points from the flag to the player.
		Vector3 myP = transform.position - FlagGO.transform.position;

		if (OlheFlagBool) {

			// Turning input stays blocked while the player is rotated toward the flag. The attach
			// step gives it back.
			PlayerMovement.CanTurn = false;

			// LookRotation of myP faces away from the flag, so adding 180 degrees aims the yaw at
			// it. For example, a flag straight ahead along +z gives a yaw of 180, and 180 plus 180
			// is 360, which is 0. Only y is replaced, so tilt is kept.
			OlheFlag = Quaternion.LookRotation (myP);
			float yRotation = OlheFlag.eulerAngles.y + 180;
			Quaternion angle = transform.rotation;
			Vector3 tempRotation = angle.eulerAngles;
			tempRotation.y = yRotation;
			angle.eulerAngles = tempRotation;
			transform.rotation = angle;
		} 

		if(NetView.isMine)
		{

			// Each bar shows a fraction; for example, 1 shot of 2 fills 0.5. The images are
			// assigned only after Main's one-second wait.
			if (ShotsBar != null && ReloadingBar != null) {
				ShotsBar.fillAmount = AtualShots / MaxShots;
				ReloadingBar.fillAmount = AtualReloadingTime / MaxReloadingTime;
			}

			// Firing needs a full meter of 20 and at least one shot. Fire is cleared first, so one
			// request launches a single CallFire.
			if (Fire && AtualReloadingTime == 20 && !Reloading && AtualShots > 0) {
				Fire = false;
				StartCoroutine (CallFire());
			}

			// The meter counts seconds of physics time, so a reload takes 20 s and then refills
			// both shots.
			if (Reloading)
				AtualReloadingTime += Time.fixedDeltaTime;

			if (Reloading && AtualReloadingTime >= 20) {
				Reloading = false;
				AtualReloadingTime = 20;
				AtualShots = 2;
			}

			// The flag must be within 0.35 units straight ahead of RayTrans and have no owner.
			// CAFPhysicsFlag must report this player as the closer one. No respawn, cooldown or
			// TakeObject pickup may be active.
			if (Physics.Raycast (RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f) && Colidido.transform.gameObject == FlagGO && !PegouFlag && !LifeP1.Respaw && !FlagCaptured && CAFPhysicsFlag.CanBeTaked && !PegouFlag && !TakeObject.Pegou && !CAFPhysicsFlag.FlagTemDono && CAFPhysicsFlag.Player1MoreClose) {
				
				print ("Colididooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooo");
				CAFPhysicsFlag.FlagTemDono = true;
				PlayerMovement.IsTakeFlag = true;

				if(!EvitarLoop)
				StartCoroutine (CallAnimationTakeFlag());

				TimeBoolPegueObject = true;

				OlheFlagBool = true;
				ColididoFlag = true;

				// Peers receive ColididoFlag and run the same start-of-pickup steps in their
				// non-owner branch.
				NetView.RPC ("ColididoFlagToClient", RPCMode.Others, ColididoFlag);

			}

			// The countdown goes to peers every physics step, so remote timers follow the owner's
			// values.
			if(TimeBoolPegueObject)
			{

				TempoPegar -= Time.fixedDeltaTime;

				NetView.RPC ("AtualTempoPegar", RPCMode.Others, TempoPegar);
			}

			if(LargueFlag)
			{
				FlagCaptured = true;

				PlayerMovement.IsDropFlag = true;
				PlayerAnimations.AnimationEstado = 16;

				TempoLargar -= Time.fixedDeltaTime;

				NetView.RPC("AtualTempoLargar", RPCMode.Others, TempoLargar);
				
			}
		}

		// Remote copies repeat the owner's pickup start and drop steps from the values the RPCs
		// deliver.
		if (!NetView.isMine) {

			if(!ColididoFlag)
				ColididoFlagToClient(ColididoFlag);

			if (ColididoFlag) {
				CAFPhysicsFlag.FlagTemDono = true;
				PlayerMovement.IsTakeFlag = true;

				if(!EvitarLoop)
					StartCoroutine (CallAnimationTakeFlag());

				TimeBoolPegueObject = true;

				OlheFlagBool = true;
			}

			AtualTempoPegar (TempoPegar);

			if (LargueFlag) {
				FlagCaptured = true;

				PlayerMovement.IsDropFlag = true;
				PlayerAnimations.AnimationEstado = 16;

				TempoLargar -= Time.fixedDeltaTime;
			}

			AtualTempoLargar (TempoLargar);
		}

		// Starting from 1, TempoPegar enters this window after about 0.16 to 0.26 s. A physics
		// step must land inside this 0.1-wide window for PegueFlag to be set.
		if (OlheFlagBool && TempoPegar < 0.84f && TempoPegar > 0.74f && !PegueFlag)
			PegueFlag = true;

		if (OlheFlagBool && FlagGO.transform.parent == MaoDireita.transform)
			OlheFlagBool = false;

		// Attachment happens once TempoPegar is below 0.57, about 0.43 s into the countdown, and
		// only while the flag is loose. The fixed local pose, disabled collider and frozen
		// Rigidbody make the flag ride the hand instead of simulating.
		if (TempoPegar < 0.57f && PegueFlag && FlagGO.transform.parent == null) {
			
			PlayerMovement.IsTakeFlag = false;

			FlagGO.transform.parent = MaoDireita;

			// Clearing ColididoFlag on peers stops them from restarting pickup. TakeFlag below
			// makes them attach the flag too.
			if(NetView.isMine)
			{
				ColididoFlag = false;
				NetView.RPC("ColididoFlagToClient", RPCMode.Others, ColididoFlag);
			}

			TimeBoolPegueObject = false;
			FlagGO.transform.localPosition = new Vector3 (0.508f, 0.028f, -0.06f);
			Vector3 tempVec3 = new Vector3 (310.9325f, 176.735f, 299.891f);
			Quaternion tempRotation = FlagGO.transform.localRotation;
			tempRotation.eulerAngles = tempVec3;
			FlagGO.transform.localRotation = tempRotation;
			FlagCol.enabled = false;
			FlagRig.useGravity = false;
			FlagRig.freezeRotation = true;
			FlagRig.constraints = RigidbodyConstraints.FreezeAll;
			PegouFlag = true;
			PlayerMovement.CanTurn = true;


			if(NetView.isMine)
				NetView.RPC("TakeFlag", RPCMode.Others);
		}

		// Release comes once TempoLargar is below 0.8, about 0.2 s after LargueFlag is set. Both
		// timers return to 1 and the 3-second cooldown starts.
		if (TempoLargar < 0.8f && LargueFlag) {
			
			CAFPhysicsFlag.FlagTemDono = false;

			PlayerMovement.IsDropFlag = false;

			FlagGO.transform.parent = null;
			FlagCol.enabled = true;
			FlagRig.useGravity = true;
			FlagRig.freezeRotation = false;
			FlagRig.constraints = RigidbodyConstraints.None;
			PegouFlag = false;
			LargueFlag = false;


			if(NetView.isMine)
				NetView.RPC("SoltarFlag", RPCMode.Others);

			EvitarLoop = false;
			TempoLargar = 1;
			TempoPegar = 1;

			StartCoroutine (FlagCapturedCoroutine());
			
		}

		// On respawn both timers reset. A carried flag is thrown at 5 units per second along
		// DropObject's forward, and the owner has peers do the same through DropFlag.
		if (LifeP1.Respaw) {
			TempoLargar = 1;
			TempoPegar = 1;
			PegueFlag = false;
			PegouFlag = false;

			if(FlagGO.transform.parent == MaoDireita)
			{
				print ("Bola de Praia e filha da mao direita");

				CAFPhysicsFlag.FlagTemDono = false;
				FlagGO.transform.parent = null;
				FlagCol.enabled = true;
				FlagRig.useGravity = true;
				FlagRig.freezeRotation = false;
				FlagRig.constraints = RigidbodyConstraints.None;
				FlagRig.velocity = DropObject.transform.forward * 5;

				EvitarLoop = false;
				TempoPegar = 1;
				PegueFlag = false;
				PegouFlag = false;

				if(NetView.isMine)
					NetView.RPC("DropFlag", RPCMode.Others);
			}

		}
	}

	[RPC]
	public void ColididoFlagToClient(bool NewColididoFlag)
	{
		ColididoFlag = NewColididoFlag;
	}

	/// <summary>
	/// Peer-side copy of the attach step. Unlike the local version, it leaves
	/// PlayerMovement.CanTurn alone.
	/// </summary>
	[RPC]
	public void TakeFlag()
	{

		PlayerMovement.IsTakeFlag = false;
		FlagGO.transform.parent = MaoDireita;

		TimeBoolPegueObject = false;
		FlagGO.transform.localPosition = new Vector3 (0.508f, 0.028f, -0.06f);
		Vector3 tempVec3 = new Vector3 (310.9325f, 176.735f, 299.891f);
		Quaternion tempRotation = FlagGO.transform.localRotation;
		tempRotation.eulerAngles = tempVec3;
		FlagGO.transform.localRotation = tempRotation;
		FlagCol.enabled = false;
		FlagRig.useGravity = false;
		FlagRig.freezeRotation = true;
		FlagRig.constraints = RigidbodyConstraints.FreezeAll;
		PegouFlag = true;

	}

	/// <summary>
	/// These two receive the owner's countdown values every physics step.
	/// </summary>
	[RPC]
	public void AtualTempoPegar(float NewAtualTempoPegar)
	{
		TempoPegar = NewAtualTempoPegar; 
	}

	[RPC]
	public void AtualTempoLargar(float NewTempoLargar)
	{
		TempoLargar = NewTempoLargar; 
	}

	/// <summary>
	/// Peer-side copy of the release at the end of a drop, including the cooldown.
	/// </summary>
	[RPC]
	public void SoltarFlag()
	{

		CAFPhysicsFlag.FlagTemDono = false;

		FlagGO.transform.parent = null;
		FlagCol.enabled = true;
		FlagRig.useGravity = true;
		FlagRig.freezeRotation = false;
		FlagRig.constraints = RigidbodyConstraints.None;
		EvitarLoop = false;
		PegouFlag = false;
		LargueFlag = false;
		TempoLargar = 1;
		TempoPegar = 1;

		StartCoroutine (FlagCapturedCoroutine());
		
	}

	/// <summary>
	/// Peer-side copy of the respawn drop, with the same forward throw.
	/// </summary>
	[RPC]
	public void DropFlag()
	{

		CAFPhysicsFlag.FlagTemDono = false;

		FlagGO.transform.parent = null;
		FlagCol.enabled = true;
		FlagRig.useGravity = true;
		FlagRig.freezeRotation = false;
		FlagRig.constraints = RigidbodyConstraints.None;
		FlagRig.velocity = DropObject.transform.forward * 5;

		EvitarLoop = false;
		TempoPegar = 1;
		PegueFlag = false;
		PegouFlag = false;

	}

	public Transform CAFireTrans;
	public GameObject FireEffect;

	public GameObject P1BallPrefab;
	public GameObject FireBallPlayerGO;
	[System.NonSerialized]
	public static bool Fire;

	public float AtualReloadingTime;
	public float MaxReloadingTime = 20;

	/// <summary>
	/// Both counts are floats, so AtualShots / MaxShots gives a fraction instead of integer
	/// division.
	/// </summary>
	public float MaxShots = 2;
	public float AtualShots;

	public Image ReloadingBar;
	public Image ShotsBar;

	[System.NonSerialized]
	public static bool Reloading;

	/// <summary>
	/// After one second, the owner binds the HUD images and starts with two shots and a full meter,
	/// which the firing test in FixedUpdate requires.
	/// </summary>
	public IEnumerator Main () {
		yield return new WaitForSeconds (1);

		if (NetView.isMine) {

			ShotsBar = (Image)GameObject.Find ("ShotsBar").GetComponent (typeof(Image));
			ReloadingBar = (Image)GameObject.Find ("ReloadingBar").GetComponent (typeof(Image));

			MaxShots = 2;
			AtualShots = 2;

			AtualReloadingTime = 20;
			MaxReloadingTime = 20;

			Fire = false;
			Reloading = false;
		}
	}

	public IEnumerator CallFire()
	{
		// Network.Instantiate creates the projectile for all peers. It sits at zero offset under
		// CAFireTrans and is launched at 50 units per second along that transform's forward.
		FireBallPlayerGO = Network.Instantiate(P1BallPrefab, CAFireTrans.transform.position, CAFireTrans.transform.rotation, 0) as GameObject;
		FireBallPlayerGO.transform.parent = CAFireTrans;
		FireBallPlayerGO.transform.localPosition = new Vector3(0, 0, 0);

		FireEffect.SetActive(true);


		FireBallPlayerGO.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		FireBallPlayerGO.GetComponent<Rigidbody>().velocity = CAFireTrans.forward * 50;

		NetView.RPC("OnlineFireBallPlayer", RPCMode.Others);

		// Shots count down locally as 2, 1, 0. At 0 the meter restarts from 0 and needs 20 s.
		AtualShots -= 1;


		yield return new WaitForSeconds (0.1f);

		// Unparented after 0.1 s so the projectile flies freely instead of following CAFireTrans.
		FireBallPlayerGO.transform.parent = null;

		if (AtualShots == 0) {

			AtualReloadingTime = 0;
			Reloading = true;
		}

		yield return new WaitForSeconds (2);

		// The muzzle effect stays visible for about 2.1 s per shot.
		FireEffect.SetActive(false);

	}


	/// <summary>
	/// Shows the muzzle effect on the receiving side and, where that side holds a FireBallPlayerGO,
	/// replays the muzzle pose and launch speed used in CallFire.
	/// </summary>
	[RPC]
	public IEnumerator OnlineFireBallPlayer()
	{
		FireEffect.SetActive(true);


		if (FireBallPlayerGO != null) {
			FireBallPlayerGO.transform.parent = CAFireTrans;
			FireBallPlayerGO.transform.localPosition = new Vector3(0, 0, 0);
			FireBallPlayerGO.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			FireBallPlayerGO.GetComponent<Rigidbody>().velocity = CAFireTrans.forward * 50;
		}


		yield return new WaitForSeconds (0.1f);

		if (FireBallPlayerGO != null)
			FireBallPlayerGO.transform.parent = null;


		yield return new WaitForSeconds (2);

		FireEffect.SetActive(false);

	}

}
