/*
 * Shows the loading screen: it hides tap-to-play for one second behind the loading text, swaps in
 * a spawned loading tune for the background music, and starts the game by loading GamePlay at
 * once.
 */
using UnityEngine;
using System.Collections;

public class LoadingScreenManager : GUIItemsManager {
	
    /// <summary>
    /// The _ tap toplay.
    /// </summary> 
    [SerializeField]
    public GUITexture _TaptoPlay;
    /// <summary>
    /// The loading text.
    /// </summary>
    [SerializeField]
    public GUIText _LoadingText;
	
	public bool isLodingCompleted;
	
	private Vector3 TragetTransform;

	public GameObject loadingtunePref;
	public GameObject loadingtuneclone;
	public Camera camera1;
	void Start ()
	{
		camera1=GameObject.Find("Main Camera").GetComponent("Camera") as Camera;
		
		TragetTransform.x = 1;
		
		Init ();
		_TaptoPlay.gameObject.SetActive(false);
		// ActivateTapToplay waits one real second, then swaps the loading text for the tap-to-play
		// texture.
		StartCoroutine(ActivateTapToplay());
		

		SoundManager.instance.LoadingTune();
		Destroy(GuiEventManager.instance.bgMusicClone);
		
		// The tune object is placed at the main camera, which Start found by the name "Main
		// Camera".
		loadingtuneclone= Instantiate(loadingtunePref,camera1.transform.position,Quaternion.identity) as GameObject;
		
		GameManager.instance.StartGame();
		_screenManager.LoadScreen("GamePlay");
		
	}
	 void Update ()
	{
		// Any left click, or the touch that Unity reports as one, stops the tune as well as the
		// tap-to-play button and the exit animation do.
		if(Input.GetMouseButtonDown(0))
		{
		Destroy(loadingtuneclone);
		
	    }
		checkUserButtonInput();
	}
	
	public override void OnExitAnimationCompleted ()
	{
		Destroy(loadingtuneclone);
	} 
	
	public override void OnBackButton ()
	{
		Application.LoadLevel(1);
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{	
		
		if(item.name == ("1_TapToPlay"))
		{
				Destroy(loadingtuneclone);
		}	
		
	}
	
    public IEnumerator ActivateTapToplay()
    {
        yield return new WaitForSeconds(1f);
        _LoadingText.gameObject.SetActive(false);
        _TaptoPlay.gameObject.SetActive(true);
    }  
}
