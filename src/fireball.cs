using UnityEngine;

public class fireball : MonoBehaviour {
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
 
	void Update ()
    {
		Vector2 view = Camera.main.WorldToScreenPoint(transform.position);
		// Only the bottom edge is checked; a fireball leaving sideways stays alive.
		if (view.y < 0)
        {
			Destroy(gameObject);
		}
	}
}
