/*
 * Unlocks the item a rewarded video was shown for once AdvertisementManager raises
 * rewardedVideoFinished, then pushes the congratulations popup. The everything purchase goes
 * through Billing, and a paid answer unlocks every item in GameManager's seven dictionaries and
 * saves a flag in PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Unlocks the item that a rewarded video was watched for, and buys the unlock-everything product.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases> {

	public BaseItem itemToUnlock;
	public string itemToUnlockText;
	public Texture itemToUnlockTexture;

	public bool EverythingUnlocked {
		get { return PlayerPrefs.GetInt ("EverythingUnlocked") == 1; }
		set { PlayerPrefs.SetInt ("EverythingUnlocked", value ? 1 : 0); }
	}

	void Start () {
		AdvertisementManager.Instance.rewardedVideoFinished += OnRewardedVideoFinished;
	}

	void OnRewardedVideoFinished () {
		// itemToUnlock has to be set before the video plays. ShowAd can raise this event inside
		// its own call.
		itemToUnlock.isLocked = false;
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.CongratzPopup);
	}

	public void purchaseEverything () {
		Billing.Purchase ("everything", OnEverythingPurchased);
	}

	void OnEverythingPurchased (bool paid) {
		if (!paid) {
			Debug.Log ("Unlock everything not paid: nothing unlocked");
			return;
		}

		GameManager gameManager = Singleton<GameManager>.Instance;
		Dictionary<string, BaseItem>[] dictionaries = { gameManager.dressesDictionary, gameManager.hairsDictionary, gameManager.shoesDictionary,
			gameManager.glassesDictionary, gameManager.necklessDictionary, gameManager.handBagsDictionary, gameManager.charactersDictionary };
		foreach (Dictionary<string, BaseItem> dictionary in dictionaries) {
			foreach (BaseItem item in dictionary.Values) {
				item.isLocked = false;
			}
		}
		// The flag is stored as 1 or 0 under "EverythingUnlocked", while the isLocked changes
		// above are not saved here.
		EverythingUnlocked = true;
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.StoreCongratzPopup);
	}

}//Class ENDS HERE.
