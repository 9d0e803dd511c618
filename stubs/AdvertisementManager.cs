// Stand-in for the ad mediation layer, a component in the scene: banners and ads are logged, and a
// rewarded video plays to its end at once and then raises rewardedVideoFinished.
using System;
using UnityEngine;

public enum eAdsLoop
{
	MAINMENU,
	GAMEOVER,
	INCENTIVIZED
}

public class AdvertisementManager : MonoBehaviour
{
	public static AdvertisementManager Instance;

	public bool firstSessionPlayed;
	public event Action rewardedVideoFinished;

	void Awake()
	{
		Instance = this;
	}

	public void ShowBannerAd()
	{
		Debug.Log("Ads: banner shown");
	}

	public void HideBannerAd()
	{
		Debug.Log("Ads: banner hidden");
	}

	public void ShowAd(eAdsLoop loop)
	{
		Debug.Log("Ads: " + loop + " ad shown");
		if (loop == eAdsLoop.INCENTIVIZED && rewardedVideoFinished != null)
		{
			Debug.Log("Ads: rewarded video played to its end");
			rewardedVideoFinished();
		}
	}
}
