/*
 * Holds game-wide state that survives scene loads: selection and step counters, chosen outfit
 * indices, pause flags, and one item dictionary per category, all loaded from DataProvider in
 * Awake. Pausing works through Time.timeScale. ShowMoreApps opens the Chartboost more-apps page
 * when one is available.
 */
using UnityEngine;
using System.Collections.Generic;
using ChartboostSDK;

public class GameManager : Singleton<GameManager> {

	public Player player;
	public bool onUnlockCharacterClicked;
	public int characterSelectionIndex;
	public int showerCounter;
	public int pimpleCounter;
	public int fruitsCounter;

	public string dressIndex;
	public string shoesIndex;
	public string bagsIndex;
	public string necklaceIndex;
	public string hairsIndex;
	public string glassesIndex;

	public bool isPaused;
	public bool isSoundPaused;

	public Dictionary<string,  BaseItem> dressesDictionary;
	public Dictionary<string,  BaseItem> hairsDictionary;
	public Dictionary<string,  BaseItem> shoesDictionary;
	public Dictionary<string,  BaseItem> glassesDictionary;
	public Dictionary<string,  BaseItem> necklessDictionary;
	public Dictionary<string,  BaseItem> handBagsDictionary;
	public Dictionary<string,  BaseItem> charactersDictionary;





	public void PauseGame() 
	{
		isPaused = true;
		// A timeScale of 0 also stops scaled-time delays such as Invoke, so popups timed with
		// Invoke wait until the game is unpaused.
		Time.timeScale = 0;
	}

	public void UnPauseGame() 
	{
		isPaused = false;
		Time.timeScale = 1;
	}
	void Awake () 
	{
		// The tag count includes this object, so a count above one means an earlier GameManager
		// exists and this one is destroyed. Destroy is deferred, so the rest of Awake still runs
		// on the duplicate.
		if (GameObject.FindGameObjectsWithTag ("GameManager").Length > 1) 
		{
			Destroy (gameObject);
		} 
		else 
		{
			DontDestroyOnLoad (gameObject);
		}


		Singleton<GameManager>.Instance.isSoundPaused = false;

		dressesDictionary = DataProvider.GetDressDictionary();
		hairsDictionary = DataProvider.GetHairsDictionary();
		shoesDictionary = DataProvider.GetShoesDictionary ();
		glassesDictionary = DataProvider.GetGlassesDictionary ();
		handBagsDictionary = DataProvider.GetHandBagsDictionary ();
		necklessDictionary = DataProvider.GetNecklessDictionary ();
		charactersDictionary = DataProvider.GetCharctersDictionary ();

	}

	public void OnDestroy()
	{
		// Sets the applicationIsQuitting flag from the Singleton base only when no object tagged
		// GameManager remains.
		if(GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
		{
			applicationIsQuitting = true;
		}
	}

	public void ShowMoreApps()
	{

		// Shows the page only when Chartboost reports one for the default location.
		if(Chartboost.hasMoreApps(CBLocation.Default ))
		{
			Chartboost.showMoreApps(CBLocation.Default );
		}


	}
}
