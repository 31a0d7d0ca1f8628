/*
 * Moves an enemy diagonally right and down while it grows, then has it shoot at the player on a
 * repeating timer. This continues until a shared health counter reaches 2 and a randomly picked
 * death animation plays. Each frame enemy5 steps scale, x and y by fixed amounts, and x stops at
 * endX independently of y stopping at endY. Once y is done, the Shoot coroutine runs, and isFire
 * keeps a single cycle active.
 */
using UnityEngine;
using System.Collections;

public class Enemy5 : MonoBehaviour {

	public GameObject fire;	
	public GameObject splash;	
	private bool isFire;

	private float startX;
	private float endX;	
	private float startY;
	private float endY;	
	private float xratio;	
	private float yratio;	
	private float xPos;	
	private float yPos;		

	private float StartscaleX;
	private float EndscaleX;
	private float ScaleRatioX;
	private float xScale;

	private int randomDeath;	
	
	// Use this for initialization
	void Start () {
		startX = -3.080217f;
		endX = 5.602774f ;
		startY = 1.288651f;
		endY = -1.224846f;
		xPos = startX;
		yPos = startY;		
		// x moves about 0.0182 per frame (5.603 / 3.080 is about 1.819, divided by 100), against
		// about 0.00475 for y (0.9505 divided by 200). The path therefore runs mostly sideways.
		xratio = Mathf.Abs(endX / startX) / 100f;				
		yratio = Mathf.Abs(endY / startY) / 200f;				
				
		
		StartscaleX = 0.2f;
		EndscaleX = 0.5f;
		
		xScale = StartscaleX;		
		// 0.5 / 0.2 / 2500 gives 0.001 per frame, so the scale goes from 0.2 to 0.5 in about 300
		// frames.
		ScaleRatioX = EndscaleX / StartscaleX / 2500f;	
		
		randomDeath = Random.Range(1, 3);
		
		isFire = true;	
	}
	
	// Update is called once per frame
	void Update () {
		enemy5();	
	}//update
	
	public void enemy5()
	{
		xScale = xScale + ScaleRatioX;
		
		if(gameObject.transform.localScale.x < EndscaleX)
			gameObject.transform.localScale = new Vector2(xScale, xScale);		

		if(xPos < endX)
			xPos = gameObject.transform.position.x + xratio;
		
		if(yPos > endY)
		{
			yPos = gameObject.transform.position.y - yratio;
			
			if(AlphaShootingContants.enemyHealth5 == 2 && randomDeath == 1)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie", 1);
				gameObject.GetComponent<Enemy5>().enabled = false;
			}//if
			else if(AlphaShootingContants.enemyHealth5 == 2 && randomDeath == 2)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie", 2);
				gameObject.GetComponent<Enemy5>().enabled = false;
			}//else if			
		}//if
		else
		{
			
			gameObject.GetComponent<Animator>().SetBool("shoot", true);
			
			if(isFire)
			{
				// The flag is cleared before starting the coroutine so that later frames in this
				// branch do not stack shots; Shoot sets it again 4.3 seconds later.
				isFire = false;	
				StartCoroutine("Shoot");
			}//if
			
			if(AlphaShootingContants.enemyHealth5 == 2 && randomDeath == 1)
			{
				gameObject.GetComponent<Animator>().SetInteger("die", 1);
				gameObject.GetComponent<Enemy5>().enabled = false;
			}//if
			else if(AlphaShootingContants.enemyHealth5 == 2 && randomDeath == 2)
			{
				gameObject.GetComponent<Animator>().SetInteger("die", 2);
				gameObject.GetComponent<Enemy5>().enabled = false;
			}//else if			
		}//else
		
		gameObject.transform.position = new Vector2(xPos, yPos);
	}//enemy5

	IEnumerator Shoot()
	{
		yield return new WaitForSeconds(2f);
		// This skips the hit if a death disabled the component during the wait.
		if(gameObject != null && enabled)
		{
			GameObject temp = Instantiate(fire, transform.position, Quaternion.identity) as GameObject;
			Destroy(temp, 0.1f);
			
			GameObject.Find("fireEnemy").GetComponent<AudioSource>().Play();			
			
			AlphaShootingContants.playerHealth--; //minus health
			GameObject.Find("playerHealthDown").GetComponent<AudioSource>().Play();
			
			// blood
			GameObject blood = Instantiate(splash) as GameObject;
			Destroy(blood, 1f);
		}//if
		
		yield return new WaitForSeconds(0.3f); 
		
		yield return new WaitForSeconds(2f);
		isFire = true;		
	}//Shoot
	

}//Enemy5
