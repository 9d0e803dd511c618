using UnityEngine;

public class WatchVideoPopup : BasePanel 
{
	/// <summary>
	/// Closes the popup, then plays the rewarded video that unlocks InAppPurchases.itemToUnlock.
	/// </summary>
	public void OnWatchButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenu();
		AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
	}

	public void OnCloseButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenu();
	}
}
