/*
 * Pause menu. On start it hides Retry and skips full-screen ads in M_Sports_Mode, and it hides
 * banner ads in every mode. Button taps resume, retry, reload the level or toggle sound.
 */
using UnityEngine;

public class GamePauseScreenmanager : GUIItemsManager
{
	public GUITexture _Menu;
	public bool _Ads;

	public GameObject Retry;
	// Use this for initialization
	void Start () 
	{
        
        if (GameSceneHandler.Instance._eGameStates == GameSceneHandler.eGameStates.M_Sports_Mode)
        {
            Retry.SetActive(false);
        }
        Custom();
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);
        if (GameSceneHandler.Instance._eGameStates != GameSceneHandler.eGameStates.M_Sports_Mode)
        {
			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,"2",null);			
        }
		Init();
	}
	
	/// <summary>
	/// Back does the same as the resume button.
	/// </summary>
	public override void OnBackButton()
	{
		_screenManager.LoadScreen("GamePlay");
		GuiEventManager.instance.Resume();
	}

	public override void OnEntryAnimationCompleted ()
	{

	}

	public override void OnSelectedEvent (GUIItem item)
	{
		if(item.name == "1_ResumeBtn")
		{
			_screenManager.LoadScreen("GamePlay");
			GuiEventManager.instance.Resume();
		}

		if(item.name == "1_RetryBtn")
		{
			_screenManager.LoadScreen("GamePlay");
			GuiEventManager.instance.Retry();
		}

		// Reloading the current level leaves the pause screen entirely instead of switching to
		// another screen.
		if(item.name == "1_MenuBtn")
		{
			Application.LoadLevel(Application.loadedLevel);
		}

		// The sound buttons store the choice in GuiEventManager.isvolume and set the global
		// listener volume to full or to zero.
		if(item.name == "Sound_On")
		{
			GuiEventManager.instance.isvolume = true;
			AudioListener.volume = 1f;
		}

		if(item.name == "Sound_Off")
		{
			GuiEventManager.instance.isvolume = false;
			AudioListener.volume = 0f;
		}

		
	}

	/// <summary>
	/// Only a Free build sets _Ads; other build types leave it at its current value.
	/// </summary>
	void Custom()
	{
		switch(ExternalInterfaceHandler.Instance.BuildType)
		{
		case eEXTERNAL_Build_Type.Free:
			_Ads = true;
			break;
		case eEXTERNAL_Build_Type.Premium:
			break;
		case eEXTERNAL_Build_Type.Custom:
			break;
		case eEXTERNAL_Build_Type.CustomWithQuit:
			break;

		}
	}
}
