/*
 * Game-flow hub of the stadium scene: the selected game mode, the shop tab and game screen the
 * menus ask for, the main and sub screen areas, and the gameplay prefabs. StartGame() starts the
 * selected mode; GenerateFootball() replaces the football with a new one named "Football", skinned
 * with the chosen ball (FlickHandler.ballIndex picks from ballTextures).
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager : MonoBehaviour
{
	[System.Serializable]
	public class SelectedGame
	{
		public enum GameMode
		{
			CareerAuto,
			CareerPracticeAuto,
			CareerPracticeManual,
			ArcadePenalty,
			ArcadeFreeKickAuto,
			ArcadeFreeKickManual
		}

		public GameMode gameMode;
	}

	/// <summary>
	/// A target region as two digits (row and column).
	/// </summary>
	[System.Serializable]
	public class SelectedRegionDetail
	{
		public int[] selectedArray = new int[2];
	}

	public static GameManager instance;

	public SelectedGame selectedGame = new SelectedGame();
	public List<SelectedRegionDetail> selectedRegionDetailList = new List<SelectedRegionDetail>();
	public GameScreen _gameScreen;
	public ShopItems _shopItems;

	public ScreenManager _MainScreen;
	public ScreenManager _SubScreen;

	public GameObject careerGamePlaypref;
	public GameObject PracticeGamePlaypref;
	public GameObject Arcadepenaltyprefab;
	public GameObject ArcadefreeGamePlaypref;
	public GameObject gameplayobj;

	public GameObject footballPrefab;
	public Texture2D[] ballTextures;

	public bool homereturn;
	public int tutorialCounter;

	void Awake()
	{
		instance = this;
	}

	public void StartGame()
	{
		SelectedGame.GameMode mode = selectedGame.gameMode;
		GUIManager.instance.career = mode == SelectedGame.GameMode.CareerAuto;
		GUIManager.instance.practice = mode == SelectedGame.GameMode.CareerPracticeAuto || mode == SelectedGame.GameMode.CareerPracticeManual;
		GUIManager.instance.penalty = mode == SelectedGame.GameMode.ArcadePenalty;
		GUIManager.instance.freekick = mode == SelectedGame.GameMode.ArcadeFreeKickAuto || mode == SelectedGame.GameMode.ArcadeFreeKickManual;

		GameObject prefab = careerGamePlaypref;
		if(GUIManager.instance.practice)
		{
			prefab = PracticeGamePlaypref;
		}
		if(GUIManager.instance.penalty)
		{
			prefab = Arcadepenaltyprefab;
		}
		if(GUIManager.instance.freekick)
		{
			prefab = ArcadefreeGamePlaypref;
		}
		gameplayobj = Instantiate(prefab, prefab.transform.position, Quaternion.identity) as GameObject;

		_gameScreen = GameScreen.GameScreen;
		EnableMainCamera();
		homereturn = true;
		GenerateFootball();
	}

	public void GenerateFootball()
	{
		if(EventManager.instance.footBall != null)
		{
			Destroy(EventManager.instance.footBall.gameObject);
		}
		GameObject football = Instantiate(footballPrefab, footballPrefab.transform.position, Quaternion.identity) as GameObject;
		football.name = "Football";
		football.GetComponent<Renderer>().material.mainTexture = ballTextures[FlickHandler.instance.ballIndex];
		EventManager.instance.footBall = football.transform;
	}

	public void EnableMainCamera()
	{
		GameObject mainCamera = GameObject.Find("Main Camera");
		mainCamera.GetComponent<Camera>().enabled = true;
		mainCamera.GetComponent<camera>().enabled = true;
	}
}
