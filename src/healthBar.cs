/*
 * Runs the heads-up display and shooting input for one play scene, sharing game state through
 * static fields of AlphaShootingContants. Each frame, Update turns player health into a bar fill
 * fraction, restores health after enough scoring and plays a heartbeat warning at low health. At
 * health 1 it saves progress, resets health, loads the game-over scene and shows an interstitial
 * ad if one is ready. OnGUI draws the bar, score, level and ammo icons, and handles the fire,
 * reload and sound buttons. Button presses set the shooting and reloading flags, which Update
 * turns into short animation coroutines that clear the flags when they finish.
 */
using UnityEngine;
using System.Collections;
using Chartboost;

public class healthBar : MonoBehaviour
{
	public int scoresend;
	public string fbid;
	public bool sending_data;
	
	public int level;
	
	
	/// <summary>
	/// Fill fraction written by Update from playerHealth and read by OnGUI to set the width of the
	/// clipping group; health 3 gives 0.6, so a 60-pixel bar shows 36 pixels filled.
	/// </summary>
	public float barDisplay;
	// use a value between 0 to 1 to represent the bar of health
	// The Texture2D that is the empty bar background
	public Texture2D emptyTex;
	// The Texture2D that is the full bar
	public Texture2D fullTex;
	public GUISkin guimenu;
	public GUIStyle fire;
	public GUIStyle reload;
	
	public Texture2D bullet;
	
	public GUIStyle play;
	
	public GUIStyle pauseBtn;
	public GUIStyle sound;
	public GUIStyle score;
	
	
	private bool toggleState1;
	private bool toggleState2;
	
	public string serverUrl1 = "http://leaderboard.example/acv2/";
    public string skey = "YOUR_SECRET_KEY";
 
    public string uname = string.Empty;
    public string email = string.Empty;
 
    public string Mission = "Mission Alpha";
    public string playerId = string.Empty;
    /// <summary>
    /// Latch that lets the heartbeat start only the first time health is 2; nothing in this class
    /// sets it back to true.
    /// </summary>
    bool isheartbeat=true;
    //display settings for the bar
    public Vector2 pos = new Vector2(20, 40);
    /// <summary>
    /// Bar size in GUI pixels; the filled part's width is size.x times barDisplay.
    /// </summary>
    public Vector2 size = new Vector2(60, 20);
	
	
	public GameObject pointer;
   
   
	//Declaring targets
	public GameObject[] enemies;
	 
	 //Declaring the animator
	private Animator anim;
	 
	 //Declaring the gun variable
	private int gun;
	 
	 //Declaring static var Level
	public static int LevelCounter = 0;
	/// <summary>
	/// Set by the reload button and cleared by reloadAnimation after one second. Update starts the
	/// coroutine on every frame in which this flag is still true.
	/// </summary>
	private bool reloading;
	/// <summary>
	/// Set by each accepted fire press and cleared by shootingAnimation after 0.2 seconds; Update
	/// starts the coroutine while it is true.
	/// </summary>
	private bool shooting;
	
	private bool isheadShotFail;
    private bool isheadShotFail2;
    private bool isheadShotFail3;
    private bool isheadShotFail4;
    private bool isheadShotFail5;
    private bool isheadShotFail6;
    private bool isheadShotFail7;
	
    public GameObject reloadGun;
	
	/// <summary>
	/// Points earned since the last health restore. It grows by 50 per kill and is set back to 0
	/// when Update restores health.
	/// </summary>
	int score_counter;
	public GameObject healthup;
	public GameObject powerup;

    bool isPause;
    bool isPlay;

    void Start()
    {
        isPlay = true;
    }
	
