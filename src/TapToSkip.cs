/*
 * Tap-to-skip overlay. It sets GUIManager.Taptoskip and closes itself after 0.7 seconds, or on the
 * first press while that flag is set.
 */
using UnityEngine;
using System.Collections;

public class TapToSkip : GUIItemsManager
{
	void Start () 
	{
		Init();
		GUIManager.instance.Taptoskip = true;
		StartCoroutine(CloseScreen());
	}

	void Update()
	{
		if(GUIManager.instance.Taptoskip)
		{
			// A press also starts the camera's GameReset and destroys the goal and tap clones.
			// Clearing the flag stops a later press from repeating this.
			if(Input.GetMouseButtonDown(0))
			{
				State = eGUI_ITEMS_MANAGER_STATE.Exiting;
				onExitCompleteCallBack = CustomDestroy;

				StartCoroutine(CameraScript.instance.GameReset());
				Destroy(GUIManager.instance.goalClone);
				Destroy(GUIManager.instance.tapclone);
				GUIManager.instance.Taptoskip = false;
			}
		}
	}
	
	public override void OnExitAnimationCompleted ()
	{
	}

	public override void OnSelectedEvent (GUIItem item)
	{
		if(item.name == "Tap")
		{
			State = eGUI_ITEMS_MANAGER_STATE.Exiting;
			onExitCompleteCallBack = CustomDestroy;
		}
	}

	public void CustomDestroy()
	{
		Destroy(gameObject);
	}

	public IEnumerator CloseScreen()
	{
		if(this != null)
		{
			yield return new WaitForSeconds(0.7f);
			State = eGUI_ITEMS_MANAGER_STATE.Exiting;
			onExitCompleteCallBack = CustomDestroy;
		}
	}
}
