/*
 * Each frame, converts touches inside a full-width band, 130 pixels from the bottom to 120 from
 * the top, into world points, keeping the last in static touchPosition.
 */
using UnityEngine;

public class TouchAnywher : MonoBehaviour {

	public static Vector2 touchPosition;
	public Rect mosuePosition;

	
	void Start () {
		mosuePosition = new Rect(0,130,Screen.width,Screen.height-250);

	}
	
	void Update () {
		   
		foreach (Touch touch in Input.touches) 
		{
			if(mosuePosition.Contains(touch.position))
			{
				Vector3 wp = Camera.main.ScreenToWorldPoint(touch.position);
				touchPosition = wp;
			}
		}
	}
		

}
