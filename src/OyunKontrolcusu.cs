/*
 * Runs a timed falling-object round. StartaBas starts the countdown, launches the spawn coroutine,
 * starts the hat following the pointer and zeroes the score. The coroutine drops a random object
 * from dusenNesneler at a random spawner every 2 seconds while zaman is above 0. It then reveals
 * the game-over, restart and back objects with short pauses. FixedUpdate counts zaman down, clamps
 * it at 0 and shows it rounded.
 */
using UnityEngine;
using System.Collections;

public class OyunKontrolcusu : MonoBehaviour {

    public Camera cam;
    public GameObject[] dusenNesneler;
    public float zaman;
    public UnityEngine.UI.Text zamanYazisi;
    public Transform[] yumurtlayicilar;
    public GameObject startButonu;
    public GameObject backButton;
    public GameObject gameOverObje;
    public GameObject restartObje;
    public SapkaKontrol sapkaKontol;
    public Skor skor;

    bool oyunBasladi;
    float ayarliZaman;


    // Use this for initialization
    void Start () {
        oyunBasladi = false;
        // Keeps the configured round length so each StartaBas can restore it.
        ayarliZaman = zaman;
        if (cam == null)
            cam = Camera.main;

        Vector3 sinir = new Vector3(Screen.width, Screen.height, 0);
        Vector3 worldSinir = cam.ScreenToWorldPoint(sinir);
    }
	
	void FixedUpdate () {
        if (oyunBasladi)
        {
            zaman -= Time.deltaTime;
            if (zaman < 0)
                zaman = 0;
            zamanYazisi.text = "Time:\n" + Mathf.RoundToInt(zaman).ToString();
        }
    }

    IEnumerator TopYumurtla()
    {
        yield return new WaitForSeconds(1f);
        // The loop condition is checked only every 2 seconds, so the last spawn can happen up to 2
        // seconds before the timer display reaches 0.
        while (zaman>0)
        {
            Instantiate(
            dusenNesneler[Random.Range(0, dusenNesneler.Length)], 
            yumurtlayicilar[Random.Range(0, yumurtlayicilar.Length)].position, 
            Quaternion.identity);
            yield return new WaitForSeconds(2);
            
        }
        yield return new WaitForSeconds(2f);
        gameOverObje.SetActive(true);
        yield return new WaitForSeconds(1f);
        restartObje.SetActive(true);
        yield return new WaitForSeconds(.3f);
        backButton.SetActive(true);
    }

    public void StartaBas()
    {
        startButonu.SetActive(false);
        backButton.SetActive(false);
        oyunBasladi = true;
        StartCoroutine(TopYumurtla());
        sapkaKontol.SapkayiCalistir();
        skor.MakeScoreZero();
        // Restored after the coroutine starts, which works because the coroutine waits one second
        // before reading zaman.
        zaman = ayarliZaman;
    }

    public void RestartaBas()
    {
        gameOverObje.SetActive(false);
        restartObje.SetActive(false);
        startButonu.SetActive(true);
        // Stops the countdown display; spawning already ended when zaman reached 0.
        oyunBasladi = false;
    }
}
