/*
 * When a letter button is pressed, shows the answer panel with that letter over a random palette
 * color that starts transparent. FixedUpdate then raises that color's alpha by 3 per second and
 * reapplies it. The colors array must be non-empty.
 */
using UnityEngine;

public class LettersController : MonoBehaviour {
    public GameObject answerGameObject;
	public UnityEngine.UI.Text answerText;

    public Color[] colors;
    private int colorIndex;

    void FixedUpdate () {
        if (colors[colorIndex].a < 255)
        {
            colors[colorIndex].a = colors[colorIndex].a + (Time.deltaTime) * 3;
            answerGameObject.GetComponent<UnityEngine.UI.Image>().color = colors[colorIndex];
        }
    }

    public void ButtonPressed(string letter)
    {
        colorIndex = Random.Range(0, colors.Length);
        // The alpha is reset on the palette entry itself, so the fade restarts from zero even when
        // the same color is picked again.
        colors[colorIndex] = new Color(colors[colorIndex].r, colors[colorIndex].g, colors[colorIndex].b, 0);
        answerGameObject.GetComponent<UnityEngine.UI.Image>().color = colors[colorIndex];

        answerGameObject.SetActive(true);
        answerText.text = letter;
    }
}
