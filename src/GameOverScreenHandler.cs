/*
 * Runs the game-over screen. Awake records when the screen opened and hides the home and normal
 * retry buttons in M_Sports_Mode. Start shows the score or XP widgets that suit the selected game
 * mode, fills their texts from the player's career and misc status, and sizes the career bar and
 * level icons from the XP percentage. It also sends score and ad requests to
 * ExternalInterfaceHandler, then, after 0.25 s, Delay moves the reward button into place. Button
 * presses reach OnSelectedEvent, which reloads the level, opens a shop screen or resumes play for
 * the current mode.
 */
using UnityEngine;

public class GameOverScreenHandler : GUIItemsManager {
	/// <summary>
	/// The new high score.
	/// </summary>
	[SerializeField]

	public GUITexture _newHighScore;
	
	/// <summary>
	/// The XP gained.
	/// </summary>
	[SerializeField]
	public GUITexture _XpGained;
	
	/// <summary>
	/// The current xp.
	/// </summary>
	[SerializeField]
	public GUITexture _CurrentXp;
	
	/// <summary>
	/// The required xp.
	/// </summary>
	[SerializeField]
	public GUITexture _RequiredXp;
	
	/// <summary>
	/// The target level.
	/// </summary>
	[SerializeField]
	public GUITexture _TargetLevel;
	
	/// <summary>
	/// The status bar.
	/// </summary>
	[SerializeField]
	public Transform _StatusBar;
	
	/// <summary>
	/// The current level.
	/// </summary>
	[SerializeField]
	public GUITexture _CurrentLevel;
	
	/// <summary>
	/// The score.
	/// </summary>
	[SerializeField]
	public GUITexture _YourScore;
	/// <summary>
	/// The your score text.
	/// </summary>
	[SerializeField]
	public GUIText _YourScoreText;
	/// <summary>
	/// The xp gained value.
	/// </summary>
	[SerializeField]
	public GUIText _XpGainedValue;
	/// <summary>
	/// The current xp value.
	/// </summary>
	[SerializeField]
	public GUIText _CurrentXpValue;
	/// <summary>
	/// The required xp value.
	/// </summary>
	[SerializeField]
	public GUIText _RequiredXpValue;
	/// <summary>
	/// The gaol value.
	/// </summary>
	[SerializeField]
	public GUIText _GaolValue;
	/// <summary>
	/// The bonus hit value.
	/// </summary>
	[SerializeField]
	public GUIText _BonusHitValue;
	/// <summary>
	/// The average accuracy value.
	/// </summary>
	[SerializeField]
	public GUIText _AverageAccuracyValue;
	/// <summary>
	/// The recieved coins value.
	/// </summary>
	[SerializeField]
	public GUIText _RecievedCoinsValue;
	/// <summary>
	/// The total coins value.
	/// </summary>
	[SerializeField]
	public GUIText _TotalCoinsValue;

	[SerializeField]
	public GUITexture _Shop;
	
	[SerializeField]
	public GUITexture _SoccerkitBtn;
	/// <summary>
	/// Filled in Start by a lookup of "/Prefabs/GameController"; the Continue branch uses
	/// GUIManager.instance instead.
	/// </summary>
	private GUIManager guiManager;
	public Player player;
	
	private bool _Ads;

	/// <summary>
	/// Both objects are found by name in Delay and stay null if the scene has no object of that
	/// name.
	/// </summary>
	private GameObject _RewardMobBtn;
	private GameObject ButtonPosGameOver;

	/// <summary>
	/// Bar whose x scale Start sets to the player's XP fraction.
	/// </summary>
	public Transform _CareerStatus;
	/// <summary>
	/// Vector3 is a struct, so the copied scale is edited and then assigned back to the transform.
	/// </summary>
	private Vector3 StatusScale;
	
	private int _GoalCount;
	/// <summary>
	/// Set in Start with integer division: 23 goals give 2 in ArcadePenalty (23/10) and 4 in other
	/// modes (23/5).
	/// </summary>
	private int RewardCount;


	/// <summary>
	/// Time.realtimeSinceStartup keeps counting while Time.timeScale is 0, so this stamp holds even
	/// if gameplay was paused.
	/// </summary>
	public float _GameOverTime;
	public GameObject _PlayButton;
	public GameObject _HomeBtn;
	public GameObject _RetryBtn;
	public GameObject RetryNormal;

