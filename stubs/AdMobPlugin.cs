// Stand-in for the AdMob plugin, the ad service: it prints what it is asked and reaches no network.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	public enum AdSize { SMART_BANNER }

	private string adUnitId;

	public void CreateBanner (string adUnitId, AdSize adSize, bool atTop, string interstitialId, bool testing) {
		this.adUnitId = adUnitId;
		Console.WriteLine($"Banner {adSize} created for {adUnitId}, interstitial {interstitialId}");
	}

	public void RequestAd () { Console.WriteLine($"Ad requested for {adUnitId}"); }

	public void ShowBanner () { Console.WriteLine("Banner shown"); }
}
