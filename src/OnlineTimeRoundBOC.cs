/*
 * Runs a round's pre-start countdown and its round clock, with the server as the only side that
 * advances either value. On each fixed step the server lowers TimeRoundStart and sends it with
 * timer to the other peers through ActualTimeRound, and clients take those values over. As
 * TimeRoundStart falls through the windows below 3, 2, 1 and 0, the step shows Three, Two, One and
 * Gooo in turn, finds the player clones and lays out the life panels. Below zero it flags the
 * round as started, and the server runs timer down from 120, which drives the text and its color.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class OnlineTimeRoundBOC : MonoBehaviour
{
	public NetworkView NetView;

	[NonSerialized]
	public static int NumberOfPlayersRound;

	public GameObject LifeP1BackGroundGO;

	public GameObject LifeP2BackGroundGO;

	public GameObject LifeP3BackGroundGO;

	public GameObject LifeP4BackGroundGO;

	public GameObject Player1GO;

	public GameObject Player2GO;

	public GameObject Player3GO;

	public GameObject Player4GO;

	/// <summary>
	/// Static, so a value set before this object starts still holds in Start, where it picks a
	/// 10-second lead-in instead of 20.
	/// </summary>
	[NonSerialized]
	public static bool Restart;

	public AudioSource CameraAudioSource;

	/// <summary>
	/// Static round clock in seconds, shared by every instance and reset to 120 in Start.
	/// </summary>
	[NonSerialized]
	public static float timer = 120f;

	public float TimeRoundStart = 20f;

	public Text gText;

	public bool ThreePlayOneTime;

	public GameObject Three;

	public AudioClip ThreeSound;

	public GameObject Two;

	public GameObject One;

	public GameObject Gooo;

	public AudioClip GoooSound;

	public float TimeGoooOut = 1f;

	public Animator TimeAnim;

	/// <summary>
	/// Static flag checked before the clock advances; Start clears it.
	/// </summary>
	[NonSerialized]
	public static bool StopTime;

	public virtual void Awake()
	{
		TimeAnim = (Animator)GetComponent("Animator");
	}

	public virtual void Start()
	{
		NetView = GetComponent<NetworkView>();
		CameraAudioSource = (AudioSource)GameObject.Find("Camera").GetComponent(typeof(AudioSource));
		if (!Restart)
		{
			TimeRoundStart = 20f;
		}
		else
		{
			TimeRoundStart = 10f;
		}

		StopTime = false;
		timer = 120f;
	}

	public virtual void FixedUpdate()
	{
		// TimeRoundStart is lowered before the RPC, but timer is lowered later in the step, so
		// clients receive the clock one step behind the server's own value; with no network
		// session neither branch runs and the countdown never moves.
		if (Network.isServer)
		{
			TimeRoundStart -= Time.fixedDeltaTime;
			NetView.RPC("ActualTimeRound", RPCMode.Others, timer, TimeRoundStart);
		}

		if (Network.isClient)
		{
			ActualTimeRound(timer, TimeRoundStart);
		}

		// Green at 60 seconds and above, yellow strictly between 30 and 60, red below 30; at
		// exactly 30 neither later branch runs and the previous color stays.
		if (!(timer < 60f))
		{
			gText.color = new Color(0f, 1f, 0f, 1f);
		}

		if (!(timer >= 60f) && !(timer <= 30f))
		{
			gText.color = new Color(1f, 0.92f, 0f, 1f);
		}

		if (!(timer >= 30f))
		{
			gText.color = new Color(1f, 0f, 0.14f, 1f);
		}

		// In the interval between 2 and 3, the player lookups repeat on every fixed step and keep
		// an earlier reference when a clone is not found, while the latch makes the sound play
		// once.
		if (!(TimeRoundStart >= 3f) && !(TimeRoundStart <= 2f))
		{
			if ((bool)GameObject.Find("PlayerP1(Clone)"))
			{
				Player1GO = GameObject.Find("PlayerP1(Clone)");
			}

			if ((bool)GameObject.Find("PlayerP2(Clone)"))
			{
				Player2GO = GameObject.Find("PlayerP2(Clone)");
			}

			if ((bool)GameObject.Find("PlayerP3(Clone)"))
			{
				Player3GO = GameObject.Find("PlayerP3(Clone)");
			}

			if ((bool)GameObject.Find("PlayerP4(Clone)"))
			{
				Player4GO = GameObject.Find("PlayerP4(Clone)");
			}

			Three.SetActive(true);
			if (!ThreePlayOneTime)
			{
				ThreePlayOneTime = true;
				CameraAudioSource.PlayOneShot(ThreeSound);
			}
		}

		if (!(TimeRoundStart >= 2f) && !(TimeRoundStart <= 1f))
		{
			// Each two-player case that includes P1 puts P1's panel at local x -200 and the
			// partner's at 200 and hides the other two; for example, P1 with P3 hides P2 and P4.
			if ((bool)Player1GO && (bool)Player2GO && !(bool)Player3GO && !(bool)Player4GO)
			{
				int leftX = -200;
				Vector3 leftPosition = LifeP1BackGroundGO.transform.localPosition;
				leftPosition.x = leftX;
				LifeP1BackGroundGO.transform.localPosition = leftPosition;
				int rightX = 200;
				Vector3 rightPosition = LifeP2BackGroundGO.transform.localPosition;
				rightPosition.x = rightX;
				LifeP2BackGroundGO.transform.localPosition = rightPosition;
				LifeP3BackGroundGO.SetActive(false);
				LifeP4BackGroundGO.SetActive(false);
			}

			if ((bool)Player1GO && !(bool)Player2GO && (bool)Player3GO && !(bool)Player4GO)
			{
				int leftX = -200;
				Vector3 leftPosition = LifeP1BackGroundGO.transform.localPosition;
				leftPosition.x = leftX;
				LifeP1BackGroundGO.transform.localPosition = leftPosition;
				int rightX = 200;
				Vector3 rightPosition = LifeP3BackGroundGO.transform.localPosition;
				rightPosition.x = rightX;
				LifeP3BackGroundGO.transform.localPosition = rightPosition;
				LifeP2BackGroundGO.SetActive(false);
				LifeP4BackGroundGO.SetActive(false);
			}

			if ((bool)Player1GO && !(bool)Player2GO && !(bool)Player3GO && (bool)Player4GO)
			{
				int leftX = -200;
				Vector3 leftPosition = LifeP1BackGroundGO.transform.localPosition;
				leftPosition.x = leftX;
				LifeP1BackGroundGO.transform.localPosition = leftPosition;
				int rightX = 200;
				Vector3 rightPosition = LifeP4BackGroundGO.transform.localPosition;
				rightPosition.x = rightX;
				LifeP4BackGroundGO.transform.localPosition = rightPosition;
				LifeP3BackGroundGO.SetActive(false);
				LifeP2BackGroundGO.SetActive(false);
			}

			// These two checks run for any player count and hide whichever of P3 or P4 is absent
			// when the other is present.
			if ((bool)Player3GO && !(bool)Player4GO)
			{
				LifeP4BackGroundGO.SetActive(false);
			}

			if (!(bool)Player3GO && (bool)Player4GO)
			{
				LifeP3BackGroundGO.SetActive(false);
			}

			Three.SetActive(false);
			Two.SetActive(true);
		}

		if (!(TimeRoundStart >= 1f) && !(TimeRoundStart <= 0f))
		{
			Two.SetActive(false);
			One.SetActive(true);
		}

		if (!(TimeRoundStart >= 0f))
		{
			One.SetActive(false);
			Gooo.SetActive(true);
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so Gooo stays up for
			// TimeGoooOut seconds after the countdown passes zero.
			TimeGoooOut -= Time.deltaTime;
		}

		if (!(TimeGoooOut >= 0f))
		{
			TimeGoooOut = 0f;
		}

		// The clamp just above turns any negative value into exactly zero, which is what makes
		// this equality test reachable.
		if (TimeGoooOut == 0f)
		{
			Gooo.SetActive(false);
		}

		if (!(TimeRoundStart >= 0f) && !StopTime)
		{
			// Set on every step once the countdown passes zero, on server and clients alike.
			OnlineRoundStartBOC.RoundStartNow = true;
			if (Network.isServer)
			{
				timer -= Time.fixedDeltaTime;
			}
		}

		// Minutes and seconds come from the absolute value and are truncated; 75.4 gives 1 minute
		// and 15 seconds, shown as 01:15.
		float absoluteTime = Mathf.Abs(timer);
		int seconds = (int)(absoluteTime % 60f);
		int minutes = (int)(absoluteTime / 60f);
		string text = minutes + ":" + seconds;
		if (!(timer >= 0f))
		{
			timer = 0f;
		}

		gText.text = text;
		gText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		if (!(timer >= 0f))
		{
			timer = 0f;
		}
	}

	/// <summary>
	/// Overwrites both values; the server invokes it on the other peers, and a client also calls it
	/// locally with its current values.
	/// </summary>
	[RPC]
	public virtual void ActualTimeRound(float Newtimer, float NewTimeRoundStart)
	{
		timer = Newtimer;
		TimeRoundStart = NewTimeRoundStart;
	}
}
