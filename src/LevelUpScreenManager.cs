/*
 * Level-up popup that picks an image by GUIManager.TotalXP and enables tap-to-skip. After one
 * second it enters Exiting with CustomDestroy as its exit-complete callback.
 */
using UnityEngine;
using System.Collections;

public class LevelUpScreenManager : GUIItemsManager
{
	public Texture2D[] _Image;
	public GUITexture _GaolTextre;
	void Start () 
	{
		Init();
		GUIManager.instance.Taptoskip = true;
		StartCoroutine(CloseScreen());
		// XP bands [30000,80000), [80000,150000), [150000,250000) and 250000 or more map to images
		// 0 to 3. For example, 120000 selects image 1, and below 30000 nothing is set.
		if(GUIManager.instance.TotalXP >= 30000  && GUIManager.instance.TotalXP < 80000)
		{
			_GaolTextre.texture = _Image[0];
		}
		else if(GUIManager.instance.TotalXP >= 80000 && GUIManager.instance.TotalXP < 150000)
		{
			_GaolTextre.texture = _Image[1];
		}
		else if(GUIManager.instance.TotalXP >= 150000 && GUIManager.instance.TotalXP < 250000)
		{
			_GaolTextre.texture = _Image[2];
		}
		else if(GUIManager.instance.TotalXP >= 250000)
		{
			_GaolTextre.texture = _Image[3];
		}
	}
	
	public override void OnExitAnimationCompleted ()
	{
	}

	public override void OnSelectedEvent (GUIItem item)
	{

	}

	public void CustomDestroy()
	{
		Destroy(gameObject);
	}

	public IEnumerator CloseScreen()
	{
		if(this != null)
		{
			yield return new WaitForSeconds(1.0f);
		}
		State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		onExitCompleteCallBack = CustomDestroy;
	}
}
