/*
 * Menu controller for browsing balls, stadiums, wallpapers, goalkeepers (the opponent group) and
 * avatars. ChangeTexture acts on a button name. Arrow names step a wrapping index through a
 * texture array and show the result on the group's first GUITexture. ChkTextureLocker then toggles
 * that texture's lock overlay (its first child) and records the last unlocked index in itemIndex,
 * which ItemSelector passes on to the ball, wallpaper or goalkeeper choice. Start restores the
 * displayed items from the indices held on GuiEventManager.instance and sets the ad state; Escape
 * quits.
 */
using UnityEngine;

public class MySoccerKit : MonoBehaviour
{

	public GameObject itemdetails;
	public GameObject cantbuy;
	public bool ismysoccerKit=true;
	public Texture2D[] balls;
	public Texture2D[] localBalls;
	public Texture2D[] localStadium;
	public Texture2D[] localwall;
	public Texture2D[] localAvatar;
	public Texture2D[] localOpponent;
	public Texture2D[] wallpapers;
	public Texture2D[] stadiums;
	public Texture2D[] opponents;
	public Texture2D[] avatars;
	public GUITexture[] ball;
	public GUITexture[] wall;
	public GUITexture[] stadium;
	public GUITexture[] opponent;
	public GUITexture[] avatar;
	public static MySoccerKit instance;
	/// <summary>
	/// Current browse positions for each group; the arrows wrap them at both ends of their arrays.
	/// </summary>
	public int ballCount,wallpapersCount, stadiumCount, opponentCount, avatarCount;
	public int priceIndex;
	Texture2D temp;
	/// <summary>
	/// Last index that ChkTextureLocker found unlocked. Each step first sets it to the group's
	/// current choice, so stepping onto a locked item makes ItemSelector keep that choice.
	/// </summary>
	public int itemIndex;
	void Start ()
	{
		instance=this;
		if(ismysoccerKit)
		{
			// The wallpaper lock check (with lockAvatarTextureflag) and its texture both use
			// avatarIndex, the same index ItemSelector writes for wallpapers.
			ChkTextureLocker(GuiEventManager.instance.ballindex,ball[0],GuiEventManager.instance.lockBallTextureflag);
			ChkTextureLocker(GuiEventManager.instance.avatarIndex,wall[0],GuiEventManager.instance.lockAvatarTextureflag);
			ChkTextureLocker(GuiEventManager.instance.stadiumIndex,stadium[0],GuiEventManager.instance.lockStadiumTextureflag);
			ChkTextureLocker(GuiEventManager.instance.oppIndex,opponent[0],GuiEventManager.instance.lockOpponentTextureflag);
			ball[0].texture			 =	balls			[GuiEventManager.instance.ballindex];
			stadium[0].texture		 =	stadiums		[GuiEventManager.instance.stadiumIndex];
			wall[0].texture			 =	wallpapers		[GuiEventManager.instance.avatarIndex];
			opponent[0].texture		 =	opponents		[GuiEventManager.instance.oppIndex];	
			ballCount=GuiEventManager.instance.ballindex;
			stadiumCount=GuiEventManager.instance.stadiumIndex;
			wallpapersCount=GuiEventManager.instance.avatarIndex;
			opponentCount=GuiEventManager.instance.oppIndex;
		}
		// Turns on background full-screen ads and hides the banner through
		// ExternalInterfaceHandler.
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds=eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty);
	}
	void Update()
	{
		// GetKey is true on every frame the key is held, so Escape (the back key on Android) quits
		// at once.
		if (Input.GetKey(KeyCode.Escape)) 
		{
			Application.Quit();
		}
	}
	/// <summary>
	/// For each of three display slots (j from 0 to 2), this looks for temp[j+1] in original by
	/// reference equality. On a match it hides or shows slot j's lock overlay according to flag[i],
	/// and a match for the middle slot is stored as flagIndex. temp needs at least four entries,
	/// texture three, and flag at least as many as original.
	/// </summary>
	public void UpdateLockTexture(Texture2D[] original,Texture2D[] temp,GUITexture[] texture,bool[] flag)
	{


		for(int j=0;j<3;j++)
		{
			for(int i=0;i<original.Length;i++)
			{
				print(temp.Length);
				if(temp[j+1]==original[i])
				{
					if(j==1)
					{
						GuiEventManager.instance.flagIndex=i;					
					}
					if(flag[i])
					{
						
							texture[j].transform.GetChild(0).GetComponent<GUITexture>().enabled=false;
					}
					else
					{
						
							texture[j].transform.GetChild(0).GetComponent<GUITexture>().enabled=true;
					}
				}
			}
		}
	}
	
	public void ChangeTexture(string name)
	{
		if(name == "LeftArrow")
		{
			// Example: with four avatars, going left from 0 wraps to 3.
			if(avatarCount > 0)
			{
				avatarCount--;
				avatar[0].texture = avatars[avatarCount];
			}
			else
			{
				avatarCount = avatars.Length -1 ;
				avatar[0].texture = avatars[avatarCount];
			}
		}
		if(name=="RightArrow")
		{
			if(avatarCount < avatars.Length-1)
			{
				avatarCount++;
				avatar[0].texture = avatars[avatarCount];
			}
			else
			{
				avatarCount = 0 ;
				avatar[0].texture = avatars[avatarCount];
			}
		}
		if(name =="LeftB")
		{
			if(ballCount > 0)
			{
				ballCount--;
				ball[0].texture = balls[ballCount];
			}
			else
			{
				ballCount = balls.Length - 1;
				ball[0].texture = balls[ballCount];
			}
		// The lock check runs before ItemSelector so that itemIndex reflects this step. ballindex
		// always stores the browse position, even for a locked ball, while FlickHandler receives
		// itemIndex.
		itemIndex=FlickHandler.instance.ballIndex;
		ChkTextureLocker(ballCount,ball[0],GuiEventManager.instance.lockBallTextureflag);
		ItemSelector(name);
		GuiEventManager.instance.ballindex=ballCount;
		}
		if(name == "rightB")
		{
			if(ballCount <balls.Length-1)
			{
				ballCount++;
				ball[0].texture = balls[ballCount];
			}
			else 
			{
				ballCount = 0 ;
				ball[0].texture = balls[ballCount];
			}
		itemIndex=FlickHandler.instance.ballIndex;
		ChkTextureLocker(ballCount,ball[0],GuiEventManager.instance.lockBallTextureflag);
		ItemSelector(name);
		GuiEventManager.instance.ballindex=ballCount;
		}
		if(name =="LeftS")
		{
			if(stadiumCount > 0)
			{
				stadiumCount--;
				stadium[0].texture = stadiums[stadiumCount];
			}
			else
			{
				stadiumCount = stadiums.Length - 1;
				stadium[0].texture = stadiums[stadiumCount];
			}
		// Stadiums do not go through ItemSelector; stadiumIndex takes the browse position
		// directly, whether the stadium is locked or not.
		ChkTextureLocker(stadiumCount,stadium[0],GuiEventManager.instance.lockStadiumTextureflag);
		GuiEventManager.instance.stadiumIndex=stadiumCount;
		}
		if(name == "rightS")
		{
			if(stadiumCount <stadiums.Length-1)
			{
				stadiumCount++;
				stadium[0].texture = stadiums[stadiumCount];
			}
			else 
			{
				stadiumCount = 0 ;
				stadium[0].texture = stadiums[stadiumCount];
			}
		ChkTextureLocker(stadiumCount,stadium[0],GuiEventManager.instance.lockStadiumTextureflag);
		GuiEventManager.instance.stadiumIndex=stadiumCount;
		}
		if(name =="LeftW")
		{
			if(wallpapersCount > 0)
			{
				wallpapersCount--;
				wall[0].texture = wallpapers[wallpapersCount];
			}
			else
			{
				wallpapersCount = wallpapers.Length - 1;
				wall[0].texture = wallpapers[wallpapersCount];
			}
			
		// Wallpaper steps do not store wallpapersCount; only ItemSelector writes avatarIndex, and
		// it writes the unlocked itemIndex.
		itemIndex=GuiEventManager.instance.avatarIndex;
		ChkTextureLocker(wallpapersCount,wall[0],GuiEventManager.instance.lockAvatarTextureflag);
		ItemSelector(name);
		}
		if(name == "rightW")
		{
			if(wallpapersCount <wallpapers.Length-1)
			{
				wallpapersCount++;
				wall[0].texture = wallpapers[wallpapersCount];
			}
			else 
			{
				wallpapersCount = 0 ;
				wall[0].texture = wallpapers[wallpapersCount];
				print(wallpapersCount);
			}
		itemIndex=GuiEventManager.instance.avatarIndex;
		ChkTextureLocker(wallpapersCount,wall[0],GuiEventManager.instance.lockAvatarTextureflag);
		ItemSelector(name);
		}
		if(name =="LeftO")
		{
			if(opponentCount > 0)
			{
				opponentCount--;
				opponent[0].texture = opponents[opponentCount];
			}
			else
			{
				opponentCount = opponents.Length - 1;
				opponent[0].texture = opponents[opponentCount];
			}
		itemIndex=(int)Goalkeeper.instance.countrygoalkeeper;
		ChkTextureLocker(opponentCount,opponent[0],GuiEventManager.instance.lockOpponentTextureflag);
		ItemSelector(name);
		GuiEventManager.instance.oppIndex=opponentCount;
		}
		if(name == "RightO")
		{
			if(opponentCount <opponents.Length-1)
			{
				opponentCount++;
				opponent[0].texture = opponents[opponentCount];
			}
			else 
			{
				opponentCount = 0 ;
				opponent[0].texture = opponents[opponentCount];
			}
		itemIndex=(int)Goalkeeper.instance.countrygoalkeeper;
		ChkTextureLocker(opponentCount,opponent[0],GuiEventManager.instance.lockOpponentTextureflag);
		ItemSelector(name);
		GuiEventManager.instance.oppIndex=opponentCount;
		}
		// Levels the camera's yaw, removes the current football, resets the goalkeeper's rotation,
		// then spawns a new ball, so only one football exists afterwards.
		if(name == "RandomisePos") 
		{
			print("RandomisePos");
			Vector3 camGoalAngles;
			camGoalAngles = GUIManager.instance.MainCamera.transform.eulerAngles;
			camGoalAngles.y = 0;
			GUIManager.instance.MainCamera.transform.eulerAngles = camGoalAngles;
				Destroy(EventManager.instance.footBall.gameObject);
			Goalkeeper.instance.transform.eulerAngles=Goalkeeper.instance.goalkeeperInitialRotation;
			GameManager.instance.GenerateFootball();
		}
		if(name == "Facebook")
		{

		}
		if(name == "GameCenter")
		{

		}
		if(name == "twiter")
		{

		}
		if(name == "Achievement")
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty);
		}
		if(name == "RemoveAds")
		{
			// Sends a non-consumable purchase request with product argument "0" and
			// GuiEventManager's Receiver as the callback target.
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "0", GuiEventManager.instance.Receiver);
		}
	 
	}
	/// <summary>
	/// Index 0 is always unlocked. For any other index n, the lock state comes from flag[n-1], so
	/// flag[0] covers item 1. Example: count 2 checks flag[1]; if true, the overlay is hidden and
	/// itemIndex becomes 2; if false, the overlay is shown and itemIndex stays as it was.
	/// </summary>
	void ChkTextureLocker(int count,GUITexture texture,bool[] flag)
	{
		if(count==0)
		{
			texture.transform.GetChild(0).GetComponent<GUITexture>().enabled=false;
			itemIndex		=		count;
		}
		else if(flag[count-1])
		{
					texture.transform.GetChild(0).GetComponent<GUITexture>().enabled=false;
					itemIndex		=		count;			
		}
		else
		{
					texture.transform.GetChild(0).GetComponent<GUITexture>().enabled=true;
		}
	}
	void ItemSelector(string name)
	{
		// Applies itemIndex to the group named by the button; names from other groups change
		// nothing here.
		print(itemIndex);
		if(name=="LeftW" ||name == "rightW")
		{
			GuiEventManager.instance.avatarIndex=itemIndex;
		}
		if(name=="LeftB" ||name == "rightB")
		{
			FlickHandler.instance.ballIndex=itemIndex;
		}
		// itemIndex 0 to 3 selects a goalkeeper country and saves it in PlayerPrefs under
		// "GoalKeeper". Any other value leaves both unchanged, but changegoalKeeperTexure is still
		// called.
		if(name=="LeftO" ||name == "RightO")
		{
			if(itemIndex==0)
			{
				PlayerPrefs.SetInt("GoalKeeper",0);
				Goalkeeper.instance.countrygoalkeeper=CountryGoalkeeper.germany;							
			}
			if(itemIndex==1)
			{
				PlayerPrefs.SetInt("GoalKeeper",1);
				Goalkeeper.instance.countrygoalkeeper=CountryGoalkeeper.italy;										
			}
			if(itemIndex==2)
			{
				PlayerPrefs.SetInt("GoalKeeper",2);
				Goalkeeper.instance.countrygoalkeeper=CountryGoalkeeper.argentina;							
			}
			if(itemIndex==3)
			{
				PlayerPrefs.SetInt("GoalKeeper",3);
				Goalkeeper.instance.countrygoalkeeper=CountryGoalkeeper.brazil;							
			}
			Goalkeeper.instance.changegoalKeeperTexure();
		}
	}
}
