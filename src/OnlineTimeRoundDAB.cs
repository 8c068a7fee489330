/*
 * Runs the pre-round countdown and the round clock in a networked game, with the server advancing
 * both values. Each fixed step, the server lowers the countdown and, once it passes zero, the
 * round timer as well, then sends both values to the other peers through an RPC. The same step
 * chooses the timer colour, shows the three, two, one and go objects in turn, and writes the time
 * as minutes and seconds.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class OnlineTimeRoundDAB : MonoBehaviour
{
	public NetworkView NetView;
	
	/// <summary>
	/// Being static, this value survives a scene load. When it is set, the countdown starts at 10
	/// seconds instead of 20.
	/// </summary>
	[NonSerialized]
	public static bool Restart;
	
	public AudioSource CameraAudioSource;
	
	public float TimeRoundStart;
	
	public Text gText;
	
	[NonSerialized]
	public static float timer = 120f;
	
	public bool ThreePlayOneTime;
	
	public GameObject Three;
	
	public AudioClip ThreeSound;
	
	public GameObject Two;
	
	public GameObject One;
	
	public GameObject Gooo;
	
	public AudioClip GoooSound;
	
	public float TimeGoooOut;
	
	public Animator TimeAnim;
	
	[NonSerialized]
	public static bool StopTime;
	
	public OnlineTimeRoundDAB()
	{
		TimeRoundStart = 20f;
		TimeGoooOut = 1f;
	}
	
	public virtual void Awake()
	{
		TimeAnim = (Animator)GetComponent("Animator");
	}
	
	public virtual void Start()
	{
		NetView = GetComponent<NetworkView>();
		CameraAudioSource = (AudioSource)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
		if ( !Restart )
		{
			TimeRoundStart = 20f;
		}
		else
		{
			TimeRoundStart = 10f;
		}
		StopTime = false;
		// This overrides the field initializer of 120, so each round starts with 40 seconds on the
		// clock.
		timer = 40f;
	}
	
	public virtual void FixedUpdate()
	{
		if ( Network.isServer )
		{
			TimeRoundStart += - Time.fixedDeltaTime;
			NetView.RPC("ActualTimeRound", RPCMode.Others, timer, TimeRoundStart);
		}
		
		if ( Network.isClient )
		{
			ActualTimeRound(timer, TimeRoundStart);
		}
		
		// Green at 60 seconds or more, yellow strictly between 30 and 60, and red below 30. At
		// exactly 30 no branch matches, so the previous colour stays.
		if ( !(timer < 60f) )
		{
			gText.color = new Color(0f, 1f, 0f, 1f);
		}
		
		if ( !(timer >= 60f) && !(timer <= 30f) )
		{
			gText.color = new Color(1f, 0.92f, 0f, 1f);
		}
		
		if ( !(timer >= 30f) )
		{
			gText.color = new Color(1f, 0f, 0.14f, 1f);
		}
		
		// Each band is one second wide with open ends, so Three shows while the countdown is
		// between 2 and 3. Its sound plays only once per component.
		if ( !(TimeRoundStart >= 3f) && !(TimeRoundStart <= 2f) )
		{
			Three.SetActive(true);
			if ( !ThreePlayOneTime )
			{
				ThreePlayOneTime = true;
				CameraAudioSource.PlayOneShot(ThreeSound);
			}
		}
		
		if ( !(TimeRoundStart >= 2f) && !(TimeRoundStart <= 1f) )
		{
			Three.SetActive(false);
			Two.SetActive(true);
		}
		
		if ( !(TimeRoundStart >= 1f) && !(TimeRoundStart <= 0f) )
		{
			Two.SetActive(false);
			One.SetActive(true);
		}
		
		// After the countdown passes zero, Go stays up for TimeGoooOut seconds. The value is
		// clamped at 0, and the exact-zero check that follows then hides Go.
		if ( !(TimeRoundStart >= 0f) )
		{
			One.SetActive(false);
			Gooo.SetActive(true);
			TimeGoooOut += - Time.deltaTime;
		}
		
		if ( !(TimeGoooOut >= 0f) )
		{
			TimeGoooOut = 0f;
		}
		
		if ( TimeGoooOut == 0 )
		{
			Gooo.SetActive(false);
		}
		
		// Once the countdown is over, the round is flagged as started on every step. Only the
		// server counts the timer down, and StopTime halts that.
		if ( !(TimeRoundStart >= 0f) && !StopTime )
		{
			OnlineRoundStartDAB.RoundStartNow = true;
			if ( Network.isServer )
			{
				timer += - Time.fixedDeltaTime;
			}
		}
		
		// Minutes and seconds come from the absolute value. For example, 75.4 gives 1 minute and
		// 15 seconds, displayed as "01:15". The absolute value and the clamps keep the display
		// from going negative.
		float num = Mathf.Abs(timer);
		int num2 = (int)(num % 60f);
		int num3 = (int)(num / 60f);
		string text = num3 + ":" + num2;
		
		if ( !(timer >= 0f) )
		{
			timer = 0f;
		}
		
		gText.text = text;
		gText.text = System.String.Format("{0:00}:{1:00}", num3, num2);
		
		if ( !(timer >= 0f) )
		{
			timer = 0f;
		}
	}
	
	/// <summary>
	/// The server calls this through the RPC on every other peer, overwriting both clocks there
	/// with the server's values.
	/// </summary>
	[RPC]
	public virtual void ActualTimeRound( float Newtimer , float NewTimeRoundStart  )
	{
		timer = Newtimer;
		TimeRoundStart = NewTimeRoundStart;
	}
	
	public virtual void Main()
	{
	}
}
