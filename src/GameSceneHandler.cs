/*
 * Which kind of scene is running: the normal game or the tournament (M-Sports) one. The tournament
 * scene sets _eGameStates; Instance is the scene's handler, or a new normal-mode one when the scene has none. It is not
 * kept across scene loads, so every scene starts in its own state.
 */
using UnityEngine;

public class GameSceneHandler : MonoBehaviour
{
	public enum eGameStates
	{
		Normal_Mode,
		M_Sports_Mode
	}

	public static GameSceneHandler instance;

	public eGameStates _eGameStates;

	void Awake()
	{
		instance = this;
	}

	public static GameSceneHandler Instance
	{
		get{
			if(instance==null)
			{
				GameObject g=new GameObject();
				instance=g.AddComponent<GameSceneHandler>();
				g.name="GameSceneHandler";
			}
			return instance;
		}
	}
}
