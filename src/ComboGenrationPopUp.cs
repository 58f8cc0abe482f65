/*
 * Combo popup that picks an image from GUIManager.comboHit and enables tap-to-skip. One second
 * later it enters Exiting with CustomDestroy as its exit-complete callback.
 */
using UnityEngine;
using System.Collections;

public class ComboGenrationPopUp : GUIItemsManager
{
	public Texture2D[] _Image;
	public GUITexture _GaolTextre;
	void Start () 
	{
		Init();
		GUIManager.instance.Taptoskip = true;
		StartCoroutine(CloseScreen());
		// Counts 3, 5, 7, 10 and 20 select images 0 to 4; for example comboHit 10 shows _Image[3].
		// Other counts keep the scene's texture.
		if(GUIManager.instance.comboHit == 3)
		{
			_GaolTextre.texture = _Image[0];
		}
		else if(GUIManager.instance.comboHit == 5)
		{
			_GaolTextre.texture = _Image[1];
		}
		else if(GUIManager.instance.comboHit == 7)
		{
			_GaolTextre.texture = _Image[2];
		}
		else if(GUIManager.instance.comboHit == 10)
		{
			_GaolTextre.texture = _Image[3];
		}
		else if(GUIManager.instance.comboHit == 20)
		{
			_GaolTextre.texture = _Image[4];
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
