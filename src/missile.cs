/*
 * Moves a missile along its local x at 10 units per second. On its first collision it sends the
 * object named helicopter back to the same start point helicopter.cs wraps to, spawns fire, cloud,
 * fireball and blast effects, and removes itself.
 */
using UnityEngine;

public class missile : MonoBehaviour {
	public GameObject fire;
    public GameObject clouds;
    public GameObject fireball;
    public GameObject blast;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        gameObject.transform.Translate(new Vector2 (10f * Time.deltaTime,0));
	}

  void OnCollisionEnter2D(Collision2D col)
	{
        GameObject helicopter = GameObject.Find("helicopter");
        helicopter.gameObject.transform.position = new Vector2(18.8224f, 5.635284f);
		Instantiate(fire,transform.position,Quaternion.identity);
        Instantiate(clouds, transform.position, Quaternion.identity);
        Instantiate(fireball, transform.position, Quaternion.identity);
        Instantiate(blast);
		Destroy(this.gameObject);
	}
	
}
