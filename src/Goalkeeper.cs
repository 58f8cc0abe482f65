/*
 * The goalkeeper in the stadium (tagged "goalkeeper"). countrygoalkeeper is the opponent chosen in
 * the soccer kit (saved as PlayerPrefs "GoalKeeper", restored at Start); changegoalKeeperTexure()
 * dresses the goalkeeper in that country's texture. goalkeeperInitialRotation is its rotation at
 * Awake, used to set it upright again; ReadyState tells the gameplay it may dive.
 */
using UnityEngine;

public class Goalkeeper : MonoBehaviour
{
	public static Goalkeeper instance;

	public CountryGoalkeeper countrygoalkeeper;
	/// <summary>
	/// One texture per CountryGoalkeeper value, in its order.
	/// </summary>
	public Texture2D[] goalkeeperTextures;
	public Vector3 goalkeeperInitialRotation;
	public bool ReadyState;

	void Awake()
	{
		instance = this;
		goalkeeperInitialRotation = transform.eulerAngles;
	}

	void Start()
	{
		countrygoalkeeper = (CountryGoalkeeper)PlayerPrefs.GetInt("GoalKeeper");
		changegoalKeeperTexure();
	}

	public void changegoalKeeperTexure()
	{
		GetComponent<Renderer>().material.mainTexture = goalkeeperTextures[(int)countrygoalkeeper];
	}
}
