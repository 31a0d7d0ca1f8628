using UnityEngine;

public class OnLevelBack : MonoBehaviour {
	public GameObject menu;
	public GameObject stage;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("level_back") == 1) 
		{
			menu.SetActive(false);
			stage.SetActive(true);
			PlayerPrefs.SetInt("level_back", 0);
		}

		// Runs after the level_back check, so when both flags are set the menu wins.
		if (PlayerPrefs.GetInt ("home") == 1) 
		{
			menu.SetActive(true);
			stage.SetActive(false);
			PlayerPrefs.SetInt("home", 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
