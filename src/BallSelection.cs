/*
 * Ball choice during play: ChangeBall(index) makes that ball the one in use and puts it on the
 * pitch in place of the current football.
 */
using UnityEngine;

public class BallSelection : MonoBehaviour
{
	public static BallSelection instance;

	void Awake()
	{
		instance = this;
	}

	public void ChangeBall(int index)
	{
		FlickHandler.instance.ballIndex = index;
		GameManager.instance.GenerateFootball();
	}
}
