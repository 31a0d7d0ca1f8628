using UnityEngine;

/// <summary>
/// Spawns a copy of the enemy prefab at this object's position every 2 seconds.
/// </summary>
public class respawn_animation : MonoBehaviour {
	
	public GameObject enemy;
	
	// Use this for initialization
	void Start () {
		// The first spawn comes after 1.5 seconds, then one every 2 seconds after that.
		InvokeRepeating("enemy_inst",1.5f,2.0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void enemy_inst(){
		Instantiate(enemy,this.gameObject.transform.position,Quaternion.identity);
	}
}
