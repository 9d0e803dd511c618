/*
 * Runs the dress-up screen. Start clears the accessory choices in GameManager, sets a default hair
 * and body for the chosen character, and hides the first child of each grid cell whose item is
 * unlocked. Category buttons switch which side grid is visible. Tapping an item either applies its
 * texture from Resources and records its name in GameManager, where FinalPhotoPanel later reads
 * it, or passes a locked item to InAppPurchases and opens the watch-video popup. Each applied item
 * restarts a one-second timer that switches between the two lips objects.
 */
using UnityEngine;

public class DressupPanel : BasePanel {

	/// <summary>
	/// Holds the last item looked up by any selection handler, locked or not. Only the locked
	/// branch passes it on to InAppPurchases.
	/// </summary>
	BaseItem itemsToUnlock;

	/// <summary>
	/// Indexed by GameManager.characterSelectionIndex. Start activates entry 0, 1 or 2 only.
	/// </summary>
	public GameObject[]  character;
	/// <summary>
	/// Side grids by category, as the button handlers index them: 0 dresses, 1 shoes, 2 hair, 3
	/// necklace, 4 glasses, 5 bags. At least six entries are needed.
	/// </summary>
	public GameObject[] sideGrids;

	/// <summary>
	/// Layers drawn over the character. Each selection handler activates its own layer and swaps
	/// its texture.
	/// </summary>
	public UITexture fullDress;
	public UITexture shoes;
	public UITexture handBag;
	public UITexture glasses;
	public UITexture hairs;
	public UITexture necklace;

	//Lips
	public GameObject[] lips;

	//Dress In Grid
	public GameObject[] dressInGrid;

	//Hairs In Grid
	public GameObject[] hairsInGrid;

	//Shoes In Grid
	public GameObject[] shoesInGrid;

	//Glasses In Grid
	public GameObject[] glassesInGrid;

	//Necklace In Grid
	public GameObject[] necklaceInGrid;

	//Bag in Grid
	public GameObject[] bagsInGrid;

	int charctersCounter;

	/// <summary>
	/// Decides which lips object OnLipsChanging shows next. False means lips[1] comes next; true
	/// means lips[0] comes next.
	/// </summary>
	bool lipsChanging;

void Start(){

		GoogleAnalytics.LogScreenView("Dressup Screen");

		// Accessory keys are cleared so the final photo shows only what is picked on this visit.
		// Hair is not cleared here because each character branch below sets it.
		Singleton<GameManager>.Instance.dressIndex = null;
		Singleton<GameManager>.Instance.shoesIndex = null;
		Singleton<GameManager>.Instance.bagsIndex = null;
		Singleton<GameManager>.Instance.glassesIndex = null;
		Singleton<GameManager>.Instance.necklaceIndex = null;

		// The final photo loads hair from the key, so each key names the texture shown here.
		if (Singleton<GameManager>.Instance.characterSelectionIndex == 0) {
			Singleton<GameManager>.Instance.hairsIndex = "2";
			hairs.mainTexture = Resources.Load<Texture> ("Hair/" + "2");
			character[0].SetActive (true);
		} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 1) {
			Singleton<GameManager>.Instance.hairsIndex = "0";
			hairs.mainTexture = Resources.Load<Texture> ("Hair/" + "0");
			character [1].SetActive (true);
		} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 2) {
			Singleton<GameManager>.Instance.hairsIndex = "3";
			hairs.mainTexture = Resources.Load<Texture> ("Hair/" + "3");
			character [2].SetActive (true);
		}

		// An index outside 0 to 2 skips all three branches above, which leaves no character active
		// and hairsIndex unchanged. Each initializer touches only its own grid, so their order
		// does not matter.
		InitializeBagsArray ();
		InitializeNecklaceArray ();
		InitializeGlassesArray ();
		InitializeShoesArray ();
		InitializeHairsArray ();
		InitializeDressArray ();

}//Start ENDS

	void Update(){

	}//Update ENDS

	/// <summary>
	/// Each category button hides every side grid and then shows its own, so exactly one grid is
	/// visible afterwards.
	/// </summary>
	public void OnDressesButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		for (int i = 0; i < sideGrids.Length; i++) {
			sideGrids [i].SetActive (false);
		}
		sideGrids [0].SetActive (true);
	}//OnDressesButtonClicked


	public void OnShoesButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		for (int i = 0; i < sideGrids.Length; i++) {
			sideGrids [i].SetActive (false);
		}
		sideGrids [1].SetActive (true);
	}//OnShoesButtonClicked

	public void OnHairButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		for (int i = 0; i < sideGrids.Length; i++) {
			sideGrids [i].SetActive (false);
		}
		sideGrids [2].SetActive (true);
	}//OnHairButtonClicked

	public void OnNecklaceButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		for (int i = 0; i < sideGrids.Length; i++) {
			sideGrids [i].SetActive (false);
		}
		sideGrids [3].SetActive (true);
	}//OnNecklaceButtonClicked

	public void OnGlassesButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		for (int i = 0; i < sideGrids.Length; i++) {
			sideGrids [i].SetActive (false);
		}
		sideGrids [4].SetActive (true);
	}//OnGlassesButtonClicked

	public void OnHandBagsButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		for (int i = 0; i < sideGrids.Length; i++) {
			sideGrids [i].SetActive (false);
		}
		sideGrids [5].SetActive (true);
	}//OnHandBagsButtonClicked


