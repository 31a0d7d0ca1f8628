using UnityEngine;

public class back_animation1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () 
    {
        gameObject.transform.Translate(-1 * Time.deltaTime,0,0);
        // Once the world x passes this threshold, the sprite wraps back to its fixed start
        // position.
        if (gameObject.transform.position.x < -10.08955)
        {
            gameObject.transform.position = new Vector2(14.26738f ,6.709845f);
        }
	}
}
