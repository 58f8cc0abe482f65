/*
 * Keeps the player's profile and statistics (GuiEventManager.instance.player) on the device.
 * DataFromDevice(true) loads them from PlayerPrefs, DataFromDevice(false) saves them. Every field
 * has its own key: "Player_", "Career_" or "Misc_" plus the field name. A key that was never saved
 * leaves the field as it is. The trophy textures are art, not data, and are not kept.
 */
using UnityEngine;

public class DataHandler : MonoBehaviour
{
	/// <summary>
	/// instance is null until Awake runs, and a second DataHandler overwrites it.
	/// </summary>
	public static DataHandler instance;

	/// <summary>
	/// mbLoad tells Str, Int and Float which way to copy. It is set at the top of each
	/// DataFromDevice call, so those helpers read it correctly only inside that call.
	/// </summary>
	bool mbLoad;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Each line passes a field by ref, so a load writes into the field and a save reads from it.
	/// Because one list serves both directions, a field added here is always both saved and loaded.
	/// Every key must be unique: if two fields share a key, the later line wins on save and both
	/// fields get that value on load.
	/// </summary>
	public void DataFromDevice(bool load)
	{
		mbLoad = load;
		// GuiEventManager.instance and its player must exist before this call, or it throws here.
		Player p = GuiEventManager.instance.player;
		Str("Player_FullName", ref p.FullName);
		Str("Player_sex", ref p.sex);
		Str("Player_Age", ref p.Age);
		Str("Player_nationality", ref p.nationality);
		Str("Player_footpreference", ref p.footpreference);
		Str("Player_level", ref p.level);

		// Loads write through c and m. These reach the player only if PlayerCareerStatus and
		// PlayerMiscStatus are classes; if they were structs, the loaded values would stay in
		// these locals.
		PlayerCareerStatus c = p.playerCareerStatus;
		Str("Career_currentLevel", ref c.currentLevel);
		Int("Career_MatchedPlayed", ref c.MatchedPlayed);
		Int("Career_currentgoal", ref c.currentgoal);
		Int("Career_goalsScored", ref c.goalsScored);
		Int("Career_goalsMissed", ref c.goalsMissed);
		Float("Career_scoringPotential", ref c.scoringPotential);
		Int("Career_currentXp", ref c.currentXp);
		Int("Career_xpRequired", ref c.xpRequired);
		Int("Career_coinsAvailable", ref c.coinsAvailable);
		Str("Career_playerGrowth", ref c.playerGrowth);
		Float("Career_highestAccuracy", ref c.highestAccuracy);
		Float("Career_lowestAccuracy", ref c.lowestAccuracy);
		Float("Career_averageAccuracy", ref c.averageAccuracy);
		Float("Career_distance", ref c.distance);
		Float("Career_maximumDistance", ref c.maximumDistance);
		Float("Career_minimumDistance", ref c.minimumDistance);
		Float("Career_averageDistance", ref c.averageDistance);
		Float("Career_timeSpentInCareer", ref c.timeSpentInCareer);
		Float("Career_timeSpentInPracticing", ref c.timeSpentInPracticing);
		Int("Career_bonusHit", ref c.bonusHit);
		Int("Career_receivedCoin", ref c.receivedCoin);
		Float("Career_xpPercentage", ref c.xpPercentage);
		Int("Career_totalcoin", ref c.totalcoin);
		Int("Career_moreCoin", ref c.moreCoin);
		Int("Career_life", ref c.life);
		Int("Career_totalXp", ref c.totalXp);
		Int("Career_noOfShots", ref c.noOfShots);
		Int("Career_practiceGoal", ref c.practiceGoal);
		Int("Career_xpgained", ref c.xpgained);

		PlayerMiscStatus m = p.playerMiscStatus;
		Int("Misc_penaltiesScored", ref m.penaltiesScored);
		Int("Misc_TotalPenaltyGoal", ref m.TotalPenaltyGoal);
		Int("Misc_highestPenaltyScore", ref m.highestPenaltyScore);
		Int("Misc_penaltyLastScore", ref m.penaltyLastScore);
		Int("Misc_penaltiesMissed", ref m.penaltiesMissed);
		Float("Misc_penaltyScoringPotential", ref m.penaltyScoringPotential);
		Float("Misc_accuracyAverage", ref m.accuracyAverage);
		Float("Misc_penaltyDistance", ref m.penaltyDistance);
		Float("Misc_penaltyGoal", ref m.penaltyGoal);
		Int("Misc_highestScorePer5Shots", ref m.highestScorePer5Shots);
		Int("Misc_lowestScoreper5Shots", ref m.lowestScoreper5Shots);
		Float("Misc_averageScorePer5Shots", ref m.averageScorePer5Shots);
		Int("Misc_freeKickScored", ref m.freeKickScored);
		Int("Misc_freeKickMissed", ref m.freeKickMissed);
		Int("Misc_freekickGoal", ref m.freekickGoal);
		Int("Misc_freekickXp", ref m.freekickXp);
		Float("Misc_freeKickscoringpotential", ref m.freeKickscoringpotential);
		Float("Misc_freeKickaccuracyAverage", ref m.freeKickaccuracyAverage);
		Float("Misc_freeKickDistance", ref m.freeKickDistance);
		Float("Misc_freekickMaximumDistance", ref m.freekickMaximumDistance);
		Float("Misc_freeKickminimumDistance", ref m.freeKickminimumDistance);
		Float("Misc_freeKickAverageDistance", ref m.freeKickAverageDistance);
		Int("Misc_highestScorePerShot", ref m.highestScorePerShot);
		Int("Misc_lowestScorePerShot", ref m.lowestScorePerShot);
		Float("Misc_averageScorePerShot", ref m.averageScorePerShot);
		Int("Misc_challengeCompleted", ref m.challengeCompleted);
		Int("Misc_HighestfreekickScore", ref m.HighestfreekickScore);
		Int("Misc_freKickLastScore", ref m.freKickLastScore);
		Int("Misc_matchesPlayed", ref m.matchesPlayed);
		// Only a save flushes PlayerPrefs to storage; a load only reads.
		if(!load)
		{
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// On load, the field's current value is passed as the default. If "Player_Age" was never
	/// saved, GetString returns the field's own value, and the assignment puts it back unchanged.
	/// </summary>
	void Str(string key, ref string value)
	{
		if(mbLoad)
		{
			value = PlayerPrefs.GetString(key, value);
		}
		else
		{
			PlayerPrefs.SetString(key, value);
		}
	}

	/// <summary>
	/// Int and Float follow the same pattern as Str, for their value types.
	/// </summary>
	void Int(string key, ref int value)
	{
		if(mbLoad)
		{
			value = PlayerPrefs.GetInt(key, value);
		}
		else
		{
			PlayerPrefs.SetInt(key, value);
		}
	}

	void Float(string key, ref float value)
	{
		if(mbLoad)
		{
			value = PlayerPrefs.GetFloat(key, value);
		}
		else
		{
			PlayerPrefs.SetFloat(key, value);
		}
	}
}