	void Awake ()
	{
		// Base-class setup runs before the mode checks below use the button objects.
		Init();
		
		
		
		_GameOverTime = Time.realtimeSinceStartup;
		
		// In M_Sports_Mode both the home and normal retry buttons are hidden; in other modes only
		// the retry button is set active and the home button keeps its prefab state.
		if(GameSceneHandler.Instance._eGameStates==GameSceneHandler.eGameStates.M_Sports_Mode)
		{
			_HomeBtn.SetActive(false);
			RetryNormal.SetActive(false);
		}
		else
		{
			RetryNormal.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Shows the play button only when MSportsHandler reports _PlayAgainLoad; otherwise it does
	/// nothing. The texture and GUIItemButton components are enabled along with the object so that
	/// the button draws and takes input.
	/// </summary>
	public void PlayButtonEnable()
	{
		if(MSportsHandler.Instance._PlayAgainLoad)
		{
			_PlayButton.SetActive(true);
			_PlayButton.GetComponent<GUITexture>().enabled = true;
			_PlayButton.GetComponent<GUIItemButton>().enabled = true;
		}
	}
	
	/// <summary>
	/// Invoke finds the method by its name string, so renaming PlayButtonEnable breaks this
	/// two-second delayed call without a compile error.
	/// </summary>
	public void EnableButtton()
	{
		Invoke("PlayButtonEnable",2);
	}

	public void DisableButton()
	{
		_PlayButton.SetActive(false);
		_PlayButton.GetComponent<GUITexture>().enabled = false;
		_PlayButton.GetComponent<GUIItemButton>().enabled = false;
	}
	/// <summary>
	/// The order matters: Custom sets the shop buttons for the build type, but lines further down
	/// hide both buttons again, so the buttons end up hidden for every build type.
	/// </summary>
	private void Start ()
	{
		_RetryBtn.SetActive(false);

		Custom();
		
		_Ads=false;

		Debug.Log("Score is "+GuiEventManager.instance.player.playerCareerStatus.currentgoal);

		// Outside M_Sports_Mode the banner is hidden and background full-screen ads are set to
		// Activate.
		if(GameSceneHandler.Instance._eGameStates!=GameSceneHandler.eGameStates.M_Sports_Mode)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);
		
			ExternalInterfaceHandler.Instance.ExternalBackGroundAds =eEXTERNAL_BackGround_FullAds.Activate;
		}

		ChangeContentForDiffrentGameOver();
		UpdateText();
		
		// Dividing by 100f gives a float fraction, so an xpPercentage of 45 scales the bar to 0.45
		// of its width.
		StatusScale = _CareerStatus.localScale;
		
		StatusScale.x = GuiEventManager.instance.player.playerCareerStatus.xpPercentage/100f;
		
		_CareerStatus.localScale = StatusScale;

		ChangeCareerStatus();

		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
		// Saves the XP still needed so that MainMenuScreenHandler can show it under the same
		// PlayerPrefs key.
		PlayerPrefs.SetInt("RequiredXpValue",GuiEventManager.instance.player.playerCareerStatus.xpRequired);
		
		// Resets the ball choice in VideoAddsScript to the default ball, with the second, third
		// and fourth flags cleared.
		VideoAddsScript.instance.SelectDefaultBall=true;
		VideoAddsScript.instance.SecondBall=false;
		VideoAddsScript.instance.ThirdBall=false;
		VideoAddsScript.instance.ForthBall=false;
		
		// These two lines run after Custom, so both buttons stay hidden whatever the build type.
		_SoccerkitBtn.gameObject.SetActive(false);
		_Shop.gameObject.SetActive(false);
		
		
		// Hidden in every mode here, after ChangeContentForDiffrentGameOver has already set up the
		// mode's widgets.
		_CurrentXp.gameObject.SetActive(false);
		_RequiredXp.gameObject.SetActive(false);
		
		AcheivementHandler.instance.AcheivementsGameOver();
		
		int Goals;
		
		Goals=GuiEventManager.instance.player.playerCareerStatus.currentgoal;

		if(GameManager.instance.selectedGame.gameMode==GameManager.SelectedGame.GameMode.ArcadePenalty)
		{
			RewardCount = Goals/10;
		}
		else
		{
			RewardCount = Goals/5;
		}
		// The 0.25 s delay lets Delay find objects by name after this frame; the name string must
		// match the method.
		Invoke("Delay",0.25F);
	}
	
