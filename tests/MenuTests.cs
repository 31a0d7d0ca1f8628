using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void LeaderboardOpensAndCloses()
	{
		Game.Play("MainMenu", "click LEADERBOARD");
		Assert.True(Game.Shown("CLOSE"));
		Assert.False(Game.Shown("menu"));
		Game.Run("click CLOSE");
		Assert.True(Game.Shown("menu"));
		Assert.False(Game.Shown("leaderboard"));
	}
}
