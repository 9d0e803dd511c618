/*
 * Runs the store. Awake builds three category items, and Start disables the watch buttons of
 * unlocked categories and the buy button once everything is unlocked. Each category button closes
 * the store and, if its category is locked, hands it to InAppPurchases and plays an incentivized
 * ad. The unlock-everything button closes the store and starts the purchase.
 */
using UnityEngine;
using System.Collections.Generic;

public class StorePanel : BasePanel {

	//SELECT ALL THE IMAGES OF CATEGORIES
	public Texture[] itemsTextures;
	/// <summary>
	/// Index-aligned with categoriesList and itemsTextures.
	/// </summary>
	public UITexture[] watchVideoButtons;

	List<BaseItem> categoriesList;

	public UIButton buyButton;
	public Texture watchButtonGreyed;
	public Texture buyButtonGreyed;

	/// <summary>
	/// The list is built in Awake so that it exists before Start reads it.
	/// </summary>
	void Awake(){
		// One item a category, locked until its video is watched.
		categoriesList = new List<BaseItem> ();
		categoriesList.Add (new BaseItem ("0", "Category", BaseItem.CurrencyType.Default, 0f, true));
		categoriesList.Add (new BaseItem ("1", "Category", BaseItem.CurrencyType.Default, 0f, true));
		categoriesList.Add (new BaseItem ("2", "Category", BaseItem.CurrencyType.Default, 0f, true));
	}

void Start (){

		GoogleAnalytics.LogScreenView("StoreScreen");

		// For each category that reports unlocked, the watch button gets the greyed texture and
		// its UIButton is disabled.
		for (int i = 0; i < categoriesList.Count; i++) {
			if (!categoriesList [i].isLocked) {
				watchVideoButtons [i].mainTexture = watchButtonGreyed;
				watchVideoButtons [i].transform.GetComponent<UIButton> ().isEnabled = false;
				
			}
		}

		if (Singleton<InAppPurchases>.Instance.EverythingUnlocked) {
			buyButton.isEnabled = false;
			buyButton.transform.GetComponent<UITexture> ().mainTexture = buyButtonGreyed;
		}
}


///WATCH AD BUTTONS START FROM HERE.
	public void OnCategoryOneClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		// The store is popped before the lock check, so it closes even when the category is
		// already unlocked and nothing else happens.
		GameNavigationController.Instance.PopMenu ();

		if (categoriesList [0].isLocked) {
			// Unlike the dress-up handlers, which push the watch-video popup, this handler shows
			// the incentivized ad directly. InAppPurchases holds the label, picture and item in
			// the meantime.
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Veggies Category";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[0];
			Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList [0];
			AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
		}
	}

	public void OnCategoryTwoClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenu ();

		if (categoriesList [1].isLocked) {
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Eggs Category";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[1];
			Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList [1];
			AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
		}
	}

	public void OnCategoryThreeClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenu ();

		if (categoriesList [2].isLocked) {
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Bacons Category";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[2];
			Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList [2];
			AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
		}
	}
///WATCH AD BUTTON ENDS HERE.




///BUY EVERYTHING BUTTON BUYS HERE
	public void OnUnlockEverythingClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		// The store is popped before purchaseEverything is called.
		GameNavigationController.Instance.PopMenu ();
		Singleton<InAppPurchases>.Instance.purchaseEverything ();
	}//BUY EVERYTHING BUTTON ENDS HERE.



///CLOSE BUTTON STARTS FROM HERE.
	public void OnCloseButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenu ();
	}//CLOSE BUTTON CLICK ENDS HERE.

	public void OnRestoreButtonClicked(){
		
	}


}//CLASS ENDS HERE.
