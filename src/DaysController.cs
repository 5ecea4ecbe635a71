using UnityEngine;
using UnityEngine.UI;

public class DaysController : MonoBehaviour
{
	public GameObject answerGameObject;

	public Text answerText;

	public Color[] colors;

	private int colorIndex;

	private void FixedUpdate()
	{
		// Raises alpha inside the shared colors array itself, which is why ButtonPressed resets
		// it.
		if (colors[colorIndex].a < 255f)
		{
			colors[colorIndex].a += Time.deltaTime * 3f;
			answerGameObject.GetComponent<Image>().color = colors[colorIndex];
		}
	}

	/// <summary>
	/// numberString is an int from 1 to 7, Sunday first; 3 gives "3\nTuesday", other values keep
	/// the old label.
	/// </summary>
	public void ButtonPressed(int numberString)
	{
		// The int upper bound is exclusive, so every entry can be picked; colors must not be
		// empty.
		colorIndex = UnityEngine.Random.Range(0, colors.Length);
		colors[colorIndex] = new Color(colors[colorIndex].r, colors[colorIndex].g, colors[colorIndex].b, 0f);
		answerGameObject.GetComponent<Image>().color = colors[colorIndex];
		answerGameObject.SetActive(true);
		if (numberString == 1)
		{
			answerText.text = numberString + "\nSunday";
		}
		else if (numberString == 2)
		{
			answerText.text = numberString + "\nMonday";
		}
		else if (numberString == 3)
		{
			answerText.text = numberString + "\nTuesday";
		}
		else if (numberString == 4)
		{
			answerText.text = numberString + "\nWednesday";
		}
		else if (numberString == 5)
		{
			answerText.text = numberString + "\nThursday";
		}
		else if (numberString == 6)
		{
			answerText.text = numberString + "\nFriday";
		}
		else if (numberString == 7)
		{
			answerText.text = numberString + "\nSaturday";
		}
	}
}
