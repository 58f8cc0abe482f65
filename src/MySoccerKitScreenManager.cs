/*
 * Kit screen where the player steps through balls, avatars, stadiums and opponents. Each index
 * field selects a texture from its array. The matching check method reads the GuiEventManager lock
 * flags one slot behind the index, since index 0 has no flag and counts as unlocked. An unlocked
 * choice is written back to GuiEventManager, while a locked one shows an overlay whose tap opens
 * the shop for that category. Update saves the ball and avatar indexes to PlayerPrefs each frame,
 * but only when their Unlock keys allow it.
 */
using UnityEngine;

public class MySoccerKitScreenManager : GUIItemsManager 
{
	public GameObject MsportPlay;
	public GameObject NormalPlay;

	/// <summary>
	/// These are the current positions in the four texture arrays below, and the prev and next
	/// buttons here move them.
	/// </summary>
	public int ballCount;
	public int AvatarCount;
	public int StadiumCount;
	public int opponentCount;


	public GUIText _TotalCoin;

	public Texture2D[] _ball;
	public Texture2D[] _Avatar;
	public Texture2D[] _Stadium;
	public Texture2D[] _opponent;

	public GUITexture     _BallTexture;
	public GUITexture     _AvatarTexture;
	public GUITexture     _StadiumTexture;
	public GUITexture     _OpponentTexture;

	public GUITexture      _BallTextureLock;
	public GUITexture      _AvatarTextureLock;
	public GUITexture      _StadiumTextureLock;
	public GUITexture      _OpponentTextureLock;

	public GUITexture		_PrevBallBtn;
	public GUITexture		_NextBallBtn;

	public GUITexture		_PrevAvatarBtn;
	public GUITexture		_NaxtAvatarBtn;

	public GUITexture		_PrevStadiumBtn;
	public GUITexture		_NextStadiumBtn;

	public GUITexture		_PrevOpponentBtn;
	public GUITexture		_NextOpponentBtn;

	public GameObject HideCoinValues;

	// Use this for initialization
	void Start () 
	{
		Init();
		// The lock checks run after Init so that the buttons, overlays and GuiEventManager indexes
		// match the starting positions before any tap.
		ChkBallLock();
		chkAvatarLock();
		ChkOppLock();
		ChkStadiumLock();
		// The coin total is read once here and is not refreshed while the screen stays open.
		_TotalCoin.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
	}

	void OnEnable()
	{
		// Scene 2 shows the MsportPlay object and every other scene shows the normal one. Scene 3
		// also hides the coin values.
		if(Application.loadedLevel == 2)
		{
			MsportPlay.SetActive(true);
			NormalPlay.SetActive(false);
		}
		else
		{
			NormalPlay.SetActive(true);
			MsportPlay.SetActive(false);
		}

        if (Application.loadedLevel == 3)
        {
            HideCoinValues.SetActive(false);
        }
	}
	
