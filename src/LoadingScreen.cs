/*
 * Stretches this object's GUITexture horizontally, either as a loading bar that fills over two
 * seconds or as an XP status bar that fills by xpPercentage. Sizes are scaled by
 * ResizingViewport.instance.ratio. In loading mode, Start replaces the background music with a
 * loading tune, hides the tap-to-play button and picks random display images. Once progress passes
 * 90 percent, Update enables that button and fades it in. Update relies on the start values read
 * in Start and only writes pixelInset when it has changed.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
	public GameObject gameplay;
	public GUITexture myTexture;
	private float startTime ;
	private Rect tempRect ;
	public float pi_X ;
	public float pi_Y;
	public float pi_Width;
	public float pi_Height;
	int per;
	public GUIStyle mystyl;
	public Rect perRect,perRect1;
	public GameObject prefab,deleteprefab;
	public bool isLodingBar,isstatusbar;
	public GUITexture level,statustoreach,xpto;
	public GUIText xptovalue;
	public GUIManager guiManager;
	public Camera camera1,cameragui;
	public camera cam;
	public GUITexture displayTexture,displayTexture1;
	public  Texture2D[] displayimage,displayimage1;
	public GUITexture taptoPlay;
	private Color color1;
	public  bool istaptoPlay;
	public static LoadingScreen instance;
	public  GameObject loadingtunePref,loadingtuneclone;
	/// <summary>
	/// time is the fill duration in seconds; speed is the alpha step per frame for the tap-to-play
	/// fade.
	/// </summary>
	private float time=2f,speed=0.02f;
	void Start () 
	{
		instance=this;
		camera1=GameObject.Find("Main Camera").GetComponent("Camera") as Camera;
		if(isLodingBar)
		{
			Destroy(GuiEventManager.instance.bgMusicClone);
			loadingtuneclone=Instantiate(loadingtunePref,camera1.transform.position,Quaternion.identity)as GameObject;
			taptoPlay.enabled=false;
			taptoPlay.GetComponent<GUIButton>().enabled=false;
			color1=taptoPlay.color;
			color1.a=0f;
			taptoPlay.color=color1;
			// Random.Range with int arguments excludes the maximum, so the index is 0 to 10 and
			// each display array needs at least 11 textures.
			displayTexture.texture= displayimage[Random.Range(0,11)];
			displayTexture1.texture=displayimage1[Random.Range(0,11)];
		}
  		myTexture = gameObject.GetComponent<GUITexture>(); 
   		pi_X = myTexture.pixelInset.x; 
   		pi_Y = myTexture.pixelInset.y; 
   		// Only the width is scaled by ratio here; x, y and height are scaled every frame in Update
   		// from these unscaled values.
   		pi_Width = myTexture.pixelInset.width*ResizingViewport.instance.ratio; 
   		pi_Height = myTexture.pixelInset.height; 
		startTime=Time.time;
   		gameplay=GameObject.Find("Gameplay");
		guiManager=GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager")as GUIManager;
		cam=GameObject.Find("Main Camera").GetComponent("camera") as camera;
		cameragui=GameObject.Find("/GUI2/Main Camera").GetComponent("Camera") as Camera;
	}
	
	void Update () 
{	

    	if(isLodingBar)
		{
		 if(istaptoPlay)
		 {
			taptoPlay.enabled=true;
			taptoPlay.GetComponent<GUIButton>().enabled=true;
			// Alpha rises by 0.02 per frame, so it reaches 1 after 50 frames.
			color1.a = Mathf.MoveTowards(color1.a, 1, speed);
			taptoPlay.color=color1;
		 }
		 // When alpha reaches exactly 1 it drops back to 0, so the button keeps fading in again
		 // for as long as istaptoPlay stays set.
		 if(color1.a==1f)
		 {
			color1.a=0f;
		 }
        // Example: 1 second after start, the width is half of pi_Width and per is 50. Above 90,
        // per jumps to 100, which sets istaptoPlay. After 2 seconds this block stops, and the bar
        // keeps the last width it was given.
        if(Time.time-startTime<=time)
		{
		tempRect.width= pi_Width*((Time.time-startTime)/time);
		per=(int)(100*((Time.time-startTime)/time));
		if(per>90)
		{
		per=100;
		}
		if(per==100)
		{
			 istaptoPlay=true;
		}
		}
      }
		if(isstatusbar)
		{
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=100)
			{
				tempRect.width= pi_Width;	
			} 
			else
			{
 			// xpPercentage is a 0 to 100 value. For example, 50 gives a bar half of pi_Width wide.
 			tempRect.width= pi_Width*(GuiEventManager.instance.player.playerCareerStatus.xpPercentage/100);	
			}
			// At 100 or more the top badge shows and the next-level displays are cleared.
			// Otherwise the current badge and the next one are shown. For example, 45 gives
			// Menulevel[2] and Menulevel[3]. Menulevel needs five entries.
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=100)
			{
				level.texture=GuiEventManager.instance.Menulevel[4];
				statustoreach.texture=null;
				xpto.texture=null;
				xptovalue.text=null;
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=60)
			{
				level.texture=GuiEventManager.instance.Menulevel[3];
				statustoreach.texture=GuiEventManager.instance.Menulevel[4];				
			}
			else  if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=32)
			{
				level.texture=GuiEventManager.instance.Menulevel[2];
				statustoreach.texture=GuiEventManager.instance.Menulevel[3];
			}
			else  if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=12)
			{
				level.texture=GuiEventManager.instance.Menulevel[1];
				statustoreach.texture=GuiEventManager.instance.Menulevel[2];				
			}
			else  if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
			{
				level.texture=GuiEventManager.instance.Menulevel[0];
				statustoreach.texture=GuiEventManager.instance.Menulevel[1];
			}
		}
 	// Position and height are recomputed every frame, so a change in ratio takes effect right
 	// away; the width was already scaled above.
 	tempRect.y=pi_Y*ResizingViewport.instance.ratio;
	tempRect.x=pi_X*ResizingViewport.instance.ratio;
	tempRect.height =pi_Height*ResizingViewport.instance.ratio;

    // Skips the assignment when the rectangle has not changed.
    if(myTexture.pixelInset != tempRect)
	{
     myTexture.pixelInset = tempRect;    
    }
	}
}
