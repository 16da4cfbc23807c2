using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The game's glue to AdMob: requests an interstitial at Start, and shows it on request once it
/// has loaded, then asks for the next one.
/// </summary>
public class AdMobScript : MonoBehaviour
{
	public static AdMobScript _instanse;

	// AdMob's published test unit; the live unit id goes here for a release build.
	string interstitialId = "ca-app-pub-3940256099942544/1033173712";

	InterstitialAd interstitial;

	void Start ()
	{
		_instanse = this;
		RequestInterstitial ();
	}

	void RequestInterstitial ()
	{
		interstitial = new InterstitialAd (interstitialId);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
	}

	public void ShowIntertitsal ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
	}
}
