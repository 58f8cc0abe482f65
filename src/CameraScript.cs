/*
 * The gameplay camera. GameReset() is the coroutine run after a shot: a frame later it puts the
 * camera and the goalkeeper back where they started and sets a new football.
 */
using UnityEngine;
using System.Collections;

public class CameraScript : MonoBehaviour
{
	public static CameraScript instance;

	Vector3 mvInitialPosition;
	Vector3 mvInitialRotation;

	void Awake()
	{
		instance = this;
		mvInitialPosition = transform.position;
		mvInitialRotation = transform.eulerAngles;
	}

	public IEnumerator GameReset()
	{
		yield return null;
		transform.position = mvInitialPosition;
		transform.eulerAngles = mvInitialRotation;
		Goalkeeper.instance.transform.eulerAngles = Goalkeeper.instance.goalkeeperInitialRotation;
		GameManager.instance.GenerateFootball();
	}
}
