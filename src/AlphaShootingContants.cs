using UnityEngine;

/// <summary>
/// Shared state of the shooting mini-game. These are statics, so they outlive a scene load.
/// </summary>
public class AlphaShootingContants
{
	public static int level = 1;
	public static int Score;
	// Rounds left in the magazine; a full one holds 12.
	public static int Reload = 12;
	// 5 is the full bar, and 1 ends the run.
	public static int playerHealth = 5;
	
	// Hits taken by the enemies of each tag: enemyHealth for tag "1", enemyHealth2 for "2" and so on.
	public static int enemyHealth;
	public static int enemyHealth2;
	public static int enemyHealth3;
	public static int enemyHealth4;
	public static int enemyHealth5;
	public static int enemyHealth6;
	public static int enemyHealth7;
}
