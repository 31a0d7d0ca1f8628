/*
 * Drives the menu and game-over screens through Game.Play and Game.Run, which reset the shared
 * statics, load a scene and replay typed commands. Each test then checks which named objects are
 * active, what was printed, the current scene and the PlayerPrefs flags. Parallel runs are
 * disabled because every test shares that static state.
 */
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

	[Fact]
	public void RateOpensTheStorePage()
	{
		// The stub's Application.OpenURL prints the URL after "open ", so the store link shows up
		// in the captured output.
		Assert.Contains("open https://play.google.com/store/apps/details?id=", Game.Play("MainMenu", "click RATENOW"));
	}

	[Fact]
	public void MoreGamesShowsTheAdPageThatTheBackKeyAndPauseReach()
	{
		// The first back key, pressed with no ad page open, must print nothing, since the expected
		// output is matched exactly.
		string printed = Game.Play("MainMenu", "key escape", "click MOREGAMES", "key escape", "pause");
		Assert.Equal("Chartboost more apps shown\nChartboost more apps closed\nChartboost pause True\n", printed);
	}

	[Fact]
	public void BackFromGameOverShowsTheLevelsAndHomeShowsTheMenu()
	{
		Game.Play("GameOverAlphaShooting", "tap 400 240", "wait 0.1");
		Assert.Equal("MainMenu", Engine.scene);
		Assert.True(Game.Shown("stage"));
		Assert.False(Game.Shown("menu"));
		Assert.Equal(0, PlayerPrefs.GetInt("level_back"));

		Game.Play("main", "click HOME", "wait 0.1");
		Assert.Equal("MainMenu", Engine.scene);
		Assert.True(Game.Shown("menu"));
		Assert.False(Game.Shown("stage"));
	}

	[Fact]
	public void HomeWinsOverLevelBackAndBothFlagsAreCleared()
	{
		Game.Play("GameOverAlphaShooting");
		PlayerPrefs.SetInt("level_back", 1);
		Game.Run("click Home_shooting", "wait 0.1");
		Assert.True(Game.Shown("menu"));
		Assert.False(Game.Shown("stage"));
		Assert.Equal(0, PlayerPrefs.GetInt("level_back"));
		Assert.Equal(0, PlayerPrefs.GetInt("home"));
	}

	[Fact]
	public void MuteSilencesAndSwapsTheButton()
	{
		Game.Play("MainMenu", "tap 50 430");
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Game.Shown("soundon"));
		Assert.True(Game.Shown("soundoff"));
	}

	[Fact]
	public void SavedLevelOpensItsButtonsAndALevelButtonStartsTheGame()
	{
		Game.Play("MainMenu");
		PlayerPrefs.SetInt("alphaShootingLevel", 3);
		Game.Run("click PLAY", "wait 0.1");
		Assert.True(Game.Shown("levelUnLoacked3"));
		Assert.False(Game.Shown("levelLocked3"));
		Assert.True(Game.Shown("levelLocked4"));
		Assert.False(Game.Shown("levelUnLoacked4"));

		// 410 360 is the third button of the top row, the same spot ShootingTests.StartLevel
		// computes for level 3.
		Game.Run("tap 410 360", "wait 0.1");
		Assert.Equal(3, AlphaShootingContants.level);
		Assert.False(Game.Shown("stage"));
		foreach (string name in new[] { "Gun", "pointer", "enemiesSpawn", "hud", "TouchAnywher" })
			Assert.True(Game.Shown(name));
	}

	[Fact]
	public void ATouchBesideTheLevelButtonsStartsNothing()
	{
		// 215 360 lies between the first two columns (150 and 280), and 150 315 lies between the
		// first two rows (360 and 270), so neither tap hits a button.
		Game.Play("MainMenu", "click PLAY", "tap 215 360", "tap 150 315", "wait 0.1");
		Assert.True(Game.Shown("stage"));
		Assert.False(Game.Shown("Gun"));
	}
}
