/*
 * Holds the football in play (made by GameManager.GenerateFootball).
 */
using UnityEngine;

public class EventManager : MonoBehaviour
{
	public static EventManager instance;

	public Transform footBall;

	void Awake()
	{
		instance = this;
	}
}
