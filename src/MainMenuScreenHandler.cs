/*
 * Runs the main menu. Awake publishes the static instance, and Start then sets the buttons for the
 * build type. It also applies the stored sound, ball-unlock and remove-ads flags from PlayerPrefs,
 * and fills the XP, coin, trophy and level displays. At the end it asks ExternalInterfaceHandler
 * to restore the non-consumable purchase, with GuiEventManager.Receiver as the callback. Button
 * presses reach OnSelectedEvent, which switches screens and sub-screens, sets the game mode or
 * shop tab, changes the volume or opens the achievement and score views.
 */
using UnityEngine;

public class MainMenuScreenHandler : GUIItemsManager
{
	public GuiEventManager guiEventManager;
	
	/// <summary>
	/// Assigned in Awake, so other scripts can use it from their own Start.
	/// </summary>
	public static MainMenuScreenHandler instance;

	[SerializeField]
	public GUITexture _TargetLevel;
	[SerializeField]
	public GUIText _TotalXp;
	[SerializeField]
	public GUIText _TotalCoin;
	[SerializeField]
	public GUIText _RequiredXpValue;
	[SerializeField]
	public GUITexture _Trophy;
    [SerializeField]
    public GUITexture _Avatar;	
	[SerializeField]
	public GUITexture _RmoveAds;	
	[SerializeField]
	public GUITexture _Shop;	
	[SerializeField]
	public GUITexture _SoccerkitBtn;

	public static bool ShopActivate;
	
	public GameObject SoundBtn;
	
	/// <summary>
	/// Read from the "RequiredXpValue" key written by the game-over screen; PlayerPrefs.GetInt
	/// returns 0 before the key is ever saved.
	/// </summary>
	private int xpRequired;
	
	private GameObject _RewardMobBtn;
	
	void Awake()
	{
		instance=this;
	}
	
	void Start ()
	{
		// Custom runs before the remove-ads check below, so an ads-removed flag of 1 ends up
		// hiding the button even in the Free build, where Custom shows it.
		Custom();
		Init ();
		
		GameManager.instance._gameScreen=GameScreen.mainMenu;
		
		// Found by the hierarchy path "GUI2/GUI Manager"; the ball-unlock flags below are written
		// through this reference.
		guiEventManager=GameObject.Find("GUI2/GUI Manager").GetComponent<GuiEventManager>();
	
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);
		
		
		if(GameSceneHandler.Instance._eGameStates!=GameSceneHandler.eGameStates.M_Sports_Mode)
		{
			ExternalInterfaceHandler.Instance.ExternalBackGroundAds =eEXTERNAL_BackGround_FullAds.Activate;
		}
	    if(PlayerPrefs.GetInt("BBRemoveAdds")==1)
		{
			_RmoveAds.gameObject.SetActive(false);
		}
		
		xpRequired= PlayerPrefs.GetInt("RequiredXpValue");
		
		UpdateText();
		UpdateTrophyTexture();
		ChangeCareerStatus();

		// GetInt returns 0 when "Sound" was never saved, so sound starts on by default.
		if(PlayerPrefs.GetInt("Sound")==0)
		{
			GuiEventManager.instance.isvolume=true;
			AudioListener.volume=1;

		}
		else
		{
			GuiEventManager.instance.isvolume=false;
			AudioListener.volume=0;
		}
		
		// Each unlock key set to 1 clears the matching lock flag: the second ball maps to index 0,
		// the third to 1 and the fourth to 2.
		if(PlayerPrefs.GetInt("Secondball")==1)
		{
			guiEventManager.lockBallTextureflag[0]=false;
		}
		if(PlayerPrefs.GetInt("Thirdball")==1)
		{
			guiEventManager.lockBallTextureflag[1]=false;
		}
		if(PlayerPrefs.GetInt("forthBall")==1)
		{
			guiEventManager.lockBallTextureflag[2]=false;
		}

		xpRequired= PlayerPrefs.GetInt("RequiredXpValue");

