/*
 * Drives one falling parachute. Start picks a random drift side and a sideways push strength from
 * the shared ship.level. Update applies that push and removes the parachute when it reaches the
 * water or leaves the screen sideways. A "fire" hit sets it burning, with trailing smoke. A
 * parachute still tagged Player that lands in the water damages the ship through counter_health.
 */
using UnityEngine;

public class destroyer_parachute : MonoBehaviour 
{
    public int direction ;
    public GameObject splash;
    /// <summary>
    /// Shared by every parachute and by ship: 0 means full health, and each landing or fire hit
    /// adds 1; ship hides every bar at 3.
    /// </summary>
    public static int counter_health = 0;
    public GameObject damage_pref;
    public GameObject parachute_smoke;
    GameObject smoke;
    public GameObject shark;
    public GameObject menShout;
    
    private bool on_fire ;

    public GameObject fireSound;

	// Use this for initialization
	void Start () 
    {
        // Drag scales with the time scale in effect when the parachute spawns.
        gameObject.rigidbody2D.drag = 5 * Time.timeScale;
        // The integer Random.Range excludes its upper bound, so this gives 1..99: 1-40 push right,
        // 60-99 push left, and 41-59 (19 values) get no push.
        direction = Random.Range(1, 100);
        if (ship.level == 2)
        {
            add_force_x = 1f; 

            add_force_x_neg = -1f;
        }
        else if (ship.level == 3)
        {
            add_force_x = 1f;
            add_force_x_neg = -1f;
        }
        else if (ship.level == 4)
        {
            add_force_x = 2f;
            add_force_x_neg = -2f;
        }
        else if (ship.level == 5)
        {
            direction = Random.Range(1, 100);
            add_force_x = 3f;

            add_force_x_neg = -3f;
        }
        else if (ship.level == 6)
        {
            direction = Random.Range(1, 100);
            add_force_x = 4f;
            add_force_x_neg = -4f;
        }
        else if (ship.level == 7)
        {
            add_force_x = 5f;
            add_force_x_neg = -5f;
        }
        else if (ship.level == 8)
        {
            add_force_x = 6f;

            add_force_x_neg = -6f;
        }
        else if (ship.level == 9)
        {
            add_force_x = 7f;
        
            add_force_x_neg = -7f;
        }
        else if (ship.level == 10)
        {
            add_force_x =7f;

            add_force_x_neg = -7f;
        }
        else if (ship.level == 11)
        {
            add_force_x = 8f;
            add_force_x_neg = -8f;
            
        }
        else if (ship.level == 12)
        {
            add_force_x = 9f;

            add_force_x_neg = -9f;
        }
        else if (ship.level == 13)
        {
            add_force_x = 10f;

            add_force_x_neg = -10f;
        }
        else if (ship.level == 14)
        {
            add_force_x = 11f;

            add_force_x_neg = -11f;
        }
        else if (ship.level == 15)
        {
            // From level 15 on, some levels use unequal strengths, so drift one way is faster than
            // the other.
            add_force_x = 10f;

            add_force_x_neg = -11f;
        }
        else if (ship.level == 16)
        {
            add_force_x = 11f;

            add_force_x_neg = -11f;
        }
        else if (ship.level == 17)
        {
            add_force_x = 9f;

            add_force_x_neg = -9f;
        }
        else if (ship.level == 18)
        {
            add_force_x = 10f;

            add_force_x_neg = -11f;
        }
        else if (ship.level == 19)
        {
            add_force_x = 10f;

            add_force_x_neg = -11f;
        }
        else if (ship.level == 20)
        {
            add_force_x = 11f;

            add_force_x_neg = -10f;
        }
        
        	
	}
    /// <summary>
    /// Field initializers run before Start despite sitting below it, so levels outside 2-20 keep
    /// this 1/-1 default.
    /// </summary>
    float add_force_x = 1f;
    float add_force_x_neg = -1f;
	
	// Update is called once per frame
	void Update () 
    {

        if (direction <= 40)
        {
            gameObject.rigidbody2D.AddForce(new Vector2(add_force_x, 0f));
            }
        else if (direction >= 60)
        {
            gameObject.rigidbody2D.AddForce(new Vector2(add_force_x_neg, 0f));
        }

        // Falling below y = -1 counts as landing in the water.
        if (transform.position.y < -1f)
        {
           
            Instantiate(splash);
            // A burning parachute has been retagged, so it splashes without hurting the ship.
            if (gameObject.tag == "Player")
            {
                counter_health++;
                // Landing also breaks the ship's run of catches toward the 25 needed for a health
                // refill.
                ship.count_for_lives = 0;
                Instantiate(damage_pref, new Vector3(transform.position.x, -0.5627937f, 0f), Quaternion.identity);
                GameObject temp = Instantiate(shark, new Vector3(transform.position.x, -0.8918f, 0f),Quaternion.identity) as GameObject;
                Destroy(temp, 0.2f);
            }
            // Destroy takes effect at frame end, so the checks below still run this frame.
            Destroy(gameObject);
            
        }
        Vector2 view = Camera.main.WorldToScreenPoint(transform.position);
        // A screen x outside 0..Screen.width means it drifted off either side.
        if (view.x > Screen.width || view.x < 0)
        {
            Destroy(gameObject);
        }

        if (on_fire && smoke != null)
        {
            smoke.transform.position = new Vector2(gameObject.transform.position.x,gameObject.transform.position.y);
            Destroy(smoke, 5);
        }
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "fire")
        {
            smoke = Instantiate(parachute_smoke, gameObject.transform.position, Quaternion.identity) as GameObject;
            GameObject shout = Instantiate(menShout) as GameObject;
            GameObject sound =  Instantiate(fireSound) as GameObject;
            // ship checks this tag to add damage when the burning parachute hits it.
            gameObject.tag = "fire_parachute";
            on_fire = true;
            Destroy(col.gameObject);
            Destroy(shout, 1);
            Destroy(sound, 1);
        }
    }
}
