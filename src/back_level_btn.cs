/*
 * Watches the first touch each frame; when it begins over this GUITexture, it stores 1 under
 * "level_back" and loads MainMenu, where HOME stores 0 instead.
 */
using UnityEngine;

public class back_level_btn : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.touchCount > 0)
        {
            if (guiTexture.HitTest(Input.GetTouch(0).position))
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    PlayerPrefs.SetInt("level_back", 1);
                    Application.LoadLevel("MainMenu"); 
                }
               
            }
        }
	}
}
