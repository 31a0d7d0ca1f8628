using UnityEngine;

public class gun : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	
	void Update () {

		// Only x follows the touch, so the gun keeps its own height. touchPosition stays at zero
		// until the first touch.
		gameObject.transform.position = new Vector2(TouchAnywher.touchPosition.x,gameObject.transform.position.y);



}
}
