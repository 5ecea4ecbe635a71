/*
 * Fades out a panel with its name text and any active images over 0.3 seconds, then deactivates
 * them and restores full alpha for the next showing.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;

public class PanelWithImageFadeOut : MonoBehaviour {

    bool pressed;
    public GameObject panel;
    public GameObject[] image;
	public Text nameText;

    // Use this for initialization
    void OnStart()
    {
        pressed = false;
    }

    public void ButtonPressed()
    {
        // Ignores presses while a fade is running, so repeated taps start only one coroutine.
        if (!pressed)
        {
            pressed = true;
            StartCoroutine(FadeOut(.3f));
        }
    }

    IEnumerator FadeOut(float waitTime)
    {
        panel.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0, .3f, true);
		nameText.CrossFadeAlpha(0, .3f, true);
        foreach (var item in image)
        {
            // Only images currently shown are faded. Inactive ones are skipped here but still
            // reset below.
            if (item.activeInHierarchy)
            {
                item.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0, .3f, true);
            }
        }

        // waitTime equals the fade duration, so deactivation happens right as the fade completes.
        yield return new WaitForSeconds(waitTime);

        // The CrossFade alpha outlives deactivation, so it is put back to 1 for the next showing.
        panel.SetActive(false);
        panel.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 0, true);
        nameText.CrossFadeAlpha(1, 0, true);
        foreach (var item in image)
        {
            // Every image is deactivated, including those that were not shown.
            item.SetActive(false);
            item.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 0, true);
        }
        // Clearing the flag re-enables ButtonPressed for the next showing.
        pressed = false;
    }
}
