/*
 * Keeps a round score: objects tagged Top entering the trigger add topDegeri, and Bomba collisions
 * subtract double and destroy the bomb.
 */
using UnityEngine;

public class Skor : MonoBehaviour {

    public UnityEngine.UI.Text skorYazisi;
    int skor;
    public int topDegeri = 10;

	// Use this for initialization
	void Start () {
        skor = 0;
    }

    void OnEnable()
    {
        skor = 0;
    }
	
	void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Top")
        {
            skor += topDegeri;
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Bomba")
        {
            // With the default 10, each bomb costs 20, so the score can drop below zero.
            skor -= topDegeri * 2;
            Destroy(collision.gameObject);
        }
    }

    void FixedUpdate()
    {
        // The text is refreshed every fixed step rather than only when the score changes.
        skorYazisi.text = "Skor\n" + skor;
    }

    public void MakeScoreZero()
    {
        skor = 0;
    }
}
