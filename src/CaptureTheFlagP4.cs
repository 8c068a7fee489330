/*
 * Runs one player's part in a capture-the-flag round over Unity's legacy networking. It waits for
 * the spawned flag and detects it with a short forward raycast. A timed pickup then parents the
 * flag to the right hand, and the flag is let go when the static LargueFlag is raised or the
 * player respawns. The owning instance advances the pickup timer and sends RPCs; remote copies
 * take ColididoFlag and TempoPegar from those RPCs and run the same thresholds in FixedUpdate. It
 * also fires networked balls from a two-shot magazine with a twenty-second reload shown on two UI
 * bars.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CaptureTheFlagP4 : MonoBehaviour {

	public NetworkView NetView;
	public GameObject FlagGO;
	public Rigidbody FlagRig;
	public CapsuleCollider FlagCol;
	public bool PegueFlag;
	/// <summary>
	/// Static, so it is shared by every instance of this component; FixedUpdate clears it once
	/// TempoLargar falls below 0.8.
	/// </summary>
	public static bool LargueFlag;
	public bool FlagCaptured = false;
	public bool ColididoFlag;

	public Transform RayTrans;
	public Transform DropObject;
	
	public Transform MaoDireitaLanca;
	public Transform MaoDireita;
	public bool TimeBoolPegueObject;
	public Collider PeitoGO;
	public Collider BracoDireitoGO;
	public Collider BracoEsquerdoGO;
	public Collider HeadGO;
	public Animator Player4Animator;
	public RaycastHit Colidido;
	/// <summary>
	/// Pickup countdown in seconds, reduced each physics step while TimeBoolPegueObject is set: the
	/// hand closes between 0.84 and 0.74 and the flag attaches below 0.57.
	/// </summary>
	public float TempoPegar= 1f;
	/// <summary>
	/// Release countdown; starting from 1, the flag detaches once it falls below 0.8, after about
	/// 0.2 s of physics time.
	/// </summary>
	public float TempoLargar = 1f;
	
	/// <summary>
	/// Set 0.3 s after the take animation starts so later steps of the same pickup don't restart
	/// that coroutine; cleared on release or drop.
	/// </summary>
	public bool EvitarLoop;

	public Quaternion OlheFlag;
	public bool OlheFlagBool;
	/// <summary>
	/// Static and recomputed every step from the flag's parent, so it means "the flag is a child of
	/// MaoDireita".
	/// </summary>
	public static bool PegouFlag;
	
	public Transform CAFireTrans;
	public GameObject FireEffect;
	public static bool Fire;
	public GameObject P4BallPrefab;
	public GameObject FireBallPlayerGO;

	public float AtualReloadingTime;
	/// <summary>
	/// The fire and reload checks in FixedUpdate compare against the literal 20, so this value and
	/// those literals must change together.
	/// </summary>
	public float MaxReloadingTime = 20f;
	public float MaxShots = 2f;
	public float AtualShots;
	public UnityEngine.UI.Image ReloadingBar;
	public UnityEngine.UI.Image ShotsBar;
	public static bool Reloading;

	/// <summary>
	/// Resets the shared static flags, then polls once per frame until the networked flag instance
	/// exists before caching its rigidbody and collider.
	/// </summary>
	public IEnumerator Start () {
		NetView = GetComponent<NetworkView> ();
		
		LargueFlag = false;
		PegouFlag = false;

		while(!GameObject.Find("FlagBase(Clone)")) yield return null;
		FlagGO = GameObject.Find("FlagBase(Clone)");
		FlagRig = GameObject.Find("FlagBase(Clone)").GetComponent<Rigidbody>();
		FlagCol = GameObject.Find("FlagBase(Clone)").GetComponent<CapsuleCollider>();
	}

	public void FixedUpdate () {
	
		if(FlagGO.transform.parent == MaoDireita) PegouFlag = true;
		else PegouFlag = false;

		if(PegouFlag) OlheFlagBool = false;

		// Points from the flag to the player, so LookRotation faces away from it; adding 180 to
		// the yaw turns the player toward it. Example: flag straight ahead on +z gives yaw 180,
		// plus 180 is 360, facing +z.
		Vector3 OlheFlagPosition = transform.position - FlagGO.transform.position;
		
		if(OlheFlagBool){
		Player4Movement.CanTurn = false;
		OlheFlag = Quaternion.LookRotation(OlheFlagPosition);
        var OlheFlagEuler = OlheFlag.eulerAngles.y + 180;
        var TransRotationOlhe = transform.rotation;
        var TransRotationEulerOleh = TransRotationOlhe.eulerAngles;
        TransRotationEulerOleh.y = OlheFlagEuler;
        TransRotationOlhe.eulerAngles = TransRotationEulerOleh;
        transform.rotation = TransRotationOlhe;}

		if(NetView.isMine){

		if(ShotsBar != null && ReloadingBar != null){
		// Example: one of two shots left fills the bar to 0.5.
		ShotsBar.fillAmount = AtualShots / MaxShots; //PREENCHIMENTO DA BARRA DO RELOAD
		ReloadingBar.fillAmount = AtualReloadingTime / MaxReloadingTime;
		}
		
		// Fire is consumed here so one request fires one ball, and only with a full timer, no
		// reload running and at least one shot.
		if(Fire && AtualReloadingTime == 20 && !Reloading && AtualShots > 0){
		Fire = false;
		StartCoroutine(CallFire());
		}

		// Reload accumulates physics time; at 20 it clamps and refills both shots.
		if(Reloading) AtualReloadingTime += Time.fixedDeltaTime;
		if(Reloading && AtualReloadingTime >= 20){
		Reloading = false;
		AtualReloadingTime = 20;
		AtualShots = 2;
		}

		// Pickup starts only when the 0.35-unit ray hits the flag, nobody owns it, it can be
		// taken, this player is nearest, not respawning and not holding another object;
		// FlagTemDono is claimed at once so this check fails on later steps.
		if(Physics.Raycast(RayTrans.transform.position, RayTrans.transform.forward, out Colidido, 0.35f) && Colidido.transform.gameObject == FlagGO && !PegouFlag && !LifeP4.Respaw && !FlagCaptured && CAFPhysicsFlag.CanBeTaked && !PegouFlag && !TakeObject.Pegou && CAFPhysicsFlag.FlagTemDono == false && CAFPhysicsFlag.Player4MoreClose){
		print("Colididooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooo");
		CAFPhysicsFlag.FlagTemDono = true;
		Player4Movement.IsTakeFlag = true;
		if(!EvitarLoop) StartCoroutine(CallAnimationTakeFlag());
		TimeBoolPegueObject = true;
		OlheFlagBool = true;
		ColididoFlag = true;
		// Tells remote copies to start the same pickup sequence.
		NetView.RPC("ColididoFlagToClient", RPCMode.Others, ColididoFlag);

		}
		if(TimeBoolPegueObject){
		TempoPegar -= Time.fixedDeltaTime;
		// Sends the countdown every step so remote copies follow the owner's timing.
		NetView.RPC("AtualTempoPegar", RPCMode.Others, TempoPegar);

		}
		if(LargueFlag){
		FlagCaptured = true;
		Player4Movement.IsDropFlag = true;
		Player4Animations.AnimationEstado = 16;
		TempoLargar -= Time.fixedDeltaTime;
		NetView.RPC("AtualTempoLargar", RPCMode.Others, TempoLargar);
		}
		}

		if(!NetView.isMine){
		if(!ColididoFlag) ColididoFlagToClient(ColididoFlag);
		if(ColididoFlag){
		CAFPhysicsFlag.FlagTemDono = true;
		Player4Movement.IsTakeFlag = true;
		if(!EvitarLoop) StartCoroutine(CallAnimationTakeFlag());
		TimeBoolPegueObject = true;
		OlheFlagBool = true;
		}

		// Remote copies don't decrement TempoPegar; it only changes through the owner's
		// AtualTempoPegar RPCs.
		AtualTempoPegar(TempoPegar);


		if(LargueFlag){
		FlagCaptured = true;
		Player4Movement.IsDropFlag = true;
		Player4Animations.AnimationEstado = 16;
		TempoLargar -= Time.fixedDeltaTime;

		}
		AtualTempoLargar(TempoLargar);

		}

		// With TempoPegar starting at 1, the hand closes roughly 0.16 to 0.26 s into the pickup.
		if(OlheFlagBool && TempoPegar < 0.84f && TempoPegar > 0.74f){ 
		if(!PegueFlag) PegueFlag = true;
		}
		if(OlheFlagBool && FlagGO.transform.parent == MaoDireita.transform) OlheFlagBool = false;
		// Attaches only while the flag has no parent; collider, gravity and rotation are switched
		// off so it rides the hand at a fixed local pose.
		if(PegueFlag && TempoPegar < 0.57f && FlagGO.transform.parent == null){
		Player4Movement.IsTakeFlag = false;
		FlagGO.transform.parent = MaoDireita;
		if(NetView.isMine){
		// Clearing ColididoFlag on every copy stops remote instances from restarting the pickup.
		ColididoFlag = false;
		NetView.RPC("ColididoFlagToClient", RPCMode.Others, ColididoFlag);}
		TimeBoolPegueObject = false;
		FlagGO.transform.localPosition = new Vector3(0.508f, 0.028f, -0.06f);
		Vector3 rotationPos = new Vector3(310.9325f, 176.735f, 299.891f);
		Quaternion rotation = FlagGO.transform.localRotation;
		rotation.eulerAngles = rotationPos;
		FlagGO.transform.localRotation = rotation;
		FlagCol.enabled = false;
		FlagRig.useGravity = false;
		FlagRig.freezeRotation = true;
		FlagRig.constraints = RigidbodyConstraints.FreezeAll;
		PegouFlag = true;
		Player4Movement.CanTurn = true;
		if(NetView.isMine)
		NetView.RPC("TakeFlag", RPCMode.Others);
		}

		if(LargueFlag){

		// Undoes the attach and resets both timers to 1 so the next pickup starts from the same
		// thresholds.
		if(TempoLargar < 0.8f){
		CAFPhysicsFlag.FlagTemDono = false;
		Player4Movement.IsDropFlag = false;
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
		// FlagCaptured stays true for three seconds, blocking the raycast pickup during that time.
		StartCoroutine(FlagCapturedCoroutine());
		}
		}

		// On respawn the timers reset; if the flag is held it is thrown forward along DropObject
		// at 5 units per second.
		if(LifeP4.Respaw){
		TempoLargar = 1;
		TempoPegar = 1;
		PegueFlag = false;
		PegouFlag = false;
		if(FlagGO.transform.parent == MaoDireita){
		print("Bola de Praia e filha da mao direita");
		CAFPhysicsFlag.FlagTemDono = false;
		FlagGO.transform.parent = null;
		FlagCol.enabled = true;
		FlagRig.useGravity = true;
		FlagRig.freezeRotation = false;
		FlagRig.constraints = RigidbodyConstraints.None;
		FlagRig.velocity = DropObject.transform.forward * 5;
		EvitarLoop = false;
		TempoPegar= 1f;
		PegueFlag = false;
		PegouFlag = false;
		if(NetView.isMine)
		NetView.RPC("DropFlag", RPCMode.Others);
		}
		}
	}
	
	/// <summary>
	/// Sets animation state 14, then after 0.3 s sets EvitarLoop.
	/// </summary>
	public IEnumerator CallAnimationTakeFlag(){
	Player4Animations.AnimationEstado = 14;
	yield return new WaitForSeconds(0.3f);
	EvitarLoop = true;
	}

	public IEnumerator FlagCapturedCoroutine(){
	yield return new WaitForSeconds(3);
	FlagCaptured = false;
	}

	/// <summary>
	/// Spawns the ball over the network at CAFireTrans and keeps it parented for 0.1 s before
	/// detaching it, launched at 50 units per second. Example: the second shot leaves AtualShots at
	/// 0, which starts a 20-second reload from zero.
	/// </summary>
	public IEnumerator CallFire(){

		FireBallPlayerGO = Network.Instantiate(P4BallPrefab, CAFireTrans.transform.position, CAFireTrans.transform.rotation, 0) as GameObject;
		FireBallPlayerGO.transform.parent = CAFireTrans;
		FireBallPlayerGO.transform.localPosition = new Vector3(0,0,0);
		FireEffect.SetActive(true);
		FireBallPlayerGO.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		FireBallPlayerGO.GetComponent<Rigidbody>().velocity = CAFireTrans.forward * 50;
		NetView.RPC("OnlineFireBallPlayer", RPCMode.Others);
		AtualShots -= 1;
		yield return new WaitForSeconds(0.1f);
		FireBallPlayerGO.transform.parent = null;
		if(AtualShots == 0){
		AtualReloadingTime = 0;
		Reloading = true;
		}
		yield return new WaitForSeconds(2);
		FireEffect.SetActive(false);
	}

	[RPC]
	public IEnumerator OnlineFireBallPlayer(){
		FireEffect.SetActive(true);
		if(FireBallPlayerGO != null){
		FireBallPlayerGO.transform.parent = CAFireTrans;
		FireBallPlayerGO.transform.localPosition = new Vector3(0,0,0);
		FireBallPlayerGO.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		FireBallPlayerGO.GetComponent<Rigidbody>().velocity = CAFireTrans.forward * 50;
		}
		yield return new WaitForSeconds(0.1f);
		if(FireBallPlayerGO != null) FireBallPlayerGO.transform.parent = null;
		yield return new WaitForSeconds(2);
		FireEffect.SetActive(false);
	}

	[RPC]
	public void ColididoFlagToClient(bool NewColididoFlag){
	ColididoFlag = NewColididoFlag;
	}

	[RPC]
	public void TakeFlag(){

		Player4Movement.IsTakeFlag = false;
		FlagGO.transform.parent = MaoDireita;
		TimeBoolPegueObject = false;
		FlagGO.transform.localPosition = new Vector3(0.508f, 0.028f, -0.06f);
		Vector3 rotationPos = new Vector3(310.9325f, 176.735f, 299.891f);
		Quaternion rotation = FlagGO.transform.localRotation;
		rotation.eulerAngles = rotationPos;
		FlagGO.transform.localRotation = rotation;
		FlagCol.enabled = false;
		FlagRig.useGravity = false;
		FlagRig.freezeRotation = true;
		FlagRig.constraints = RigidbodyConstraints.FreezeAll;
		PegouFlag = true;


	}

	[RPC]
	public void AtualTempoPegar(float NewAtualTempoPegar){
	TempoPegar = NewAtualTempoPegar;
	}

	[RPC]
	public void AtualTempoLargar(float NewTempoLargar){
	TempoLargar = NewTempoLargar;
	}

	[RPC]
	public void SoltarFlag(){
		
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
	StartCoroutine(FlagCapturedCoroutine());
	}

	[RPC]
	public void DropFlag(){
		
	CAFPhysicsFlag.FlagTemDono = false;
	FlagGO.transform.parent = null;
	FlagCol.enabled = true;
	FlagRig.useGravity = true;
	FlagRig.freezeRotation = false;
	FlagRig.constraints = RigidbodyConstraints.None;
	FlagRig.velocity = DropObject.transform.forward * 5;
	EvitarLoop = false;
	TempoPegar= 1f;
	PegueFlag = false;
	PegouFlag = false;
	}

		
/// <summary>
/// After one second, the owner finds the bars by scene name and starts with a full magazine and a
/// finished reload.
/// </summary>
public IEnumerator Main() {
	
	yield return new WaitForSeconds(1);
	
	if(NetView.isMine){
		
		ShotsBar = GameObject.Find ("ShotsBar").GetComponent (typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		ReloadingBar = GameObject.Find ("ReloadingBar").GetComponent (typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image;
		MaxShots = 2f;
		AtualShots = 2;
		AtualReloadingTime = 20;
		MaxReloadingTime = 20;
		Fire = false;
		Reloading = false;
	}
}

}
