using UnityEngine;

public class paragliding : MonoBehaviour {
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Destroy is called every frame; the object goes about 2 seconds after its first Update.
        gameObject.rigidbody2D.drag = -10;
		Destroy(gameObject,2);
	}
}
