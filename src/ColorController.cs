/*
 * Shows a color answer card. A button press copies the chosen color with alpha 0 and sets its
 * English name. FixedUpdate then fades the card in by raising alpha on that private copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorController : MonoBehaviour
{
	public GameObject answerGameObject;

	public Text answerText;

	public Color[] colors;

	/// <summary>
	/// A copy of the chosen entry, so fading it leaves the colors array unchanged, unlike the days
	/// and animals controllers.
	/// </summary>
	private Color clr;

	private int ci;

	private void FixedUpdate()
	{
		if (clr.a < 255f)
		{
			clr.a += Time.deltaTime * 3f;
			answerGameObject.GetComponent<Image>().color = clr;
		}
	}

	public void ButtonPressed(int colorIndex)
	{
		ci = colorIndex;
		clr = colors[ci];
		clr = new Color(clr.r, clr.g, clr.b, 0f);
		answerGameObject.GetComponent<Image>().color = clr;
		answerGameObject.SetActive(true);
		// Names follow the index, not the color value, so the colors array must list its entries
		// in this same order. An index past 12 leaves the previous label.
		if (ci == 0)
		{
			answerText.text = "Red";
		}
		else if (ci == 1)
		{
			answerText.text = "Orange";
		}
		else if (ci == 2)
		{
			answerText.text = "Yellow";
		}
		else if (ci == 3)
		{
			answerText.text = "Green";
		}
		else if (ci == 4)
		{
			// The newline splits the name over two lines on the card.
			answerText.text = "Baby\nBlue";
		}
		else if (ci == 5)
		{
			answerText.text = "Blue";
		}
		else if (ci == 6)
		{
			answerText.text = "Purple";
		}
		else if (ci == 7)
		{
			answerText.text = "Pink";
		}
		else if (ci == 8)
		{
			answerText.text = "Brown";
		}
		else if (ci == 9)
		{
			answerText.text = "Gray";
		}
		else if (ci == 10)
		{
			answerText.text = "Violet";
		}
		else if (ci == 11)
		{
			answerText.text = "Black";
		}
		else if (ci == 12)
		{
			answerText.text = "White";
		}
	}
}
