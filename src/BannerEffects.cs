/*
 * Grows a banner image to full size, plays the main camera's audio once, then slides a touch
 * prompt into place before a touch is accepted. Start runs that sequence as a coroutine.
 * FixedUpdate moves the prompt once Start sets TouchTextGoForPosition. Touched acts only after
 * Start sets CanTouch at the very end, and then starts ExitBanner, which shrinks this object to
 * zero and loads the loading scene.
 */
using System;
using UnityEngine;

[Serializable]
public class BannerEffects : MonoBehaviour
{
	public GameObject BannerImageGO;
	public bool CanTouch;
	public AudioSource MyAudioSource;
	public Vector3 TouchTextPosition;
	public GameObject TouchTextGO;
	public bool TouchTextGoForPosition;
	
	public virtual System.Collections.IEnumerator Start()
	{
		MyAudioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>() ;
		// Each frame adds 0.1 to both x and y scale. The check runs before each step, so the loop
		// stops at the first x that is not below 1, which can end slightly above 1.
		while ( BannerImageGO.transform.localScale.x < 1 )
		{
			yield return null;
			Vector3 bannerScale = BannerImageGO.gameObject.transform.localScale;
			bannerScale.x = BannerImageGO.gameObject.transform.localScale.x + 0.1f;
			BannerImageGO.gameObject.transform.localScale = bannerScale;
			bannerScale = BannerImageGO.gameObject.transform.localScale;
			bannerScale.y = BannerImageGO.gameObject.transform.localScale.y + 0.1f;
			BannerImageGO.gameObject.transform.localScale = bannerScale;
		}
		MyAudioSource.Play();
		while ( MyAudioSource.isPlaying )
		{
			yield return null;
		}
		TouchTextGoForPosition = true;
		// Waits for the lerp in FixedUpdate to raise the prompt's local y to at least -184, so
		// TouchTextPosition.y must be at least -184 for CanTouch ever to become true.
		while ( TouchTextGO.transform.localPosition.y < - 184 )
		{
			yield return null;
		}
		CanTouch = true;
	}
	
	public virtual void FixedUpdate()
	{
		if ( TouchTextGoForPosition )
		{
			// Covers 10% of the remaining distance per physics step, so the prompt eases in and
			// approaches the target without landing on it exactly.
			TouchTextGO.transform.localPosition = Vector3.Lerp(TouchTextGO.transform.localPosition, TouchTextPosition, 0.1f);
		}
	}
	
	public virtual void Touched()
	{
		if ( CanTouch )
		{
			StartCoroutine(ExitBanner());
		}
	}
	
	public virtual System.Collections.IEnumerator ExitBanner()
	{
		while ( gameObject.transform.localScale.x > 0 )
		{
			yield return null;
			Vector3 ownScale = gameObject.transform.localScale;
			ownScale.x = gameObject.transform.localScale.x - 0.1f;
			gameObject.transform.localScale = ownScale;
			ownScale = gameObject.transform.localScale;
			ownScale.y = gameObject.transform.localScale.y - 0.1f;
			gameObject.transform.localScale = ownScale;
		}
		// Once the shrink has finished, this forces a garbage collection and waits for unused
		// assets to unload before switching scenes.
		GC.Collect();
		AsyncOperation unloader = Resources.UnloadUnusedAssets();
		while ( ! unloader.isDone )
		{
			yield return null;
		}
		Application.LoadLevel("LoadingScreen");
	}
}
