using UnityEngine;
using System.Collections;

public class PanelFadeout : MonoBehaviour {

    /// <summary>
    /// Blocks a second fade while one is running.
    /// </summary>
    bool pressed;

    public GameObject panel;
	public GameObject text;

	// Use this for initialization
	void OnStart () {
        pressed = false;
	}

    public void ButtonPressed()
    {
        if (!pressed)
        {
            pressed = true;
            StartCoroutine(FadeOut(.3f));
        }
    }

    /// <summary>
    /// Fades the panel and text over 0.3 s, then deactivates the panel once the wait ends.
    /// </summary>
    IEnumerator FadeOut(float waitTime)
    {
		panel.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0, .3f, true);
		text.GetComponent<UnityEngine.UI.Text>().CrossFadeAlpha(0, .3f, true);

        yield return new WaitForSeconds(waitTime);
		// The CrossFade alpha outlives deactivation, so it is put back to 1 for the next showing.
		panel.SetActive(false);
		panel.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 0, true);
		text.GetComponent<UnityEngine.UI.Text>().CrossFadeAlpha(1, 0, true);
        pressed = false;
    }
}
