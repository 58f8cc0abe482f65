/*
 * The old menu's buttons, in order, so that events can move them (the drop-down).
 */
using UnityEngine;

public class GUIButtonManager : MonoBehaviour
{
	public static GUIButtonManager instance;

	public GUIButton[] buttons;

	void Awake()
	{
		instance = this;
	}
}
