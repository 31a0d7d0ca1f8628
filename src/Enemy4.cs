/*
 * Moves an enemy down the screen while it grows, then has it hide and fire at the player on a
 * repeating timer. This continues until a shared health counter reaches 2 and a randomly picked
 * death animation plays. Each frame enemy4 steps the scale and height by fixed amounts and picks
 * either the moving branch or the arrived branch; the arrived branch starts Shoot, and the isFire
 * flag keeps only one shot cycle running at a time.
 */
using UnityEngine;
using System.Collections;

public class Enemy4 : MonoBehaviour {

	private float startY;
	private float endY;	
	private float yratio;	
	private float yPos;	

	private float StartscaleX;
	private float EndscaleX;
	private float ScaleRatioX;
	private float xScale;

	private bool isFire;
	public GameObject fire;	
	public GameObject splash;	
	private int randomDeath;	

	// Use this for initialization
	void Start () {
		startY = 1.313173f;
		endY = -0.3322408f ; 
		yPos = startY;	
		// The step is about 0.00253 per frame: |-0.332 / 1.313| is about 0.253, and that is
		// divided by 100. Covering 1.645 units therefore takes roughly 650 frames, and because
		// Time.deltaTime is not used, the speed follows the frame rate.
		yratio = Mathf.Abs(endY / startY) / 100f;	

		
		StartscaleX = 0.2f;
		EndscaleX = 0.4f;
		
		xScale = StartscaleX;		
		// 0.4 / 0.2 / 2000 gives 0.001 per frame, so the scale grows from 0.2 to 0.4 in about 200
		// frames.
		ScaleRatioX = EndscaleX / StartscaleX / 2000f;		

		// Integer Random.Range excludes the upper bound, so this is 1 or 2, and it becomes the
		// value sent to the death animation parameter.
		randomDeath = Random.Range(1, 3);
		
		isFire = true;
	}//start
	
	// Update is called once per frame
	void Update () {

		enemy4();		
		
		if(gameObject.GetComponent<SpriteRenderer>().sprite.name == "enemy_hide_3")
		{
			shotPointer.isStay = false;
			gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = true;
		}//if
		else
		{
			gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;
		}//else				

		if(AlphaShootingContants.enemyHealth4 == 2)
		{
			// This runs after the sprite check, so at health 2 the hide collider stays off even
			// while enemy_hide_3 is showing.
			gameObject.transform.FindChild("hide").GetComponent<PolygonCollider2D>().enabled = false;			
		}//if		
	}//update

	public void enemy4()
	{
		xScale = xScale + ScaleRatioX;
		
		if(gameObject.transform.localScale.x < EndscaleX)
			gameObject.transform.localScale = new Vector2(xScale, xScale);		

		
		if(yPos > endY)
		{
			// This reads the real position, so the descent starts wherever the object was placed;
			// startY only seeds the first comparison.
			yPos = gameObject.transform.position.y - yratio;
			
			if(AlphaShootingContants.enemyHealth4 == 2 && randomDeath == 1)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie", 1);
				// Disabling the component stops Update and the movement, and a Shoot coroutine
				// already running no longer hits.
				gameObject.GetComponent<Enemy4>().enabled = false;
			}//if
			else if(AlphaShootingContants.enemyHealth4 == 2 && randomDeath == 2)
			{
				gameObject.GetComponent<Animator>().SetInteger("fwdTOdie", 2);
				gameObject.GetComponent<Enemy4>().enabled = false;
			}//else if						
		}//if
		else
		{
			gameObject.GetComponent<Animator>().SetBool("hide", true);
			
			if(isFire)
			{
				StartCoroutine("Shoot");	
				isFire = false;
			}//if
			
			
			if(AlphaShootingContants.enemyHealth4 == 2 && randomDeath == 1)
			{
				gameObject.GetComponent<Animator>().SetInteger("die", 1);
				gameObject.GetComponent<Enemy4>().enabled = false;
			}//if
			else if(AlphaShootingContants.enemyHealth4 == 2 && randomDeath == 2)
			{
				gameObject.GetComponent<Animator>().SetInteger("die", 2);
				gameObject.GetComponent<Enemy4>().enabled = false;
			}//else if
		}//else		
		
		gameObject.transform.position = new Vector2(gameObject.transform.position.x, yPos);
	}//enemy4


	IEnumerator Shoot()
	{
		shotPointer.isStay = false;
		gameObject.GetComponent<PolygonCollider2D>().enabled = false;
		
		yield return new WaitForSeconds(2.3f);
		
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
		
		yield return new WaitForSeconds(0.1f);
		
		// The shot lands 2.3 seconds after the coroutine starts, and the whole cycle lasts 6.4
		// seconds before isFire allows the next one.
		yield return new WaitForSeconds(4f);
		isFire = true;		
	}//Shoot		

}//Enemy4
