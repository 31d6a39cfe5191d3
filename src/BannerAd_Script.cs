/*
 * Creates a smart banner through the AdMobPlugin on the same object when the scene starts, then
 * requests an ad and shows the banner.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]
public class BannerAd_Script : MonoBehaviour {
	private const string AD_UNIT_ID      = "ca-app-pub-0000000000000000/0000000000";
	private const string INTERSTITIAL_ID = "ca-app-pub-0000000000000000/0000000001";
	private AdMobPlugin admob;

	void Start () {
		admob = GetComponent<AdMobPlugin> ();
		admob.CreateBanner (AD_UNIT_ID, AdMobPlugin.AdSize.SMART_BANNER, false, INTERSTITIAL_ID, false);
		admob.RequestAd ();
		admob.ShowBanner ();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
