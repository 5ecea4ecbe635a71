/*
 * Moves its object steadily left and, when clicked, plays the assigned clip at the camera and runs
 * a short iTween pulse. Start records the original scale, and the pulse coroutine uses that
 * recorded scale.
 */
using UnityEngine;
using System.Collections;

public class AnimalMovement : MonoBehaviour {
    int speed;
    Vector3 scaleVector3;
    public AudioClip animalsNameClip;

	// Use this for initialization
	void Start () {
        speed = 2;
        // Captured once, so a click during a running pulse still doubles from and returns to the
        // original size, not an enlarged one.
        scaleVector3 = this.gameObject.transform.localScale;
	}
	
	void FixedUpdate () {
        // With speed 2, the object travels 2 world units left per second of simulated time.
        this.transform.position = new Vector3(this.transform.position.x - (speed * Time.deltaTime), this.transform.position.y, this.transform.position.z);
	}

    void OnMouseDown()
    {
        AudioSource.PlayClipAtPoint(animalsNameClip, Camera.main.transform.position);
        StartCoroutine(EffectByITween());
    }    

    IEnumerator EffectByITween()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash(
                "y", scaleVector3.y*2f,
                "x", scaleVector3.x*2f,
                "easeType", "easeInOutBack"
                ));
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(this.gameObject, iTween.Hash(
                "y", scaleVector3.y,
                "x", scaleVector3.x,
                "easeType", "easeInOutBack"
                ));
    }



}
