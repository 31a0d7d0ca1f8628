using UnityEngine;

public class HOME : MonoBehaviour 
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
		// Writes 0, where back_level_btn writes 1, before loading the same menu scene.
		PlayerPrefs.SetInt("level_back", 0);
		Application.LoadLevel("MainMenu");
	}
}
