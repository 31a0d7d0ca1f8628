/*
 * Drives a second enemy the same way as Enemy6, only along a longer path with faster steps. It
 * also switches the hide collider off on every frame that the sprite is not enemy_hide_3. Start
 * sets the path and a death variant of 1 or 2. Update calls enemy7 to move, scale and arm Shoot,
 * which fires on a timer. The shared static enemyHealth7 equal to 2 triggers the death animation
 * and disables the component.
 */
using UnityEngine;
using System.Collections;

public class Enemy7 : MonoBehaviour {
	private float startX ;
	private float endX ;
	private float startY ;
	private float endY ;
	private float xratio ;
	private float yratio ;
	private float xPos ;
	private float yPos ;
	private float StartscaleX;
	private float EndscaleX;
	private float ScaleRatioX;
	private float xScale;
	/// <summary>
	/// Holds 1 or 2, and that value is passed to the Animator as the death animation variant.
	/// </summary>
	private int randomDeath;
	
	public GameObject fire;
	private bool isFire;
	public GameObject splash;
	// Use this for initialization
	void  Start (){
		isFire = true;
		startX = -2.628724f;
		endX = 1.818369f;
		startY = 1.210334f;
		endY = -1.574715f;
		
		xPos = startX;
		yPos = startY;
		// Per-frame steps: x is 0.692/50 ≈ 0.0138 and y is 1.301/150 ≈ 0.00867. Both axes reach
		// their ends after about 320 frames, so the path is close to a straight line.
		xratio = Mathf.Abs(endX / startX) / 50;
		yratio = Mathf.Abs(endY / startY) / 150;
		
		StartscaleX = 0.2f;
		EndscaleX =0.5f;
		xScale = StartscaleX;
		// Adds 0.00125 per frame, so the scale takes 240 frames to go from 0.2 to 0.5.
		ScaleRatioX = (EndscaleX / StartscaleX) / 2000;
		randomDeath = Random.Range(1,3);
	}
	
	// Update is called once per frame
	void  Update (){
		enemy7();
		//적이 있으면 shotPointer.isStay
		if(gameObject.GetComponent<SpriteRenderer>().sprite.name=="enemy_hide_3")
		{
			shotPointer.isStay = false;
			// The hide collider is only active while the sprite shows the enemy_hide_3 frame.
			gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = true;
			
			
		}	
		
		else
		{
			// Unlike Enemy6, any other sprite frame turns the hide collider off again.
			gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;
			
		}
			if(AlphaShootingContants.enemyHealth7==2)
				{
					// Death overrides the sprite check above, because this runs last.
					gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;
				}
	}
	
	public void enemy7()
	{
		xScale = xScale + ScaleRatioX;
		// Scale is no longer written once x reaches 0.5, though xScale keeps counting up.
		if(transform.localScale.x<EndscaleX){
			transform.localScale = new Vector2(xScale, xScale);
		}
		if(xPos<endX){
			xPos = gameObject.transform.position.x + xratio;	
		}
		
		if(yPos>endY){
			yPos = gameObject.transform.position.y - yratio;
			
			// A death while moving uses fwdTOdie, and disabling the component freezes this script.
			if(AlphaShootingContants.enemyHealth7 ==2 &&randomDeath==1)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie",1);
				GetComponent<Enemy7>().enabled = false;
			}
			
			else if(AlphaShootingContants.enemyHealth7 ==2 &&randomDeath==2)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie",2);
				GetComponent<Enemy7>().enabled = false;
			}
			
		}
		
		else{
			// At endY the enemy stays put, hides and begins its firing cycle.
			shotPointer.isStay = false;
			
			gameObject.GetComponent<Animator>().SetBool("hide",true);	
			if(isFire)
			{
				// Clearing isFire right after the start keeps Update from launching a second Shoot
				// on later frames.
				StartCoroutine("Shoot");
				isFire = false;
			}
			
			
			// A death after arrival uses the die parameter instead.
			if(AlphaShootingContants.enemyHealth7 == 2 &&randomDeath==1)
			{
				gameObject.GetComponent<Animator>().SetInteger("die",1);
				GetComponent<Enemy7>().enabled = false;
			}
			
			else if(AlphaShootingContants.enemyHealth7 ==2 &&randomDeath==2)
			{
				gameObject.GetComponent<Animator>().SetInteger("die",2);
				GetComponent<Enemy7>().enabled = false;
			}
		}
		// Writes both axes every frame, including ones that have already stopped.
		gameObject.transform.position = new Vector2(xPos,yPos);
	}
	
	
	
	
	IEnumerator Shoot ()
	{
		gameObject.GetComponent<PolygonCollider2D>().enabled=false;
		
		yield return new WaitForSeconds (2.3f);
		
		GameObject temp;
		// Disabling the component does not stop a running coroutine, so enabled is checked before
		// the shot lands.
		if(gameObject!=null && enabled)
		{
			temp = Instantiate (fire, transform.position, Quaternion.identity) as GameObject;
			Destroy (temp, 0.1f);
			
			
			GameObject.Find("fireEnemy").GetComponent<AudioSource>().Play();
			// The player loses one health point per shot, and the splash effect is removed after 1
			// s.
			AlphaShootingContants.playerHealth--;	
			GameObject.Find("playerHealthDown").GetComponent<AudioSource>().Play();
			GameObject blood = Instantiate(splash) as GameObject;  //효과 붙여줌
			Destroy(blood,1);
			
		}
		
		
		yield return new WaitForSeconds(0.1f);
		
		yield return new WaitForSeconds(4.0f);
		// The 2.3 s wait plus these waits give about 6.4 s per shot cycle.
		isFire = true;
		
		
	}
}
