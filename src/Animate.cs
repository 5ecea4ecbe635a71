/*
 * Adds an OnEnable hook that does nothing when the object is enabled.
 */
using UnityEngine;

public class Animate : MonoBehaviour
{
	private void OnEnable()
	{
	}
}
