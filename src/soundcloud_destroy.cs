using UnityEngine;

public class soundcloud_destroy : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Destroy is repeated each frame; the object goes about 2 seconds after its first Update.
		Destroy(gameObject,2);
	}
}
