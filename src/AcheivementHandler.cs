/*
 * Checks the player's totals against fixed thresholds and, for each one reached, sends an
 * achievement id string through ExternalInterfaceHandler.SendRequest, often playing SoundManager's
 * achievement sound first. AcheivementsGameOver reads career XP and goals from GuiEventManager's
 * player. AcheivementsGamePlay reads this component's public free-kick and penalty counters, plus
 * BonusHit and comboHit from a GUIManager found in Start. Both methods branch on GameManager's
 * selected game mode, and both rely on Start having run.
 */
using UnityEngine;
public class AcheivementHandler : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, not Awake, so it holds the most recently started handler and is unset
	/// before any Start has run.
	/// </summary>
	public static AcheivementHandler instance;
	public int AchievmntPenltyGoal;
	public int AchievmntFrekikGoal;
	private GUIManager guiManager;

	// Use this for initialization
	void Start () {
		instance = this;
		// The component is fetched by string name and cast with as, so guiManager is null if the
		// found component is not a GUIManager; AcheivementsGamePlay reads it in the penalty and
		// career modes.
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent ("GUIManager") as GUIManager;


	}


	public void AcheivementsGameOver()
	{
		if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.CareerAuto)
		{

			
			// The tiers are separate ifs rather than else-if, so every tier reached is sent on
			// each call: totalXp 160000 sends ids 1, 2 and 3.
			if (GuiEventManager.instance.player.playerCareerStatus.totalXp >= 3000) {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "1");
				
			}
			
			
			if (GuiEventManager.instance.player.playerCareerStatus.totalXp >= 100000) {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "2");
				
			}
			
			
			if (GuiEventManager.instance.player.playerCareerStatus.totalXp >= 150000) {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "3");
				
			}
			
			
			if (GuiEventManager.instance.player.playerCareerStatus.totalXp >= 200000) {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "4");
				
			}
			
			
			if (GuiEventManager.instance.player.playerCareerStatus.totalXp >= 250000) {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "5");
				
			}
			
			
			
			
			
			//GoalsScored
			if (GuiEventManager.instance.player.playerCareerStatus.goalsScored >= 50) {
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "6");
				
			}
			
			
			
			// Each met goal tier plays the sound again, so 80 goals plays it twice and sends 6,
			// then 7.
			if (GuiEventManager.instance.player.playerCareerStatus.goalsScored >= 75){
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "7");
			}
			
			if (GuiEventManager.instance.player.playerCareerStatus.goalsScored >= 100) {
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "8");
				
			}
			
		} 
	}

	public void AcheivementsGamePlay()
	{
		if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual) {
			if (AchievmntFrekikGoal >= 25) {
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "14");
				
			}
		}
		if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty)
		{
			if(AchievmntPenltyGoal >= 25)
			{
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "13");
			}
			// BonusHit 50 meets both tiers, so ids 11 and 12 are both sent, each with its own
			// sound.
			if(guiManager.BonusHit >= 20)
			{
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "11");
			}
			if(guiManager.BonusHit >= 50)
			{
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "12");
			}
		}
		//combo hit
		if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.CareerAuto)
		{
			// A comboHit of 22 or more sends both 9 and 10.
			if(guiManager.comboHit>= 10) 
			{
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "9");
			}

			if(guiManager.comboHit >= 22) {
				SoundManager.instance.achievmntSound ();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "10");
			}
		}
	}
}
