/*
 * Runs the player's catcher. Each parachute it touches adds score and advances counters for a bomb
 * alert every 20 catches, a health refill every 25 in a row and a level up every 50. Fire hits
 * raise the shared damage count, which Update shows as one of three health-bar images. Score,
 * level and damage live in statics shared with destroyer_parachute and RETRY, and OnGUI draws
 * level and score.
 */
using UnityEngine;

public class ship : MonoBehaviour {

public GameObject fireSound;
    public GameObject hud;
    /// <summary>
    /// These statics survive scene loads, so Start clears score and damage only when the
    /// "retry_gameOver" pref that RETRY writes is 1.
    /// </summary>
    public static int count;
    int count_for_bomb ;
    int count_for_danger;
    public static int count_for_lives;
    public GameObject powerup;
    /// <summary>
    /// Catches since the last level up; RETRY also sets it to 0.
    /// </summary>
    public static int level_counter = 0;
    bool damage1 = false ;
    bool damage2 = false;
    bool damage3 = false;

    public GUISkin guiskin;
    public GUITexture health_bar;
    public GameObject health_bar_full, health_bar_1, health_bar_2;
    public GameObject alert;
    public GameObject levelup_anim;
    public GameObject beep;
    public GameObject congrate;
    /// <summary>
    /// Read by destroyer_parachute for drift strength and by Start below for tran_x.
    /// </summary>
    public static int level = 1 ;
    public GameObject fire_ship;
    GameObject temp_fire;

    bool on_fire = false;
   
	// Use this for initialization
	void Start () 
    {
        hud.SetActive(true);
         
        if (PlayerPrefs.GetInt("retry_gameOver") == 1)
        {
            count = 0;
            destroyer_parachute.counter_health = 0;
        }

        // Levels 1-7 get 14.5, 8-10 get 18.5, 11-12 get 20.5 and 13-15 get 23. Above 15 no branch
        // runs, so these statics keep their last value, or 0.3 if none was set.
        if (level <= 7)
        {
            tran_x = 14.5f;
            tran_x_neg = -14.5f;
        }
        else if (level > 7 && level <= 10)
        {
            tran_x = 18.5f;
            tran_x_neg = -18.5f;
        }
        else if (level > 10 && level <= 12)
        {
            tran_x = 20.5f;
            tran_x_neg = -20.5f;
        }
        else if (level > 12 && level <= 15)
        {
            tran_x = 23f;
            tran_x_neg = -23f;
        }
	}
    public static float tran_x = 0.3f;
    public static float tran_x_neg = -0.3f;
	
	// Update is called once per frame
	void Update () {

        // Each damage value from 0 to 3 shows one bar image (none at 3) and sets exactly one
        // damage flag, which addHealthLevel reads to decide the heal. Values above 3 leave the
        // previous state in place.
        if(destroyer_parachute.counter_health == 0)
        {
            health_bar_full.SetActive(true);
            health_bar_1.SetActive(false);
            health_bar_2.SetActive(false);
            damage1 = false;
            damage2 = false;
            damage3 = false;
            
        }
        if(destroyer_parachute.counter_health == 1)
        {
            health_bar_full.SetActive(false);
            health_bar_1.SetActive(true);
            health_bar_2.SetActive(false);

            damage1 = true;
            damage2 = false;
            damage3 = false;
           
        }
        if (destroyer_parachute.counter_health == 2)
        {
            health_bar_full.SetActive(false);
            health_bar_1.SetActive(false);
            health_bar_2.SetActive(true);

            damage2 = true;
            damage1 = false;
            damage3 = false;
            
        }
        if (destroyer_parachute.counter_health == 3)
        {
            health_bar_full.SetActive(false);
            health_bar_1.SetActive(false);
            health_bar_2.SetActive(false);
            damage3 = true;
            damage1 = false;
            damage2 = false;
          
        }
        // The alert appears each time catches since the last alert reach 20, then the count
        // restarts.
        if(count_for_bomb == 20)
        {
            count_for_bomb = 0;
            alert.gameObject.SetActive(true);
            
        }

        // Keeps the ship's fire effect on the ship until its 3-second lifetime ends and the
        // reference compares equal to null.
        if (on_fire && temp_fire != null)
        {
            temp_fire.transform.position = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
        }
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        // Anything not tagged fire counts as a catch, burning parachutes included. Those also take
        // the fire_parachute branch below, so they add both score and damage.
        if (col.gameObject.tag != "fire")
        {
            count++;
            count_for_bomb = count_for_bomb + 1;
            count_for_lives++;
            level_counter++;
            addHealthLevel();
            Instantiate(beep);
            
            Destroy(col.gameObject);
            // Example: the 50th catch since the last level up raises level 3 to 4. Only parachutes
            // spawned afterwards and the next Start see the new level.
            if (level_counter == 50)
            {
                level_counter = 0;
                level++;
                Instantiate(levelup_anim);
                
                level_counter = 0;

            }
        }

        else
        {
            destroyer_parachute.counter_health++;
            // Destroy is deferred to frame end, so the collider's tag can still be read below.
            Destroy(col.gameObject);
            if (col.gameObject.tag == "fire")
            {
                temp_fire = Instantiate(fire_ship, gameObject.transform.position, Quaternion.identity) as GameObject;
                GameObject sound = Instantiate(fireSound) as GameObject;
                Destroy(sound, 3);
                Destroy(temp_fire, 3);
                on_fire = true;  
            }

        }
        if (col.gameObject.tag == "fire_parachute")
        {
            temp_fire = Instantiate(fire_ship, gameObject.transform.position, Quaternion.identity) as GameObject;
            GameObject sound = Instantiate(fireSound) as GameObject;
            on_fire = true;
            destroyer_parachute.counter_health ++;
                Destroy(sound, 3);
                Destroy(temp_fire, 3);
            if (col.gameObject.tag == "smokefire")
            {
                Destroy(col.gameObject);
            }
        }
        
    }

    void OnGUI()
    {
        GUI.skin = guiskin;

        GUI.Label(new Rect(10, 80, 100, 100),"Level: " + level.ToString());
        GUI.Label(new Rect(10, 50, 200, 200), "Score: " + count.ToString());
       
    }

    /// <summary>
    /// Every 25 catches without a water landing, which zeroes count_for_lives, this spawns a
    /// powerup and heals one step: damage 1 becomes 0, 2 becomes 1 and 3 becomes 2. With no damage,
    /// the count just restarts.
    /// </summary>
    void addHealthLevel()
    {
        if(count_for_lives == 25)
        {
            count_for_lives = 0;

            if (damage1)
            {
                Instantiate(powerup);
                destroyer_parachute.counter_health = 0;
            }
            else if (damage2)
            {
                Instantiate(powerup);
                destroyer_parachute.counter_health = 1;
            }
            else if (damage3)
            {
                Instantiate(powerup);
                destroyer_parachute.counter_health = 2;
            }
        }
        
    }

   
}
