using System;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class DressupTests : Play
{
	static readonly string[] kinds = { "Dresses", "Shoes", "Hair", "Necklace", "Glasses", "Bags" };

	[Fact]
	public void EachCategoryShowsItsGridAndAnUnlockedPickIsWornAndStored()
	{
		Do("click Play", "click 0", "push DressupScreen");
		Func<GameManager, string>[] stored = { g => g.dressIndex, g => g.shoesIndex, g => g.hairsIndex, g => g.necklaceIndex, g => g.glassesIndex, g => g.bagsIndex };
		for (int k = 0; k < kinds.Length; k++)
		{
			Do("click " + kinds[k], "click 1");
			Assert.All(kinds, kind => Assert.Equal(kind == kinds[k], Shown(kind + "Grid")));
			Assert.Equal(kinds[k] + "/1", Get<UITexture>("Worn" + kinds[k]).mainTexture.name);
			Assert.Equal("1", stored[k](GameManager.Instance));
		}
		Assert.True(Shown("Lips"));
		Do("wait 1");
		Assert.True(Shown("NewLips"));
		Assert.False(Shown("Lips"));

		Do("click 5");
		Assert.Equal(GameState.WatchVideoPopup, State);
		Assert.Equal("HandBags", InAppPurchases.Instance.itemToUnlockText);
		Assert.Equal("Bags/5", InAppPurchases.Instance.itemToUnlockTexture.name);
		Assert.Equal("1", GameManager.Instance.bagsIndex);
	}

	[Fact]
	public void ThePhotoRebuildsTheLookAndShowsItsAdsAndButtons()
	{
		Do("click Play", "click 0", "push DressupScreen", "click 1", "click Glasses", "click 2", "click Next");
		Assert.Equal(GameState.FinalPhotoPanel, State);
		Assert.Equal("Dresses/1", Get<UITexture>("WornDresses").mainTexture.name);
		Assert.Equal("Glasses/2", Get<UITexture>("WornGlasses").mainTexture.name);
		Assert.Equal("Hair/2", Get<UITexture>("WornHair").mainTexture.name);
		Assert.Null(Get<UITexture>("WornShoes").mainTexture);
		Assert.True(Shown("LockCharacter"));
		Assert.False(Shown("UnlockCharacter"));
		Assert.Contains("Sound: finalSound", Do("wait 1"));
		Assert.DoesNotContain("Ads: GAMEOVER", Do("wait 8.8"));
		Assert.Contains("Ads: GAMEOVER ad shown", Do("wait 0.2"));
		Assert.Contains("Share: Hey, Checkout this awesome game", Do("click Share"));

		Do("click NextCharacter");
		Assert.Equal(GameState.SelectionScene, State);
		Do("push FinalPhotoPanel");
		Assert.DoesNotContain("Ads: GAMEOVER", Do("wait 4.8"));
		Assert.Contains("Ads: GAMEOVER ad shown", Do("wait 0.2"));
		Assert.Contains("Ads: banner hidden", Do("click Home"));
		Assert.Equal(GameState.MainMenu, State);
	}

	[Fact]
	public void ThePicksAreClearedOnEveryEntryAndTheHairKeyNamesTheHairShown()
	{
		GameManager.Instance.charactersDictionary["1"].isLocked = false;
		GameManager.Instance.charactersDictionary["2"].isLocked = false;
		Do("click Play", "click 0", "push DressupScreen", "click 1");
		for (int character = 0; character < 3; character++)
		{
			Do("push SelectionScene", "click " + character, "push DressupScreen");
			Assert.Null(GameManager.Instance.dressIndex);
			Assert.False(Shown("WornDresses"));
			Assert.True(Shown("Character" + character));
			Assert.Equal("Hair/" + GameManager.Instance.hairsIndex, Get<UITexture>("WornHair").mainTexture.name);
		}
	}
}
