/*
 * Avatar shop panel: each frame it shows GuiEventManager.cost, and after its entry animation it
 * enables scrolling and rechecks the shop's buy button.
 */
using UnityEngine;

public class AvatarSelectionManger : GUIItemsManager
{
	public GUIText _CoinsNeeded;
	void Start () 
	{
		Init();
	}

	void Update() 
	{
		_CoinsNeeded.text = GuiEventManager.cost.ToString();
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
