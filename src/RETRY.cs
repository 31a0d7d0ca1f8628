using UnityEngine;

public class RETRY : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
	void OnClick()
	{
        // The retry flag is written before the scene loads; only the catch count toward the next
        // level is reset, and level itself is kept.
        PlayerPrefs.SetInt("retry_gameOver", 1);
		Application.LoadLevel("main");
	    Destroy(GameObject.FindGameObjectWithTag("ads"));
        ship.level_counter = 0;
	}
}
