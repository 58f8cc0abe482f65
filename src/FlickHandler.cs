/*
 * Kick input of the gameplay: meFlickStatus is None while paused and Ildle when a flick may come;
 * ballIndex is the ball skin in use (the soccer kit's last unlocked choice, PlayerPrefs
 * "ballCount", restored at Awake).
 */
using UnityEngine;

public class FlickHandler : MonoBehaviour
{
	public static FlickHandler instance;

	public int ballIndex;
	public eFLICK_STATUS meFlickStatus;

	void Awake()
	{
		instance = this;
		ballIndex = PlayerPrefs.GetInt("ballCount");
	}
}
