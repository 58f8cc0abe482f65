/*
 * Extra-ball popup with no image choice: it enables tap-to-skip, waits one second, then sets the
 * Exiting state with CustomDestroy as its exit-complete callback.
 */
using UnityEngine;
using System.Collections;

public class ExtraBallScreenManger : GUIItemsManager
{
	public Texture2D[] _Image;
	public GUITexture _GaolTextre;
	void Start () 
	{
		Init();
		GUIManager.instance.Taptoskip = true;
		StartCoroutine(CloseScreen());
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