		Invoke("Delay",0.2F);
		RestoreCondition();
	}

	private void Delay()
	{	
	}
	
	public override void OnExitAnimationCompleted ()
	{
	} 
	
	public override void OnEntryAnimationCompleted ()
	{
	}
	
	public override void OnBackButton ()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty,null);
	}
	
	/// <summary>
	/// Sends the same non-consumable purchase request as the 5_RemoveAds button, and the result is
	/// handled by GuiEventManager.Receiver.
	/// </summary>
	private void RestoreCondition()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"0",new ExternalInterfaceHandler.ReceivedCallBack(GuiEventManager.instance.Receiver));
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{	
		
		
		// Career opens the soccer-kit screen with MainMenu as its return target, sets the mode to
		// CareerAuto and stores BeginingGame as 1.
		if(item.name == ("1_CareerBtn"))
		{
			_screenManager.LoadScreen("MysoccerKit");
			_screenManager.userdata1="MainMenu";
			GameManager.instance._SubScreen.LoadScreen("Empty");
			GameManager.instance.selectedGame.gameMode=GameManager.SelectedGame.GameMode.CareerAuto;
			GameManager.instance._SubScreen.LoadScreen("Empty");
			PlayerPrefs.SetInt("BeginingGame",1);	
        }
			
		if(item.name==("2_ArcadeBtn"))
		{
			GameManager.instance._SubScreen.LoadScreen("Arcade");
		
		}
		
		
		if(item.name==("3_ShopBtn"))
		{
			_screenManager.LoadScreen("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen("Empty");
			_screenManager. userdata="MainMenu";
			
			GameManager.instance._shopItems=ShopItems.BallShop;
		}
		if(item.name==("4_SoccerkitBtn"))
		{
			
			_screenManager.LoadScreen("MysoccerKit");
			   _screenManager.userdata1="MainMenu";
			GameManager.instance._SubScreen.LoadScreen("Empty");
			
			
		}
		if(item.name==("5_RemoveAds"))
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"0",new ExternalInterfaceHandler.ReceivedCallBack(GuiEventManager.instance.Receiver));
		}
		if(item.name==("7_StatsBtn"))
		{
			_screenManager.LoadScreen("Stats");
		    _screenManager. userdata="MainMenu";
			GameManager.instance._SubScreen.LoadScreen("Empty");
		}
		
		// These change only the volume and GuiEventManager's flag, not the "Sound" key that Start
		// reads.
		if(item.name==("Sound_On"))
		{	
			GuiEventManager.instance.isvolume=true;
			AudioListener.volume=1;
		}
		
		if(item.name==("Sound_Off"))
		{
			GuiEventManager.instance.isvolume=false;
			AudioListener.volume=0;
			
		}
		if(item.name==("Settings"))
		{
			_screenManager.LoadScreen("Settings");
			GameManager.instance._SubScreen.LoadScreen("Empty");
		}
		
		if(item.name==("CoinShop"))
		{
			_screenManager.LoadScreen("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen("Empty");
			_screenManager.userdata="MainMenu";
			GameManager.instance._shopItems=ShopItems.CoinShop;
		}
		if(item.name==("Achievement"))
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement,string.Empty,null);
		}
		if(item.name==("Leaderboard"))
		{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty,null);
		}
	}
	
	public void UpdateText()
	{
		
		_TotalXp.text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
		_TotalCoin.text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
		_RequiredXpValue.text=xpRequired.ToString();
		
	}
	
	/// <summary>
	/// Uses the same XP thresholds as ChangeCareerStatus. For example, 65% shows levelTrophy[3],
	/// and a negative value leaves the trophy unchanged. The avatar is taken from
	/// GuiEventManager.avatarIndex.
	/// </summary>
	public void UpdateTrophyTexture()
	{
        _Avatar.texture=GuiEventManager.instance.Avatar[GuiEventManager.instance.avatarIndex];
		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=80)
		{
			_Trophy.texture=GuiEventManager.instance.levelTrophy[4];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=60)
		{
			_Trophy.texture=GuiEventManager.instance.levelTrophy[3];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=32)
		{
			_Trophy.texture=GuiEventManager.instance.levelTrophy[2];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=12)
		{
			_Trophy.texture=GuiEventManager.instance.levelTrophy[1];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
		{
			_Trophy.texture=GuiEventManager.instance.levelTrophy[0];
		}
		
	}
	/// <summary>
	/// Only Premium shows the soccer-kit button. Free shows the shop, and shows remove-ads only
	/// when its stored flag is 1. Both Custom types hide all three buttons.
	/// </summary>
	private void Custom()
	{
		switch(ExternalInterfaceHandler.Instance.BuildType)
		{
		case eEXTERNAL_Build_Type.Free:
			_SoccerkitBtn.gameObject.SetActive(false);
			if(PlayerPrefs.GetInt("BBRemoveAdds")==1)
			{
				_RmoveAds.gameObject.SetActive(true);
			}
			_Shop.gameObject.SetActive(true);
			break;
			
		case eEXTERNAL_Build_Type.Premium:
			_SoccerkitBtn.gameObject.SetActive(true);
			_RmoveAds.gameObject.SetActive(false);
			_Shop.gameObject.SetActive(true);
			break;
		case eEXTERNAL_Build_Type.Custom:
			_RmoveAds.gameObject.SetActive(false);
			_Shop.gameObject.SetActive(false);
			_SoccerkitBtn.gameObject.SetActive(false);
			break;
			
		case eEXTERNAL_Build_Type.CustomWithQuit:
			_RmoveAds.gameObject.SetActive(false);
			_Shop.gameObject.SetActive(false);
			_SoccerkitBtn.gameObject.SetActive(false);
			break;
		}
		
	}
	
	/// <summary>
	/// Sets only the target-level icon: 80% or more clears it, and lower bands pick Menulevel[4]
	/// down to Menulevel[1], so 20% shows Menulevel[2].
	/// </summary>
	public void ChangeCareerStatus()
	{
		
		
		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=80)
		{
			_TargetLevel.texture=null;
		
			
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=60)
		{
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[4];

		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=32)
		{
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[3];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=12)
		{
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[2];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
		{
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[1];
		}
		
	}
}
