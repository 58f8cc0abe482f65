/*
 * Each frame, this copies values from GuiEventManager.instance.player into the GUIText labels
 * assigned in the inspector. The screen flags decide which values go to which label slots. The
 * flag blocks run one after another, so if several flags are set, a later block overwrites any
 * slots it shares with an earlier one. The main-menu block also picks a level badge from
 * GuiEventManager.instance.level by xpPercentage. SetTextValue is a separate one-off copy from a
 * list of CustomTextField entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class guiTextManager : MonoBehaviour 
{
	/// <summary>
	/// Set in Start, so it is null until this component has started; if several exist, the last one
	/// to start wins.
	/// </summary>
	public static guiTextManager instance;
	public GUIText coinneeded,totalcoins;
	/// <summary>
	/// What each slot shows depends on the active flag. The array must reach the highest index that
	/// flag writes: 13 entries for isStatics, 8 for career game over, 7 for the main menu with
	/// isLcdInfo, and 3 for the gameplay HUDs.
	/// </summary>
	public GUIText[] guiText;
	/// <summary>
	/// Screen flags are independent and are read every frame, so changing one at runtime changes
	/// the labels on the next Update.
	/// </summary>
	public bool    isArcadePenaltyGameOver,isCareerPlayGameOver,isFreeKickGameOver,iscantBuy,isitemDetail,isStatics,isMainmenu;
	public GUITexture level;
	public bool isPasue,iscareerGamplay,ispenaltyGamePlay,isFreekickGamePlay,isPractice,isLcdInfo;



	void Start () 
	{
		instance=this;
		if(Screen.width>1000)
		{

 
		}
 
		if(Screen.width<980)
		{
			
		} 
	}
	/// <summary>
	/// Copies each field's stringToEdit to the label at the same index. guiText needs at least as
	/// many entries as the list, and an empty list changes nothing.
	/// </summary>
	public void SetTextValue(List<CustomTextField> customtextfield)
	{
		for(int i=0;i<customtextfield.Count;i++)
		{
			guiText[i].text=customtextfield[i].stringToEdit;	
		}
	}
	// Update is called once per frame
	void Update () 
	{
		
		// The item-detail screen writes to the two dedicated labels, not to the guiText array, and
		// shows the running total against GuiEventManager.cost.
		if(isitemDetail)
		{
			totalcoins.text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
			coinneeded.text=GuiEventManager.cost.ToString();
		}
		if(isArcadePenaltyGameOver)
		{
			// Only slots 0 through 4 are set to black; slot 5 is written below but keeps its
			// current material colour.
			for(int i=0;i<=4;i++)
			{
				guiText[i].material.color=Color.black;
			}
			guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();                                           
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();	
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			guiText[3].text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			guiText[4].text=GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
			guiText[5].text=GuiEventManager.instance.player.playerMiscStatus.penaltiesScored.ToString();

		}
		if(isFreeKickGameOver)
		{
			for(int i=0;i<=4;i++)
			{
				guiText[i].material.color=Color.black;
			}
			guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();                                 
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();	
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			guiText[3].text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			guiText[4].text=GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
			guiText[5].text=GuiEventManager.instance.player.playerMiscStatus.freekickXp.ToString();
	
	 
		}
		if(isCareerPlayGameOver)
		{
			// Career game over fills eight slots (0 to 7) but the loop colours only 0 to 5.
			for(int i=0;i<=5;i++)
			{
			guiText[i].material.color=Color.black;
			}
			guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();                                 
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();	
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			guiText[3].text=GuiEventManager.instance.player.playerCareerStatus.xpgained.ToString();
			guiText[4].text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			guiText[5].text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
			guiText[6].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			guiText[7].text=GuiEventManager.instance.player.playerCareerStatus.xpRequired.ToString();

		}
		if(iscantBuy)
		{
			guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.moreCoin.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
		}
		// The statistics screen writes FullName into both slot 0 and slot 1, then colours all 13
		// slots black, so it needs 13 labels.
		if(isStatics)
		{
			guiText[0].text=GuiEventManager.instance.player.FullName;
			guiText[1].text=GuiEventManager.instance.player.FullName;
			guiText[2].text=GuiEventManager.instance.player.sex;
			guiText[3].text=GuiEventManager.instance.player.Age;
			guiText[4].text=GuiEventManager.instance.player.nationality;
			guiText[5].text=GuiEventManager.instance.player.footpreference;
			guiText[6].text=GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed.ToString();                                 
			guiText[7].text=GuiEventManager.instance.player.playerCareerStatus.goalsScored.ToString();
			guiText[8].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			guiText[9].text=GuiEventManager.instance.player.playerMiscStatus.matchesPlayed.ToString();
			guiText[10].text=GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString();
			guiText[11].text=GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString();
			guiText[12].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			for(int i=0;i<=12;i++)
			{
				guiText[i].material.color=Color.black;
			}
		}
		if(isPasue)
		{
		}
		if(isMainmenu)
		{
			guiText[0].text=GuiEventManager.instance.player.FullName;
			guiText[0].material.color=Color.black;
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
			// isLcdInfo only takes effect inside the main-menu block; on its own it does nothing.
			if(isLcdInfo)
			{
				guiText[6].text=GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString();
				guiText[3].text=GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore.ToString();
				guiText[4].text=GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString();
				guiText[5].text=GuiEventManager.instance.player.playerMiscStatus.freKickLastScore.ToString();
				}
			// Bands are checked from the top down with strict "greater than", so each value uses
			// its highest band. For example, 45 gives level[2] and exactly 20 gives level[0]. A
			// value of 0 or below matches no band and leaves the previous texture. level needs
			// five entries.
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>80)
			{
				level.texture=GuiEventManager.instance.level[4];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>60)
			{
				level.texture=GuiEventManager.instance.level[3];
			}
			else  if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>40)
			{
				level.texture=GuiEventManager.instance.level[2];
			}
			else  if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>20)
			{
				level.texture=GuiEventManager.instance.level[1];
			}
			else  if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>0)
			{
				level.texture=GuiEventManager.instance.level[0];
			}

		}
		// The gameplay HUD blocks rewrite slots 0 to 2 every frame, so they track live values
		// during play.
		if(iscareerGamplay)
		{
			guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.distance.ToString();
		}
		if(ispenaltyGamePlay)
		{
			guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerMiscStatus.penaltyDistance.ToString();
		}
		if(isFreekickGamePlay)
		{
			guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.freKickLastScore.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerMiscStatus.freeKickDistance.ToString();
		}
		if(isPractice)
		{
			guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.noOfShots.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.practiceGoal.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.maximumDistance.ToString();
		}
	}
}
