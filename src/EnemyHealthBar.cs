/*
 * Updates one health bar from the shared static enemy health values, choosing the counter by this
 * object's tag ("1" to "7"). A value of 1 halves the bar's width. A value of 2 empties the bar,
 * plays the scream sound once and resets the counter to 0. Any other value leaves the bar
 * unchanged.
 */
using UnityEngine;

public class EnemyHealthBar : MonoBehaviour {
	/// <summary>
	/// The object whose x scale shows the remaining health; only its localScale is changed.
	/// </summary>
	public GameObject healthbar;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Each tag test is a separate if, but an object has one tag, so at most one block runs per
		// frame.
		if(gameObject.tag=="1")
		{
			if(AlphaShootingContants.enemyHealth==1)
		    {
			
			    // One hit halves the width; y and z keep scale 1.
			    healthbar.transform.localScale = new Vector3(0.5f,1,1);
			
			
		    }
			
		    else if(AlphaShootingContants.enemyHealth==2)
		    {
			
			    // Two hits empty the bar.
			    healthbar.transform.localScale = new Vector3(0.0f,1,1);
			    GameObject.Find("scream").GetComponent<AudioSource>().Play();   //여기에 소리도 함께 넣어줌
			    // Resetting to 0 makes the scream play only once. Scripts that test for 2, such as
			    // Enemy6 and Enemy7, only see that value until this line runs.
			    AlphaShootingContants.enemyHealth=0;
			
		    }
		}
		
		if(gameObject.tag=="2")
		{
			// Same half and empty steps as tag 1, but reading enemyHealth2.
			if(AlphaShootingContants.enemyHealth2==1)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.5f,1,1);
			
			
		    }
			
		    else if(AlphaShootingContants.enemyHealth2==2)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.0f,1,1);
			    GameObject.Find("scream").GetComponent<AudioSource>().Play();   //여기에 소리도 함께 넣어줌
			    AlphaShootingContants.enemyHealth2=0;
			
		    }
		}
		
		if(gameObject.tag=="3")
		{
			// Tag 3 reads enemyHealth3 with the same steps.
			if(AlphaShootingContants.enemyHealth3==1)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.5f,1,1);
			
			
		    }
			
		    else if(AlphaShootingContants.enemyHealth3==2)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.0f,1,1);
			    GameObject.Find("scream").GetComponent<AudioSource>().Play();   //여기에 소리도 함께 넣어줌
			    AlphaShootingContants.enemyHealth3=0;
			
		    }
		}
		
		if(gameObject.tag=="4")
		{
			// Tag 4 reads enemyHealth4 with the same steps.
			if(AlphaShootingContants.enemyHealth4==1)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.5f,1,1);
			
			
		    }
			
		    else if(AlphaShootingContants.enemyHealth4==2)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.0f,1,1);
			    GameObject.Find("scream").GetComponent<AudioSource>().Play();   //여기에 소리도 함께 넣어줌
			    AlphaShootingContants.enemyHealth4=0;
			
		    }
		}
		
		if(gameObject.tag=="5")
		{
			// Tag 5 reads enemyHealth5 with the same steps.
			if(AlphaShootingContants.enemyHealth5==1)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.5f,1,1);
			
			
		    }
			
		    else if(AlphaShootingContants.enemyHealth5==2)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.0f,1,1);
			    GameObject.Find("scream").GetComponent<AudioSource>().Play();   //여기에 소리도 함께 넣어줌
			    AlphaShootingContants.enemyHealth5=0;
			
		    }
		}
		
         if(gameObject.tag=="6")
		{
			// The counter that Enemy6 also reads for its death test.
			if(AlphaShootingContants.enemyHealth6==1)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.5f,1,1);
			
			
		    }
			
		    else if(AlphaShootingContants.enemyHealth6==2)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.0f,1,1);
			    GameObject.Find("scream").GetComponent<AudioSource>().Play();   //여기에 소리도 함께 넣어줌
			    AlphaShootingContants.enemyHealth6=0;
			
		    }
		}
		
         if(gameObject.tag=="7")
		{
			// The counter that Enemy7 also reads for its death test.
			if(AlphaShootingContants.enemyHealth7==1)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.5f,1,1);
			
			
		    }
			
		    else if(AlphaShootingContants.enemyHealth7==2)
		    {
			
			    healthbar.transform.localScale = new Vector3(0.0f,1,1);
			    GameObject.Find("scream").GetComponent<AudioSource>().Play();   //여기에 소리도 함께 넣어줌
			    // This resets the value Enemy7 compares against 2.
			    AlphaShootingContants.enemyHealth7=0;
			
		    }
		}
	}
	
	
}	
