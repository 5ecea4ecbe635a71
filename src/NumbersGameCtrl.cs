/*
 * Runs a timed balloon-popping round. StartaBas resets the score, starts the countdown and
 * launches a spawn coroutine. The coroutine drops one balloon every 2 seconds at a random spawner
 * until time reaches 0, then reveals the game-over, restart and back objects in turn. Update pops
 * touched balloons, plays a sound and adds points, while FixedUpdate refreshes the score and time
 * text. RestartaBas hides the end-of-round objects and brings the start button back.
 */
using UnityEngine;
using System.Collections;

public class NumbersGameCtrl : MonoBehaviour {
    public Camera cam;
    public GameObject[] ballons;
    /// <summary>
    /// Used as a rotation queue of prefabs. Spawning takes the front item and appends it again at
    /// the back.
    /// </summary>
    private ArrayList balloonList = new ArrayList();
    public GameObject pop;
    public AudioClip[] popSounds;
    public float time;
    public UnityEngine.UI.Text timeText;
    public Transform[] spawners;
    public GameObject startButton;
    public GameObject backButton;
    public GameObject gameOverObject;
    public GameObject restartObject;
    public UnityEngine.UI.Text scoreText;
    private int score;
    public int topDegeri = 10;
    bool gameStarted;
    float setTime;

    // Use this for initialization
    void Start () {
        score = 0;
        for (int i = 0; i < ballons.Length; i++)
        {
            balloonList.Add(ballons[i]);
        }

        gameStarted = false;
        // Keeps the configured round length so every StartaBas can restore it after a countdown
        // reaches 0.
        setTime = time;

        if (cam == null)
            cam = Camera.main;

        Vector3 limit = new Vector3(Screen.width, Screen.height, 0);
        Vector3 worldLimit = cam.ScreenToWorldPoint(limit);
    }

    void OnEnable()
    {
        score = 0;
    }

    void Update()
    {
        for(int i = 0; i < Input.touchCount; i++)
        {
            if(Input.GetTouch(i).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
                // Any collider within 0.2 units of the touch counts as a hit. Only touches that
                // just began are checked, so holding a finger pops nothing more.
                Collider2D hit = Physics2D.OverlapCircle(new Vector2(wp.x, wp.y), 0.2f);
                if(hit != null)
                {
                    // The sprite name must be a number from 1 to popSounds.Length. A sprite named
                    // "3" plays popSounds[2].
                    int soundIndex = int.Parse(hit.gameObject.GetComponent<SpriteRenderer>().sprite.name) - 1;
                    AudioSource.PlayClipAtPoint(popSounds[soundIndex], new Vector3(0, 0, -10));
                    GameObject popped = (GameObject)Instantiate(pop, hit.gameObject.transform.position, Quaternion.identity);
                    score += topDegeri;
                    Destroy(hit.gameObject);
                    // The pop effect is removed one second after it appears.
                    Destroy(popped, 1f);
                    }
            }
        }
    }

    void FixedUpdate()
    {
        scoreText.text = "Skor\n" + score;
        
        if (gameStarted)
        {
            time -= Time.deltaTime;
            if (time < 0)
                time = 0;
            // The display is rounded to a whole number, so 9.6 seconds left shows as 10.
            timeText.text = "Time:\n" + Mathf.RoundToInt(time).ToString();
        }
    }

    IEnumerator TopYumurtla()
    {
        yield return new WaitForSeconds(1f);
        while (time>0)
        {            
            // With prefabs A, B and C, spawns go A, B, C, A, B and so on.
            GameObject balloon = (GameObject)balloonList[0];
            balloonList.Remove(balloon);
            Instantiate(
            balloon,
            spawners[Random.Range(0, spawners.Length)].position, 
            Quaternion.identity);
            balloonList.Add(balloon);
            yield return new WaitForSeconds(2);

        }
        yield return new WaitForSeconds(2f);
        gameOverObject.SetActive(true);
        yield return new WaitForSeconds(1f);
        restartObject.SetActive(true);
        yield return new WaitForSeconds(.3f);
        backButton.SetActive(true);
    }

    public void StartaBas()
    {
        startButton.SetActive(false);
        backButton.SetActive(false);
        score = 0;
        gameStarted = true;
        StartCoroutine(TopYumurtla());
        // Time is restored after the coroutine starts. This still takes effect because the
        // coroutine waits one second before it first checks time.
        time = setTime;
    }

    public void RestartaBas()
    {
        gameOverObject.SetActive(false);
        restartObject.SetActive(false);
        startButton.SetActive(true);
        // Stops the countdown. The spawn coroutine has already ended once time hit 0.
        gameStarted = false;
    }
}
