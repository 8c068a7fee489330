/*
 * Gives this object a one-time impact sound on its first trigger contact with a Terreno-tagged
 * object, and a one-time splash on its first contact with the object named Rio.
 */
using UnityEngine;
using System;

[Serializable]
public class BoxSound : MonoBehaviour {
	
	public AudioSource BoxAudioSource;
	public AudioClip BoxAudio;
	public AudioClip SplashWater;
	
	public bool PlaySplashWaterOneTime;
	public bool PlayAudioOneTime;
	
	public void Start ()
	{
		BoxAudioSource = GetComponent(typeof(AudioSource)) as AudioSource;	
	}
	
	public void OnTriggerEnter (Collider Col)
	{
		
		if (Col.gameObject.tag == "Terreno" && !PlayAudioOneTime)
		{
		PlayAudioOneTime = true;
		BoxAudioSource.PlayOneShot (BoxAudio);
		}
		
		if (Col.gameObject.name == "Rio" && !PlaySplashWaterOneTime)
		{
		PlaySplashWaterOneTime = true;
		BoxAudioSource.PlayOneShot (SplashWater);
		}
	
	}
}
