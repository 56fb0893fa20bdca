// Stand-in for the ad service's AdsManager: it shows no ad and prints one line a call.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager();

	public void ShowUnityAdd()
	{
		Debug.Log("Ads: video ad");
	}

	public void ShowInterstitial()
	{
		Debug.Log("Ads: interstitial");
	}

	public void ShowBannerAtTop()
	{
		Debug.Log("Ads: banner at top");
	}

	public void HideBanner()
	{
		Debug.Log("Ads: banner hidden");
	}
}
