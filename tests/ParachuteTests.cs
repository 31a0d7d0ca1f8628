/*
 * Plays the main scene and checks the parachute game: helicopter drops, catches by the boat, water
 * landings, fireballs, the health bar and the level. Make and Drop place a prefab copy at an exact
 * point, and a short wait lets the scene react. Tests set the game's static counters directly to
 * reach a threshold in one step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ParachuteTests
{
	/// <summary>
	/// Instantiate returns an Object, so the copy is cast back; its rotation stays identity.
	/// </summary>
	static GameObject Make(GameObject prefab, float x, float y) => (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

	static GameObject Drop(float x, float y) => Make(GameObject.Find("helicopter").GetComponent<helicopter>().parachute_pref, x, y);

	/// <summary>A parachutist dropped onto the boat, which stands at x 0 until a touch moves it.</summary>
	static void Catch()
	{
		Drop(0, -0.4f);
		Game.Run("wait 0.1");
	}

	[Fact]
	public void TheHelicopterDropsParachutistsAndWrapsPastTheLeftEdge()
	{
		Game.Play("main", "wait 1.1");
		GameObject copter = GameObject.Find("helicopter");
		Assert.True(Game.Shown("parachute(Clone)"));
		Assert.True(copter.transform.position.x < 6);
		Game.Run("wait 0.5");
		GameObject figure = GameObject.Find("enemy_animation(Clone)");
		Assert.True(figure);
		// Placed past the left edge at x -8.4, the helicopter must reappear beyond x 18 within one
		// short wait.
		copter.transform.position = new Vector3(-8.4f, 5.6f, 0);
		Game.Run("wait 0.1");
		Assert.True(copter.transform.position.x > 18);
		Game.Run("wait 4");
		Assert.False(figure);
	}

	[Fact]
	public void AParachutistInTheWaterCostsHealthAndSplashes()
	{
		Game.Play("main", "wait 0.1");
		// A nonzero streak is set first, so the test can see the water landing reset it to 0.
		ship.count_for_lives = 7;
		GameObject jumper = Drop(5, 0);
		Game.Run("wait 1.5");
		Assert.False(jumper);
		Assert.Equal(1, destroyer_parachute.counter_health);
		Assert.Equal(0, ship.count_for_lives);
		Assert.True(Game.Shown("splash(Clone)") && Game.Shown("damage(Clone)") && Game.Shown("health_bar_1"));
		Assert.Contains((GameObject[])Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "WaterDetector" && o.transform.position.y != -1);
	}

	[Fact]
	public void OnlyAPlayerParachutistCostsHealthInTheWater()
	{
		Game.Play("main", "wait 0.1");
		GameObject jumper = Drop(5, 0);
		// Retagged as burning, the same landing must leave health untouched.
		jumper.tag = "fire_parachute";
		Game.Run("wait 1.5");
		Assert.False(jumper);
		Assert.Equal(0, destroyer_parachute.counter_health);
	}

	/// <summary>
	/// Returns the x velocity built up during the one second after the jumper's velocity is zeroed,
	/// for a given level and direction value.
	/// </summary>
	static float Drift(int level, int direction)
	{
		Game.Play("main", "wait 0.1");
		ship.level = level;
		GameObject jumper = Drop(0, 7);
		Game.Run("wait 0.1");
		jumper.GetComponent<destroyer_parachute>().direction = direction;
		Game.Run("wait 0.1");
		jumper.rigidbody2D.velocity = new Vector2(0, 0);
		Game.Run("wait 1");
		return jumper.rigidbody2D.velocity.x;
	}

	[Fact]
	public void DriftFollowsTheLevelAndTheDirectionBand()
	{
		float levelOne = Drift(1, 40);
		Assert.True(levelOne > 0);
		// Ratios are compared to three decimals: level 4 doubles level 1's drift, and level 15
		// with direction 60 gives -11 times it.
		Assert.Equal(2, Drift(4, 40) / levelOne, 3);
		Assert.Equal(-11, Drift(15, 60) / levelOne, 3);
		// Direction values 41 and 59 must give no drift, while 40 and 60 do.
		Assert.Equal(0, Drift(15, 41));
		Assert.Equal(0, Drift(15, 59));
	}

	[Fact]
	public void TheBoatFollowsTheTouchAndCatches()
	{
		Game.Play("main", "tap 600 200");
		// The tap at 600 200 must bring the boat to x 4.17, checked to two decimals, so a drop at
		// 4.2 lands on it.
		Assert.Equal(4.17f, GameObject.Find("ship").transform.position.x, 2);
		Drop(4.2f, 0);
		Game.Run("wait 0.1");
		Assert.Equal(1, ship.count);
		Assert.Contains("Score: 1", GUI.drawn);
		Assert.Contains("Level: 1", GUI.drawn);
		Assert.True(Game.Shown("beep(Clone)"));
	}

	[Fact]
	public void DamageShowsOnTheHealthBar()
	{
		Game.Play("main");
		string[] bars = { "health_bar_full", "health_bar_1", "health_bar_2" };
		for (int damage = 0; damage <= 3; damage++)
		{
			destroyer_parachute.counter_health = damage;
			Game.Run("wait 0.1");
			// At damage 3 no bar is shown, since no bar index equals 3.
			for (int bar = 0; bar < bars.Length; bar++)
				Assert.Equal(bar == damage, Game.Shown(bars[bar]));
		}
	}

	[Fact]
	public void A25CatchStreakRestoresOneHealthStep()
	{
		foreach ((int before, int after) in new[] { (1, 0), (2, 1), (3, 2), (0, 0) })
		{
			Game.Play("main", "wait 0.1");
			destroyer_parachute.counter_health = before;
			// 24 plus the catch below makes the 25th; with no damage the value stays 0 and no
			// powerup appears.
			ship.count_for_lives = 24;
			Game.Run("wait 0.1");
			Catch();
			Assert.Equal(after, destroyer_parachute.counter_health);
			Assert.Equal(before > 0, Game.Shown("powerup(Clone)"));
		}
	}

	[Fact]
	public void CatchesShowTheAlertAndRaiseTheLevel()
	{
		Game.Play("main", "wait 0.1");
		for (int catches = 1; catches < 20; catches++)
			Catch();
		Assert.False(Game.Shown("alert"));
		Catch();
		Assert.True(Game.Shown("alert"));
		// 49 plus one catch reaches 50, which must raise the level to 2 and reset the counter.
		ship.level_counter = 49;
		Catch();
		Assert.Equal(2, ship.level);
		Assert.Equal(0, ship.level_counter);
		Assert.True(Game.Shown("levelup_anim(Clone)"));
	}

	[Fact]
	public void TheBombRunSendsTheHelicopterBack()
	{
		Game.Play("main", "wait 3.2");
		Assert.False(Game.Shown("activate_bomb"));
		Assert.True(GameObject.Find("helicopter").transform.position.x > 15);
		Assert.True(Game.Shown("fire(Clone)") && Game.Shown("clouds(Clone)") && Game.Shown("blast(Clone)"));
		Assert.Equal("fire", GameObject.Find("fireball(Clone)").tag);
	}

	[Fact]
	public void AFireballBurnsAParachutistOrTheBoatAndFallsAway()
	{
		Game.Play("main", "wait 0.1");
		GameObject fireball = GameObject.Find("activate_bomb").GetComponent<activate_bomb>().missile_pref.GetComponent<missile>().fireball;
		GameObject jumper = Drop(4, 4);
		GameObject hit = Make(fireball, 4, 4.5f);
		Game.Run("wait 0.1");
		Assert.Equal("fire_parachute", jumper.tag);
		Assert.False(hit);
		jumper.transform.position = new Vector3(0, -0.6f, 0);
		Game.Run("wait 0.1");
		// Moved onto the boat, the burning jumper still counts as a catch, yet it costs one health
		// step.
		Assert.Equal(1, ship.count);
		Assert.Equal(1, destroyer_parachute.counter_health);

		Make(fireball, 0, -0.6f);
		Game.Run("wait 0.1");
		Assert.Equal(2, destroyer_parachute.counter_health);
		Assert.True(Game.Shown("fire_ship(Clone)"));
		GameObject falling = Make(fireball, 5, -2.4f);
		Game.Run("wait 0.2");
		Assert.False(falling);
	}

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

	[Fact]
	public void CloudsWrapAndEffectsRemoveThemselves()
	{
		Game.Play("main", "wait 0.1");
		GameObject left = GameObject.Find("cloud1"), right = GameObject.Find("cloud2");
		// Each cloud is placed just past an edge so one short wait shows the wrap: cloud1 must end
		// beyond x 14 and cloud2 below x -10.
		left.transform.position = new Vector3(-10.08f, 6.7f, 0);
		right.transform.position = new Vector3(10, 6.2f, 0);
		ship boat = GameObject.Find("ship").GetComponent<ship>();
		GameObject beep = Make(boat.beep, 0, 0), glider = Make(boat.levelup_anim, 0, 0);
		Game.Run("wait 0.1");
		Assert.True(left.transform.position.x > 14);
		Assert.True(right.transform.position.x < -10);
		// The effects must outlive 1.9 seconds and be gone by 2.1.
		Game.Run("wait 1.8");
		Assert.True(beep && glider);
		Game.Run("wait 0.2");
		Assert.False(beep || glider);
	}
}