	private void Delay()
	{
		_RewardMobBtn=GameObject.Find("RewardMobButton");
		ButtonPosGameOver=GameObject.Find("ButtonPosGameOver");
		
		// The reward button is moved only when both objects exist; if either is missing it keeps
		// its position.
		if(_RewardMobBtn!=null && ButtonPosGameOver!=null)
		{
			_RewardMobBtn.GetComponent<RectTransform>().position=ButtonPosGameOver.GetComponent<RectTransform>().position;
		}
		if(GameSceneHandler.Instance._eGameStates!=GameSceneHandler.eGameStates.M_Sports_Mode)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,"3",null);
		}
	}
	
	public override void OnBackButton ()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
	
	/// <summary>
	/// Each name is checked in its own if statement rather than else-if, so only an exact match
	/// with one of the four names has an effect.
	/// </summary>
	public override void OnSelectedEvent (GUIItem item)
	{	
		
		if(item.name == ("3_MenuBtn"))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
			
		if(item.name == ("3_ContinueBtn"))
		{
			// For Continue, the M-Sports game is started and gameplay is loaded. The main camera
			// is enabled, then the case for the mode turns off the CameraRotation camera and
			// script, sets GUIManager's continue and mode flags and calls GenerateFootball. Modes
			// that have no case here get only the first steps.
			MSportsHandler.Instance.mSportsGameStarted();
			
			_screenManager.LoadScreen("GamePlay");
					GameManager.instance.EnableMainCamera();
					
					switch(GameManager.instance.selectedGame.gameMode)
					{
					// Unlike the two arcade cases, the career case does not destroy GUIManager's
					// highscoreclone.
					case GameManager.SelectedGame.GameMode.CareerAuto:
						ResizingViewport.instance.isGameplay=true;
						GameObject.Find("CameraRotation").GetComponent<Camera>().enabled=false;
						GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled=false;

						GUIManager.instance.isContinue=true;
						GUIManager.instance.career=true;
						GameManager.instance.homereturn=true;
						GameManager.instance.GenerateFootball();
						break;
					case GameManager.SelectedGame.GameMode.ArcadePenalty:
						ResizingViewport.instance.isGameplay=true;
						Destroy(GUIManager.instance.highscoreclone);

						GameObject.Find("CameraRotation").GetComponent<Camera>().enabled=false;
						GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled=false;
	                    
                        GUIManager.instance.isContinue=true;
						
						GUIManager.instance.penalty=true;
						GameManager.instance.homereturn=true;
						GameManager.instance.GenerateFootball();
						break;
					case GameManager.SelectedGame.GameMode.ArcadeFreeKickManual:
						ResizingViewport.instance.isGameplay=true;
						Destroy(GUIManager.instance.highscoreclone);
						GameObject.Find("CameraRotation").GetComponent<Camera>().enabled=false;
						GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled=false;
						GUIManager.instance.isContinue=true;
						GUIManager.instance.freekick=true;
						GameManager.instance.homereturn=true;
						GameManager.instance.GenerateFootball();
						break;
					}
		}
		
		if(item.name==("3_SoccerKitBtn"))
		{
			
			_screenManager.LoadScreen("MysoccerKit");
			// The soccer-kit screen reads its return target from userdata1, and the shop screen
			// below uses userdata.
			_screenManager.userdata1="GameOver";
			GuiEventManager.instance.ShopEvent();
			
		}
		
		if(item.name==("3_ShopBtn"))
		{
			_screenManager.LoadScreen("ShopScreen");
		    _screenManager. userdata="GameOver";
			GuiEventManager.instance.ShopEvent();

			
		}
		
	}
	
	
	/// <summary>
	/// Shows the widgets for the mode: career shows XP gained and hides the score, while both
	/// arcade modes hide the XP widgets and show the score. Any other mode changes nothing.
	/// </summary>
	public void  ChangeContentForDiffrentGameOver()
	{
		switch(GameManager.instance.selectedGame.gameMode)
		{
		case GameManager.SelectedGame.GameMode.CareerAuto:
			
			_YourScore.gameObject.SetActive(false);
			_YourScoreText.gameObject.SetActive(false);
			
			_XpGained.gameObject.SetActive(true);
			_XpGainedValue.gameObject.SetActive(true);
			

			
			break;
		case GameManager.SelectedGame.GameMode.ArcadePenalty:
			
			_XpGained.gameObject.SetActive(false);
			_XpGainedValue.gameObject.SetActive(false);
			
			
			_CurrentXp.gameObject.SetActive(false);
			_RequiredXp.gameObject.SetActive(false);
			
			_YourScore.gameObject.SetActive(true);
			_YourScoreText.gameObject.SetActive(true);
			break;
		case GameManager.SelectedGame.GameMode.ArcadeFreeKickManual:
			
			// The comparison uses >=, so equalling the stored free-kick best also shows the
			// new-high-score badge; no other mode turns the badge on.
			if(GUIManager.instance.xpPoint >= GUIManager.instance.HighestScorfreKick)
			{
				_newHighScore.gameObject.SetActive(true);
			}
			
			
			
			_XpGained.gameObject.SetActive(false);
			_XpGainedValue.gameObject.SetActive(false);
			
			
			_CurrentXp.gameObject.SetActive(false);
			_RequiredXp.gameObject.SetActive(false);
			
			_YourScore.gameObject.SetActive(true);
			_YourScoreText.gameObject.SetActive(true);
			break;
			
		}
		
	}

	/// <summary>
	/// Runs only in M_Sports_Mode: it posts GUIManager's xpPoint as the score, and half a second
	/// later shows the retry button.
	/// </summary>
	public override void OnEntryAnimationCompleted ()
	{
		if(GameSceneHandler.Instance._eGameStates==GameSceneHandler.eGameStates.M_Sports_Mode)
		{
			MSportsHandler.Instance.mSportsPostScore(GUIManager.instance.xpPoint);
			// The string names the private EnableButton below, not EnableButtton with three t's.
			Invoke("EnableButton", 0.5f);
		}
	}
	
	void EnableButton()
	{
		_RetryBtn.SetActive(true);
	}
	
	/// <summary>
	/// Writes the mode's stats into the labels. Career shows totalcoin, while both arcade modes
	/// show coinsAvailable. The arcade modes also send their score to ExternalInterfaceHandler,
	/// prefixed "1_" for penalties and "2_" for free kicks. The free-kick case leaves the XP value
	/// labels as they were.
	/// </summary>
	public void UpdateText()
	{
		switch(GameManager.instance.selectedGame.gameMode)
		{
		case GameManager.SelectedGame.GameMode.CareerAuto:
			_GaolValue.text=GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();
			_BonusHitValue.text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			_AverageAccuracyValue.text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			_XpGainedValue.text=GuiEventManager.instance.player.playerCareerStatus.xpgained.ToString();
			_RecievedCoinsValue.text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			_TotalCoinsValue.text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
			_CurrentXpValue.text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			_RequiredXpValue.text=GuiEventManager.instance.player.playerCareerStatus.xpRequired.ToString();
			break;
			
		case GameManager.SelectedGame.GameMode.ArcadePenalty:
			_GaolValue.text=GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();
			_BonusHitValue.text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			_AverageAccuracyValue.text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			_RecievedCoinsValue.text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			_TotalCoinsValue.text=GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
			_CurrentXpValue.text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			_RequiredXpValue.text=GuiEventManager.instance.player.playerCareerStatus.xpRequired.ToString();
			_YourScoreText.text=GuiEventManager.instance.player.playerMiscStatus.penaltiesScored.ToString();
			
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "1_"+GuiEventManager.instance.player.playerMiscStatus.penaltiesScored, null);
			
			break;
			
		case GameManager.SelectedGame.GameMode.ArcadeFreeKickManual:
			_GaolValue.text=GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();
			_BonusHitValue.text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			_AverageAccuracyValue.text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			_RecievedCoinsValue.text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			_TotalCoinsValue.text=GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
			_YourScoreText.text=GuiEventManager.instance.player.playerMiscStatus.freekickXp.ToString();
			
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "2_"+GuiEventManager.instance.player.playerMiscStatus.freekickXp, null);
			break;	
		}
		
	}

	/// <summary>
	/// Picks the icons from the XP percentage thresholds 80, 60, 32, 12 and 0. For example, 45
	/// falls in the 32 band, giving Menulevel[3] as the target and Menulevel[2] as the current
	/// level. At 80 or more the target is cleared. A negative value matches no branch and leaves
	/// both textures unchanged.
	/// </summary>
	public void ChangeCareerStatus ()
		{

		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=80)
		{
			_TargetLevel.texture=null;
			_CurrentLevel.texture=GuiEventManager.instance.Menulevel[4];
			
		
		}
			else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=60)
		{
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[4];
			_CurrentLevel.texture=GuiEventManager.instance.Menulevel[3];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=32)
		{
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[3];
			_CurrentLevel.texture=GuiEventManager.instance.Menulevel[2];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=12)
		{
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[2];
			_CurrentLevel.texture=GuiEventManager.instance.Menulevel[1];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
		{
		
			_TargetLevel.texture=GuiEventManager.instance.Menulevel[1];
			_CurrentLevel.texture=GuiEventManager.instance.Menulevel[0];
		}

	}
	
	/// <summary>
	/// Free and Premium show the shop and soccer-kit buttons, while both Custom types hide them;
	/// only Free sets _Ads.
	/// </summary>
	private void Custom()
	{
		switch(ExternalInterfaceHandler.Instance.BuildType)			
		{
		case eEXTERNAL_Build_Type.Free:
			_Ads=true;
			_Shop.gameObject.SetActive(true);
			_SoccerkitBtn.gameObject.SetActive(true);

			break;
			
		case eEXTERNAL_Build_Type.Premium:
			_SoccerkitBtn.gameObject.SetActive(true);
			_Shop.gameObject.SetActive(true);
			break;
		case eEXTERNAL_Build_Type.Custom:
			_SoccerkitBtn.gameObject.SetActive(false);
			_Shop.gameObject.SetActive(false);

			break;
			
		case eEXTERNAL_Build_Type.CustomWithQuit:
			_SoccerkitBtn.gameObject.SetActive(false);
			_Shop.gameObject.SetActive(false);

			break;
		}
		
	}
	
	private void Acheivements(){
		
	}

}
