/*
 * Event data carrying a settable message describing an ad load failure.
 */
using System;
using UnityEngine;
namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message
		{
			get;
			set;
		}
	}
}
