/*
 * The achievement popups shown during play (XP, score, combo, penalty/free-kick); pausing removes
 * whichever are up.
 */
using UnityEngine;

public class Achievements : MonoBehaviour
{
	public static Achievements instance;

	public GameObject xpClone;
	public GameObject scoreClone;
	public GameObject comboClone;
	public GameObject penfkikClone;

	void Awake()
	{
		instance = this;
	}
}
