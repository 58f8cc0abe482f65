/*
 * Serializable data holders for a player's profile, career statistics, and penalty and free-kick
 * statistics, so they can be edited in the inspector. The HUD and menu scripts read them through
 * GuiEventManager.instance.player. Player groups the profile strings with one PlayerCareerStatus
 * and one PlayerMiscStatus.
 */
using UnityEngine;

[System.Serializable]
public class Player {

	public string FullName;
	public string sex;
	/// <summary>
	/// Age is held as a string and shown as text without conversion.
	/// </summary>
	public string Age;
	public string nationality;
	public string footpreference;	
	public string level;
	public PlayerCareerStatus playerCareerStatus;
	public PlayerMiscStatus  playerMiscStatus;
}
[System.Serializable]
public class  PlayerCareerStatus {

	public string currentLevel;
	public int MatchedPlayed;
	public int  currentgoal;
	public int goalsScored;
	public int goalsMissed;
	public float scoringPotential;
	public int currentXp;
	public int xpRequired;
	public   int coinsAvailable;
	public string playerGrowth;
	public float highestAccuracy;
	public float lowestAccuracy;
	public float averageAccuracy;
	public float distance;
	public float maximumDistance;
	public float minimumDistance;
	public float averageDistance;
	public float timeSpentInCareer;
	public float timeSpentInPracticing;
	public int bonusHit;
	public int receivedCoin;
	/// <summary>
	/// Read as a 0 to 100 percentage: the status bar divides it by 100 and treats 100 or more as
	/// full, and the badge bands compare against values in that range.
	/// </summary>
	public float xpPercentage;
	public int totalcoin;
	public int moreCoin;
	public int life;
	/// <summary>
	/// Shown on the main menu, the statistics screen and the career HUD.
	/// </summary>
	public int totalXp;
	public int noOfShots;
	public int practiceGoal;
	public int xpgained;
};

[System.Serializable]
public class PlayerMiscStatus
{
	public int penaltiesScored;
	public int TotalPenaltyGoal;
	public int highestPenaltyScore;
	public int penaltyLastScore;
	public int penaltiesMissed;
	public float penaltyScoringPotential;	
	public float accuracyAverage;	
	public float penaltyDistance;
	/// <summary>
	/// penaltyGoal is a float, unlike the int freekickGoal, so it is formatted with float ToString
	/// wherever it is shown.
	/// </summary>
	public float penaltyGoal;
	public int highestScorePer5Shots;
	public int lowestScoreper5Shots;
	public float  averageScorePer5Shots;
	public int freeKickScored;
	public int freeKickMissed;
	public int freekickGoal;
	public int freekickXp;
	public float  freeKickscoringpotential;	
	public float  freeKickaccuracyAverage;	
	public float freeKickDistance;
	public float freekickMaximumDistance;
	public float freeKickminimumDistance;
	public float freeKickAverageDistance;
	public int highestScorePerShot;
	public int lowestScorePerShot;
	public float averageScorePerShot;
	public int challengeCompleted ;
	/// <summary>
	/// Trophy textures are kept in the data class so they are assigned in the inspector together
	/// with the statistics.
	/// </summary>
	public Texture2D bronzeTrophy;
	public Texture2D silverTrophy;
	public Texture2D goldtrophy;
	public int HighestfreekickScore;
	public int freKickLastScore;
	public int matchesPlayed;
}
