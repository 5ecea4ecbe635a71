/*
 * Destroys anything entering its trigger after a 0.1-second delay.
 */
using UnityEngine;

public class SapkayaCarp : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(other.gameObject, 0.1f);
    }
}
