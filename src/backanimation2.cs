using UnityEngine;

public class backanimation2 : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Drifts right one world unit per second and wraps to the left past the limit.
        gameObject.transform.Translate(1 * Time.deltaTime, 0, 0);
        if (gameObject.transform.position.x > 10.08955)
        {
            gameObject.transform.position = new Vector2(-10.96487f, 6.21888f);
        }
	}
}
