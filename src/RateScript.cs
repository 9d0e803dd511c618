/*
 * Runs the rating popup. Start collects the star widgets under starsRoot, and a star tap fills
 * that many stars and remembers the count. The rate button sends ratings of two or fewer to an
 * email draft and higher ratings to the store listing.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel {

	public Texture emptyStar;
	public Texture fullStar;
	private List<GameObject> stars;

	public GameObject starsRoot;
	string rateUsURL = "market://details?id="+Constants.GAME_BUNDLE_ID ;

	/// <summary>
	/// Defaults to one star, so rating without tapping a star takes the email path.
	/// </summary>
	int currentStars = 1;
	
	// Use this for initialization
	void Start () {
		stars = new List<GameObject>();
		// Stars are kept in hierarchy order under starsRoot, which is the order in which Enable
		// fills them.
		foreach (Transform star in starsRoot.transform)
		{
			stars.Add(star.gameObject);
		}
		currentStars = 1;
	}
	
	private void DisableAll()
	{
		foreach(GameObject star in stars)
		{
			star.GetComponent<UITexture>().mainTexture = emptyStar;
		}
	}
	
	private void Enable(int count)
	{
		DisableAll();
		for(int i=0;i<count;i++)
			stars[i].GetComponent<UITexture>().mainTexture = fullStar;
	}
	
	public void btnStarClicked(GameObject star)
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		// Each star's GameObject name must be its count as an integer, because int.Parse throws on
		// anything else. A count above the number of stars throws in Enable.
		int count = int.Parse(star.name);
		Enable(count);
		currentStars = count;
	}
	
	public void btnNotNow()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GoogleAnalytics.LogEvent("Feedback", "Not Now", "Button Clicked", 0);
		GameNavigationController.Instance.PopMenu ();
	}

	public void btnRate() {
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
		
		if (currentStars <= 2) {
			GoogleAnalytics.LogEvent("Feedback", "Rate", "Email", 0);
			SendEmail();
		} else {
			GoogleAnalytics.LogEvent("Feedback", "Rate", "Store", 0);
			Application.OpenURL(rateUsURL);
		}
		
	}

	private void SendEmail() {
		string email = "feedback@studio.example";
		string subject = MyEscapeURL("Deficiencies in " + Constants.GAME_NAME);
		string body = MyEscapeURL("Hello! Following is what I think can improve the game "+Constants.GAME_NAME +"\n");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	
	string MyEscapeURL (string url)
	{
		// EscapeURL encodes spaces as "+", which a mailto URI does not read as a space, so they
		// are changed to %20. For example, "Hi there" becomes "Hi+there" and then "Hi%20there". A
		// literal "+" is already encoded as %2B, so the swap cannot touch it.
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
