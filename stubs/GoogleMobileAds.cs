// Stand-in for the AdMob interstitial SDK (not the SDK itself): an interstitial is loaded once its
// request is made, and showing it prints a line instead of an ad; it shows once.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request) => loaded = true;

		public bool IsLoaded () => loaded;

		public void Show ()
		{
			if (loaded)
				Console.WriteLine ("ad: interstitial");
			loaded = false;
		}
	}
}
