using UnityEngine;

public class levelLocked : MonoBehaviour {
	public GameObject unlocked;
    public int level_cnt;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Prefs are reread every frame, so the lock opens as soon as the saved count reaches
        // level_cnt.
        healthBar.GetPref();
        if (healthBar.LevelCounter >= level_cnt)
        {
            this.gameObject.SetActive(false);
            unlocked.SetActive(true);
        }
	   
	}
}
