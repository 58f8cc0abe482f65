/*
 * Slides its object toward targetPosition (viewport position of a GUI element) at speed units per
 * second. The target starts as the object's own position at Awake, so the object stays put until a
 * new target is set.
 */
using UnityEngine;

public class GUIButtonAnimation : MonoBehaviour
{
	public Vector3 targetPosition;
	public float speed = 2f;

	void Awake()
	{
		targetPosition = transform.position;
	}

	void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);
	}
}
