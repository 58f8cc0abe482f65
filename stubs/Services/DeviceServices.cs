/*
 * Stand-in for the phone's store, ads and games services that ExternalInterfaceHandler talks to.
 * Request(type, id) answers "true" or "false" and logs the request on one line to standard output
 * (and in Log). Store: in-app purchases are answered by Store, which always says unpaid; only tests
 * replace it. Ads: banner and full-screen requests are only recorded; a video ad counts as watched.
 * Games services: achievements and scores sent are kept in Achievements and Scores, and
 * Show_Achievement / Show_Score list them. ApplicationQuit quits the application.
 */
using System;
using System.Collections.Generic;

public static class DeviceServices
{
	public static Func<string, string, bool> Store = (type, id) => false;

	public static List<string> Log = new List<string>();
	public static List<string> Achievements = new List<string>();
	public static List<string> Scores = new List<string>();

	public static string Request(string type, string id)
	{
		bool answer = true;
		if(type == "InAppNonConsumable" || type == "InAppConsumable")
		{
			answer = Store(type, id);
		}
		string status = answer ? "true" : "false";
		string line = type + (id == "" ? "" : " " + id) + " -> " + status;
		Log.Add(line);
		Console.WriteLine("[device] " + line);

		switch(type)
		{
		case "Send_Achievement":
			Achievements.Add(id);
			break;
		case "Send_Score":
			Scores.Add(id);
			break;
		case "Show_Achievement":
			Console.WriteLine("[device] achievements: " + string.Join(", ", Achievements));
			break;
		case "Show_Score":
			Console.WriteLine("[device] scores: " + string.Join(", ", Scores));
			break;
		case "ApplicationQuit":
			UnityEngine.Application.Quit();
			break;
		}
		return status;
	}
}
