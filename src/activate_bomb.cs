using UnityEngine;

public class activate_bomb : MonoBehaviour {
	public GameObject missile_pref;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hiding this object first means no further trigger callbacks, so only one missile spawns per
	/// pass.
	/// </summary>
	void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.name == "helicopter") 
		{
			this.gameObject.SetActive(false);
			Instantiate(missile_pref);
		}
	}
}