/// <summary>
/// Looks up the tapped cell by its GameObject name, so each cell's name must be a key of
/// dressesDictionary. If the item is unlocked, the dress layer is shown with the texture at
/// Resources "Dresses/&lt;name&gt;" and the name is stored as dressIndex. If it is locked, the
/// item, its display name and the cell's own texture go to InAppPurchases before the watch-video
/// popup is pushed.
/// </summary>
public void OnFullDressSelectionClicked(GameObject fullDressName){
		itemsToUnlock = Singleton<GameManager>.Instance.dressesDictionary [fullDressName.name];
		Singleton<SoundManager>.Instance.PlayTapButtonSound();

		if (!Singleton<GameManager>.Instance.dressesDictionary [fullDressName.name].isLocked) {
			fullDress.gameObject.SetActive (true);

			fullDress.mainTexture = Resources.Load<Texture> ("Dresses/" + fullDressName.name);

			Singleton<GameManager>.Instance.dressIndex = fullDressName.name;

			// CancelInvoke drops every pending Invoke on this component. As a result, a burst of
			// taps produces a single lips toggle, one second after the last tap.
			CancelInvoke ();
			Invoke ("OnLipsChanging", 1f);

		} else {
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = itemsToUnlock.itemName;
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = fullDressName.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}

}//OnFullDressSelectionClicked


/// <summary>
/// Follows the same flow as the dress handler, using handBagsDictionary, the "Bags/" folder and
/// bagsIndex.
/// </summary>
public void OnHandBagsSelectionClicked(GameObject handBagsName){
		itemsToUnlock = Singleton<GameManager>.Instance.handBagsDictionary [handBagsName.name];
		Singleton<SoundManager>.Instance.PlayTapButtonSound();

		if (!Singleton<GameManager>.Instance.handBagsDictionary [handBagsName.name].isLocked) {

	handBag.gameObject.SetActive (true);
	handBag.mainTexture = Resources.Load<Texture> ("Bags/" + handBagsName.name);
	Singleton<GameManager>.Instance.bagsIndex = handBagsName.name;

			CancelInvoke ();
			Invoke ("OnLipsChanging", 1f);

		} else {

	Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
	Singleton<InAppPurchases>.Instance.itemToUnlockText = itemsToUnlock.itemName;
	Singleton<InAppPurchases>.Instance.itemToUnlockTexture = handBagsName.gameObject.GetComponent<UITexture>().mainTexture;
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}
	}



/// <summary>
/// Follows the same flow as the dress handler, using glassesDictionary, the "Glasses/" folder and
/// glassesIndex.
/// </summary>
public void OnGlassesSelectionClicked(GameObject glassesName){
	itemsToUnlock = Singleton<GameManager>.Instance.glassesDictionary [glassesName.name];
		Singleton<SoundManager>.Instance.PlayTapButtonSound();

		if (!Singleton<GameManager>.Instance.glassesDictionary [glassesName.name].isLocked) {

		glasses.gameObject.SetActive (true);
		glasses.mainTexture = Resources.Load<Texture> ("Glasses/" + glassesName.name);
		Singleton<GameManager>.Instance.glassesIndex = glassesName.name;
			CancelInvoke ();
			Invoke ("OnLipsChanging", 1f);

		} else {
	Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
	Singleton<InAppPurchases>.Instance.itemToUnlockText = itemsToUnlock.itemName;
	Singleton<InAppPurchases>.Instance.itemToUnlockTexture = glassesName.gameObject.GetComponent<UITexture>().mainTexture;
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}
	}




