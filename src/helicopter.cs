/*
 * Flies a helicopter that drops a parachute prefab at its position on a fixed schedule, and jumps
 * back to a start point once it passes the left screen edge.
 */
using UnityEngine;

public class helicopter : MonoBehaviour {
    public float time ;
	public float reapeatRate;
	public GameObject parachute_pref;
	// Use this for initialization
	void Start () 
    {
        // The first drop comes after time seconds, then one every reapeatRate seconds.
        InvokeRepeating("parachute_inst", time, reapeatRate);
	}
	
	// Update is called once per frame
	void Update () 
    {
        
		gameObject.transform.Translate(new Vector2( 3.5f * Time.deltaTime,0));
        Vector2 view = Camera.main.WorldToScreenPoint(transform.position);
        if (view.x < 0)
        {
                 gameObject.transform.position = new Vector2(18.8224f, 5.635284f);
          }
    }
		
	

	void parachute_inst()
	{
		Instantiate(parachute_pref,transform.position,Quaternion.identity);
	}

	

}
