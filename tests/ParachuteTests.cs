using UnityEngine;
using Xunit;

public class ParachuteTests
{
	[Fact]
	public void RetryStartsWithNoScoreAndNoDamage()
	{
		Game.Play("main", "wait 0.1");
		ship.count = 3;
		ship.level_counter = 7;
		destroyer_parachute.counter_health = 2;
		Game.Run("click RETRY", "wait 0.5");
		Assert.Equal("main", Engine.scene);
		Assert.Contains("Score: 0", GUI.drawn);
		Assert.True(Game.Shown("health_bar_full"));
		Assert.False(Game.Shown("health_bar_2"));
		Assert.Equal(0, ship.level_counter);
	}
}
