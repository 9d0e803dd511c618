using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class SpaTests : Play
{
	UIProgressBar bar;

	void EnterSpa(string character)
	{
		Do("click Play", "click " + character);
		bar = Get<UIProgressBar>("ProgressBar");
	}

	/// <summary>
	/// Once the bar of the step before is cleared, holds the tool on the tag until its step is done:
	/// the bar is full, the tool greyed and the next tool can be grabbed.
	/// </summary>
	void Step(string tool, string tag, string icon, string next, int drags = 1)
	{
		Do("wait 1", "press " + tool);
		for (int i = 0; i < drags; i++)
		{
			Do("drag " + tool + " " + tag + " 400");
		}
		Do("release " + tool);
		Assert.True(bar.value > 0.98f, tool);
		Assert.Equal(Color.gray, Get<UITexture>(icon).color);
		Assert.True(Get<BoxCollider>(next).enabled, next);
	}

	[Fact]
	public void AnUnlockedCharacterOpensTheSpaAndALockedOneTheWatchVideoPopup()
	{
		EnterSpa("0");
		Assert.Equal(GameState.SpaScene, State);
		Assert.True(Shown("Character0"));
		Assert.True(Shown("HairDirt0"));
		Assert.False(Shown("Character1"));

		Do("push SelectionScene", "click 1");
		Assert.Equal(GameState.WatchVideoPopup, State);
		Assert.Equal("Character", InAppPurchases.Instance.itemToUnlockText);
		Assert.Equal("Character2", InAppPurchases.Instance.itemToUnlock.itemName);
	}

	[Fact]
	public void TheSpaRoundRunsEveryToolInOrderToTheDressup()
	{
		EnterSpa("0");
		Step("Shower", "Dirt", "ShowerHead", "Soap");
		Step("Soap", "SoapFoam", "SoapBar", "Shampoo");
		Do("press Shampoo", "drag Shampoo HairDirt", "wait 3");
		Assert.Equal(Color.gray, Get<UITexture>("ShampooBottle").color);
		Do("wait 1", "press ShampooDrop", "drag ShampooDrop HairDirt 400");
		Assert.True(bar.value > 0.98f);
		Assert.False(Shown("ShampooDrop"));
		Assert.True(Get<BoxCollider>("Shower").enabled);
		Step("Shower", "Dirt", "ShowerHead", "Towel");
		Step("Towel", "Dirt", "TowelCloth", "Popper");
		Step("Popper", "Pimple", "PopperTip", "LeftSlice", 4);
		Do("press LeftSlice", "drag LeftSlice LeftEye", "press RightSlice", "drag RightSlice RightEye");
		Assert.Equal(1f, bar.value);
		Assert.False(Shown("Next"));
		Do("wait 3");
		Assert.Equal(Color.gray, Get<UITexture>("Fruit").color);
		Do("click Next");
		Assert.Equal(GameState.DressupScreen, State);
	}

	[Fact]
	public void TheShowersSecondPassComesOnlyAfterTheFirst()
	{
		EnterSpa("0");
		Do("press Shower", "drag Shower Dirt 100");
		Assert.True(Get<UITexture>("Drop1").alpha > 0.25f);
		Assert.Equal(1f, Get<UITexture>("Drop3").alpha);
		Do("drag Shower Dirt 400", "release Shower");
		Assert.Equal(1f, Get<UITexture>("Drop3").alpha);
		Assert.Throws<System.InvalidOperationException>(() => Do("drag Shower Dirt"));
		Assert.Equal(0, GameManager.Instance.showerCounter);
		Do("wait 5");
		Assert.Equal(1, GameManager.Instance.showerCounter);
	}

	[Fact]
	public void AToolDraggedWithoutBeingHeldDoesNothing()
	{
		EnterSpa("0");
		Assert.DoesNotContain("Sound:", Do("drag Shower Dirt 50"));
		Assert.Equal(0f, Get<UITexture>("Drop1").alpha);
		Assert.Equal(0f, bar.value);
	}

	[Fact]
	public void TheSpaCountersStartFromZeroOnEveryEntry()
	{
		GameManager.Instance.showerCounter = 1;
		GameManager.Instance.pimpleCounter = 3;
		GameManager.Instance.fruitsCounter = 1;
		EnterSpa("0");
		Assert.Equal(0, GameManager.Instance.showerCounter);
		Assert.Equal(0, GameManager.Instance.pimpleCounter);
		Assert.Equal(0, GameManager.Instance.fruitsCounter);
	}

	[Fact]
	public void AToolLoopSoundStopsWhenItsStepEnds()
	{
		EnterSpa("0");
		AudioSource loop = SoundManager.Instance.inGameLoopAudioSource;
		Do("press Shower", "drag Shower Dirt 10");
		Assert.True(loop.isPlaying);
		Do("drag Shower Dirt 400");
		Assert.False(loop.isPlaying);
	}

	/// <summary>
	/// Each tool with a loop is let go while it is still over its area, then used to the end.
	/// </summary>
	[Fact]
	public void AToolLoopSoundStopsWhenTheToolIsLetGoOverItsArea()
	{
		EnterSpa("0");
		Step("Shower", "Dirt", "ShowerHead", "Soap");
		LetGoOver("Soap", "SoapBar", "SoapFoam");
		Step("Soap", "SoapFoam", "SoapBar", "Shampoo");
		Do("press Shampoo", "drag Shampoo HairDirt", "wait 3");
		LetGoOver("ShampooDrop", "ShampooDrop", "HairDirt");
		Do("press ShampooDrop", "drag ShampooDrop HairDirt 400");
		Step("Shower", "Dirt", "ShowerHead", "Towel");
		LetGoOver("Towel", "TowelCloth", "Dirt");
	}

	void LetGoOver(string tool, string icon, string tag)
	{
		AudioSource loop = SoundManager.Instance.inGameLoopAudioSource;
		Do("wait 1", "press " + tool);
		host.Find(icon).SendMessage("OnTriggerEnter", GameObject.FindGameObjectsWithTag(tag)[0].GetComponent<Collider>());
		Assert.True(loop.isPlaying, tool);
		Do("release " + tool);
		Assert.False(loop.isPlaying, tool);
	}
}
