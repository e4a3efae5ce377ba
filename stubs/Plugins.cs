// Stand-ins for the plug-ins and device services that the game's scripts call, which can't be had
// here: the tweening library's LTRect, the ad SDK (HeyzapAds, HZInterstitialAd) and the interstitial
// receiver on GoogleMobileAdsObj, which show no ad, and the device's share sheet.
using UnityEngine;

public class LTRect
{
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 1;
	public static void start(string publisherId, int flags) { }
}

public static class HZInterstitialAd
{
	public static void show(string tag) { }
}

public class InterstitialAds : MonoBehaviour
{
	public void ShowInterstitial() { }
}

public class ShareSheet : MonoBehaviour
{
	public void CallToShareMethod() { print("Sharing was asked for"); }
}
