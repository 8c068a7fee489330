using UnityEngine;
using System;
using System.Collections;
using GoogleMobileAds.Api;

/// <summary>
/// The interstitial ad shown on leaving an online match (on GameOnLineControl.AdsGO). The return
/// button is wired to GameOnLineControl.RestartGame and to CallInterstitialADS: the ad loads then
/// and shows once loaded. When it closes, or fails to load, the object "ADSReturned" is made,
/// which GameOnLineControl.ProcedureReturn waits for before loading "ReturnMenuScreen".
/// </summary>
[System.Serializable]
public class InterstitialADS : MonoBehaviour {
	public string AdUnitId;
	public bool CallADSOneTime = false;
	InterstitialAd interstitial;

	public void CallInterstitialADS() {
		if (!CallADSOneTime) {
			CallADSOneTime = true;
			interstitial = new InterstitialAd(AdUnitId);
			interstitial.OnAdLoaded += HandleAdLoaded;
			interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
			interstitial.OnAdClosed += HandleAdClosed;
			interstitial.LoadAd(new AdRequest.Builder().Build());
		}
	}

	public void HandleAdLoaded(object sender, EventArgs args) {
		interstitial.Show();
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
		print("Interstitial: " + args.Message);
		ADSReturned();
	}

	public void HandleAdClosed(object sender, EventArgs args) {
		interstitial.Destroy();
		ADSReturned();
	}

	void ADSReturned() {
		new GameObject("ADSReturned");
	}
}
