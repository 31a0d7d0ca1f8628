using UnityEngine;

public class Home_shooting : MonoBehaviour 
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
		// Set before the load so the flag exists when MainMenu starts.
		PlayerPrefs.SetInt("home",1);
		Application.LoadLevel("MainMenu");
	}
}