/// <summary>
/// Follows the same flow for hair. MakePixelPerfect resizes the hair widget to the new texture's
/// size; none of the other layers do this.
/// </summary>
public void OnHairSelectionClicked(GameObject hairsName){
		itemsToUnlock = Singleton<GameManager>.Instance.hairsDictionary [hairsName.name];
		Singleton<SoundManager>.Instance.PlayTapButtonSound();

		if (!Singleton<GameManager>.Instance.hairsDictionary [hairsName.name].isLocked) {

		hairs.gameObject.SetActive (true);
		hairs.mainTexture = Resources.Load<Texture> ("Hair/" + hairsName.name);
		hairs.MakePixelPerfect ();
		Singleton<GameManager>.Instance.hairsIndex = hairsName.name;
			CancelInvoke ();
			Invoke ("OnLipsChanging", 1f);

		} else {
	Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
	Singleton<InAppPurchases>.Instance.itemToUnlockText = itemsToUnlock.itemName;
	Singleton<InAppPurchases>.Instance.itemToUnlockTexture = hairsName.gameObject.GetComponent<UITexture>().mainTexture;
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}
	}





/// <summary>
/// Follows the same flow for shoes, using shoesDictionary, the "Shoes/" folder and shoesIndex.
/// </summary>
public void OnShoesSelectionClicked(GameObject shoesName){
		itemsToUnlock = Singleton<GameManager>.Instance.shoesDictionary [shoesName.name];
		Singleton<SoundManager>.Instance.PlayTapButtonSound();

		if (!Singleton<GameManager>.Instance.shoesDictionary [shoesName.name].isLocked) {
		
		shoes.gameObject.SetActive(true);
		shoes.mainTexture = Resources.Load<Texture>("Shoes/" + shoesName.name);
		Singleton<GameManager>.Instance.shoesIndex = shoesName.name;
			CancelInvoke ();
			Invoke ("OnLipsChanging", 1f);


		} else {
	Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
	Singleton<InAppPurchases>.Instance.itemToUnlockText = itemsToUnlock.itemName;
	Singleton<InAppPurchases>.Instance.itemToUnlockTexture = shoesName.gameObject.GetComponent<UITexture>().mainTexture;
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}

	}




/// <summary>
/// Follows the same flow for necklaces, looking items up in necklessDictionary and loading from the
/// "Necklace/" folder.
/// </summary>
public void OnNecklaceSelectionClicked(GameObject necklaceName){
		itemsToUnlock = Singleton<GameManager>.Instance.necklessDictionary [necklaceName.name];
		Singleton<SoundManager>.Instance.PlayTapButtonSound();

		if (!Singleton<GameManager>.Instance.necklessDictionary [necklaceName.name].isLocked) {

		necklace.gameObject.SetActive (true);
		necklace.mainTexture = Resources.Load<Texture> ("Necklace/" + necklaceName.name);
		Singleton<GameManager>.Instance.necklaceIndex = necklaceName.name;
			CancelInvoke ();
			Invoke ("OnLipsChanging", 1f);

		} else {
	Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
	Singleton<InAppPurchases>.Instance.itemToUnlockText = itemsToUnlock.itemName;
	Singleton<InAppPurchases>.Instance.itemToUnlockTexture = necklaceName.gameObject.GetComponent<UITexture>().mainTexture;
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}
	}



	/// <summary>
	/// Switches between the two lips objects. Starting from lipsChanging false, the first call
	/// shows lips[1] and sets the flag; the second shows lips[0] and clears it.
	/// </summary>
	void OnLipsChanging(){
		if(lipsChanging){
			lips [0].SetActive (true); 
			lips [1].SetActive (false); 
			lipsChanging = false;
		}else{
			lips [0].SetActive (false); 
			lips [1].SetActive (true);
			lipsChanging = true;
		}
	}//Lips changing ENDS.

