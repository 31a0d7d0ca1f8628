/*
 * Moves one enemy sprite along a fixed straight path from upper left toward lower right while it
 * grows, then plays a hide animation and fires at the player on a repeating timer. Start sets the
 * path ends, the per-frame steps and a random death variant. Update calls enemy6 every frame.
 * enemy6 writes position and scale, and once the enemy has arrived it starts the Shoot coroutine.
 * When the shared static enemyHealth6 reaches 2, a death animation plays and this component is
 * disabled.
 */
using UnityEngine;
using System.Collections;

public class Enemy6 : MonoBehaviour {
	public GameObject fire;
	public GameObject splash;

	private bool isFire;
	/// <summary>
	/// Path ends in world units: x rises from startX to endX while y falls from startY to endY.
	/// </summary>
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
	/// Holds 1 or 2, and that value is passed to the Animator to pick the death animation.
	/// </summary>
	private int randomDeath;
	// Use this for initialization
	void  Start ()
	{
		startX = -3.822841f;
		endX = -0.7380373f;
		startY = 1.260088f;
		endY = -0.580843f;
		xPos = startX;
		yPos = startY;
		// Steps are per frame, not per second, so speed follows the frame rate. The x step is
		// 0.193/30 ≈ 0.00644, reaching endX after about 480 frames. The y step is 0.461/140 ≈
		// 0.00329, reaching endY after about 560 frames.
		xratio = Mathf.Abs(endX / startX) / 30;
		yratio = Mathf.Abs(endY / startY) / 140;
		StartscaleX = 0.2f;
		EndscaleX =0.5f;
		xScale = StartscaleX;
		// (0.5/0.2)/2000 = 0.00125 per frame, so the scale grows from 0.2 to 0.5 over 240 frames.
		ScaleRatioX = (EndscaleX / StartscaleX) / 2000;
		// The int overload excludes the upper bound, so this yields 1 or 2.
		randomDeath = Random.Range(1,3);
		isFire = true;
	}

	// Update is called once per frame
	void  Update ()
	{
		enemy6();
		//적이 있으면 shotPointer.isStay
		if(gameObject != null&& gameObject.GetComponent<SpriteRenderer>().sprite.name=="enemy_hide_3")
		{
			// While the hide animation shows the frame enemy_hide_3, the collider on the child
			// named hide is switched on.
			shotPointer.isStay = false;
			gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = true;
			
			
			
			
		}	
		
			// This runs after the block above, so a health value of 2 switches the hide collider
			// back off in the same frame.
			if(AlphaShootingContants.enemyHealth6==2)
				{
					gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;
				}
	}
	
	public void enemy6()
	{
		// xScale keeps growing every frame but is only written while the x scale is below 0.5, so
		// the last write can land one step past 0.5.
		xScale = xScale + ScaleRatioX;
		if(transform.localScale.x<EndscaleX){
			transform.localScale = new Vector2(xScale, xScale);
		}
		if(xPos<endX){
			// Each step starts from the current transform position rather than from xPos alone.
			xPos = gameObject.transform.position.x + xratio;	
		}
		
		if(yPos>endY){
			yPos = gameObject.transform.position.y - yratio;
			
			// Killed while still moving: fwdTOdie receives the death variant, and disabling the
			// component stops any further movement.
			if(AlphaShootingContants.enemyHealth6 ==2 &&randomDeath==1)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie",1);
				GetComponent<Enemy6>().enabled = false;
			}
			
			else if(AlphaShootingContants.enemyHealth6 ==2 &&randomDeath==2)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie",2);
				GetComponent<Enemy6>().enabled = false;
			}
			
		}
		
		else{
			// Reached the bottom of the path: y stops changing, the hide animation starts and the
			// enemy fires.
			shotPointer.isStay = false;
			
			gameObject.GetComponent<Animator>().SetBool("hide",true);	
			if(isFire)
			{
				// isFire stays false until Shoot completes its cycle, so only one Shoot runs at a
				// time.
				StartCoroutine("Shoot");
				isFire = false;
			}
			
			
			if(AlphaShootingContants.enemyHealth6 == 2 &&randomDeath==1)
			{
				// A kill after arrival sets die instead of fwdTOdie.
				gameObject.GetComponent<Animator>().SetInteger("die",1);
				GetComponent<Enemy6>().enabled = false;
			}
			
			else if(AlphaShootingContants.enemyHealth6 ==2 &&randomDeath==2)
			{
				gameObject.GetComponent<Animator>().SetInteger("die",2);
				GetComponent<Enemy6>().enabled = false;
			}
		}
		gameObject.transform.position = new Vector2(xPos,yPos);
	}
	
	
	
	
	IEnumerator Shoot ()
	{
		gameObject.GetComponent<PolygonCollider2D>().enabled=false;
		
		yield return new WaitForSeconds (2.3f);
		
		GameObject temp;
		// A coroutine keeps running after its component is disabled, so this check blocks a shot
		// from an enemy that died during the 2.3 s wait.
		if(gameObject!=null && enabled)
		{
			temp = Instantiate (fire, transform.position, Quaternion.identity) as GameObject;
			Destroy (temp, 0.1f);
			
			
			GameObject.Find("fireEnemy").GetComponent<AudioSource>().Play();
			// Each shot costs the player one health point with no hit test.
			AlphaShootingContants.playerHealth--;	
			GameObject.Find("playerHealthDown").GetComponent<AudioSource>().Play();
			GameObject blood = Instantiate(splash) as GameObject;  //효과 붙여줌
			Destroy(blood,1);
			
		}
		
		
		yield return new WaitForSeconds(0.1f);
		
		yield return new WaitForSeconds(4.0f);
		// About 6.4 s after Shoot starts, this lets the next Update begin a new shot.
		isFire = true;
		
		
	}
}
