/*
 * Counts each collision this object receives, plus separate counts for five colored tags. All six
 * counts are copied into assigned UI Text fields every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Countesr : MonoBehaviour
{
    private int genCounter = 0;
    private int redCounter = 0;
    private int greenCounter = 0;
    private int blueCounter = 0;
    private int yellowCounter = 0;
    private int pinkCounter = 0;


    public Text gen, red, blue, green, yellow, pink;

    // Start is called before the first frame update
    void Start()
    { }

    // Update is called once per frame
    void Update()
    {
        // Texts are rewritten every frame, so the counters need no separate refresh call.
        gen.text = genCounter.ToString();
        green.text = greenCounter.ToString();
        red.text = redCounter.ToString();
        yellow.text = yellowCounter.ToString();
        blue.text = blueCounter.ToString();
        pink.text = pinkCounter.ToString();
    }

    void OnCollisionEnter2D(Collision2D collisionInfo)
    {
        // The general count rises on every contact, even when the tag matches none of the colors
        // below.
        genCounter++;

        if (collisionInfo.gameObject.tag == "green")
        {
            greenCounter++;
        }
        else if (collisionInfo.gameObject.tag == "blue")
        {
            blueCounter++;
        }
        else if (collisionInfo.gameObject.tag == "yellow")
        {
            yellowCounter++;
        }
        else if (collisionInfo.gameObject.tag == "red")
        {
            redCounter++;
        }
        else if (collisionInfo.gameObject.tag == "pink")
        {
            pinkCounter++;
        }
    }
}
