using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{

    public Text countdown;
    public int timeLeft = 180;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("LoseTime");
    }

    // Update is called once per frame
    void Update()
    {
        countdown.text = timeLeft.ToString();
        // The game quits once the countdown reaches zero.
        if (timeLeft == 0)
        {
            Application.Quit();
        }
    }

    IEnumerator LoseTime()
    {
        while (true)
        {
            // Scaled game time is used, so pausing via timeScale also pauses the countdown.
            yield return new WaitForSeconds(1);
            timeLeft--;
        }
    }
}
