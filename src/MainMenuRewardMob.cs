/*
 * Runs the main menu screen. Start looks up the ScreenManager and GUI Manager objects and restores
 * sound, ad-removal and unlocked-ball state from PlayerPrefs. It then fills the XP, coin, avatar,
 * trophy and target-level widgets from GuiEventManager's player career status. Button clicks
 * arrive in OnSelectedEvent, which branches on the clicked object's name to load scenes or
 * screens, set the game mode, start purchases or toggle sound. In M_Sports_Mode, Awake schedules
 * delayed Invoke calls that toggle the play button and enable the back button, and Update sends a
 * quit request when Escape is pressed in scenes 1 to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuRewardMob : MonoBehaviour {

	public GuiEventManager guiEventManager;
	/// <summary>
	/// Set in Awake, so other scripts in the scene can reach the menu from their own Start onward.
	/// </summary>
	public static MainMenuRewardMob instance;
	public GameObject _TargetLevel;
	public GameObject SoundOn;
	public GameObject SoundOff;
	public Text _TotalXp;
	public Text _TotalCoin;
	public Text _RequiredXpValue;
	public GameObject _Trophy;
	public GameObject _Avatar;
	public GameObject _RmoveAds;
	public GameObject _Shop;
	
	public static bool ShopActivate = false;
	/// <summary>
	/// Required XP, loaded from the RequiredXpValue key in Start and shown by UpdateText.
	/// </summary>
	private int xpRequired;
    private GameObject _RewardMobBtn;
    private ScreenManager _screenManager;

    [SerializeField]
    bool _mSportsPlay;

    public GameObject _PlayBtn;
    public GameObject _BackButton;
    /// <summary>
    /// Objects shown or hidden together by EnableObject.
    /// </summary>
    public GameObject[] _Exit;
    public GameObject _achivmet;
    public GameObject _Leader;
    public GameObject _Coin;

    void Awake()
    {
        // Always true, so the else-if below runs exactly when the back-button flag is already set.
        bool _mSportsPlayPay = true;
        instance = this;
        if (_mSportsPlay)
        {
        }
        // On the first pass, while MSportsConstants._BackButtonEnable is false, the back button is
        // enabled after 2 seconds; once BackButttonEnable has set the flag, later menus enable it
        // after 0.2 seconds. Invoke finds methods by name, so renaming them breaks these calls.
        if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
        {
            bool _mSportsBackButton = MSportsConstants._BackButtonEnable;
            if (!_mSportsBackButton)
            {
                Invoke("BackButttonEnable", 2);
            }
            else if (_mSportsBackButton == _mSportsPlayPay)
            {
                Invoke("BackButttonEnable", 0.2f);
            }
        }
        if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
        {

            // The disable fires at 0.03 s and the enable at 0.04 s, so the play button is hidden
            // briefly and then shown; each method checks the mode again when it runs.
            Invoke("PlayButtonDisable", 0.03f);
            Invoke("PlayButtonEnable", 0.04f);

        }
        

    }
    public void PlayButtonEnable()
    {
        if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
        {
            _PlayBtn.gameObject.SetActive(true);
            
        }
    }
    public void PlayButtonDisable()
    {
        if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
        {
            _PlayBtn.gameObject.SetActive(false);
           
        }
    }
    /// <summary>
    /// Enables the back button's GUIItemButton and records this in the static flag that Awake
    /// reads. Any exception is caught and discarded, and if enabling the component throws, the flag
    /// stays false, so the next Awake waits 2 seconds again.
    /// </summary>
    public void BackButttonEnable()
    {
        try
        {
            if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
            {
                _BackButton.GetComponent<GUIItemButton>().enabled = true;
                MSportsConstants._BackButtonEnable = true;
            }
        }
        catch (System.Exception)
        {
        }
    }
    /// <summary>
    /// Sets every _Exit object to pValue and, in M_Sports_Mode, gives the back and play buttons the
    /// opposite state: EnableObject(true) shows the exits and hides both buttons.
    /// </summary>
    public void EnableObject(bool pValue)
    {
      
        for (int i = 0; i < _Exit.Length;i++ )
        {
            _Exit[i].SetActive(pValue);
        }
        if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
        {
            _BackButton.SetActive(!(pValue));
            _PlayBtn.gameObject.SetActive(!(pValue));
        }

    }
	// Use this for initialization

	void Start () {
        // GameObject.Find returns null when nothing matches, so these lookups fail with a null
        // reference if ScreenManager or GUI2/GUI Manager is missing from the scene.
        _screenManager = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
		GameManager.instance._gameScreen = GameScreen.mainMenu;
       	guiEventManager = GameObject.Find ("GUI2/GUI Manager").GetComponent<GuiEventManager> ();
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads);
        // Full background ads are activated only outside M_Sports_Mode, while banner ads are
        // hidden in both cases.
        if (GameSceneHandler.Instance._eGameStates != GameSceneHandler.eGameStates.M_Sports_Mode)
        {
            ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
        }
		// GetInt returns 0 for a missing key, so the remove-ads button stays visible until
		// BBRemoveAdds is stored as 1.
		if (PlayerPrefs.GetInt ("BBRemoveAdds") == 1)
			_RmoveAds.gameObject.SetActive (false);

        // Loaded before UpdateText, which displays it.
        xpRequired = PlayerPrefs.GetInt("RequiredXpValue");
		UpdateText ();
		UpdateTrophyTexture ();
		ChangeCareerStatus ();

		// A Sound value of 0, including an unset key, means audio on and 1 means muted; the
		// Sound_On and Sound_Off handlers write these same values.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			GuiEventManager.instance.isvolume = true;
			AudioListener.volume = 1f;
            SoundOn.SetActive(true);
            SoundOff.SetActive(false);
		} else {
			GuiEventManager.instance.isvolume = false;
			AudioListener.volume = 0f;
            SoundOff.SetActive(true);
            SoundOn.SetActive(false);
		}
		// Each stored 1 clears a lock flag: Secondball, Thirdball and forthBall map to indices 0,
		// 1 and 2 of lockBallTextureflag.
		if (PlayerPrefs.GetInt ("Secondball") == 1) {
			guiEventManager.lockBallTextureflag [0] = false;
		}
		if (PlayerPrefs.GetInt ("Thirdball") == 1) {
			guiEventManager.lockBallTextureflag [1] = false;
		}
		if (PlayerPrefs.GetInt ("forthBall") == 1) {
			guiEventManager.lockBallTextureflag [2] = false;
		}		xpRequired = PlayerPrefs.GetInt ("RequiredXpValue");
        
    // Custom builds hide the achievement, leaderboard and coin buttons.
    if(ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom)
    {
        _achivmet.SetActive(false);
        _Leader.SetActive(false);
        _Coin.SetActive(false);
    }
	}


    /// <summary>
    /// Dispatches on the clicked object's name; each check is a separate if and all the names
    /// differ, so one click runs at most one branch.
    /// </summary>
    public void OnSelectedEvent(GameObject item)
    {
        if (item.name == "Tournament")
        {
            Application.LoadLevel("MSportsScene");
        }
        if (item.name == "Offline")
        {
            Application.LoadLevel("Football_Stadium");
        }
        if (item.name == "MainMenu")
        {
            GameMangerScript.instance.AreYouSureScreen.SetActive(true);
        }
        if (item.name == "BackToMenu")
        {
            Application.LoadLevel("MainMenuScene");
        }
        
        // Starts the M-Sports game when in that mode. Then, if Unlock5, Unlock6 or Unlock7 is 1
        // (checked in that order), it calls changegoalKeeperTexure exactly once before switching
        // to the career game.
        if (item.name == "PlayMsport")
        {
            if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
            {
                MSportsHandler.Instance.mSportsGameStarted();

            }
            //Goal Keeper texture changing 
            if (PlayerPrefs.GetInt("Unlock" + 5) == 1)
            {
                Debug.Log("5numer");
                Goalkeeper.instance.changegoalKeeperTexure();
            }
            else if (PlayerPrefs.GetInt("Unlock" + 6) == 1)
            {
                Debug.Log("6numer");
                Goalkeeper.instance.changegoalKeeperTexure();
            }
            else if (PlayerPrefs.GetInt("Unlock" + 7) == 1)
            {
                Debug.Log("7numer");
                Goalkeeper.instance.changegoalKeeperTexure();
            }






            // Stores MainMenu in userdata1, clears the sub screen, selects CareerAuto and sets
            // BeginingGame to 1, the same setup the career button uses.
            _screenManager.userdata1 = "MainMenu";
            GameManager.instance._SubScreen.LoadScreen("Empty");
            GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerAuto;
            GameManager.instance._SubScreen.LoadScreen("Empty");
            PlayerPrefs.SetInt("BeginingGame", 1);
            // Deactivating this object stops its Update calls, but the rest of this method still
            // runs, so the screen load below still happens.
            this.gameObject.SetActive(false);
            
			if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual) {
				GameManager.instance._MainScreen.LoadScreen ("Freekick");
			}
            else
            {
                _screenManager.LoadScreen("LoadingScreen");
            }
        }

        // Opens the soccer kit screen with MainMenu in userdata1 and prepares a career game in
        // CareerAuto mode.
        if (item.name == "1_CareerBtn")
        {
            _screenManager.LoadScreen("MysoccerKit");
            _screenManager.userdata1 = "MainMenu";
            GameManager.instance._SubScreen.LoadScreen("Empty");
            GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerAuto;
            GameManager.instance._SubScreen.LoadScreen("Empty");
            PlayerPrefs.SetInt("BeginingGame", 1);
            this.gameObject.SetActive(false);
        }

        if (item.name == "2_ArcadeBtn")
        {
            GameManager.instance._SubScreen.LoadScreen("Arcade");
        }

        // The shop and CoinShop buttons do the same thing: open ShopScreen on the ball shop with
        // MainMenu stored in userdata, not in the userdata1 field that the kit and career buttons
        // use.
        if (item.name == "3_ShopBtn")
        {
            _screenManager.LoadScreen("ShopScreen");
            GameManager.instance._SubScreen.LoadScreen("Empty");
            _screenManager.userdata = "MainMenu";
            GameManager.instance._shopItems = ShopItems.BallShop;
            this.gameObject.SetActive(false);
        }

        if (item.name == "4_SoccerkitBtn")
        {
            _screenManager.LoadScreen("MysoccerKit");
            _screenManager.userdata1 = "MainMenu";
            GameManager.instance._SubScreen.LoadScreen("Empty");
            this.gameObject.SetActive(false);

        }
        // Requests non-consumable purchase "1", with the outcome delivered to
        // GuiEventManager.instance.Receiver.
        if (item.name == "5_RemoveAds")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", GuiEventManager.instance.Receiver);
        }

        if (item.name == "7_StatsBtn")
        {
            _screenManager.LoadScreen("Stats");
            _screenManager.userdata = "MainMenu";
            GameManager.instance._SubScreen.LoadScreen("Empty");
            this.gameObject.SetActive(false);

        }
        // Sound_On is the button shown while audio is on, so pressing it mutes, swaps the two
        // icons and stores 1; Sound_Off reverses all three.
        if (item.name == "Sound_On")
        {
            GuiEventManager.instance.isvolume = false;
            AudioListener.volume = 0f;
            SoundOn.SetActive(false);
            SoundOff.SetActive(true);
			PlayerPrefs.SetInt ("Sound", 1);
		}
        if (item.name == "Sound_Off")
        {
            GuiEventManager.instance.isvolume = true;
            AudioListener.volume = 1f;
            SoundOff.SetActive(false);
            SoundOn.SetActive(true);
			PlayerPrefs.SetInt ("Sound", 0);
		}

        if (item.name == "Settings")
        {
            _screenManager.LoadScreen("Settings");
            GameManager.instance._SubScreen.LoadScreen("Empty");
        }

        if (item.name == "CoinShop")
        {
            _screenManager.LoadScreen("ShopScreen");
            GameManager.instance._SubScreen.LoadScreen("Empty");
            _screenManager.userdata = "MainMenu";
            GameManager.instance._shopItems = ShopItems.BallShop;
            this.gameObject.SetActive(false);
        }
        if (item.name == "Achievement")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement);
        }
        if (item.name == "Leaderboard")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score);
        }
    
    }

	/// <summary>
	/// Copies the current totals into the text fields; the labels change only when this is called
	/// again.
	/// </summary>
	public void UpdateText()
	{
		_TotalXp.text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
		_TotalCoin.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
		_RequiredXpValue.text = xpRequired.ToString();
	}

	/// <summary>
	/// The avatar index comes from AvatarCount, which is 0 when unset. The trophy index steps up as
	/// xpPercentage reaches 12, 32, 60 and 80: 45 gives levelTrophy[2], and 80 or more gives
	/// levelTrophy[4]. A negative percentage leaves the trophy unchanged.
	/// </summary>
	public void UpdateTrophyTexture()
	{
		_Avatar.GetComponent<RawImage> ().texture = GuiEventManager.instance.Avatar [PlayerPrefs.GetInt ("AvatarCount")];
		if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80) 
		{
			_Trophy.GetComponent<RawImage>().texture = GuiEventManager.instance.levelTrophy[4];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60)
		{		
			_Trophy.GetComponent<RawImage>().texture = GuiEventManager.instance.levelTrophy[3];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32)
		{		
			_Trophy.GetComponent<RawImage>().texture = GuiEventManager.instance.levelTrophy[2];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12)
		{		
			_Trophy.GetComponent<RawImage>().texture = GuiEventManager.instance.levelTrophy[1];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0)
		{		
			_Trophy.GetComponent<RawImage>().texture = GuiEventManager.instance.levelTrophy[0];
		}
	}

	/// <summary>
	/// Shows the image one index above the current trophy, so 45 percent shows Menulevel[3] beside
	/// levelTrophy[2]. At 80 or more the texture is set to null.
	/// </summary>
	public void ChangeCareerStatus()
	{
		if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80)
		{

			_TargetLevel.GetComponent<RawImage> ().texture = null;
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60)
		{		
			_TargetLevel.GetComponent<RawImage>().texture = GuiEventManager.instance.Menulevel[4];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32)
		{		
			_TargetLevel.GetComponent<RawImage>().texture = GuiEventManager.instance.Menulevel[3];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12)
		{		
			_TargetLevel.GetComponent<RawImage>().texture = GuiEventManager.instance.Menulevel[2];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0)
		{		
			_TargetLevel.GetComponent<RawImage>().texture = GuiEventManager.instance.Menulevel[1];
		}
	}

    /// <summary>
    /// Escape sends ApplicationQuit only when the loaded scene's build index is 1, 2 or 3; in other
    /// scenes this method does nothing with it.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevel == 3)
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit);

        }
         else if(Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevel == 1)
         {
             ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit);
         }
        else if (Input.GetKeyDown (KeyCode.Escape) && Application.loadedLevel == 2) {
            ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.ApplicationQuit);

		}
    }






}