	/// <summary>
	/// Order matters: the health restore runs before the bar mapping and the game-over check, so a
	/// restore in this frame is already shown in the bar. Animation coroutines requested by OnGUI
	/// start last.
	/// </summary>
	void Update ()
    {
		// Health is restored only when score_counter equals exactly 500, and it goes up in steps
		// of 50, so ten scoring hits trigger it. Health stays within the full bar of 5.
		if(score_counter == 500 && AlphaShootingContants.playerHealth <= 6){
			// Mathf.Min keeps health within the full bar: health 3 becomes 4, and health 5 stays
			// 5.
			AlphaShootingContants.playerHealth = Mathf.Min(AlphaShootingContants.playerHealth + 1, 5);
			
			healthup.GetComponent<AudioSource>().Play();
			// Any heartbeat that is playing stops once health goes up. Because isheartbeat stays
			// false, the heartbeat does not start again the next time health is 2.
			GameObject.Find("heartbeat").GetComponent<AudioSource>().Stop();
			// Spawns the powerup object at a fixed world position as a visual cue for the restore.
			Instantiate(powerup, new Vector3(-5f, 3.6f, -1), Quaternion.identity);
			// Resetting to 0 keeps the exact test against 500 reachable; without it the counter
			// would pass 500 and never restore health again.
			score_counter = 0;
		}
		if(AlphaShootingContants.playerHealth==2 && isheartbeat){
			GameObject.Find("heartbeat").GetComponent<AudioSource>().Play();
			isheartbeat= false;
		}
		// Each health point is one fifth of the bar. A health value outside 1 to 5 leaves
		// barDisplay at its previous value.
		if(AlphaShootingContants.playerHealth == 5)
		{
			barDisplay = 1.0f;
			
		}
		else if(AlphaShootingContants.playerHealth == 4)
		{
			barDisplay = 0.8f;
			
		}
		else if(AlphaShootingContants.playerHealth == 3)
		{
			barDisplay = 0.6f;
			
		}
		else if(AlphaShootingContants.playerHealth == 2)
		{
			// Just under 0.4, which gives two fifths of the bar at health 2.
			barDisplay = 0.39999998f;
			
		}
		else if(AlphaShootingContants.playerHealth == 1)
		{
			// The heartbeat is stopped here because health 1 leads to game over in this same
			// frame.
			GameObject.Find("heartbeat").GetComponent<AudioSource>().Stop();
			barDisplay = 0.19999999f;
		}
		if(AlphaShootingContants.playerHealth == 1){
			// Level and score are saved only when the current level beats the highest saved one.
			// LevelCounter is then reloaded from the saved key so the static value and the stored
			// value agree.
			if(LevelCounter < AlphaShootingContants.level){
				
					PlayerPrefs.SetInt("alphaShootingLevel",AlphaShootingContants.level);
					PlayerPrefs.SetInt("alphaShootingScore",AlphaShootingContants.Score);
					//Load static variable Level
					LevelCounter = PlayerPrefs.GetInt("alphaShootingLevel");
				}
			// Health must be reset before leaving. Otherwise the static value would still be 1,
			// and the next scene using this component would trigger game over at once.
			AlphaShootingContants.playerHealth = 5;
			Application.LoadLevel("GameOverAlphaShooting");
			// Tries a cached Chartboost interstitial first, then the second ad provider. If
			// neither has an ad ready, none is shown.
			if(Chartboost.CBBinding.hasCachedInterstitial("Default")){
				Chartboost.CBBinding.showInterstitial("Default");
			}
			else if (HZInterstitialAd.isAvailable("Default")) {
				
				HZInterstitialAd.show("Default");
				
			}
		}

		// Update does the starting because OnGUI only sets the flag; the coroutine clears the flag
		// when it ends.
		if(reloading == true){
			StartCoroutine("reloadAnimation");
		}
        if (shooting == true)
        {
            StartCoroutine("shootingAnimation");
        }
	}
	
	
	
	/// <summary>
	/// Static, so other scripts can refresh LevelCounter from saved data without an instance.
	/// PlayerPrefs.GetInt returns 0 when the key has never been saved.
	/// </summary>
	public static void GetPref(){

			//Load static variable Level
			LevelCounter = PlayerPrefs.GetInt("alphaShootingLevel");
	}
	
	
		/// <summary>
		/// Holds the Gun animator's reload bool true for one second, then clears it and the
		/// reloading flag. It needs a scene object named Gun that has an Animator, and it looks
		/// that object up by name on every call.
		/// </summary>
		IEnumerator reloadAnimation(){
		Animator anim = GameObject.Find("Gun").GetComponent<Animator>();
		anim.SetBool("reload", true);
		yield return new WaitForSeconds(1.0f);
		anim.SetBool("reload", false);
		reloading = false;
	}

    /// <summary>
    /// Same pattern as reloadAnimation, with a 0.2-second pulse on the shooting bool of the Gun
    /// animator.
    /// </summary>
    IEnumerator shootingAnimation(){
		Animator anim = GameObject.Find("Gun").GetComponent<Animator>();
		anim.SetBool("shooting", true);
		yield return new WaitForSeconds(0.2f);
		anim.SetBool("shooting", false);
		shooting = false;
	}
	
