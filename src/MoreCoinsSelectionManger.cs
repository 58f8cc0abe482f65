/*
 * Coin shop panel: after its entry animation it enables scrolling and rechecks the shop's buy
 * button, and it ignores taps.
 */
using UnityEngine;

public class MoreCoinsSelectionManger : GUIItemsManager
{
	void Start () 
	{
		Init();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public override void OnEntryAnimationCompleted ()
	{
		scrollTouch.instance.enabled = true;
		ShopScreenManager.instance.ChkForBuyBtnActivation();
	}

	public override void OnSelectedEvent (GUIItem item)
	{
		if(item.name == string.Empty)
		{
			
		}

	}
}
