/*
 * When the first touch begins over this GUITexture, gameplay starts: gun, pointer, enemy spawner
 * and HUD turn on and the level picker hides.
 */
using UnityEngine;


public class levelUnLoacked : MonoBehaviour {
	public GameObject levels;
	public GameObject gun;
    public GameObject pointer;
    public GameObject enemiesSpawn;
    public GameObject hud;
	public int level_btn;
	// Use this for initialization
	void Start () 
    {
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
                    gun.SetActive(true);
                    pointer.SetActive(true);
                    enemiesSpawn.SetActive(true);
                    hud.SetActive(true);
                    levels.SetActive(false);
                    // The button's level number goes into a shared static that other scripts read.
                    AlphaShootingContants.level = level_btn;
                }
               
            }
        }
	
	}
}
