/*
 * After SapkayiCalistir is called, moves its object each fixed step so its x follows the pointer
 * in world space, keeping its current y.
 */
using UnityEngine;

public class SapkaKontrol : MonoBehaviour {

    public Camera cam;
    public bool calis;

	// Use this for initialization
	void Start () {
        calis = false;
        if (cam == null)
            cam = Camera.main;
    }
	
	void FixedUpdate () {
        var dunyaMousePoz = cam.ScreenToWorldPoint(Input.mousePosition);
        // z is forced to 0 while y stays fixed, so only horizontal movement follows the pointer.
        var hedefPoz = new Vector3(dunyaMousePoz.x, gameObject.transform.position.y, 0);
        if(calis)
        gameObject.transform.position = hedefPoz;
    }

    public void SapkayiCalistir()
    {
        calis = true;
    }
}
