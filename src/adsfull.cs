/*
 * Builds and loads one interstitial ad in Start; showInterstitialAd displays it only once IsLoaded
 * reports true, otherwise the call does nothing.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class adsfull : MonoBehaviour {
	private InterstitialAd interstitial;

	void Start()
	{
		RequestInterstitial ();
	}
	public void showInterstitialAd()
	{
		if (this.interstitial.IsLoaded()) {
			this.interstitial.Show ();
		}
	}
	private void RequestInterstitial()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		this.interstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder ().Build ();
		this.interstitial.LoadAd (request);
	}
}
