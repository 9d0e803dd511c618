/*
 * Dismisses itself: 5 s after Start it plays its TweenAlpha forward, then pops the panel 1 s
 * later, which needs a TweenAlpha on the same object.
 */
using UnityEngine;

public class StoreCongratzPopup : BasePanel {

// Use this for initialization
void Start () {
		Invoke ("HidePopup", 5f);
}

	void HidePopup(){
		gameObject.GetComponent<TweenAlpha> ().PlayForward ();
		Invoke ("PopPanel", 1f);
	}

	void PopPanel(){
		GameNavigationController.Instance.PopMenu ();
	}

}
