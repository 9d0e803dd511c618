/*
 * Shows the finished look. Start activates the chosen character, loads each layer's texture from
 * the names GameManager holds, and schedules the final sound and an ad. It also shows either the
 * locked or the unlocked version of the character keyed "1". The remaining handlers return to
 * character selection or the main menu, share a screenshot, open more apps, or offer character "1"
 * through the watch-video popup.
 */
using UnityEngine;

public class FinalPhotoPanel : BasePanel {

	public GameObject[]  characters;
public UITexture fullDress;
	public UITexture shoes;
	public UITexture handBag;
	public UITexture glasses;
	public UITexture hairs;
	public UITexture necklace;
	public GameObject lockCharacter;
	public GameObject unlockCharacter;

void Start(){
		GoogleAnalytics.LogScreenView("Final Screen");
		EmitShineParticles.Instance.EmitTheParticles ();
		// characterSelectionIndex must be a valid index into characters. The six loads that follow
		// use the keys DressupPanel recorded; any item never picked there still holds null.
		characters [Singleton<GameManager>.Instance.characterSelectionIndex].SetActive (true);
		fullDress.mainTexture = Resources.Load<Texture>("Dresses/" + Singleton<GameManager>.Instance.dressIndex);
		handBag.mainTexture = Resources.Load<Texture>("Bags/" + Singleton<GameManager>.Instance.bagsIndex);
		glasses.mainTexture = Resources.Load<Texture>("Glasses/" + Singleton<GameManager>.Instance.glassesIndex);
		hairs.mainTexture = Resources.Load<Texture>("Hair/" + Singleton<GameManager>.Instance.hairsIndex);
		shoes.mainTexture = Resources.Load<Texture>("Shoes/" + Singleton<GameManager>.Instance.shoesIndex);
		necklace.mainTexture = Resources.Load<Texture>("Necklace/" + Singleton<GameManager>.Instance.necklaceIndex);

		// Invoke delays are in seconds, so the sound plays 0.7 s after Start.
		Invoke ("OnFinalSound", 0.7f);

	// The first visit waits 10 s before the ad and later visits wait 5 s. The flag is set right
	// after this check, and SelectionScreenPanel also reads it to decide on its own ad.
	if (AdvertisementManager.Instance.firstSessionPlayed){
		Invoke ("ShowAd", 5f);

	}else{
		Invoke ("ShowAd", 10f);
	}
		AdvertisementManager.Instance.firstSessionPlayed = true;

	// Only the character keyed "1" is checked, and exactly one of the two objects is left active.
	if (Singleton<GameManager>.Instance.charactersDictionary["1"].isLocked) {
			lockCharacter.SetActive (true);
			unlockCharacter.SetActive (false);
	}else{
			lockCharacter.SetActive (false);
			unlockCharacter.SetActive (true);
		}
	
}// START ENDS.


void ShowAd() {
		AdvertisementManager.Instance.ShowAd (eAdsLoop.GAMEOVER);
}

	void Update(){

	}

	public void OnFinalSound(){
		Singleton<SoundManager>.Instance.PlayFinalSound ();
	}

	public void OnNextCharacterButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
	}//OnNextCharacterButtonClicked

	public void OnLockCharacterClicked(){
		Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.charactersDictionary ["1"];
		Singleton<InAppPurchases>.Instance.itemToUnlockText = "Character";
		// The popup's picture comes from the UITexture on unlockCharacter's first child, so that
		// child must carry one.
		Singleton<InAppPurchases>.Instance.itemToUnlockTexture = unlockCharacter.transform.GetChild(0).gameObject.GetComponent<UITexture>().mainTexture;
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
	}


	public void OnHomeButtonClicked(){
		AdvertisementManager.Instance.HideBannerAd ();
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
	}//OnHomeButtonClicked

	public void OnShareButtonClicked(){
		NativeShare.Instance.ShareScreenshotWithText ("Hey, Checkout this awesome game, its just amazing.");
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void OnMoreGamesButtonClicked(){
		Singleton<GameManager>.Instance.ShowMoreApps();
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}


}//Class ENDS.
