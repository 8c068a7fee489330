/*
 * Plays one-shot sounds from this object's own AudioSource when its trigger touches ground or
 * water, each sound at most once per object.
 */
using UnityEngine;
using System;

[Serializable]
public class BallSound : MonoBehaviour {
	
	public AudioSource BallAudioSource;
	public AudioClip BallAudio;
	public AudioClip SplashWater;
	
	/// <summary>
	/// These latches stop repeat plays; nothing here resets them, so later contacts stay silent.
	/// </summary>
	public bool PlaySplashWaterOneTime;
	public bool PlayAudioOneTime;
	
	public void Start ()
	{
		BallAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;	
	}
	
	public void OnTriggerEnter (Collider Col)
	{
		
		if (Col.gameObject.tag == "Terreno" && !PlayAudioOneTime)
		{
		PlayAudioOneTime = true;
		BallAudioSource.PlayOneShot (BallAudio);
		}
		
		if (Col.gameObject.name == "Rio" && !PlaySplashWaterOneTime)
		{
		PlaySplashWaterOneTime = true;
		BallAudioSource.PlayOneShot (SplashWater);
		}
	
	}
}
