/*
 * Stand-in for the tournament (M-Sports) service. It records what the game tells it (games started,
 * scores posted) and logs each call on one line to standard output. _PlayAgainLoad says whether a
 * new game may be played; the real service sets it, and this stand-in always allows one.
 */
using System;
using System.Collections.Generic;

public class MSportsHandler
{
	static MSportsHandler instance;

	public static MSportsHandler Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new MSportsHandler();
			}
			return instance;
		}
	}

	public bool _PlayAgainLoad = true;
	public int GamesStarted;
	public List<int> PostedScores = new List<int>();

	public void mSportsGameStarted()
	{
		GamesStarted++;
		Console.WriteLine("[msports] mSportsGameStarted -> " + GamesStarted + " started");
	}

	public void mSportsPostScore(int score)
	{
		PostedScores.Add(score);
		Console.WriteLine("[msports] mSportsPostScore " + score);
	}
}

public static class MSportsConstants
{
	public static bool _BackButtonEnable;
}