	public override void OnBackButton()
	{
		// Arcade penalty and manual free-kick modes, or a screen opened from "MainMenu", leave by
		// reloading the current scene. Otherwise the screen named in userdata1 is loaded again.
		if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty || GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual)
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		else if(_screenManager.userdata1 == "MainMenu")
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		else
		{
			_screenManager.LoadScreen(_screenManager.userdata1);
		}
		
	}
	
	public override void OnExitAnimationCompleted ()
	{

	}

	public override void OnSelectedEvent (GUIItem item)
	{
		// Uses the same routing as OnBackButton.
		if(item.name == "1_BackBtn")
		{
			if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty || GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			else if(_screenManager.userdata1 == "MainMenu")
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			else
			{
				_screenManager.LoadScreen(_screenManager.userdata1);
			}
		}

		if(item.name == "MSportsPlay")
		{
			// Manual free kick loads the "Freekick" screen on the main screen manager, and other
			// modes load the loading screen. Scene 3 is then loaded in both cases.
			if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual)
			{
				GameManager.instance._MainScreen.LoadScreen("Freekick");
			}
			else
			{
				_screenManager.LoadScreen("LoadingScreen");
			}
			Application.LoadLevel(3);
		}

		if(item.name == "PlayButton")
		{
			if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual)
			{
				GameManager.instance._MainScreen.LoadScreen("Freekick");
			}
			else
			{
				_screenManager.LoadScreen("LoadingScreen");
			}
		}

		// The shop category is set before ShopScreen loads, and userdata records "MysoccerKit" as
		// the screen that opened the shop.
		if(item.name == "CoinShop")
		{
			GameManager.instance._shopItems = ShopItems.CoinShop;
			_screenManager.LoadScreen("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen("Empty");
			_screenManager.userdata = "MysoccerKit";
		}

		if(item.name == "2_NextBallBtn")
		{
			// Next stops at the last entry. With four balls and ballCount 3, the index stays 3 and
			// the same texture is applied again.
			if(ballCount < _ball.Length - 1)
			{
				ballCount ++;
			}
			
		
			_BallTexture.texture = _ball[ballCount];
			ChkBallLock();
		}

		if(item.name == "2_PrevBallBtn")
		{
			// Prev stops at 0, so the index never goes negative.
			if(ballCount > 0)
			{
				ballCount --;
			}
		
			_BallTexture.texture = _ball[ballCount];
			ChkBallLock();
		}

		if(item.name == "4_NextStadiumBtn")
		{
			// The stadium, opponent and avatar buttons use the same clamped stepping as the ball
			// buttons.
			if(StadiumCount < _Stadium.Length - 1)
			{
				StadiumCount ++;
			}
			
			_StadiumTexture.texture = _Stadium[StadiumCount];
			ChkStadiumLock();
		}

		if(item.name == "4_PrevStadiumBtn")
		{
			if(StadiumCount > 0)
			{
				StadiumCount --;
			}
			
			_StadiumTexture.texture = _Stadium[StadiumCount];
			ChkStadiumLock();
		}

		if(item.name == "5_NextOpponentsBtn")
		{
			if(opponentCount < _opponent.Length - 1)
			{
				opponentCount ++;
			}
			
			_OpponentTexture.texture = _opponent[opponentCount];
			ChkOppLock();
		}

		if(item.name == "5_PrevOpponentsBtn")
		{
			if(opponentCount > 0)
			{
				opponentCount --;
			}
			
			_OpponentTexture.texture = _opponent[opponentCount];
			ChkOppLock();
		}
		
		if(item.name == "3_NextAvatarsBtn")
		{
			if(AvatarCount < _Avatar.Length - 1)
			{
				AvatarCount ++;
			}
			_AvatarTexture.texture = _Avatar[AvatarCount]; 
			chkAvatarLock();
		}
		
		if(item.name == "3_PrevAvatarsBtn")
		{
			if(AvatarCount > 0)
			{
				AvatarCount --;
			}
		
			_AvatarTexture.texture = _Avatar[AvatarCount];
			chkAvatarLock();
		}

		if(item.name == "2_BallLock")
		{
			// Tapping a lock overlay opens the shop on that category, in the same way as the coin
			// shop button.
			GameManager.instance._shopItems = ShopItems.BallShop;
			_screenManager.LoadScreen("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen("Empty");
			_screenManager.userdata = "MysoccerKit";
		}

		if(item.name == "5_OpponentsLock")
		{
			GameManager.instance._shopItems = ShopItems.OpponentShop;
			_screenManager.LoadScreen("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen("Empty");
			_screenManager.userdata = "MysoccerKit";
		}
		
		if(item.name == "3_AvatarsLock")
		{
			GameManager.instance._shopItems = ShopItems.AvatarShop;
			_screenManager.LoadScreen("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen("Empty");
			_screenManager.userdata = "MysoccerKit";
		}
	}

	void Update()
	{
		// Escape reloads the current scene, which is the same exit that Back uses in arcade modes.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel);
		}

		// Index 0 is always saved. Indexes 1 to 3 are saved only when "Unlock1" to "Unlock3" equal
		// 1, so a locked ball keeps the last saved value.
		if(ballCount == 0 )
		{
			PlayerPrefs.SetInt("ballCount", 0);
		}
		if(ballCount == 1 && PlayerPrefs.GetInt("Unlock" + 1 )== 1)
		{
			PlayerPrefs.SetInt("ballCount", 1);
		}
		if(ballCount == 2 && PlayerPrefs.GetInt("Unlock" + 2 )== 1)
		{
			PlayerPrefs.SetInt("ballCount", 2);
		}
		if(ballCount == 3 && PlayerPrefs.GetInt("Unlock" + 3 )== 1)
		{
			PlayerPrefs.SetInt("ballCount", 3);
		}
		if(AvatarCount == 0)
		{
			PlayerPrefs.SetInt("AvatarCount", 0);
		}

		// Avatars use the keys "Unlock8" to "Unlock13" for indexes 1 to 6. For example,
		// AvatarCount 3 is saved only when "Unlock10" is 1.
		if(AvatarCount == 1 && PlayerPrefs.GetInt("Unlock8") == 1)
		{
			PlayerPrefs.SetInt("AvatarCount", 1);
		}
		if(AvatarCount == 2 && PlayerPrefs.GetInt("Unlock9") == 1)
		{
			PlayerPrefs.SetInt("AvatarCount", 2);
		}
		if(AvatarCount == 3 && PlayerPrefs.GetInt("Unlock10") == 1)
		{
			PlayerPrefs.SetInt("AvatarCount", 3);
		}
		if(AvatarCount == 4 && PlayerPrefs.GetInt("Unlock11") == 1)
		{
			PlayerPrefs.SetInt("AvatarCount", 4);
		}
		if(AvatarCount == 5 && PlayerPrefs.GetInt("Unlock12")== 1)
		{
			PlayerPrefs.SetInt("AvatarCount", 5);
		}	
		if(AvatarCount == 6 && PlayerPrefs.GetInt("Unlock13")== 1)
		{
			PlayerPrefs.SetInt("AvatarCount", 6);
		}


	}

	/// <summary>
	/// Flags are read at ballCount - 1 because index 0 has no flag. Next is hidden once ballCount
	/// equals the flag count, and a locked ball leaves ballindex at its earlier value. Example:
	/// ballCount 2 with lockBallTextureflag[1] true gives ballindex 2.
	/// </summary>
	public void ChkBallLock()
	{
		if(ballCount > 0)
		{
			_PrevBallBtn.gameObject.SetActive(true);
			if(ballCount == GuiEventManager.instance.lockBallTextureflag.Length)
			{
				_NextBallBtn.gameObject.SetActive(false);
			}
			else
			{
				_NextBallBtn.gameObject.SetActive(true);
			}
			
			if(GuiEventManager.instance.lockBallTextureflag[ballCount -1] == true)
			{
				_BallTextureLock.gameObject.SetActive(false);
				GuiEventManager.instance.ballindex = ballCount;
			}
			else
			{
				_BallTextureLock.gameObject.SetActive(true);
			}
		}
		else
		{
			_PrevBallBtn.gameObject.SetActive(false);
			_BallTextureLock.gameObject.SetActive(false);
			GuiEventManager.instance.ballindex = 0;
		}
		
		// FlickHandler receives ballindex, so a locked selection keeps the previous ball in play.
		FlickHandler.instance.ballIndex = GuiEventManager.instance.ballindex;
	}

	/// <summary>
	/// Follows the same rules as ChkBallLock but writes avatarIndex, and it passes the value to no
	/// other component.
	/// </summary>
	public void chkAvatarLock()
	{
		if(AvatarCount > 0)
		{
			_PrevAvatarBtn.gameObject.SetActive(true);
			if(AvatarCount == GuiEventManager.instance.lockAvatarTextureflag.Length)
			{
				_NaxtAvatarBtn.gameObject.SetActive(false);
			}
			else
			{
				_NaxtAvatarBtn.gameObject.SetActive(true);
			}
			
			if(GuiEventManager.instance.lockAvatarTextureflag[AvatarCount - 1] == true)
			{
				_AvatarTextureLock.gameObject.SetActive(false);
				GuiEventManager.instance.avatarIndex = AvatarCount;
			}
			else
			{
				_AvatarTextureLock.gameObject.SetActive(true);
			}
		}
		else
		{
			_PrevAvatarBtn.gameObject.SetActive(false);
			_AvatarTextureLock.gameObject.SetActive(false);
			GuiEventManager.instance.avatarIndex = 0;
		}
	}

	/// <summary>
	/// Follows the same rules as ChkBallLock for opponents, then applies oppIndex to the
	/// goalkeeper. When the current opponent is locked, that is the previous unlocked opponent.
	/// </summary>
	public void ChkOppLock()
	{
		if(opponentCount > 0)
		{
			_PrevOpponentBtn.gameObject.SetActive(true);
     		if(opponentCount == GuiEventManager.instance.lockOpponentTextureflag.Length)
			{
				_NextOpponentBtn.gameObject.SetActive(false);
			}
			else
			{
				_NextOpponentBtn.gameObject.SetActive(true);
			}
			
			if(GuiEventManager.instance.lockOpponentTextureflag[opponentCount - 1] == true)
			{
				_OpponentTextureLock.gameObject.SetActive(false);
				GuiEventManager.instance.oppIndex = opponentCount;
			}
			else
			{
				_OpponentTextureLock.gameObject.SetActive(true);
			}
		}
		else
		{
			_PrevOpponentBtn.gameObject.SetActive(false);
			_OpponentTextureLock.gameObject.SetActive(false);
			GuiEventManager.instance.oppIndex = 0;
		}

		ChangeOpponent(GuiEventManager.instance.oppIndex);
	
	}

	/// <summary>
	/// Both stadium arrow buttons are hidden on every call and are not shown again here. Unlike the
	/// other checks, stadiumIndex is stored as StadiumCount - 1, so an unlocked StadiumCount of 1
	/// and a StadiumCount of 0 both give 0.
	/// </summary>
	public void ChkStadiumLock()
	{
		_NextStadiumBtn.gameObject.SetActive(false);
		_PrevStadiumBtn.gameObject.SetActive(false);

		if(StadiumCount > 0)
		{
			if(GuiEventManager.instance.lockStadiumTextureflag[StadiumCount - 1] == true)
			{
				_StadiumTextureLock.gameObject.SetActive(false);
				GuiEventManager.instance.stadiumIndex = StadiumCount - 1;
			}
			else
			{
				_StadiumTextureLock.gameObject.SetActive(true);
			}
		}
		else
		{
			_StadiumTextureLock.gameObject.SetActive(false);
			GuiEventManager.instance.stadiumIndex = 0;
		}
	}

	/// <summary>
	/// Maps opponents 0 to 3 to the germany, italy, argentina and brazil keepers and saves the
	/// index as "GoalKeeper". Any other index changes neither, but the keeper texture is still
	/// refreshed.
	/// </summary>
	public void ChangeOpponent(int itemIndex)
	{
		if(itemIndex == 0)
		{
			PlayerPrefs.SetInt("GoalKeeper", 0);
			Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.germany;
		}

		if(itemIndex == 1)
		{
			PlayerPrefs.SetInt("GoalKeeper", 1);
			Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.italy;
		}

		if(itemIndex == 2)
		{
			PlayerPrefs.SetInt("GoalKeeper", 2);
			Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.argentina;
		}

		if(itemIndex == 3)
		{
			PlayerPrefs.SetInt("GoalKeeper", 3);
			Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.brazil;
		}


		Goalkeeper.instance.changegoalKeeperTexure();
	}


}
