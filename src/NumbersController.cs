/*
 * When a number button is pressed, shows the answer panel over a random palette color that starts
 * transparent. FixedUpdate fades that color in at 3 alpha per second. The panel text is the
 * pressed digits followed by the number's English word.
 */
using UnityEngine;

public class NumbersController : MonoBehaviour {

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

    public void ButtonPressed(string numberString)
    {
        colorIndex = Random.Range(0, colors.Length);
        colors[colorIndex] = new Color(colors[colorIndex].r, colors[colorIndex].g, colors[colorIndex].b, 0);
        answerGameObject.GetComponent<UnityEngine.UI.Image>().color = colors[colorIndex];

        answerGameObject.SetActive(true);
		// Stays empty for any input outside "1" to "10", so the second line is blank.
		string text = string.Empty;
        if(numberString.Equals("1"))
			text = "ONE";

		if(numberString.Equals("2"))
			text = "TWO";

		if(numberString.Equals("3"))
			text = "THREE";

		if(numberString.Equals("4"))
			text = "FOUR";

		if(numberString.Equals("5"))
			text = "FIVE";

		if(numberString.Equals("6"))
			text = "SIX";

		if(numberString.Equals("7"))
			text = "SEVEN";

		if(numberString.Equals("8"))
			text = "EIGHT";

		if(numberString.Equals("9"))
			text = "NINE";

		if(numberString.Equals("10"))
			text = "TEN";

		// Example: "7" gives "7\nSEVEN", two lines with the digit above the word.
		answerText.text = numberString + "\n" + text;
    }
}
