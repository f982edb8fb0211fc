/*
 * Launches the ball upward, steers its bounce off the racket by where it hits, and removes one
 * heart each time it touches the bottom. When life runs out, Update quits the application.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    public float speed = 100f;
    public GameObject[] hearts;
    public int life;
    bool dead = false;

    // Called when the game starts
    void Start()
    {
        life = hearts.Length;
        GetComponent<Rigidbody2D>().velocity = Vector2.up * speed;
    }

    void Update()
    {
        if (dead == true)
        {
            Debug.Log("GGWP");
            QuitGame();
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.name == "racket")
        {
            // This is the ball's offset from the racket center as a fraction of racket width. For
            // example, ball x 1, racket x 0 and width 4 give 0.25.
            float x = hitFactor(transform.position, col.transform.position, col.collider.bounds.size.x);
            // Normalizing keeps the speed the same after every racket bounce, whatever the tilt.
            Vector2 dir = new Vector2(x, 1).normalized;
            GetComponent<Rigidbody2D>().velocity = dir * speed;
        }

        if (col.gameObject.name == "bottom")
        {
            TakeDamage();
        }
    }

    public void TakeDamage()
    {
        // Hearts are destroyed from index 0 upward as life drops from 3 to 0.
        if (life == 3)
        {
            Destroy(hearts[0]);
            life--;
        }
        else if (life == 2)
        {
            Destroy(hearts[1]);
            life--;
        }
        else if (life == 1)
        {
            Destroy(hearts[2]);
            life--;
        }

        if (life < 1)
        {
            dead = true;
        }
    }

    void QuitGame()
    {
            Application.Quit();
    }

    float hitFactor(Vector2 ballPos, Vector2 racketPos, float racketWidth)
    {
        return (ballPos.x - racketPos.x) / racketWidth;
    }
}
