/*
 * A popup whose only behaviour is a close button that plays a click and pops the menu.
 */
using UnityEngine;

public class DailyBonusPopup : BasePanel 
{
	// Use this for initialization
	void Start () 
	{
	
	}

	public void OnCloseButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenu();
	}
}
