using UnityEngine;

public class RATENOW : MonoBehaviour 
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
		// Opens the game's store page outside the app.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.alphachallenge");
		
	}
}
