/*
 * Runs player one in the Olympic race. Start plays the pre-start animation, waits for the round to
 * begin, sets the shared static Atualspeed to 1.6, then waits for the stop flag and plays the
 * finish animation. FixedUpdate shows the speed in km/h. On the owning peer it slows the player
 * after OnlineEndGameOLY.Player1StopTime and sends speed and stop flag by RPC. Every peer moves
 * the player along local Z and picks PlayerAnimations.AnimationEstado from the speed.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class OlympicRaceP1 : MonoBehaviour {

	public NetworkView NetView;
	public AudioSource FootStepAudioSource;

	public float TimeFootStepTime = 1;

	public Animator PlayerAnimator;

	public Rigidbody ThisRigidbody;

	/// <summary>
	/// Static, so every instance of this class reads and writes one shared speed.
	/// </summary>
	public static float Atualspeed;

	public bool RoundStartNow, Player1StopTimeCheckNoMine;

	public float Speed;

	public Text SpeedText;


	// Use this for initialization
	public IEnumerator Start () {

		ThisRigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX;

		NetView = this.GetComponent<NetworkView>();
		SpeedText = (Text)GameObject.Find("P1Speed").GetComponent( typeof(Text) );

		PlayerAnimator.SetTrigger("OLYBeforeStart");


		while(OnlineRoundStartOLY.RoundStartNow == false)
		{
			yield return null;
		}

		Atualspeed = 1.6f;

		if(NetView.isMine)
		{
			while(OnlineEndGameOLY.Player1StopTime == false && Player1StopTimeCheckNoMine == false)
			{
				yield return null;
			}

			PlayerAnimator.SetTrigger("OLYBeforeFinish");
		} else 
		{
			while(Player1StopTimeCheckNoMine == false)
			{
				yield return null;
			}

			PlayerAnimator.SetTrigger("OLYBeforeFinish");
		}
	}
	
	public void FixedUpdate () {
	
		if(OnlineRoundStartOLY.RoundStartNow == true)
		{

			// The factor 3.6 turns units per second into km/h: 1.6 gives 5.76, shown as "Vel: 5.8
			// KM/h".
			Speed = Atualspeed * 3.6f;
			SpeedText.text = "Vel: " + Speed.ToString("n1") + " KM/h";
		}


		if(NetView.isMine)
		{
			
			Player1StopTimeCheckNoMine = OnlineEndGameOLY.Player1StopTime;

			if(OnlineEndGameOLY.EndGame == false)
			{

				this.transform.eulerAngles = new Vector3(0,0,0);
			}

			if(OnlineEndGameOLY.Player1StopTime == true)
			{
				// Slows by 12 per second; with a 0.02 s step, 1.6 reaches zero in seven steps.
				Atualspeed -= 12 * Time.fixedDeltaTime;
		
			}

			// RPCMode.All also runs these methods on the sender, so the owner's values reach every
			// peer on each fixed step.
			NetView.RPC ("MyAtualSpeed", RPCMode.All, Atualspeed);
			NetView.RPC ("OnlinePlayer1StopTimeCheckNoMine", RPCMode.All, Player1StopTimeCheckNoMine);	
		}
		else
		{

			MyAtualSpeed(Atualspeed);
			OnlinePlayer1StopTimeCheckNoMine(Player1StopTimeCheckNoMine);
		}

		if(OnlineRoundStartOLY.RoundStartNow == true && OnlineEndGameOLY.EndGame == false)
		{
		if(!(Atualspeed <= 0))
		this.transform.Translate (0,0, Atualspeed * Time.fixedDeltaTime);

		if(!(Atualspeed > 0))
			Atualspeed = 0;

			// Speed bands: 0 gives state 0, up to 1.5 gives 1, above 1.5 and below 3 gives 17, and
			// above 3 gives 18. A speed of exactly 3 leaves the state unchanged.
			if(Atualspeed == 0)
			 PlayerAnimations.AnimationEstado = 0;

			if(!(Atualspeed <= 0) && !(Atualspeed > 1.5f))
			   PlayerAnimations.AnimationEstado = 1;

			if(!(Atualspeed <= 1.5f) && !(Atualspeed >= 3))
			   PlayerAnimations.AnimationEstado = 17;

			if(!(Atualspeed <= 3))
			   PlayerAnimations.AnimationEstado = 18;
		}
	}

	[RPC]public void MyAtualSpeed(float NewAtualspeed)
	{
		Atualspeed = NewAtualspeed;
	}

	[RPC]public void OnlinePlayer1StopTimeCheckNoMine(bool NewPlayer1StopTimeCheckNoMine)
	{
		Player1StopTimeCheckNoMine = NewPlayer1StopTimeCheckNoMine;
	}
}
