/*
 * Drives the main menu. The play, privacy, daily bonus and feedback buttons push their panels, and
 * the more-games button opens the app list. The sound button mutes or restores the global
 * AudioListener volume and swaps which of the two icons is visible.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {

	public GameObject soundOn;
	public GameObject soundOff;

	/// <summary>
	/// True while the sound is on; Start sets it from the volume, as it does the icons.
	/// </summary>
	bool isPressed = true;

	void Start(){
		GoogleAnalytics.LogScreenView("Main Menu");

		// Volume is global and outlives this panel, so the flag and icons are synced from it on
		// each Start rather than assumed.
		isPressed = AudioListener.volume != 0;
		if(AudioListener.volume == 0){
			soundOff.gameObject.SetActive(true);
			soundOn.gameObject.SetActive(false);
		}else{
			soundOff.gameObject.SetActive(false);
			soundOn.gameObject.SetActive(true);
		}

}// Start Called.

void Update(){
	
}// Update Called

public void OnPlayButtonClicked() {
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SelectionScene);
	}



public void OnPrivacyPolicyButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.PrivacyPolicy);
	}//OnPrivacyPolicyButtonClicked



public void OnDailyBonusButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.DailyBonusPopup);
	}


/// <summary>
/// Switches between volume 0 and 1. Restoring always sets full volume, not whatever non-zero level
/// was in place before.
/// </summary>
public void OnSoundButtonClickecd(){
		if(isPressed){
			AudioListener.volume = 0; 
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			isPressed = false;
		}else{
			AudioListener.volume = 1;
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			isPressed = true;
		}
	}//OnSoundButtonClickecd ENDS.



	public void OnMoreGamesButtonClicked(){
		Singleton<GameManager>.Instance.ShowMoreApps();
		Singleton<SoundManager>.Instance.PlayButtonClickSound(); 
	}//OnMoreGamesButtonClicked

	public void OnFeedBackClicked(){
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.RateusPopup);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}


}//Class ENDS HERE.
