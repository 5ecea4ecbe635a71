/*
 * Plays the clip at the given index of alphapets as a one-shot at (0, 0, -10).
 */
using UnityEngine;

public class AudioAlph : MonoBehaviour
{
	public AudioClip[] alphapets;

	public void PlayAudio(int number)
	{
		AudioSource.PlayClipAtPoint(alphapets[number], new Vector3(0f, 0f, -10f));
	}
}
