using UnityEngine;

/// <summary>
/// The aiming pointer: while its trigger touches an enemy's collider, healthBar's fire button hits
/// that enemy.
/// </summary>
public class shotPointer : MonoBehaviour {
	public static bool isStay;
	public static GameObject enemy;
	
	void OnTriggerStay2D(Collider2D col)
	{
		isStay = true;
		enemy = col.gameObject;
	}
	
	void OnTriggerExit2D(Collider2D col)
	{
		isStay = false;
		enemy = null;
	}
}
