/*
 * Turns a 2D trigger entry into a splash on the parent Water at this x, sized by vertical momentum
 * divided by 500.
 */
using UnityEngine;

public class WaterDetector : MonoBehaviour {

    static int counter_health;

    void OnTriggerEnter2D(Collider2D Hit)
    {
        if (Hit.rigidbody2D != null)
        {
            transform.parent.GetComponent<Water>().Splash(
                transform.position.x,
                (Hit.rigidbody2D.velocity.y * Hit.rigidbody2D.mass) / 500
                );
        }
    }
	
}
