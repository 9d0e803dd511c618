/*
 * Shows the name and picture of the item being unlocked, both read from the InAppPurchases
 * singleton, then fades itself out after five seconds and pops itself off the navigation stack one
 * second after that.
 */
using UnityEngine;

public class CongratzPopup : BasePanel 
{
	
	public UITexture imageHolder;
	public UILabel imageName;
	// Use this for initialization
	void Start () 
	{
		imageName.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
		imageHolder.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;
		imageHolder.MakePixelPerfect();
		// Caps the longer side at 290 pixels and derives the other from the aspect ratio, e.g. 200
		// wide by 400 high becomes 290 high by 145 wide; square textures take the width branch.
		if(Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width)
		{
			if(Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > 290)
			{
				imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
				imageHolder.height = 290;

			}
		}
		else
		{

			if(Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width > 290)
			{
				imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
				imageHolder.width = 290;
			}
		}
		Invoke("HidePopup",5f);
	}

	void HidePopup()
	{
		gameObject.GetComponent<TweenAlpha>().PlayForward();
		Invoke("PopPanel",1f);
	}

	void PopPanel()
	{
		GameNavigationController.Instance.PopMenu();
	}

}
