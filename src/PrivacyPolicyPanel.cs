/*
 * Shows the privacy policy and pops the navigation stack when OK is tapped.
 */
using UnityEngine;

public class PrivacyPolicyPanel : BasePanel {

void Start(){
	
	}



	public void OnOkButtonClicked(){
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
	}


}//Class ENDS.