	/// <summary>
	/// Unity can call OnGUI more than once per frame for layout and repaint. A button returns true
	/// only during the input event that presses it, so every press is handled once.
	/// </summary>
	void OnGUI() {
	 	GUI.skin = guimenu;
			// draw the background:
			GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y));
			// The outer group fixes the bar's position, so the inner rectangles use coordinates
			// local to it.
			GUI.Box(new Rect(0,0, size.x,size.y), emptyTex);
			
			// draw the filled-in part:
			GUI.BeginGroup(new Rect(0, 0, size.x * barDisplay, size.y));
			// The full texture is drawn at full size but clipped by the narrower inner group. With
			// barDisplay at 0.8 and a width of 60, only 48 pixels show.
			GUI.Box(new Rect(0,0, size.x,size.y), fullTex);
			GUI.EndGroup();
			
			// Begin and End calls must pair; this closes the outer group opened for the
			// background.
			GUI.EndGroup();
			
			// Score and level come straight from the shared static values, so changes made
			// elsewhere show on the next GUI pass.
			GUI.Label(new Rect(10,60,100,100), "Score:\t"+AlphaShootingContants.Score,score);
			GUI.Label(new Rect(10,90,100,100), "Level:\t"+AlphaShootingContants.level,score);
			
			
			
		// GUI.Button is evaluated before the ammo test, so the button is drawn on every pass even
		// with no ammo. A press counts only while Reload is between 1 and 12; at 0 it does
		// nothing.
		if(GUI.Button(new Rect(Screen.width - 105, Screen.height - 150, 90, 90), "", fire) && AlphaShootingContants.Reload > 0 && AlphaShootingContants.Reload <= 12)
        {
        	// Plays the firing sound from this object's own AudioSource on every accepted press,
        	// whether or not a target is hit.
        	gameObject.audio.Play();
        	AlphaShootingContants.Reload = AlphaShootingContants.Reload - 1;
            shooting = true;
            // A shot hits only when shotPointer.isStay is true and shotPointer.enemy is set.
            // Otherwise it spends a round with no effect.
            if(shotPointer.isStay && shotPointer.enemy != null){

            // Each tag from 1 to 7 has its own shared hit counter in AlphaShootingContants. When a
            // counter reaches exactly 2, for example 0 to 1 on the first shot and 1 to 2 on the
            // second, the target's collider is disabled, 50 points are added and the target is
            // destroyed 1.5 seconds later.
            if (shotPointer.enemy.tag == "1")
            {
                AlphaShootingContants.enemyHealth = AlphaShootingContants.enemyHealth + 1;
                GameObject target = shotPointer.enemy;
                if (AlphaShootingContants.enemyHealth == 2)
                {
                    // The collider is turned off at once while Destroy waits 1.5 seconds, so the
                    // target stays visible but no longer has an active collider.
                    target.GetComponent<PolygonCollider2D>().enabled = false;
                    AlphaShootingContants.Score = AlphaShootingContants.Score + 50;
                    score_counter = score_counter + 50;
                    Destroy(target, 1.5f);
                }

            }
            else if (shotPointer.enemy.tag == "2")
            {
                isheadShotFail2 = true;
                GameObject target2 = shotPointer.enemy;
                AlphaShootingContants.enemyHealth2 = AlphaShootingContants.enemyHealth2 + 1;
                if (AlphaShootingContants.enemyHealth2 == 2)
                {
                    // From tag 2 onward the collider is touched only when the target reference is
                    // not null, while score and Destroy still run.
                    if (target2 != null)
                    {
                        target2.GetComponent<PolygonCollider2D>().enabled = false;
                    }
                    AlphaShootingContants.Score = AlphaShootingContants.Score + 50;
                    score_counter = score_counter + 50;
                    Destroy(target2, 1.5f);
                }

            }
            else if (shotPointer.enemy.tag == "3")
            {
                isheadShotFail3 = true;
                GameObject target3 = shotPointer.enemy;
                AlphaShootingContants.enemyHealth3 = AlphaShootingContants.enemyHealth3 + 1;
                if (AlphaShootingContants.enemyHealth3 == 2)
                {
                    if (target3 != null)
                    {
                        target3.GetComponent<PolygonCollider2D>().enabled = false;
                    }
                    AlphaShootingContants.Score = AlphaShootingContants.Score + 50;
                    score_counter = score_counter + 50;
                    Destroy(target3, 1.5f);
                }
            }
            else if (shotPointer.enemy.tag == "4")
            {
                isheadShotFail4 = true;
                GameObject target4 = shotPointer.enemy;
                AlphaShootingContants.enemyHealth4 = AlphaShootingContants.enemyHealth4 + 1;
                if (AlphaShootingContants.enemyHealth4 == 2)
                {
                    if (target4 != null)
                    {
                        target4.GetComponent<PolygonCollider2D>().enabled = false;
                        // Targets with tags 4, 6 and 7 also turn off the collider of a child named
                        // hide. FindChild needs that child to exist, or the GetComponent call
                        // fails.
                        target4.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;
                    }
                    AlphaShootingContants.Score = AlphaShootingContants.Score + 50;
                    score_counter = score_counter + 50;
                    Destroy(target4, 1.5f);
                }
            }
            else if (shotPointer.enemy.tag == "5")
            {
                isheadShotFail5 = true;
                GameObject target5 = shotPointer.enemy;
                AlphaShootingContants.enemyHealth5 = AlphaShootingContants.enemyHealth5 + 1;
                if (AlphaShootingContants.enemyHealth5 == 2)
                {
                    if (target5 != null)
                    {
                        target5.GetComponent<PolygonCollider2D>().enabled = false;
                    }
                    AlphaShootingContants.Score = AlphaShootingContants.Score + 50;
                    score_counter = score_counter + 50;
                    Destroy(target5, 1.5f);
                }
            }
            else if (shotPointer.enemy.tag == "6")
            {
                isheadShotFail6 = true;
                GameObject target6 = shotPointer.enemy;
                AlphaShootingContants.enemyHealth6 = AlphaShootingContants.enemyHealth6 + 1;
                if (AlphaShootingContants.enemyHealth6 == 2)
                {
                    if (target6 != null)
                    {
                        target6.GetComponent<PolygonCollider2D>().enabled = false;
                        target6.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;
                    }
                    AlphaShootingContants.Score = AlphaShootingContants.Score + 50;
                    score_counter = score_counter + 50;
                    Destroy(target6, 1.5f);
                }
            }
            else if (shotPointer.enemy.tag == "7")
            {
                isheadShotFail7 = true;
                GameObject target7 = shotPointer.enemy;
                AlphaShootingContants.enemyHealth7 = AlphaShootingContants.enemyHealth7 + 1;
                if (AlphaShootingContants.enemyHealth7 == 2)
                {
                    if (target7 != null)
                    {
                        target7.GetComponent<PolygonCollider2D>().enabled = false;
                        target7.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;
                    }
                    AlphaShootingContants.Score = AlphaShootingContants.Score + 50;
                    score_counter = score_counter + 50;
                    Destroy(target7, 1.5f);
                }
            }
        }
		
		}
		
		// Reload refills to 12 whatever the current count, silences the one-round voice prompt and
		// asks Update to start the reload animation.
		if(GUI.Button(new Rect(15, Screen.height - 150, 90, 90), "", reload))
        {
        	reloadGun.audio.Play();
        	GameObject.Find("reloadvocal").GetComponent<AudioSource>().Stop();
        	AlphaShootingContants.Reload = 12;
			reloading = true;
        }
			
		// One 15 by 55 icon is drawn per round, right to left from 30 pixels inside the right edge
		// in steps of 15. Reload 3 draws icons at Screen.width minus 30, 45 and 60. A value of 0
		// draws none.
		if(AlphaShootingContants.Reload == 12)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 105, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 120, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 135, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 150, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 165, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 180, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 195, Screen.height-57, 15, 55),bullet);
				
		}
		else if(AlphaShootingContants.Reload == 11)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 105, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 120, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 135, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 150, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 165, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 180, Screen.height-57, 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 10)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 105, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 120, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 135, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 150, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 165, Screen.height-57, 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 9)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 105, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 120, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 135, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 150, Screen.height-57 , 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 8)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 105, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 120, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 135, Screen.height-57 , 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 7)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 105, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 120, Screen.height-57 , 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 6)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 105, Screen.height-57, 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 5)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 90, Screen.height-57 , 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 4)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height -57, 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height -57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 75, Screen.height -57 , 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 3)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 60, Screen.height-57 , 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 2)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57 , 15, 55),bullet);
			GUI.DrawTexture(new Rect(Screen.width - 45, Screen.height-57 , 15, 55),bullet);
		}
		else if(AlphaShootingContants.Reload == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width - 30, Screen.height-57 , 15, 55),bullet);
			// With one round left, the reload voice prompt plays through, and again once it ends.
			// Pressing reload stops it.
			if(!GameObject.Find("reloadvocal").GetComponent<AudioSource>().isPlaying)
				GameObject.Find("reloadvocal").GetComponent<AudioSource>().Play();
		}
        		// Toggle state is kept only in this component and starts false. Because OnGUI sets
        		// AudioListener.pause on every pass, audio runs unpaused until the toggle is
        		// switched on.
        		toggleState2= GUI.Toggle(new Rect(Screen.width-90,5,80,80),toggleState2, "", sound);

			// AudioListener.pause is global, so turning the toggle on silences every audio source
			// in the scene, including the fire and reload sounds.
			if(!toggleState2){
            	AudioListener.pause=false;
            }
            else if(toggleState2){
            	AudioListener.pause=true;
            }
        
	}

}
