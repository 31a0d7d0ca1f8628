/*
 * Runs a level-by-level spawn loop driven by the static AlphaShootingContants.level. Update first
 * recomputes MaxEnemies from the current level, then only the block for that level acts. A block
 * spawns its prefab set whenever FindWithTag reports its gate tags gone, raises waveCount, and on
 * reaching MaxEnemies shows the LevelUp prefab, raises the level and resets waveCount. Level 21
 * clears the tagged enemies, stores progress in PlayerPrefs and hands off to the congrats
 * coroutine, which loads the menu.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the twenty stages from Update: each stage spawns its enemy set whenever its tag checks
/// pass, counting waves in waveCount until MaxEnemies is reached.
/// </summary>
public class SlotsEnemies : MonoBehaviour
{
	/// <summary>
	/// Prefabs cloned for waves; each stage picks its own subset, and the tags a stage waits on
	/// need not match the prefabs it spawns (stage 4 spawns enemy2 and enemy4 but waits only on tag
	/// "4").
	/// </summary>
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	
	/// <summary>
	/// Cloned once per stage, when that stage's last wave is spawned, always at the same fixed
	/// position with no rotation.
	/// </summary>
	public GameObject LevelUp;
	/// <summary>
	/// Cloned once by congrats after level 21 is reached.
	/// </summary>
	public GameObject cong;
	
	private bool isEnemyOnScreen;
	private bool randomFlag;
	/// <summary>
	/// Starts at 1, the same value every stage reset writes, so the first stage counts waves the
	/// same way later ones do.
	/// </summary>
	private int waveCount=1;
	private int level2=1;
	/// <summary>
	/// Recomputed at the top of each Update from the level; it stays 0 until a level from 1 to 20
	/// is seen, and keeps its last value for any other level.
	/// </summary>
	private int MaxEnemies;
	
	void Start () {
	
	}
	
	
	void Update () {

		// Every branch from 1 to 20 uses the same formula, level*2+3: level 1 gives 5, level 7
		// gives 17, level 20 gives 43. Since waveCount is raised before the check, a stage runs
		// MaxEnemies - 1 waves, so level 7 runs 16. At level 21 no branch matches and MaxEnemies
		// stays 43.
		if (AlphaShootingContants.level == 1)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 2)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 3)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 4)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 5)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 6)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 7)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 8)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 9)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 10)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 11)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 12)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 13)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 14)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 15)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 16)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 17)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 18)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 19)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		else if (AlphaShootingContants.level == 20)
		{
			MaxEnemies=((AlphaShootingContants.level *2)+3);
		}
		
		// Runs once: the spawner turns itself off after starting the congrats coroutine, which goes
		// on to load the menu.
		if (AlphaShootingContants.level == 21) //start last level
		{
			
			// The level is written to PlayerPrefs and then read back into healthBar.LevelCounter,
			// so both hold 21 here.
			PlayerPrefs.SetInt ("alphaShootingLevel",AlphaShootingContants.level);
			healthBar.LevelCounter=PlayerPrefs.GetInt ("alphaShootingLevel");
			// FindObjectsOfType returns only active loaded objects, so inactive tagged enemies are
			// left alone; Destroy takes effect at the end of the frame, not during the loop.
			GameObject[] gameObjects = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
			foreach (var item in gameObjects) {
	
				// Seven separate checks cover tags "1" to "7"; a GameObject carries a single tag,
				// so at most one of them matches each item.
				if (item.tag =="1")
					Destroy(item);	

				if (item.tag =="2")
					Destroy(item);	

				if (item.tag =="3")
					Destroy(item);	

				if (item.tag =="4")
					Destroy(item);	

				if (item.tag =="5")
					Destroy(item);	
				
				if (item.tag =="6")
					Destroy(item);	

				if (item.tag =="7")
					Destroy(item);	

			}
			StartCoroutine("congrats");
			enabled = false;
		}// end last level
		



		// The level blocks run in order within one Update, so when a stage raises the level, the
		// next stage's block can spawn its first wave in that same frame with the MaxEnemies of
		// the old level (5 instead of 7 when going from 1 to 2); the next Update recomputes it.
		// Going from 20 to 21 differs: the level 21 block sits above, so it runs on the following
		// frame.
		if (AlphaShootingContants.level == 1 && waveCount <= MaxEnemies) //start level 1
		{
			
			// FindWithTag returns one active object with the tag or null, so a wave spawns only
			// once no active tag "1" object remains; a tag absent from the Tag Manager makes it
			// throw.
			if (GameObject.FindWithTag ("1") == null) 
			{
				// waveCount is raised before the MaxEnemies check, so with MaxEnemies 5 the waves
				// run at waveCount 2, 3, 4 and 5 and the stage ends on the fourth wave. The counter
				// goes back to 1 for the next stage.
				waveCount+=1;
				// Renaming the clone to "enemy" replaces the default "(Clone)" name; position and
				// rotation come from the prefab.
				Instantiate (enemy1).name="enemy";
				
				if (waveCount == MaxEnemies)
				{
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					// waveCount is shared by all stages, so it must return to 1 here or the next
					// stage would start with a count already past its limit.
					waveCount = 1;
				}
			}
		}//end level 1
		
		
		if (AlphaShootingContants.level == 2 && waveCount <= MaxEnemies ) //start level 2
		{
			
			// Stage 2 spawns only enemy7 and waits on tag "7", unlike stage 1, which uses enemy1
			// and tag "1".
			if (GameObject.FindWithTag ("7") == null) 
			{
				waveCount+=1;
				Instantiate (enemy7).name="enemy";
				
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 2
		
		if (AlphaShootingContants.level == 3 && waveCount <= MaxEnemies) //start level 3
		{
			
			if (GameObject.FindWithTag ("3") == null) 
			{
				waveCount+=1	;
				Instantiate (enemy3).name="enemy";
				
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}//end level 3
		
		if (AlphaShootingContants.level == 4 && waveCount <= MaxEnemies)  //start level 4
		{
			
			if (GameObject.FindWithTag ("4") == null) 
			{
				waveCount+=1;
				// Two prefabs per wave, but the gate looks only at tag "4", so a live enemy2 clone
				// holds back the next wave only if it carries that tag.
				Instantiate (enemy2).name="enemy";
				Instantiate (enemy4).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 4
		
		if (AlphaShootingContants.level == 5 && waveCount <= MaxEnemies)	//start level 5
		{
			
			// With && every listed tag must be absent; this three-prefab wave is gated only on
			// tags "1" and "5".
			if (GameObject.FindWithTag ("1") == null && (GameObject.FindWithTag ("5") == null))
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 5
		
		if (AlphaShootingContants.level == 6 && waveCount <= MaxEnemies)  //start level 6
		{
			
			if (GameObject.FindWithTag ("1") == null && (GameObject.FindWithTag ("5") == null) && (GameObject.FindWithTag ("6") == null))
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 6
		
		if (AlphaShootingContants.level == 7 && waveCount <= MaxEnemies) //start level 7
		{
			
			if (GameObject.FindWithTag ("4") == null && (GameObject.FindWithTag ("6") == null) && (GameObject.FindWithTag ("7") == null))
			{
				waveCount+=1;
				Instantiate (enemy4).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}//end level 7
		
		if (AlphaShootingContants.level == 8 && waveCount <= MaxEnemies) //level 8
		{
			
			if ((GameObject.FindWithTag ("6") == null) && (GameObject.FindWithTag ("1") == null) && (GameObject.FindWithTag ("5") == null) && (GameObject.FindWithTag ("7") == null))
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}//end level 8
		
		if (AlphaShootingContants.level == 9 && waveCount <= MaxEnemies) //level 9
		{
			
			if ((GameObject.FindWithTag ("3") == null) && (GameObject.FindWithTag ("6") == null) && (GameObject.FindWithTag ("2") == null))
			{
				waveCount+=1;
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy4).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}//end level 9
		
		if (AlphaShootingContants.level == 10 && waveCount <= MaxEnemies) //level 10
		{
			
			// Only tag "2" gates this stage's three-prefab wave.
			if ((GameObject.FindWithTag ("2") == null))
			{
				waveCount+=1;
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 10
		
		if (AlphaShootingContants.level == 11 && waveCount <= MaxEnemies) //start level 11
		{
			
			if ((GameObject.FindWithTag ("6") == null))
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy3).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 11
		
		
		if (AlphaShootingContants.level == 12 && waveCount <= MaxEnemies) //start level 12
		{
			
			// && binds tighter than ||, so this reads (a tag "3" object exists and tag "7" is
			// absent) or tag "5" is absent; the first test uses GameObject's bool conversion, true
			// when FindWithTag found an object.
			if ((GameObject.FindWithTag ("3")) && (GameObject.FindWithTag ("7") == null) || (GameObject.FindWithTag ("5") == null) )
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 12
		
		if (AlphaShootingContants.level == 13 && waveCount <= MaxEnemies) //level 13
		{
			
			if (GameObject.FindWithTag ("3") == null && GameObject.FindWithTag ("5") == null)
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy4).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
		}//end level 13
		
		if (AlphaShootingContants.level == 14 && waveCount <= MaxEnemies) //level 14
		{
			
			// Only tag "3" gates this stage, though four prefabs spawn per wave.
			if (GameObject.FindWithTag ("3") == null)
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}// end level 14
		
		if (AlphaShootingContants.level == 15 && waveCount <= MaxEnemies) //level 15
		{
			// Grouping is (tags "2" and "1" both absent) or tag "7" absent, since && binds before
			// ||.
			if (GameObject.FindWithTag ("2") == null && (GameObject.FindWithTag ("1") == null) || (GameObject.FindWithTag ("7") == null))
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}//end level 15
		
		if (AlphaShootingContants.level == 16 && waveCount <= MaxEnemies) //level 16
		{
			
			if ((GameObject.FindWithTag ("3") == null) && (GameObject.FindWithTag ("5") == null ))
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}// end level 16
		
		if (AlphaShootingContants.level == 17 && waveCount <= MaxEnemies) //level 17
		{
			
			// This reads tag 3 absent, or tags 6 and 2 both absent.
			if ((GameObject.FindWithTag ("3") == null) || (GameObject.FindWithTag ("6") == null && (GameObject.FindWithTag ("2") == null) ))
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}//end level 17
		
		if (AlphaShootingContants.level == 18 && waveCount <= MaxEnemies) //level 18
		{
			
			// Only tag "6" gates this stage's four-prefab wave.
			if ((GameObject.FindWithTag ("6")== null ))  
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}//end level 18
		
		if (AlphaShootingContants.level == 19 && waveCount <= MaxEnemies) //level 19
		{
			
			// Either tag "3" or tag "7" being absent is enough, so a wave can start while enemies
			// with the other tag are still alive.
			if ((GameObject.FindWithTag ("3") == null) || (GameObject.FindWithTag ("7") == null)  )
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}
			
		}// end level 19
		
		if (AlphaShootingContants.level == 20 && waveCount <= MaxEnemies) 
		{
			
			// This passes if tag 5, tag 6 or tag 2 is absent.
			if ((GameObject.FindWithTag ("5") == null) || (GameObject.FindWithTag ("6") == null) || (GameObject.FindWithTag ("2") == null)  )
			{
				waveCount+=1;
				Instantiate (enemy1).name="enemy";
				Instantiate (enemy3).name="enemy";
				Instantiate (enemy5).name="enemy";
				Instantiate (enemy6).name="enemy";
				Instantiate (enemy7).name="enemy";
				Instantiate (enemy2).name="enemy";
				if (waveCount == MaxEnemies)
				{
					// With MaxEnemies 43 this stage runs 42 waves before raising the level to 21.
					Instantiate (LevelUp,new Vector3(0.2638278f,3.331542f,-1),Quaternion.identity);
					AlphaShootingContants.level=AlphaShootingContants.level+1;
					waveCount = 1;
				}
			}	
		}
	}
	
	/// <summary>
	/// Started by name from the level 21 block; it keeps running after enabled is set false,
	/// because disabling a MonoBehaviour does not stop its coroutines.
	/// </summary>
	IEnumerator congrats()
	{
		Instantiate (cong);
		// WaitForSeconds uses scaled time, so this five-second pause stretches or halts with
		// Time.timeScale.
		yield return new WaitForSeconds (5);
		// Loads the scene named "MainMenu", which must be in the build settings; the current scene
		// and its objects are replaced.
		Application.LoadLevel("MainMenu");
	}
}
