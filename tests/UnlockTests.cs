using System.Linq;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class UnlockTests : Play
{
	[Fact]
	public void AWatchedVideoUnlocksTheItemAndTheCongratulationsShowItCapped()
	{
		Do("click Play", "click 0", "push DressupScreen", "click Glasses", "click 3", "click Watch");
		Assert.Equal(GameState.CongratzPopup, State);
		Assert.False(GameManager.Instance.glassesDictionary["3"].isLocked);
		Assert.Equal("Glasses", Get<UILabel>("ImageName").text);
		UITexture image = Get<UITexture>("ImageHolder");
		Assert.Equal(new[] { 290, 200 }, new[] { image.width, image.height });

		Do("wait 5.5");
		Assert.InRange(Get<UIWidget>("CongratzPopup").alpha, 0.1f, 0.9f);
		Do("wait 0.5");
		Assert.Equal(GameState.DressupScreen, State);
		Assert.False(host.Find("3").transform.GetChild(0).gameObject.activeSelf);
		Assert.False(DataProvider.GetGlassesDictionary()["3"].isLocked);
	}

	[Fact]
	public void AnItemIsLockedUntilUnlockedAndNeverLocksAgainThroughTheConstructor()
	{
		BaseItem item = new BaseItem("7", "Dress", BaseItem.CurrencyType.Default, 0f, true);
		Assert.True(item.isLocked);
		item.isLocked = false;
		Assert.False(new BaseItem("7", "Dress", BaseItem.CurrencyType.Default, 0f, true).isLocked);
		Assert.True(new BaseItem("7", "Shoes", BaseItem.CurrencyType.Default, 0f, true).isLocked);
	}

	[Fact]
	public void TheStoreUnlocksEverythingOnlyWhenPaidAndACategoryByItsVideo()
	{
		Assert.Contains("Billing: everything not paid", Do("push StorePanel", "click Buy"));
		Assert.True(GameManager.Instance.dressesDictionary["5"].isLocked);
		Assert.False(InAppPurchases.Instance.EverythingUnlocked);

		Billing.AnswerPaidForTest(true);
		Do("push StorePanel", "click Buy");
		Assert.Equal(GameState.StoreCongratzPopup, State);
		GameManager game = GameManager.Instance;
		Assert.All(new[] { game.dressesDictionary, game.hairsDictionary, game.shoesDictionary, game.glassesDictionary,
			game.necklessDictionary, game.handBagsDictionary, game.charactersDictionary }.SelectMany(d => d.Values), item => Assert.False(item.isLocked));
		Do("wait 6", "push StorePanel");
		Assert.False(Get<UIButton>("Buy").isEnabled);
		Assert.Equal("BuyButtonGreyed", Get<UITexture>("Buy").mainTexture.name);

		Assert.Contains("Ads: rewarded video played to its end", Do("click Category2"));
		Assert.Equal("Eggs Category", Get<UILabel>("ImageName").text);
		Do("wait 6", "push StorePanel");
		Assert.False(Get<UIButton>("Category2").isEnabled);
		Assert.Equal("WatchButtonGreyed", Get<UITexture>("Category2").mainTexture.name);
		Assert.True(Get<UIButton>("Category1").isEnabled);
	}
}
