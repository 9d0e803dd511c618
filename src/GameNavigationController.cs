using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The stack of open panels. Each entry is a fresh copy of the prefab "Panels/" + state, so a
/// panel's Start runs every time it opens.
/// </summary>
public class GameNavigationController : MonoBehaviour {

	public enum GameState {
		MainMenu,
		SelectionScene,
		SpaScene,
		DressupScreen,
		FinalPhotoPanel,
		PrivacyPolicy,
		DailyBonusPopup,
		RateusPopup,
		WatchVideoPopup,
		CongratzPopup,
		StorePanel,
		StoreCongratzPopup
	}

	public static GameNavigationController Instance;

	List<GameState> states = new List<GameState> ();
	List<GameObject> panels = new List<GameObject> ();

	public GameState CurrentState {
		get { return states [states.Count - 1]; }
	}

	void Awake () {
		Instance = this;
	}

	void Start () {
		PushPanel (GameState.MainMenu);
	}

	/// <summary>
	/// A popup opens over the top panel; a full panel replaces it, and the replaced one is destroyed.
	/// </summary>
	public void PushPanel (GameState state) {
		GameObject panel = MakePanel (state);
		if (!panel.GetComponent<BasePanel> ().isPopup && panels.Count > 0) {
			Destroy (panels [panels.Count - 1]);
		}
		states.Add (state);
		panels.Add (panel);
	}

	public void PopMenu () {
		PopTo (states.Count - 2);
	}

	public void PopMenuToState (GameState state) {
		PopTo (states.LastIndexOf (state));
	}

	/// <summary>
	/// The panel left on top is made again if it was destroyed, else it is told to refresh.
	/// </summary>
	void PopTo (int index) {
		while (states.Count > index + 1) {
			Destroy (panels [panels.Count - 1]);
			states.RemoveAt (states.Count - 1);
			panels.RemoveAt (panels.Count - 1);
		}

		if (panels [index] == null) {
			panels [index] = MakePanel (states [index]);
		} else {
			panels [index].SendMessage ("UpdateUIChanges", SendMessageOptions.DontRequireReceiver);
		}
	}

	GameObject MakePanel (GameState state) {
		GameObject panel = Instantiate (Resources.Load<GameObject> ("Panels/" + state));
		panel.transform.parent = transform;
		return panel;
	}

}//Class ENDS HERE.
