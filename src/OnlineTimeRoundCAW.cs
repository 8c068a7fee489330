/*
 * Runs the pre-round countdown and the round clock. Only the server counts down TimeRoundStart and
 * the static timer, and it sends both to the other peers each physics step through
 * ActualTimeRound. Every peer drives the 3-2-1-Go display, the clock colour and the mm:ss text
 * from those values. When the countdown passes zero while StopTime is unset, it flags the round as
 * started.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;
public class OnlineTimeRoundCAW : MonoBehaviour
{
	public NetworkView NetView;
	public static bool Restart;
	public AudioSource CameraAudioSource;
	public float TimeRoundStart = 20;
	public static float timer = 120;
	public Text gText;
	public bool ThreePlayOneTime;
	public GameObject Three;
	public AudioClip ThreeSound;
	public GameObject Two;
	public GameObject One;
	public GameObject Gooo;
	public AudioClip GoooSound;
	public float TimeGoooOut = 1;
	public Animator TimeAnim;
	public static bool StopTime;
	public virtual void Awake ()
	{
		TimeAnim = (Animator)GetComponent ("Animator");
	}
	public virtual void Start ()
	{
		NetView = GetComponent<NetworkView> ();
		CameraAudioSource = (AudioSource)GameObject.FindGameObjectWithTag ("MainCamera").GetComponent (typeof(AudioSource));
		// Restart picks a 10-second countdown; otherwise it is 20 seconds. timer is reset to 90,
		// overriding its 120 initializer.
		if (!Restart) {
			TimeRoundStart = 20;
		} else {
			TimeRoundStart = 10;
		}
		StopTime = false;
		timer = 90;
	}
	public virtual void FixedUpdate ()
	{
		if (Network.isServer) {
			TimeRoundStart -= Time.fixedDeltaTime;
			NetView.RPC ("ActualTimeRound", RPCMode.Others, new object[]{timer, TimeRoundStart});
		}
		if (Network.isClient) {
			ActualTimeRound (timer, TimeRoundStart);
		}
		// The clock is green from 60 up, yellow strictly between 30 and 60, and red below 30. At
		// exactly 30 no branch matches, so the previous colour stays.
		if (!(timer < 60)) {
			gText.color = new Color (0, 1, 0, 1);
		}
		if (timer < 60 && timer > 30) {
			gText.color = new Color (1, 0.92f, 0, 1);
		}
		if (!(timer >= 30)) {
			gText.color = new Color (1, 0, 0.14f, 1);
		}
		if (TimeRoundStart < 3 && TimeRoundStart > 2) {
			Three.SetActive (true);
			// ThreePlayOneTime keeps the three sound from replaying on every step of its
			// one-second window.
			if (!ThreePlayOneTime) {
				ThreePlayOneTime = true;
				CameraAudioSource.PlayOneShot (ThreeSound);
			}
		}
		if (TimeRoundStart < 2 && TimeRoundStart > 1) {
			Three.SetActive (false);
			Two.SetActive (true);
		}
		if (TimeRoundStart < 1 && TimeRoundStart > 0) {
			Two.SetActive (false);
			One.SetActive (true);
		}
		if (!(TimeRoundStart >= 0)) {
			One.SetActive (false);
			Gooo.SetActive (true);
			// Go stays visible for TimeGoooOut seconds after the countdown passes zero, then hides
			// once that value is clamped to 0.
			TimeGoooOut -= Time.deltaTime;
		}
		if (!(TimeGoooOut >= 0)) {
			TimeGoooOut = 0;
		}
		if (TimeGoooOut == 0) {
			Gooo.SetActive (false);
		}
		if (!(TimeRoundStart >= 0) && !StopTime) {
			OnlineRoundStartCAW.RoundStartNow = true;
			if (Network.isServer) {
				timer -= Time.fixedDeltaTime;
			}
		}
		// Example: timer 75.4 gives seconds 15 and minutes2 1, shown as "01:15".
		float minutes = Mathf.Abs (timer);
		int seconds = ((int)(minutes % 60));
		int minutes2 = ((int)(minutes / 60));
		string TimeText = (minutes2 + ":" + seconds);
		// Clamping holds timer at exactly 0 once time runs out, which OnlineEndGameCAW needs to
		// detect the end.
		if (!(timer >= 0)) {
			timer = 0;
		}
		gText.text = TimeText;
		gText.text = System.String.Format ("{0:00}:{1:00}", minutes2, seconds);
		if (!(timer >= 0)) {
			timer = 0;
		}
	}
	[RPC]
	public virtual void ActualTimeRound (float Newtimer, float NewTimeRoundStart)
	{
		timer = Newtimer;
		TimeRoundStart = NewTimeRoundStart;
	}
}
