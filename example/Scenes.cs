// The engine's host part: the three scenes, built from the game's scripts with the objects, names,
// tags, prefabs and wiring that the scripts look up. The art is placeholder: nothing is drawn.
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load after the previous scene's objects, coroutines and invokes
/// are cleared.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.Register("MainMenu", MainMenu);
		Engine.Register("GameOverAlphaShooting", GameOverAlphaShooting);
		// The scene named "main" is the parachute game.
		Engine.Register("main", Parachute);
	}

	/// <summary>
	/// The parent is attached before SetActive, and an inactive object or one under an inactive
	/// parent gets no Start, Update or physics from Engine.Frame.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		if (parent)
			made.transform.parent = parent.transform;
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Engine.Prefab takes the object and its children out of the scene, so they get no frames and
	/// serve only as a source for Instantiate.
	/// </summary>
	static GameObject Prefab(string name, float x = 0, float y = 0) => Engine.Prefab(Make(name, x, y));

	/// <summary>
	/// Unlike a Prefab, a sound object stays in the scene.
	/// </summary>
	static GameObject Sound(string name)
	{
		GameObject sound = Make(name, 0, 0);
		sound.AddComponent<AudioSource>();
		return sound;
	}

	/// <summary>
	/// The size is in unscaled units: the stub Collider2D multiplies it by the absolute localScale.
	/// </summary>
	static BoxCollider2D Box(GameObject owner, float width, float height, bool trigger = false)
	{
		BoxCollider2D box = owner.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// Engine.Physics skips kinematic bodies entirely; a non-kinematic one with gravityScale 1
	/// falls at 9.81 units per second squared.
	/// </summary>
	static Rigidbody2D Body(GameObject owner, bool kinematic = false, float gravityScale = 1)
	{
		Rigidbody2D body = owner.AddComponent<Rigidbody2D>();
		body.isKinematic = kinematic;
		body.gravityScale = gravityScale;
		return body;
	}

	/// <summary>A screen button that the scripts hit-test, in pixels from the bottom-left.</summary>
	static void Inset(GameObject owner, float x, float y, float width, float height)
	{
		// The rect's left and bottom edges count as inside and its right and top edges as outside:
		// Inset(owner, 20, 400, 60, 60) answers taps from x 20 up to 80 and y 400 up to 460.
		owner.AddComponent<GUITexture>().pixelInset = new Rect(x, y, width, height);
	}

	/// <summary>The camera shows x -8.3..8.3 and y -2.5..7.5 on the 800 x 480 screen.</summary>
	static void MainCamera()
	{
		GameObject view = Make("Main Camera", 0, 2.5f);
		view.tag = "MainCamera";
		// Half-height 5 over a 480-pixel screen gives 48 pixels per world unit.
		view.AddComponent<Camera>().orthographicSize = 5;
	}

	static void MainMenu()
	{
		MainCamera();
		GameObject menu = Make("menu", 0, 0);
		// Only menu starts active; leaderboard and stage wait to be switched on.
		GameObject leaderboard = Make("leaderboard", 0, 0, null, false);
		GameObject stage = Make("stage", 0, 0, null, false);
		OnLevelBack back = Make("OnLevelBack", 0, 0).AddComponent<OnLevelBack>();
		back.menu = menu;
		back.stage = stage;
		LEADERBOARD board = Make("LEADERBOARD", 0, 0, menu).AddComponent<LEADERBOARD>();
		board.Menu = menu;
		board.leaderboard = leaderboard;
		// PLAY carries the same LEADERBOARD script, wired with stage where the leaderboard button
		// has leaderboard.
		LEADERBOARD play = Make("PLAY", 0, 0, menu).AddComponent<LEADERBOARD>();
		play.Menu = menu;
		play.leaderboard = stage;
		Make("RATENOW", 0, 0, menu).AddComponent<RATENOW>();
		Make("MOREGAMES", 0, 0, menu).AddComponent<MOREGAMES>();
		GameObject soundOn = Make("soundon", 0, 0, menu);
		Inset(soundOn, 20, 400, 60, 60);
		soundOn.AddComponent<soundon>().soundoff = Make("soundoff", 0, 0, menu, false);
		CLOSE close = Make("CLOSE", 0, 0, leaderboard).AddComponent<CLOSE>();
		close.Menu = menu;
		close.leaderboard = leaderboard;

		// The shooting game, hidden until a level button turns it on.
		GameObject gunObject = Make("Gun", 0, -1.8f, null, false);
		gunObject.AddComponent<gun>();
		gunObject.AddComponent<Animator>();
		GameObject pointer = Make("pointer", 0, 0.5f, gunObject);
		pointer.AddComponent<shotPointer>();
		// The pointer needs the body, because Engine.Physics only pairs colliders where at least
		// one side has a Rigidbody2D; kinematic keeps it from falling.
		Box(pointer, 0.3f, 0.3f, true);
		Body(pointer, true);

		// All seven enemies share this one fire prefab and this one blood prefab.
		GameObject fire = Prefab("enemyFire"), blood = Prefab("blood");
		SlotsEnemies slots = Make("enemiesSpawn", 0, 0, null, false).AddComponent<SlotsEnemies>();
		// Enemy returns prefabs, so the slots hold originals that are outside the scene.
		slots.enemy1 = Enemy(1, -6f, 0.5f, fire, blood);
		slots.enemy2 = Enemy(2, -1.5f, 0.5f, fire, blood);
		slots.enemy3 = Enemy(3, 6f, 0.5f, fire, blood);
		slots.enemy4 = Enemy(4, 3.5f, 1.313173f, fire, blood);
		slots.enemy5 = Enemy(5, -3.080217f, 1.288651f, fire, blood);
		slots.enemy6 = Enemy(6, -3.822841f, 1.260088f, fire, blood);
		slots.enemy7 = Enemy(7, -2.628724f, 1.210334f, fire, blood);
		slots.LevelUp = Prefab("LevelUp");
		slots.cong = Prefab("cong");

		GameObject hud = Make("hud", 0, 0, null, false);
		hud.AddComponent<AudioSource>();
		healthBar bar = hud.AddComponent<healthBar>();
		bar.fire = new GUIStyle();
		bar.reload = new GUIStyle();
		bar.sound = new GUIStyle();
		bar.bullet = new Texture2D(15, 55) { name = "bullet" };
		bar.reloadGun = Sound("reloadGun");
		bar.healthup = Sound("healthup");
		bar.powerup = Prefab("powerup");
		Make("TouchAnywher", 0, 0, hud).AddComponent<TouchAnywher>();
		// These sounds are only created here, with no reference kept; they stay active in the
		// scene under their names.
		foreach (string name in new[] { "fireEnemy", "playerHealthDown", "scream", "heartbeat", "reloadvocal" })
			Sound(name);

		// Level n's button sits in a grid of 5 x 4: tap 150 + 130 * ((n-1) % 5), 360 - 90 * ((n-1) / 5).
		for (int level = 1; level <= 20; level++)
		{
			// Only level 1's unlocked button starts active. As a worked case, level 7 gets (6 % 5,
			// 6 / 5) = (1, 1), an inset from x 230 to 330 and y 240 to 300, so it is hit by a tap
			// at 280, 270.
			GameObject open = Make("levelUnLoacked" + level, 0, 0, stage, level == 1);
			Inset(open, 100 + (level - 1) % 5 * 130, 330 - (level - 1) / 5 * 90, 100, 60);
			levelUnLoacked button = open.AddComponent<levelUnLoacked>();
			button.levels = stage;
			button.gun = gunObject;
			button.pointer = pointer;
			button.enemiesSpawn = slots.gameObject;
			button.hud = hud;
			button.level_btn = level;
			// Levels 2 to 20 also get a levelLocked object holding that level's unlocked button
			// and number; level 1 has none.
			if (level > 1)
			{
				levelLocked locked = Make("levelLocked" + level, 0, 0, stage).AddComponent<levelLocked>();
				locked.unlocked = open;
				locked.level_cnt = level;
			}
		}
	}

	/// <summary>Enemy n carries tag n; 4 to 7 walk, hide and fire by their own script.</summary>
	static GameObject Enemy(int number, float x, float y, GameObject fire, GameObject blood)
	{
		GameObject enemy = Make("enemy" + number, x, y);
		enemy.tag = number.ToString();
		// The collider's size of 3 by 10 is scaled with the object, giving 1.2 by 4 for enemies 1
		// to 3 and 0.6 by 2 for enemies 4 to 7.
		enemy.transform.localScale = number < 4 ? new Vector3(0.4f, 0.4f, 1) : new Vector3(0.2f, 0.2f, 1);
		enemy.AddComponent<PolygonCollider2D>().size = new Vector2(3, 10);
		enemy.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "enemy" + number };
		enemy.AddComponent<Animator>();
		// Only enemies 4 to 7 get a walker script.
		MonoBehaviour walker = null;
		if (number == 4)
			walker = enemy.AddComponent<Enemy4>();
		if (number == 5)
			walker = enemy.AddComponent<Enemy5>();
		if (number == 6)
			walker = enemy.AddComponent<Enemy6>();
		if (number == 7)
			walker = enemy.AddComponent<Enemy7>();
		if (walker)
		{
			// Wired by field name, as the editor does it: each script has its own fire and splash.
			walker.GetType().GetField("fire").SetValue(walker, fire);
			walker.GetType().GetField("splash").SetValue(walker, blood);
			PolygonCollider2D hide = Make("hide", x, y, enemy).AddComponent<PolygonCollider2D>();
			hide.size = new Vector2(1, 3);
			// A disabled collider is left out of Engine.Physics until something enables it.
			hide.enabled = false;
		}
		enemy.AddComponent<EnemyHealthBar>().healthbar = Make("bar", x, y + 1, enemy);
		// Returning a prefab takes the enemy, its hide and its bar out of the scene together.
		return Engine.Prefab(enemy);
	}

	static void GameOverAlphaShooting()
	{
		MainCamera();
		Make("Home_shooting", 0, 0).AddComponent<Home_shooting>();
		GameObject back = Make("back_level_btn", 0, 0);
		// The back button covers x 300 to 500 and y 200 to 280, so a tap at 400, 240 hits it.
		Inset(back, 300, 200, 200, 80);
		back.AddComponent<back_level_btn>();
	}

	static void Parachute()
	{
		MainCamera();
		Make("TouchAnywher", 0, 0).AddComponent<TouchAnywher>();

		GameObject boat = Make("ship", 0, -0.6f);
		Box(boat, 2, 0.5f);
		boat.AddComponent<gun>();
		ship player = boat.AddComponent<ship>();
		// Only the full health bar starts active; hud, the two lesser bars and alert start hidden.
		player.hud = Make("hud", 0, 0, null, false);
		player.health_bar_full = Make("health_bar_full", 0, 0);
		player.health_bar_1 = Make("health_bar_1", 0, 0, null, false);
		player.health_bar_2 = Make("health_bar_2", 0, 0, null, false);
		player.alert = Make("alert", 0, 0, null, false);
		player.beep = Prefab("beep");
		// A component added to a prefab after Engine.Prefab is still cloned, because Engine.Copy
		// copies the components at the moment Instantiate is called.
		player.beep.AddComponent<soundcloud_destroy>();
		player.levelup_anim = Prefab("levelup_anim");
		player.levelup_anim.AddComponent<paragliding>();
		// With gravityScale 0, copies of levelup_anim move only by the velocity and forces given
		// to them.
		Body(player.levelup_anim, false, 0);
		player.powerup = Prefab("powerup");
		player.fire_ship = Prefab("fire_ship");
		player.fireSound = Prefab("fireSound");

		// The Player tag and a falling body go on the prefab, so every copy the helicopter drops
		// carries both.
		GameObject parachute = Prefab("parachute");
		parachute.tag = "Player";
		Box(parachute, 0.6f, 0.8f);
		Body(parachute);
		destroyer_parachute jumper = parachute.AddComponent<destroyer_parachute>();
		jumper.splash = Prefab("splash");
		jumper.damage_pref = Prefab("damage");
		jumper.parachute_smoke = Prefab("smoke");
		jumper.shark = Prefab("shark");
		jumper.menShout = Prefab("menShout");
		jumper.fireSound = Prefab("fireSound");

		GameObject copter = Make("helicopter", 6, 5.635284f);
		copter.transform.rotation = Quaternion.Euler(0, 180, 0);
		Box(copter, 2, 1);
		Body(copter, true);
		helicopter flight = copter.AddComponent<helicopter>();
		flight.time = 1;
		flight.reapeatRate = 3;
		flight.parachute_pref = parachute;

		// The missile flies right from the left edge, into the helicopter that left the trigger.
		GameObject missilePrefab = Prefab("missile", -8, 5.635284f);
		Box(missilePrefab, 1, 0.4f);
		Body(missilePrefab, false, 0);
		missile rocket = missilePrefab.AddComponent<missile>();
		rocket.fire = Prefab("fire");
		rocket.clouds = Prefab("clouds");
		rocket.blast = Prefab("blast");
		rocket.fireball = Prefab("fireball");
		rocket.fireball.tag = "fire";
		rocket.fireball.AddComponent<fireball>();
		Box(rocket.fireball, 0.5f, 0.5f);
		Body(rocket.fireball);
		// The bomb trigger sits at the helicopter's height, 4 units to the right of the missile's
		// start.
		GameObject bomb = Make("activate_bomb", -2, 5.635284f);
		Box(bomb, 1, 1, true);
		bomb.AddComponent<activate_bomb>().missile_pref = missilePrefab;

		GameObject water = Make("water", 0, -1);
		// The loop makes 17 detectors from x -8 to 8, one unit apart; Water.Start takes its rest
		// height from the first detector it finds, so the row must not be empty.
		for (int x = -8; x <= 8; x++)
		{
			GameObject detector = Make("WaterDetector", x, -1, water);
			Box(detector, 1, 0.2f, true);
			detector.AddComponent<WaterDetector>();
		}
		water.AddComponent<Water>();

		Make("cloud1", 5, 6.709845f).AddComponent<back_animation1>();
		Make("cloud2", -5, 6.21888f).AddComponent<backanimation2>();
		GameObject figure = Prefab("enemy_animation");
		figure.AddComponent<enemy_animation>();
		// The figure's body falls under gravity from wherever a copy is placed.
		Body(figure);
		Make("respawn_animation", -4, 3.5f).AddComponent<respawn_animation>().enemy = figure;
		Make("RETRY", 0, 0).AddComponent<RETRY>();
		Make("HOME", 0, 0).AddComponent<HOME>();
		Make("ads", 0, 0).tag = "ads";
	}
}
