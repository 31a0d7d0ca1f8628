/*
 * Starts shooting levels from the level select and checks waves, enemies, firing, reloading,
 * health and game over. The tap constants hit the aim point and the fire, reload and sound-toggle
 * controls. Kill destroys one object by tag and then waits, and Count counts the active objects
 * with a tag. Tests read and set the game's static fields directly.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShootingTests
{
	const string Aim = "tap 112 200", Fire = "tap 740 100", Reload = "tap 60 100", Toggle = "tap 750 440";

	/// <summary>Starts the level from the level select, with it saved so that its button is open.</summary>
	static void StartLevel(int level)
	{
		Game.Play("MainMenu", "click PLAY");
		if (level > 1)
			PlayerPrefs.SetInt("alphaShootingLevel", level);
		// Buttons sit in five columns 130 apart starting at x 150, and in rows 90 apart starting
		// at y 360. For level 7, (6 % 5, 6 / 5) = (1, 1), so the tap lands at 280 270.
		Game.Run("wait 0.1", "tap " + (150 + 130 * ((level - 1) % 5)) + " " + (360 - 90 * ((level - 1) / 5)), "wait 0.1");
	}

	static void Kill(string tag)
	{
		Object.Destroy(GameObject.FindWithTag(tag));
		Game.Run("wait 0.1");
	}

	static int Count(string tag) => ((GameObject[])Object.FindObjectsOfType(typeof(GameObject))).Count(o => o.tag == tag);

	[Fact]
	public void WavesRaiseTheStageAndTheLastStageEndsTheGame()
	{
		StartLevel(1);
		Kill("1");
		Kill("1");
		Assert.Equal(1, AlphaShootingContants.level);
		// The third tag 1 kill clears level 1's wave, which must raise the stage to 2 and bring
		// one tag 7 enemy.
		Kill("1");
		Assert.Equal(2, AlphaShootingContants.level);
		Assert.True(Game.Shown("LevelUp(Clone)"));
		Assert.Equal(1, Count("7"));

		// Setting the static level to 21 must save it, send no tag 7 enemy and show one
		// congratulation, followed by the menu after 5 seconds.
		AlphaShootingContants.level = 21;
		Game.Run("wait 0.1");
		Assert.Equal(21, PlayerPrefs.GetInt("alphaShootingLevel"));
		Assert.Equal(0, Count("7"));
		Assert.Single((GameObject[])Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "cong(Clone)");
		Assert.True(Game.Shown("LevelUp(Clone)"));
		Game.Run("wait 5");
		Assert.True(Game.Shown("menu"));
		Assert.False(Game.Shown("cong(Clone)"));
	}

	[Fact]
	public void AWaveWaitsForItsGateTagOnly()
	{
		StartLevel(4);
		// Killing the tag 2 enemy brings no replacement while the tag 4 one lives; killing that
		// one brings one of each.
		Kill("2");
		Assert.Equal(0, Count("2"));
		Assert.Equal(1, Count("4"));
		Kill("4");
		Assert.Equal(1, Count("2"));
		Assert.Equal(1, Count("4"));
	}

	[Fact]
	public void LateStagesSendTheNextWaveOnlyOnceTheGateTagsAreGone()
	{
		foreach (int level in new[] { 11, 16, 17, 19, 20 })
		{
			StartLevel(level);
			Game.Run("wait 0.5");
			Assert.Equal(1, Count("1"));
			foreach (GameObject enemy in (GameObject[])Object.FindObjectsOfType(typeof(GameObject)))
				if (enemy.name == "enemy")
					Object.Destroy(enemy);
			Game.Run("wait 0.1");
			Assert.Equal(1, Count("1"));
		}
	}

	[Fact]
	public void AnEnemyKilledInCoverFiresNoMore()
	{
		foreach (string tag in new[] { "4", "5", "6", "7" })
		{
			StartLevel(2);
			GameObject stageEnemy = GameObject.FindWithTag("7");
			GameObject enemy = stageEnemy;
			if (tag != "7")
			{
				stageEnemy.GetComponent<Enemy7>().enabled = false;
				SlotsEnemies spawner = GameObject.Find("enemiesSpawn").GetComponent<SlotsEnemies>();
				// For tags 4 to 6 the stage's own tag 7 enemy is disabled, and a spawner prefab is
				// copied instead, read by reflection from the field named enemy plus the tag.
				enemy = (GameObject)Object.Instantiate((GameObject)typeof(SlotsEnemies).GetField("enemy" + tag).GetValue(spawner));
			}
			Animator animator = enemy.GetComponent<Animator>();
			// Waits up to 300 steps of 0.1 s, 30 seconds in all, until the animator has a hide or
			// shoot parameter.
			for (int i = 0; i < 300 && !animator.parameters.ContainsKey("hide") && !animator.parameters.ContainsKey("shoot"); i++)
				Game.Run("wait 0.1");
			// Setting every one of these health slots to 2 must make the enemy die within 3
			// seconds without the player losing health.
			AlphaShootingContants.enemyHealth4 = AlphaShootingContants.enemyHealth5 = AlphaShootingContants.enemyHealth6 = AlphaShootingContants.enemyHealth7 = 2;
			Game.Run("wait 3");
			Assert.True(animator.parameters.ContainsKey("die"));
			Assert.Equal(5, AlphaShootingContants.playerHealth);
		}
	}

	[Fact]
	public void EnemiesWalkTakeCoverFireAndDie()
	{
		StartLevel(2);
		GameObject enemy = GameObject.FindWithTag("7");
		Vector3 start = enemy.transform.position;
		Game.Run("wait 1");
		Assert.True(enemy.transform.position.x > start.x && enemy.transform.position.y < start.y);
		Assert.True(enemy.transform.localScale.x > 0.2f);
		// 13 seconds are enough for the tag 7 enemy to hide and fire once, taking the player from
		// 5 to 4.
		string printed = Game.Run("wait 13");
		Assert.Equal(true, enemy.GetComponent<Animator>().parameters["hide"]);
		Assert.Equal(4, AlphaShootingContants.playerHealth);
		Assert.Contains("sound fireEnemy\nsound playerHealthDown\n", printed);

		AlphaShootingContants.enemyHealth7 = 2;
		Game.Run("wait 0.1");
		Assert.True(enemy.GetComponent<Animator>().parameters.ContainsKey("die"));
		Assert.False(enemy.GetComponent<Enemy7>().enabled);
	}

	[Fact]
	public void TwoHitsOnTheAimedEnemyScoreAndRemoveIt()
	{
		StartLevel(1);
		GameObject enemy = GameObject.FindWithTag("1");
		Game.Run(Aim, Fire);
		// One shot uses one of the 12 rounds and halves the health bar's x scale.
		Assert.Equal(11, AlphaShootingContants.Reload);
		Assert.Equal(0.5f, enemy.GetComponent<EnemyHealthBar>().healthbar.transform.localScale.x);
		Assert.Contains("sound scream", Game.Run(Fire));
		Assert.Equal(50, AlphaShootingContants.Score);
		Assert.Contains("Score:\t50", GUI.drawn);
		// After the second hit the collider is off at once, but the enemy object lasts somewhere
		// between 1.4 and 1.6 seconds.
		Assert.False(enemy.GetComponent<PolygonCollider2D>().enabled);
		Game.Run("wait 1.4");
		Assert.True(enemy);
		Game.Run("wait 0.2");
		Assert.False(enemy);
	}

	[Fact]
	public void FireWithAnEmptyMagazineDoesNothing()
	{
		StartLevel(1);
		AlphaShootingContants.Reload = 0;
		string printed = Game.Run(Aim, Fire);
		Assert.Equal(0, AlphaShootingContants.Reload);
		Assert.Equal(0, AlphaShootingContants.enemyHealth);
		Assert.DoesNotContain("sound hud", printed);
	}

	[Fact]
	public void ReloadRefillsAndTheLastRoundCallsForIt()
	{
		StartLevel(1);
		AlphaShootingContants.Reload = 2;
		// Firing with 2 rounds leaves 1, drawn as one bullet, and must print the reload call
		// exactly once.
		Assert.Single(Game.Run(Fire, "wait 0.5").Split('\n'), "sound reloadvocal");
		Assert.Single(GUI.drawn, "bullet");
		string printed = Game.Run(Reload);
		Assert.Equal(12, AlphaShootingContants.Reload);
		Assert.Equal(12, GUI.drawn.Count(item => item == "bullet"));
		Assert.Contains("sound reloadGun", printed);
		Assert.Equal(true, GameObject.Find("Gun").GetComponent<Animator>().parameters["reload"]);
	}

	[Fact]
	public void HealthShowsOnTheBarAndHealthOneEndsTheRun()
	{
		StartLevel(1);
		healthBar hud = GameObject.Find("hud").GetComponent<healthBar>();
		AlphaShootingContants.playerHealth = 3;
		Game.Run("wait 0.1");
		Assert.Equal(0.6f, hud.barDisplay);
		AlphaShootingContants.playerHealth = 2;
		Assert.Contains("sound heartbeat", Game.Run("wait 0.1"));

		AlphaShootingContants.Score = 300;
		AlphaShootingContants.playerHealth = 1;
		// Health 1 ends the run: the game over scene loads, the level and score are saved, health
		// goes back to 5, and a Chartboost ad is shown.
		string printed = Game.Run("wait 0.1");
		Assert.Equal("GameOverAlphaShooting", Engine.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("alphaShootingLevel"));
		Assert.Equal(300, PlayerPrefs.GetInt("alphaShootingScore"));
		Assert.Equal(5, AlphaShootingContants.playerHealth);
		Assert.Equal("Chartboost interstitial Default\n", printed);
	}

	[Fact]
	public void GameOverKeepsABetterSavedLevelAndTheNextAdComesFromHeyzap()
	{
		StartLevel(1);
		AlphaShootingContants.playerHealth = 1;
		Game.Run("wait 0.1");
		PlayerPrefs.SetInt("alphaShootingLevel", 5);
		PlayerPrefs.SetInt("alphaShootingScore", 900);
		Game.Run("tap 400 240", "wait 0.1", "tap 410 360", "wait 0.1");
		Assert.Equal(3, AlphaShootingContants.level);
		AlphaShootingContants.Score = 1000;
		AlphaShootingContants.playerHealth = 1;
		// The second game over shows its ad from Heyzap and must leave both saved values as they
		// were set.
		Assert.Equal("Heyzap interstitial Default\n", Game.Run("wait 0.1"));
		Assert.Equal(5, PlayerPrefs.GetInt("alphaShootingLevel"));
		Assert.Equal(900, PlayerPrefs.GetInt("alphaShootingScore"));
	}

	[Fact]
	public void FiveHundredPointsRestoreHealthUpToTheFullBar()
	{
		StartLevel(1);
		healthBar hud = GameObject.Find("hud").GetComponent<healthBar>();
		FieldInfo points = typeof(healthBar).GetField("score_counter", BindingFlags.Instance | BindingFlags.NonPublic);
		// score_counter is private, so it is set to 450 by reflection; one 50-point kill brings it
		// to 500.
		points.SetValue(hud, 450);
		AlphaShootingContants.playerHealth = 4;
		Assert.Contains("sound healthup", Game.Run(Aim, Fire, Fire));
		Assert.Equal(5, AlphaShootingContants.playerHealth);
		Assert.True(Game.Shown("powerup(Clone)"));
		Assert.Equal(0, points.GetValue(hud));

		points.SetValue(hud, 450);
		// The two shots make a second kill, for a score of 100; at full health the counter still
		// goes back to 0 and health stays 5.
		Game.Run("wait 1.6", Fire, Fire);
		Assert.Equal(100, AlphaShootingContants.Score);
		Assert.Equal(5, AlphaShootingContants.playerHealth);
		Assert.Equal(0, points.GetValue(hud));
	}

	[Fact]
	public void SoundTogglePausesAndResumesAllAudio()
	{
		StartLevel(1);
		Game.Run(Toggle);
		Assert.True(AudioListener.pause);
		Game.Run(Toggle);
		Assert.False(AudioListener.pause);
	}
}
