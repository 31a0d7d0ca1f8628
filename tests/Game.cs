using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a scene of the example the way a player does, from fresh game state.</summary>
static class Game
{
	static Game() { Scenes.Register(); }

	/// <summary>Resets the statics, loads the scene, runs the typed commands and returns what was printed.</summary>
	public static string Play(string scene, params string[] commands)
	{
		AlphaShootingContants.level = 1;
		AlphaShootingContants.Score = 0;
		AlphaShootingContants.Reload = 12;
		AlphaShootingContants.playerHealth = 5;
		AlphaShootingContants.enemyHealth = AlphaShootingContants.enemyHealth2 = AlphaShootingContants.enemyHealth3 = 0;
		AlphaShootingContants.enemyHealth4 = AlphaShootingContants.enemyHealth5 = AlphaShootingContants.enemyHealth6 = AlphaShootingContants.enemyHealth7 = 0;
		healthBar.LevelCounter = 0;
		shotPointer.isStay = false;
		ship.count = ship.count_for_lives = ship.level_counter = 0;
		ship.level = 1;
		destroyer_parachute.counter_health = 0;
		TouchAnywher.touchPosition = new Vector2(0, 0);
		PlayerPrefs.values.Clear();
		AudioListener.volume = 1;
		AudioListener.pause = false;
		Chartboost.CBBinding.cacheInterstitial("Default");
		Engine.Load(scene);
		return Run(commands);
	}

	/// <summary>Runs more commands in the scene as it is.</summary>
	public static string Run(params string[] commands)
	{
		StringWriter printed = new StringWriter();
		System.Console.SetOut(printed);
		foreach (string command in commands)
			Host.Run(command);
		return printed.ToString();
	}

	public static bool Shown(string name) => GameObject.Find(name);
}
