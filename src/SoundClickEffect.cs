/*
 * On each click, plays Click2Sound once through the AudioSource on the object tagged MainCamera,
 * found at start.
 */
using UnityEngine;

public class SoundClickEffect : MonoBehaviour {
	
	public AudioSource MyAudioSource;
	public AudioClip Click2Sound;
	// Use this for initialization
	void Start () {
		MyAudioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource)) as AudioSource;
	}
	
	void OnClick() {	
		MyAudioSource.PlayOneShot(Click2Sound);
	}
}
