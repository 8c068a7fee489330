/*
 * Runs player two's part of a capture-the-flag round: picking up the flag found by a short forward
 * raycast, carrying it parented to the right hand, dropping it, and firing a limited number of
 * networked fireballs with a reload timer. The instance whose NetworkView is mine makes the
 * decisions and sends state to the other peers through RPCs, and remote copies replay the same
 * steps from the values they receive. Pickup and drop are timed by TempoPegar and TempoLargar,
 * which count down from 1 each physics step and change state at fixed thresholds. The static flags
 * are shared with other scripts.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class CaptureTheFlagP2 : MonoBehaviour
{

	public NetworkView NetView;
	public GameObject FlagGO;
	public Rigidbody FlagRig;
	public CapsuleCollider FlagCol;
	/// <summary>
	/// Latched true when TempoPegar passes through the window between 0.74 and 0.84 during a
	/// pickup; the flag is attached only after this latch is set.
	/// </summary>
	public bool PegueFlag;
	[NonSerialized]
	public static bool LargueFlag;
	/// <summary>
	/// True from the start of a drop until 3 seconds after release, and while true the raycast
	/// cannot start a new pickup.
	/// </summary>
	public bool FlagCaptured;
	/// <summary>
	/// The owner sets this true when a pickup starts and false once the flag is attached, and sends
	/// each change to the others; remote copies run the pickup start while it is true.
	/// </summary>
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
	public Animator Player2Animator;
	public RaycastHit Colidido;
	/// <summary>
	/// Pickup countdown. With a 0.02 s fixed step it reaches 0.82 after 9 steps, which is inside
	/// the latch window, and 0.56 after 22 steps, when the flag is attached.
	/// </summary>
	public float TempoPegar = 1.0f;
	/// <summary>
	/// Drop countdown. With a 0.02 s step it reaches 0.78 after 11 steps, and the flag is released
	/// at that point.
	/// </summary>
	public float TempoLargar = 1.0f;
	/// <summary>
	/// Set 0.3 s after the pickup animation starts, so the animation coroutine is not restarted on
	/// every step while the pickup conditions keep holding.
	/// </summary>
	public bool EvitarLoop;
	public Quaternion OlheFlag;
	/// <summary>
	/// While true, the body is turned each step to face the flag and Player2Movement turning is
	/// disabled.
	/// </summary>
	public bool OlheFlagBool;
	[NonSerialized]
	public static bool PegouFlag;
	public Transform CAFireTrans;
	public GameObject FireEffect;
	[NonSerialized]
	public static bool Fire;
	public GameObject P2BallPrefab;
	public GameObject FireBallPlayerGO;
	/// <summary>
	/// Equal to 20 when fully loaded; a shot is fired only at exactly 20, so the reload step clamps
	/// it to that value.
	/// </summary>
	public float AtualReloadingTime;
	public float MaxReloadingTime = 20.0f;
	public float MaxShots = 2.0f;
	public float AtualShots;
	public UnityEngine.UI.Image ReloadingBar;
	public UnityEngine.UI.Image ShotsBar;
	[NonSerialized]
	public static bool Reloading;

	public IEnumerator Start ()
	{
		// Start polls once per frame until the spawned flag object exists, then caches it together
		// with its Rigidbody and CapsuleCollider.
		NetView = (NetworkView)this.GetComponent ("NetworkView");
		CaptureTheFlagP2.LargueFlag = false;
		CaptureTheFlagP2.PegouFlag = false;
		while (!UnityEngine.GameObject.Find ("FlagBase(Clone)")) {
			yield return null;
		}
		this.FlagGO = UnityEngine.GameObject.Find ("FlagBase(Clone)");
		this.FlagRig = (Rigidbody)UnityEngine.GameObject.Find ("FlagBase(Clone)").GetComponent ("Rigidbody");
		this.FlagCol = (CapsuleCollider)UnityEngine.GameObject.Find ("FlagBase(Clone)").GetComponent ("CapsuleCollider");
		yield break;
	}

	public virtual void FixedUpdate ()
	{
		// PegouFlag is recomputed every step from the actual parenting, so it stays true only
		// while the flag is a child of the right hand.
		if (this.FlagGO.transform.parent == this.MaoDireita) {
			CaptureTheFlagP2.PegouFlag = true;
		} else {
			CaptureTheFlagP2.PegouFlag = false;
		}
		if (CaptureTheFlagP2.PegouFlag) {
			this.OlheFlagBool = false;
		}
		// This vector points from the flag to the player, so LookRotation faces away from the
		// flag; adding 180 to the yaw turns the body toward it, and only y is changed so pitch and
		// roll are kept.
		Vector3 zAODireita = this.transform.position - this.FlagGO.transform.position;
		if (this.OlheFlagBool) {
			Player2Movement.CanTurn = false;
			this.OlheFlag = Quaternion.LookRotation (zAODireita);
			float y = this.OlheFlag.eulerAngles.y + 180;
			Quaternion objectRotation = this.transform.rotation;
			Vector3 worldCoordinatesAngles = objectRotation.eulerAngles;
			worldCoordinatesAngles.y = y;
			objectRotation.eulerAngles = worldCoordinatesAngles;
			this.transform.rotation = objectRotation;
		}
		// The bars stay unassigned until Main finds them, so filling is skipped until then.
		if (this.NetView.isMine && this.ShotsBar != null && this.ReloadingBar != null) {
			this.ShotsBar.fillAmount = this.AtualShots / this.MaxShots;
			this.ReloadingBar.fillAmount = this.AtualReloadingTime / this.MaxReloadingTime;
		}
		if (this.NetView.isMine) {
			// A fire request is consumed only when fully loaded, not reloading and with shots
			// left; resetting Fire first makes one request produce one shot.
			if (CaptureTheFlagP2.Fire && this.AtualReloadingTime == 20 && !CaptureTheFlagP2.Reloading && this.AtualShots > 0) {
				CaptureTheFlagP2.Fire = false;
				StartCoroutine (CallFire ());
			}
		}
		if (this.NetView.isMine) {
			if (CaptureTheFlagP2.Reloading) {
				this.AtualReloadingTime += Time.fixedDeltaTime;
			}
		}
		if (this.NetView.isMine) {
			// Clamping to exactly 20 lets the equality test above succeed again, and the shots are
			// refilled to 2, so a full reload takes 20 seconds of physics time.
			if (CaptureTheFlagP2.Reloading && this.AtualReloadingTime >= 20) {
				CaptureTheFlagP2.Reloading = false;
				this.AtualReloadingTime = 20;
				this.AtualShots = 2;
			}
		}
		if (this.NetView.isMine) {
			// A ray of 0.35 units from RayTrans must hit the flag, and every gate below must pass:
			// the flag is not already held, the player is not respawning, no drop cooldown is
			// running, CAFPhysicsFlag allows taking and reports no owner with player two closer,
			// and no other object is held.
			if (Physics.Raycast (this.RayTrans.transform.position, this.RayTrans.transform.forward, out this.Colidido, 0.35f)) {
				if (this.Colidido.transform.gameObject == this.FlagGO) {
					if (!CaptureTheFlagP2.PegouFlag) {
						if (!LifeP2.Respaw) {
							if (!this.FlagCaptured) {
								if (CAFPhysicsFlag.CanBeTaked) {
									if (!CaptureTheFlagP2.PegouFlag) {
										if (!TakeObject.Pegou) {
											if (!CAFPhysicsFlag.FlagTemDono) {
												if (CAFPhysicsFlag.Player2MoreClose) {
													print ("Colididooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooo");
													// Claiming ownership here makes the FlagTemDono gate
													// fail for any later pickup until the flag is
													// released.
													CAFPhysicsFlag.FlagTemDono = true;
													Player2Movement.IsTakeFlag = true;
													if (!this.EvitarLoop) {
														StartCoroutine (CallAnimationTakeFlag ());
													}
													this.TimeBoolPegueObject = true;
													this.OlheFlagBool = true;
													this.ColididoFlag = true;
													this.NetView.RPC ("ColididoFlagToClient", RPCMode.Others, this.ColididoFlag);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		if (this.NetView.isMine) {
			// The owner sends its countdown every step; remote copies overwrite theirs with the
			// received value.
			if (this.TimeBoolPegueObject) {
				this.TempoPegar -= Time.fixedDeltaTime;
				this.NetView.RPC ("AtualTempoPegar", RPCMode.Others, this.TempoPegar);
			}
			if (CaptureTheFlagP2.LargueFlag) {
				this.FlagCaptured = true;
				Player2Movement.IsDropFlag = true;
				// Animation state 16 is held for every step of the drop countdown.
				Player2Animations.AnimationEstado = 16;
				this.TempoLargar -= Time.fixedDeltaTime;
				this.NetView.RPC ("AtualTempoLargar", RPCMode.Others, this.TempoLargar);
			}
		}
		if (!this.NetView.isMine) {
			if (!this.ColididoFlag) {
				this.ColididoFlagToClient (this.ColididoFlag);
			}
		}
		// Remote copies mirror the owner's pickup start for as long as the received ColididoFlag
		// stays true.
		if (!this.NetView.isMine) {
			if (this.ColididoFlag) {
				CAFPhysicsFlag.FlagTemDono = true;
				Player2Movement.IsTakeFlag = true;
				if (!this.EvitarLoop) {
					StartCoroutine (CallAnimationTakeFlag ());
				}
				this.TimeBoolPegueObject = true;
				this.OlheFlagBool = true;
			}
		}
		if (!this.NetView.isMine) {
			this.AtualTempoPegar (this.TempoPegar);
			// Remote copies also count TempoLargar down locally, and values that arrive through
			// AtualTempoLargar replace it.
			if (CaptureTheFlagP2.LargueFlag) {
				this.FlagCaptured = true;
				Player2Movement.IsDropFlag = true;
				Player2Animations.AnimationEstado = 16;
				this.TempoLargar -= Time.fixedDeltaTime;
			}
		}
		if (!this.NetView.isMine) {
			this.AtualTempoLargar (this.TempoLargar);
		}
		if (this.OlheFlagBool && this.TempoPegar < 0.84f && this.TempoPegar > 0.74f && !this.PegueFlag) {
			this.PegueFlag = true;
		}
		if (this.OlheFlagBool && this.FlagGO.transform.parent == this.MaoDireita.transform) {
			this.OlheFlagBool = false;
		}
		// Attaching needs the latch, the countdown below 0.57 and a free flag. The flag is
		// parented to the hand at a fixed local pose, and its collider and physics are frozen so
		// it follows the hand. The owner clears ColididoFlag and sends TakeFlag so remote copies
		// attach even if their timers differ.
		if (this.TempoPegar < 0.57f && this.PegueFlag && this.FlagGO.transform.parent == null) {
			Player2Movement.IsTakeFlag = false;
			this.FlagGO.transform.parent = this.MaoDireita;
			if (this.NetView.isMine) {
				this.ColididoFlag = false;
				this.NetView.RPC ("ColididoFlagToClient", RPCMode.Others, this.ColididoFlag);
			}
			this.TimeBoolPegueObject = false;
			this.FlagGO.transform.localPosition = new Vector3 (0.508f, 0.028f, -0.06f);
			Quaternion flagRotation = this.FlagGO.transform.localRotation;
			flagRotation.eulerAngles = new Vector3 (310.9325f, 176.735f, 299.891f);
			this.FlagGO.transform.localRotation = flagRotation;
			this.FlagCol.enabled = false;
			this.FlagRig.useGravity = false;
			this.FlagRig.freezeRotation = true;
			this.FlagRig.constraints = RigidbodyConstraints.FreezeAll;
			CaptureTheFlagP2.PegouFlag = true;
			Player2Movement.CanTurn = true;
			if (this.NetView.isMine) {
				this.NetView.RPC ("TakeFlag", RPCMode.Others);
			}
		}
		// Release restores the flag's physics, resets both timers to 1 and starts the 3 second
		// FlagCaptured cooldown; the owner sends SoltarFlag so the others release as well.
		if (this.TempoLargar < 0.8f && CaptureTheFlagP2.LargueFlag) {
			CAFPhysicsFlag.FlagTemDono = false;
			Player2Movement.IsDropFlag = false;
			this.FlagGO.transform.parent = null;
			this.FlagCol.enabled = true;
			this.FlagRig.useGravity = true;
			this.FlagRig.freezeRotation = false;
			this.FlagRig.constraints = RigidbodyConstraints.None;
			CaptureTheFlagP2.PegouFlag = false;
			CaptureTheFlagP2.LargueFlag = false;
			if (this.NetView.isMine) {
				this.NetView.RPC ("SoltarFlag", RPCMode.Others);
			}
			this.EvitarLoop = false;
			this.TempoLargar = 1.0f;
			this.TempoPegar = 1.0f;
			StartCoroutine (FlagCapturedCoroutine ());
		}
		// A respawn resets both timers and the latch on every step while LifeP2.Respaw holds.
		if (LifeP2.Respaw) {
			this.TempoLargar = 1.0f;
			this.TempoPegar = 1.0f;
			this.PegueFlag = false;
			CaptureTheFlagP2.PegouFlag = false;
		}
		if (LifeP2.Respaw) {
			// A flag still held at respawn is thrown forward along DropObject at 5 units per
			// second, and the owner sends DropFlag.
			if (this.FlagGO.transform.parent == this.MaoDireita) {
				print ("Bola de Praia e filha da mao direita");
				CAFPhysicsFlag.FlagTemDono = false;
				this.FlagGO.transform.parent = null;
				this.FlagCol.enabled = true;
				this.FlagRig.useGravity = true;
				this.FlagRig.freezeRotation = false;
				this.FlagRig.constraints = RigidbodyConstraints.None;
				this.FlagRig.velocity = this.DropObject.transform.forward * 5;
				this.EvitarLoop = false;
				this.TempoPegar = 1.0f;
				this.PegueFlag = false;
				CaptureTheFlagP2.PegouFlag = false;
				if (this.NetView.isMine) {
					this.NetView.RPC ("DropFlag", RPCMode.Others);
				}
			}
		}
	}

	/// <summary>
	/// Sets animation state 14 for the pickup, then sets EvitarLoop after 0.3 s so the animation is
	/// not started again.
	/// </summary>
	public virtual IEnumerator CallAnimationTakeFlag ()
	{
		Player2Animations.AnimationEstado = 14;
		yield return new WaitForSeconds (0.3f);
		this.EvitarLoop = true;
		yield break;
	}

	/// <summary>
	/// Clears FlagCaptured after 3 seconds, which lets the raycast start pickups again.
	/// </summary>
	public virtual IEnumerator FlagCapturedCoroutine ()
	{
		yield return new WaitForSeconds (3.0f);
		this.FlagCaptured = false;
		yield break;
	}

	/// <summary>
	/// Spawns the ball on every peer at CAFireTrans and keeps it parented for 0.1 s so it starts
	/// from the hand while moving at 50 units per second. Each call spends one shot, so two shots
	/// take it from 2 to 0, and the reload then starts from 0. The effect is hidden 2 seconds
	/// later.
	/// </summary>
	public virtual IEnumerator CallFire ()
	{
		this.FireBallPlayerGO = Network.Instantiate (this.P2BallPrefab, this.CAFireTrans.transform.position, this.CAFireTrans.transform.rotation, 0) as GameObject;
		this.FireBallPlayerGO.transform.parent = this.CAFireTrans;
		this.FireBallPlayerGO.transform.localPosition = new Vector3 (0, 0, 0);
		this.FireEffect.SetActive (true);
		((Rigidbody)this.FireBallPlayerGO.GetComponent ("Rigidbody")).constraints = RigidbodyConstraints.None;
		((Rigidbody)this.FireBallPlayerGO.GetComponent ("Rigidbody")).velocity = this.CAFireTrans.forward * 50;
		this.NetView.RPC ("OnlineFireBallPlayer", RPCMode.Others);
		this.AtualShots -= 1;
		yield return new WaitForSeconds (0.1f);
		this.FireBallPlayerGO.transform.parent = null;
		if (this.AtualShots == 0) {
			this.AtualReloadingTime = 0;
			CaptureTheFlagP2.Reloading = true;
		}
		yield return new WaitForSeconds (2);
		this.FireEffect.SetActive (false);
		yield break;
	}

	/// <summary>
	/// Plays the firing effect on the other peers, and moves the ball only if FireBallPlayerGO is
	/// assigned on this copy.
	/// </summary>
	[RPC]
	public virtual IEnumerator OnlineFireBallPlayer ()
	{
		this.FireEffect.SetActive (true);
		if (this.FireBallPlayerGO != null) {
			this.FireBallPlayerGO.transform.parent = this.CAFireTrans;
			this.FireBallPlayerGO.transform.localPosition = new Vector3 (0, 0, 0);
			((Rigidbody)this.FireBallPlayerGO.GetComponent ("Rigidbody")).constraints = RigidbodyConstraints.None;
			((Rigidbody)this.FireBallPlayerGO.GetComponent ("Rigidbody")).velocity = this.CAFireTrans.forward * 50;
		}
		yield return new WaitForSeconds (0.1f);
		if (this.FireBallPlayerGO != null)
			this.FireBallPlayerGO.transform.parent = null;
		yield return new WaitForSeconds (2);
		this.FireEffect.SetActive (false);
		yield break;
	}

	[RPC]
	public virtual void ColididoFlagToClient (bool NewColididoFlag)
	{
		this.ColididoFlag = NewColididoFlag;
	}

	/// <summary>
	/// Remote version of the attach step in FixedUpdate, using the same local pose and frozen
	/// physics.
	/// </summary>
	[RPC]
	public virtual void TakeFlag ()
	{
		Player2Movement.IsTakeFlag = false;
		this.FlagGO.transform.parent = this.MaoDireita;
		this.TimeBoolPegueObject = false;
		this.FlagGO.transform.localPosition = new Vector3 (0.508f, 0.028f, -0.06f);
		Quaternion flagRotation = this.FlagGO.transform.localRotation;
		flagRotation.eulerAngles = new Vector3 (310.9325f, 176.735f, 299.891f);
		this.FlagGO.transform.localRotation = flagRotation;
		this.FlagCol.enabled = false;
		this.FlagRig.useGravity = false;
		this.FlagRig.freezeRotation = true;
		this.FlagRig.constraints = RigidbodyConstraints.FreezeAll;
		CaptureTheFlagP2.PegouFlag = true;
	}

	[RPC]
	public virtual void AtualTempoPegar (float NewAtualTempoPegar)
	{
		this.TempoPegar = NewAtualTempoPegar;
	}

	[RPC]
	public virtual void AtualTempoLargar (float NewTempoLargar)
	{
		this.TempoLargar = NewTempoLargar;
	}

	/// <summary>
	/// Remote version of the release step, including the timer reset and the cooldown.
	/// </summary>
	[RPC]
	public virtual void SoltarFlag ()
	{
		CAFPhysicsFlag.FlagTemDono = false;
		this.FlagGO.transform.parent = null;
		this.FlagCol.enabled = true;
		this.FlagRig.useGravity = true;
		this.FlagRig.freezeRotation = false;
		this.FlagRig.constraints = RigidbodyConstraints.None;
		this.EvitarLoop = false;
		CaptureTheFlagP2.PegouFlag = false;
		CaptureTheFlagP2.LargueFlag = false;
		this.TempoLargar = 1.0f;
		this.TempoPegar = 1.0f;
		StartCoroutine (FlagCapturedCoroutine ());
	}

	/// <summary>
	/// Remote version of the respawn drop, with the same forward throw.
	/// </summary>
	[RPC]
	public virtual void DropFlag ()
	{
		CAFPhysicsFlag.FlagTemDono = false;
		this.FlagGO.transform.parent = null;
		this.FlagCol.enabled = true;
		this.FlagRig.useGravity = true;
		this.FlagRig.freezeRotation = false;
		this.FlagRig.constraints = RigidbodyConstraints.None;
		this.FlagRig.velocity = this.DropObject.transform.forward * 5;
		this.EvitarLoop = false;
		this.TempoPegar = 1.0f;
		this.PegueFlag = false;
		CaptureTheFlagP2.PegouFlag = false;
	}

	/// <summary>
	/// One second after start, the owner finds the two UI bars and sets the shots and reload time
	/// to full, so the first shot can be fired at once.
	/// </summary>
	public virtual IEnumerator Main ()
	{
		yield return new WaitForSeconds (1);
		if (this.NetView.isMine) {
			this.ShotsBar = (UnityEngine.UI.Image)UnityEngine.GameObject.Find ("ShotsBar").GetComponent (typeof(UnityEngine.UI.Image));
			this.ReloadingBar = (UnityEngine.UI.Image)UnityEngine.GameObject.Find ("ReloadingBar").GetComponent (typeof(UnityEngine.UI.Image));
			this.MaxShots = 2;
			this.AtualShots = 2;
			this.AtualReloadingTime = 20;
			this.MaxReloadingTime = 20;
			CaptureTheFlagP2.Fire = false;
			CaptureTheFlagP2.Reloading = false;
		}
		yield break;
	}
}
