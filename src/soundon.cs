/*
 * Acts as a mute toggle: a touch that begins over this GUITexture sets the global listener volume
 * to zero, hides this button and shows the soundoff one.
 */
using UnityEngine;

public class soundon : MonoBehaviour {
	public GameObject soundoff;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0)
        {
            if (guiTexture.HitTest(Input.GetTouch(0).position))
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    AudioListener.volume = 0;
                    this.gameObject.SetActive(false);
                    soundoff.SetActive(true);
                }
               
            }
        }
	}
}
