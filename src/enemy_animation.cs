using UnityEngine;

public class enemy_animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The drag is set again on every frame, which overrides any value set on the prefab.
		gameObject.rigidbody2D.drag = 15;
		// Enemies are removed once they fall below y 2.3 in world units.
		if (gameObject.transform.position.y < 2.3) {
			Destroy(gameObject);
				}

}
}
