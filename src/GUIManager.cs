/*
 * Round state of a game in play that the HUD, popups and screens read: the active mode flag, combo
 * and bonus hits, points, practice counts and the popups and tunes spawned during play. Coins:
 * callers add to extraCoins and call UpdateNumberOfcoins(), which adds them to the saved coins
 * (PlayerPrefs "NumberofCoins"), saves the sum and shows it in NumberofCoins. GameReset() clears the
 * round when the player goes home.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
	public static GUIManager instance;

	public GameObject MainCamera;

	public bool career;
	public bool penalty;
	public bool freekick;
	public bool practice;
	public bool isContinue;
	public bool Taptoskip;

	public int NumberofCoins;
	public int extraCoins;

	public int xpPoint;
	public int TotalXP;
	public int HighestScorfreKick;
	public int comboHit;
	public int BonusHit;
	public int practiceShot;
	public int practiceGoal;

	public GameObject goalClone;
	public GameObject tapclone;
	public GameObject levelUPClone;
	public GameObject highscoreclone;
	public GameObject gameOverTuneClone;

	void Awake()
	{
		instance = this;
		NumberofCoins = PlayerPrefs.GetInt("NumberofCoins");
	}

	public void UpdateNumberOfcoins()
	{
		NumberofCoins = PlayerPrefs.GetInt("NumberofCoins") + extraCoins;
		extraCoins = 0;
		PlayerPrefs.SetInt("NumberofCoins", NumberofCoins);
	}

	public void GameReset()
	{
		career = false;
		penalty = false;
		freekick = false;
		practice = false;
		isContinue = false;
		Taptoskip = false;
		xpPoint = 0;
		comboHit = 0;
		BonusHit = 0;
		practiceShot = 0;
		practiceGoal = 0;
	}
}
