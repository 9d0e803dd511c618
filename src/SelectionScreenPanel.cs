/*
 * Runs character selection. Start shows the banner ad, schedules an interstitial only once a
 * session has been played, and reveals each unlocked character cell. Tapping a cell either stores
 * its numeric name as characterSelectionIndex and pushes the spa scene, or sends the locked
 * character to the watch-video popup.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel {

	BaseItem itemsToUnlock;
	public GameObject[] characters;

	public void Start (){
		AdvertisementManager.Instance.ShowBannerAd ();
		GoogleAnalytics.LogScreenView("Character Selection Screen");

		// firstSessionPlayed is set by FinalPhotoPanel, so the first pass through this screen
		// shows no interstitial.
		if (AdvertisementManager.Instance.firstSessionPlayed){
			Invoke ("ShowAd", 3f);
		}

		InitializeCharactersArray ();
	}

	////////////////////// INITIALIZING FOR MAIN THINGS
	//Initialing Character Array
	public void InitializeCharactersArray(){
		// Pairs the n-th dictionary key with characters[n]. For unlocked characters, it hides the
		// cell's first child and activates the cell; locked cells keep their scene state.
		int count = 0;
		foreach (string _charactersKey in Singleton<GameManager>.Instance.charactersDictionary.Keys) {
			if (!Singleton<GameManager>.Instance.charactersDictionary [_charactersKey].isLocked) {
				characters [count].transform.GetChild (0).gameObject.SetActive (false);
				characters [count].SetActive (true);
			}
				count++;
		}
	}//Initialing CHARACTER ARRAY ENDS.
	////////////////////// INITIALIZING FOR MAIN THINGS




void ShowAd() {
		AdvertisementManager.Instance.ShowAd (eAdsLoop.MAINMENU);
}


public void OnCharacterSelection(GameObject characterName){
		itemsToUnlock = Singleton<GameManager>.Instance.charactersDictionary [characterName.name];
		Singleton<SoundManager>.Instance.PlayTapButtonSound();

		if (!Singleton<GameManager>.Instance.charactersDictionary [characterName.name].isLocked) {

			// The cell name becomes the index that SpaPanel, DressupPanel and FinalPhotoPanel
			// later use. It must therefore parse as an integer within their arrays, and
			// DressupPanel handles only 0 to 2.
			int selectionInt = int.Parse (characterName.name);
	Singleton<GameManager>.Instance.characterSelectionIndex = selectionInt;
	Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SpaScene);

	}else{

			Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Character";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = characterName.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}

}// onCharacterSelection


/// <summary>
/// These fixed-index handlers set 0, 1 or 2 directly, without checking whether the character is
/// locked.
/// </summary>
public void OnCharacter1Clicked(){
	Singleton<GameManager>.Instance.characterSelectionIndex = 0;
	Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SpaScene);
}//OnCharacter1Clicked

public void OnCharacter2Clicked(){
	Singleton<GameManager>.Instance.characterSelectionIndex = 1;
	Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SpaScene);
}//OnCharacter2Clicked


public void OnCharacter3Clicked(){
	Singleton<GameManager>.Instance.characterSelectionIndex = 2;
	Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SpaScene);
}//OnCharacter3Clicked

	void UpdateUIChanges(){
		// Refreshes the character grid and then plays the shine particles.
		InitializeCharactersArray ();
		EmitShineParticles.Instance.EmitTheParticles ();
	}


}//Class ENDS HERE.
