/*
 * The aimer's zoom; generatedObject is what it spawned, removed when the player goes home.
 */
using UnityEngine;

public class ZoomingObject : MonoBehaviour
{
	public GameObject generatedObject;
}
