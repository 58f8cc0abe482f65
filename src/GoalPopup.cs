/*
 * Goal popup that shows a random image and enables tap-to-skip. After one second it enters Exiting
 * with CustomDestroy as its exit-complete callback.
 */
using UnityEngine;
using System.Collections;

public class GoalPopup : GUIItemsManager
{
	public Texture2D[] _Image;
	public GUITexture _GaolTextre;
	void Start () 
	{
		Init();
		GUIManager.instance.Taptoskip = true;
		StartCoroutine(CloseScreen());
		// Integer Random.Range excludes its upper bound, so only indices 0 to 3 are picked and
		// _Image needs at least four entries.
		_GaolTextre.texture = _Image[Random.Range(0,4)];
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
