/*
 * Sets up the spa screen for the chosen character. Table items are tinted gray, and the shower,
 * fruits and pimple counters in GameManager are reset to zero. The character is activated together
 * with its hair water and hair dirt objects. Next moves on to dress-up.
 */
using UnityEngine;

public class SpaPanel : BasePanel {

	public UITexture[] tableItems;

	//Characters
	public GameObject[] characters;

	//Hair Waters
	public GameObject[] hairWater;
	public GameObject[] hairDirt;
	
	void Start(){
		GoogleAnalytics.LogScreenView("Spa Screen");

		for (int i = 0; i < tableItems.Length; i++) {
			tableItems [i].color = Color.gray;
		}

		Singleton<GameManager>.Instance.showerCounter = 0;
		Singleton<GameManager>.Instance.fruitsCounter = 0;
		Singleton<GameManager>.Instance.pimpleCounter = 0;

		// All three arrays are indexed by characterSelectionIndex, so each one needs an entry for
		// every selectable character.
		characters [Singleton<GameManager>.Instance.characterSelectionIndex].SetActive (true);
		hairWater [Singleton<GameManager>.Instance.characterSelectionIndex].SetActive (true);
		hairDirt [Singleton<GameManager>.Instance.characterSelectionIndex].SetActive (true);

}

	void Update(){

	}

	public void OnNextButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		EmitShineParticles.Instance.EmitTheParticles ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.DressupScreen);
	}//OnNextButtonClicked


}//Class ENDS HERE.
