// Stand-in for the mobile ad SDK (namespace GoogleMobileAds.Api). Not the SDK: no network and no ad;
// a load makes the interstitial ready, and Show logs that it showed and uses the load up.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Debug.Log("Interstitial ad " + adUnitId + " shown");
			loaded = false;
		}
	}
}
