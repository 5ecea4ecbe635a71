/*
 * Reveals an animal answer card. A button press picks a random background from colors and shows
 * the chosen picture and its name. FixedUpdate then fades the card and the picture in by raising
 * their alpha. imageIndex and colorIndex carry the choice from the press over to FixedUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimalsController : MonoBehaviour
{
	public GameObject answerGameObject;

	public GameObject[] answerImageObject;

	public Text answerText;

	private int imageIndex;

	public Color[] colors;

	private int colorIndex;

	private Color imageColor;

	public string[] nameStrings;

	/// <summary>
	/// Alpha grows by 3 per second. With a 0.02 s fixed step, each call adds 0.06, reaching 1 after
	/// about 17 calls. colors must be non-empty, because colors[0] is read before any press.
	/// </summary>
	private void FixedUpdate()
	{
		if (colors[colorIndex].a < 255f)
		{
			colors[colorIndex].a += Time.deltaTime * 3f;
			imageColor.a += Time.deltaTime * 3f;
			answerGameObject.GetComponent<Image>().color = colors[colorIndex];
			answerImageObject[imageIndex].GetComponent<Image>().color = imageColor;
		}
	}

	public void ButtonPressed(int imageNumber)
	{
		colorIndex = UnityEngine.Random.Range(0, colors.Length);
		// Writes alpha 0 back into the array entry itself, so the fade for that color restarts
		// from zero each time it is picked.
		colors[colorIndex] = new Color(colors[colorIndex].r, colors[colorIndex].g, colors[colorIndex].b, 0f);
		imageIndex = imageNumber;
		imageColor = new Color(255f, 255f, 255f, 0f);
		answerGameObject.GetComponent<Image>().color = colors[colorIndex];
		answerImageObject[imageNumber].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
		// nameStrings and answerImageObject share the index imageNumber, so both arrays must
		// follow the same order.
		answerText.text = nameStrings[imageNumber];
		answerGameObject.SetActive(true);
		answerImageObject[imageNumber].SetActive(true);
	}
}
