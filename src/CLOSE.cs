using UnityEngine;

public class CLOSE : MonoBehaviour 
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
	/// Returns from the leaderboard to the menu; LEADERBOARD.OnClick does the reverse.
	/// </summary>
	void OnClick()
	{
		Menu.SetActive(true);
		leaderboard.SetActive(false);
	}
}
