using UnityEngine;
using UnityEngine.UI;

public class Block : MonoBehaviour
{

    /// <summary>
    /// Any collision, whatever the other object, removes this block.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collisionInfo)
    {
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
