// Stand-in for the Google Mobile Ads plug-in's interstitial ad (GoogleMobileAds.Api.InterstitialAd,
// AdRequest), an ad service: no ad network answers on this machine, so an ad never shows here.
// Loading one fails, a frame later as the SDK answers, with OnAdFailedToLoad carrying the SDK's
// message in AdFailedToLoadEventArgs (src/GoogleMobileAds/Api). In Unity a plug-in's C# sources
// compile into the game's assembly together with the scripts; so do these: Game.csproj compiles
// stubs/GoogleMobileAds and stubs/Stubs.csproj leaves it out. Only the members the game calls.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			Engine.Later(() =>
			{
				if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "Network Error" });
			});
		}

		// No ad loads here, so there is none to show.
		public void Show() { }

		public void Destroy() { }
	}
}
