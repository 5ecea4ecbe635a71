/*
 * While really is true, each fixed step raises the alpha of every button image, starting from 0.2.
 * OnEnable resets the shared fadeTime, so each showing fades from the start again.
 */
using UnityEngine;

public class PanelFadeIn : MonoBehaviour {
    public GameObject[] buttons;
    float fadeTime;
    public bool really;
	// Use this for initialization
	void Start () {
        fadeTime = 0f;
	}
	
	void FixedUpdate () {
        FadeIn();
	}
    void OnEnable()
    {
        fadeTime = 0;
    }

    void FadeIn()
    {
        if (really)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                Color color = buttons[i].GetComponent<UnityEngine.UI.Image>().color;
                // fadeTime advances once per button inside the loop, so with n buttons it grows n
                // times per step and later buttons get a slightly higher alpha.
                fadeTime +=Time.deltaTime/10f;
                color.a = 0.2f + fadeTime;
                buttons[i].GetComponent<UnityEngine.UI.Image>().color = color;

            }
        }
    }
}
