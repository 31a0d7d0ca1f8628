using UnityEngine;

public class LEADERBOARD : MonoBehaviour 
{
	public GameObject Menu;
	public GameObject leaderboard;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	/// <summary>
	/// Hides the menu and shows the leaderboard; CLOSE.OnClick undoes this.
	/// </summary>
	void OnClick()
	{
		Menu.SetActive(false);
		leaderboard.SetActive(true);
	}
}
