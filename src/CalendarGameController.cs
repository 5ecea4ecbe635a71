/*
 * Deals day cards at the origin. Each click releases the current card and puts the next one under
 * it, cycling through seven days. Both arrays need at least 7 entries.
 */
using UnityEngine;

public class CalendarGameController : MonoBehaviour {

    public GameObject[] days;
    public AudioClip[] dayNamesAudio;
    
    GameObject next;
    int i;

	void OnEnable() {
        i = 0;
        next = (GameObject)Instantiate(days[i],
                new Vector3(0,0,0),
                Quaternion.identity);
    }
	
	void OnMouseDown() {
        iTween.ScaleTo(next, iTween.Hash(
                "y", 1.2f,
                "x", 1.2f,
                "easeType", "easeInOutBack"
                ));
        iTween.RotateTo(next, iTween.Hash(
                "z", Random.Range(-150, 150),
                "easeType", "easeInOutBack"
                ));
        // Switching the card to a dynamic body lets physics take over, so the released card falls
        // while it scales and spins.
        next.GetComponent<Rigidbody2D>().isKinematic = false;
        // The name is played before i moves on, so it matches the card being released.
        AudioSource.PlayClipAtPoint(dayNamesAudio[i%7], new Vector3(0,0,-10));
        i++;
        next = (GameObject)Instantiate(days[i % 7],
                new Vector3(0, 0, 0),
                Quaternion.identity);
        // Each new card gets a lower sorting order than all earlier ones. At i = 3 the order is
        // -3, so the card draws behind the falling cards.
        next.GetComponent<SpriteRenderer>().sortingOrder = -i;
    }	
}