/// <summary>
/// Moves on to the final photo panel, which reads the keys the handlers above stored in
/// GameManager.
/// </summary>
public void OnNextButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		EmitShineParticles.Instance.EmitTheParticles();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.FinalPhotoPanel);
}





		////////////////////// INITIALIZING FOR MAIN THINGS
	
		//Initialing Dress Array
		public void InitializeDressArray(){
		// Pairs the n-th key the dictionary yields with dressInGrid[n]. The grid must therefore be
		// laid out in that key order and hold at least as many cells as there are keys. The count
		// also advances for locked keys, which keeps the pairing aligned. For unlocked items, the
		// cell's first child is hidden.
		int count = 0;
		foreach (string _DressKey in Singleton<GameManager>.Instance.dressesDictionary.Keys) {
			if (!Singleton<GameManager>.Instance.dressesDictionary [_DressKey].isLocked) {
				dressInGrid [count].transform.GetChild (0).gameObject.SetActive (false);
			}
				count++;
		}
	}//Initialing DRESS ARRAY ENDS.
	
		
		//Initialing Hair Array
	public void InitializeHairsArray(){
		// Uses the same key-order pairing as the dress grid, for hairsDictionary and hairsInGrid.
		int count = 0;
		foreach (string _HairKey in Singleton<GameManager>.Instance.hairsDictionary.Keys) {
			if (!Singleton<GameManager>.Instance.hairsDictionary [_HairKey].isLocked) {
				hairsInGrid [count].transform.GetChild (0).gameObject.SetActive (false);
			}
				count++;
		}
	}//Initialing HAIRS ARRAY ENDS.
		////////////////////// INITIALIZING FOR MAIN THINGS




		//Initialing Shoes Array
		public void InitializeShoesArray(){
			// Uses the same key-order pairing, for shoesDictionary and shoesInGrid.
			int count = 0;
			foreach (string _shoesKey in Singleton<GameManager>.Instance.shoesDictionary.Keys) {
				if (!Singleton<GameManager>.Instance.shoesDictionary [_shoesKey].isLocked) {
					shoesInGrid [count].transform.GetChild (0).gameObject.SetActive (false);
				}
				count++;
			}
		}//Initialing Shoes ARRAY ENDS.



		////////////////////// INITIALIZING FOR SIDE THINGS
		//Initialing Glasses Array
	public void InitializeGlassesArray(){
		// Uses the same key-order pairing, for glassesDictionary and glassesInGrid.
		int count = 0;
		foreach (string _GlassKey in Singleton<GameManager>.Instance.glassesDictionary.Keys) {
			if (!Singleton<GameManager>.Instance.glassesDictionary [_GlassKey].isLocked) {
				glassesInGrid [count].transform.GetChild (0).gameObject.SetActive (false);
			}
				count++;
		}
	}//Initialing GLASSES ARRAY ENDS.
		
		public void InitializeNecklaceArray(){
		// Uses the same key-order pairing, for necklessDictionary and necklaceInGrid.
		int count = 0;
		foreach (string _NecklaceKey in Singleton<GameManager>.Instance.necklessDictionary.Keys) {
			if (!Singleton<GameManager>.Instance.necklessDictionary [_NecklaceKey].isLocked) {
				necklaceInGrid [count].transform.GetChild (0).gameObject.SetActive (false);
			}
				count++;
		}
	}//Initialing Necklace ARRAY ENDS.

		public void InitializeBagsArray(){
		// Uses the same key-order pairing, for handBagsDictionary and bagsInGrid.
		int count = 0;
		foreach (string _BagsKey in Singleton<GameManager>.Instance.handBagsDictionary.Keys) {
			if (!Singleton<GameManager>.Instance.handBagsDictionary [_BagsKey].isLocked) {
				bagsInGrid [count].transform.GetChild (0).gameObject.SetActive (false);
			}
				count++;
		}
	}//Initialing Bags ARRAY ENDS.
		////////////////////// INITIALIZING FOR SIDE THINGS


	void UpdateUIChanges(){
		// Re-runs all six grid passes. They only ever hide children, so cells that were already
		// unlocked stay as they were, and any item unlocked since Start has its first child
		// hidden. A locked cell's child is never shown again here.
		InitializeDressArray ();
		InitializeHairsArray ();
		InitializeShoesArray ();
		InitializeGlassesArray ();
		InitializeNecklaceArray ();
		InitializeBagsArray ();
	}

}//Class ENDS.
