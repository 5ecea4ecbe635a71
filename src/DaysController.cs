/*
 * Shows a day-of-week answer card with a random background color from colors. It fades the card in
 * on each FixedUpdate by raising that entry's alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class DaysController : MonoBehaviour
{
	public GameObject answerGameObject;

	public Text answerText;

	public Color[] colors;

	/// <summary>
	/// Starts at 0, so FixedUpdate reads colors[0] before any press and needs a non-empty array.
	/// </summary>
	private int colorIndex;

	private void FixedUpdate()
	{
		if (colors[colorIndex].a < 255f)
		{
			// The fade writes into the array entry itself. ButtonPressed resets that entry to 0
			// when it is picked again.
			colors[colorIndex].a += Time.deltaTime * 3f;
			answerGameObject.GetComponent<Image>().color = colors[colorIndex];
		}
	}

	/// <summary>
	/// dayNumber is an int from 1 to 7, Sunday first; 3 gives "3\nTuesday", other values keep
	/// the old label.
	/// </summary>
	public void ButtonPressed(int dayNumber)
	{
		// With int bounds, Random.Range excludes the upper bound, so 5 colors give an index from 0
		// to 4.
		colorIndex = UnityEngine.Random.Range(0, colors.Length);
		colors[colorIndex] = new Color(colors[colorIndex].r, colors[colorIndex].g, colors[colorIndex].b, 0f);
		answerGameObject.GetComponent<Image>().color = colors[colorIndex];
		answerGameObject.SetActive(true);
		if (dayNumber == 1)
		{
			// The int turns into text and the newline puts the name below it, so 1 shows "1" above
			// "Sunday".
			answerText.text = dayNumber + "\nSunday";
		}
		else if (dayNumber == 2)
		{
			answerText.text = dayNumber + "\nMonday";
		}
		else if (dayNumber == 3)
		{
			answerText.text = dayNumber + "\nTuesday";
		}
		else if (dayNumber == 4)
		{
			answerText.text = dayNumber + "\nWednesday";
		}
		else if (dayNumber == 5)
		{
			answerText.text = dayNumber + "\nThursday";
		}
		else if (dayNumber == 6)
		{
			answerText.text = dayNumber + "\nFriday";
		}
		else if (dayNumber == 7)
		{
			answerText.text = dayNumber + "\nSaturday";
		}
	}
}
