using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class MenuTests : Play
{
	[Fact]
	public void TheStartOpensTheMainMenuWithItsMusic()
	{
		Assert.Equal(GameState.MainMenu, State);
		Assert.Contains("Analytics: screen Main Menu", Log);
		Assert.Contains("Sound: menuBGSound", Log);
		Assert.True(Shown("SoundOn"));
		Assert.False(Shown("SoundOff"));
	}

	[Fact]
	public void PlayOpensTheSelectionWithOnlyTheFirstCharacterUnlocked()
	{
		Assert.Contains("Ads: banner shown", Do("click Play"));
		Assert.Equal(GameState.SelectionScene, State);
		Assert.False(host.Find("0").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(host.Find("1").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(host.Find("2").transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void PrivacyPolicyAndDailyBonusOpenAndClose()
	{
		Do("click PrivacyPolicy");
		Assert.Equal(GameState.PrivacyPolicy, State);
		Do("click Ok");
		Assert.Equal(GameState.MainMenu, State);
		Do("click DailyBonus");
		Assert.Equal(GameState.DailyBonusPopup, State);
		Do("click Close");
		Assert.Equal(GameState.MainMenu, State);
		Assert.True(Shown("Play"));
	}

	[Fact]
	public void TheSoundButtonMutesAndUnmutesAlsoAfterAMutedReturnHome()
	{
		Assert.DoesNotContain("Sound: buttonClickSound", Do("click Sound"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Shown("SoundOff"));
		Assert.False(Shown("SoundOn"));
		Assert.Contains("Sound: buttonClickSound", Do("click Sound"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shown("SoundOn"));

		Do("click Sound", "click Play", "click 0", "push FinalPhotoPanel", "click Home");
		Assert.True(Shown("SoundOff"));
		Do("click Sound");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shown("SoundOn"));
		Assert.False(Shown("SoundOff"));
	}

	[Fact]
	public void MoreGamesShowsTheMoreAppsPageFromTheMenuAndThePhoto()
	{
		Assert.Contains("Chartboost: more apps shown at Default", Do("click MoreGames"));
		Do("click Play", "click 0", "push FinalPhotoPanel");
		Assert.Contains("Chartboost: more apps shown at Default", Do("click MoreGames"));
	}

	[Fact]
	public void RateUsFillsTheStarsAndSendsFewStarsToMailAndManyToTheStore()
	{
		Do("click Feedback", "click 2");
		Assert.Equal("FullStar", Get<UITexture>("2").mainTexture.name);
		Assert.Equal("EmptyStar", Get<UITexture>("3").mainTexture.name);
		Assert.Contains("Open URL: mailto:feedback@studio.example?subject=Deficiencies%20in%20", Do("click Rate"));
		Assert.Equal(GameState.MainMenu, State);

		Do("click Feedback", "click 3");
		Assert.Contains("Open URL: market://details?id=" + Constants.GAME_BUNDLE_ID, Do("click Rate"));

		Do("click Feedback");
		Assert.Contains("Analytics: event Feedback, Not Now", Do("click NotNow"));
		Assert.Equal(GameState.MainMenu, State);
	}
}
