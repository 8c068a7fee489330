/*
 * Runs the fourth runner in an online race. A coroutine holds the pre-start animation until the
 * round starts, sets a starting speed, then waits for the stop flag and fires the finish trigger.
 * On every physics step the speed is shown in km/h, and the owning peer slows down after
 * OnlineEndGameOLY.Player4StopTime and sends the speed and stop flag to all peers. While the game
 * runs, the runner moves forward and the speed band is written into
 * Player4Animations.AnimationEstado.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public partial class OlympicRaceP4 : MonoBehaviour {
	
	public NetworkView NetView;
	public AudioSource FootStepAudioSource;
	public float TimeFootStepTime = 1;
	public Animator Player4Animator;
	public Rigidbody ThisRigidbody;

	/// <summary>
	/// Static, so every instance of this class shares this one value, and each MyAtualSpeed RPC
	/// overwrites it.
	/// </summary>
	[System.NonSerialized]
	public static float Atualspeed;

	public bool RoundStartNow;

	public bool Player4StopTimeCheckNoMine;
	public float Speed;
	public Text SpeedText;


	public virtual IEnumerator Start(){
		ThisRigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX;
		NetView = GetComponent<NetworkView>();
		SpeedText = GameObject.Find ("P4Speed").GetComponent(typeof(Text)) as Text;
		Player4Animator.SetTrigger ("OLYBeforeStart");

		while(OnlineRoundStartOLY.RoundStartNow == false){
			yield return null;
		}
		Atualspeed = 1.6f;
		
		if (NetView.isMine == true) {
			// The owner finishes on its local stop flag, while other peers rely on
			// Player4StopTimeCheckNoMine, which the RPC fills in.
			while(OnlineEndGameOLY.Player4StopTime == false && Player4StopTimeCheckNoMine == false){
				yield return null;
			}
			Player4Animator.SetTrigger ("OLYBeforeFinish");
		} else {
			while(Player4StopTimeCheckNoMine == false){
				yield return null;
			}
			Player4Animator.SetTrigger ("OLYBeforeFinish");
		}
	}

	public virtual void FixedUpdate (){
		if (OnlineRoundStartOLY.RoundStartNow == true) {
			Speed = Atualspeed * 3.6f;
			SpeedText.text = ("Vel: " + Speed.ToString ("n1") + " KM/h");	
		}
		if (NetView.isMine == true) {
			Player4StopTimeCheckNoMine = OnlineEndGameOLY.Player4StopTime;
			if(OnlineEndGameOLY.EndGame == false){
				transform.eulerAngles = new Vector3 (0,0,0);	
			}
			if(OnlineEndGameOLY.Player4StopTime == true){
				// With a fixedDeltaTime of 0.02 this removes 0.24 per step, so 1.6 goes below zero
				// on the seventh step and is then clamped to 0.
				Atualspeed -= (12*Time.fixedDeltaTime);
			}
			NetView.RPC ("MyAtualSpeed", RPCMode.All, Atualspeed);
			NetView.RPC ("OnlinePlayer4StopTimeCheckNoMine", RPCMode.All, Player4StopTimeCheckNoMine);
		} else {
			MyAtualSpeed(Atualspeed);
			OnlinePlayer4StopTimeCheckNoMine(Player4StopTimeCheckNoMine);
		}
		if(OnlineRoundStartOLY.RoundStartNow == true && OnlineEndGameOLY.EndGame == false){
			if (Atualspeed > 0) {
				transform.Translate (0, 0, Atualspeed * Time.fixedDeltaTime);	
			}
			if(Atualspeed <= 0){
				Atualspeed = 0;
			}
			if(Atualspeed == 0){
				Player4Animations.AnimationEstado = (0);	
			}
			// The bands are: 0 is state 0, up to 1.5 is state 1, below 3 is state 17, and 3 or
			// more is state 18. The start speed of 1.6 lands in state 17.
			if (Atualspeed > 0 && Atualspeed <= 1.5f) {
				Player4Animations.AnimationEstado = (1);	
			}
			if (Atualspeed > 1.5f && Atualspeed < 3) {
				Player4Animations.AnimationEstado = (17);	
			}
			if(Atualspeed >= 3){
				Player4Animations.AnimationEstado = (18);	
			}
		}
	}

	[RPC]
	public virtual void MyAtualSpeed(float NewAtualspeed){
		Atualspeed = NewAtualspeed;
	}

	[RPC]
	public virtual void OnlinePlayer4StopTimeCheckNoMine(bool NewPlayer4StopTimeCheckNoMine){
		Player4StopTimeCheckNoMine = NewPlayer4StopTimeCheckNoMine;
	}
}
