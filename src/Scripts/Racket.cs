/*
 * Sets horizontal racket velocity each physics step from raw input, with no smoothing.
 */
using UnityEngine;

public class Racket : MonoBehaviour
{
    public float speed = 150f;

    void FixedUpdate()
    {
        float r = Input.GetAxisRaw("Horizontal");
        // Velocity.
        GetComponent<Rigidbody2D>().velocity = Vector2.right * r * speed;
    }
}
