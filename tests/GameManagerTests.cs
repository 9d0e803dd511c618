using UnityEngine;
using Xunit;

public class GameManagerTests : Play
{
	[Fact]
	public void PauseStopsScaledTimeUntilUnpaused()
	{
		Do("click Play", "click 0", "push DressupScreen", "click 1", "send GameManager PauseGame", "wait 2");
		Assert.True(GameManager.Instance.isPaused);
		Assert.False(Shown("NewLips"));
		Do("send GameManager UnPauseGame", "wait 1");
		Assert.False(GameManager.Instance.isPaused);
		Assert.True(Shown("NewLips"));
	}

	[Fact]
	public void ASecondGameManagerDestroysItself()
	{
		GameManager first = GameManager.Instance;
		GameObject second = new GameObject("GameManager") { tag = "GameManager" };
		second.AddComponent<GameManager>();
		Do("wait 0");
		Assert.True(second == null);
		Assert.Same(first, GameManager.Instance);
		Assert.Single(GameObject.FindGameObjectsWithTag("GameManager"));
	}
}
