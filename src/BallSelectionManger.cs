/*
 * Ball shop panel: each frame it shows GuiEventManager.cost, and after its entry animation it
 * enables scrolling and rechecks the shop's buy button.
 */
using UnityEngine;

public class BallSelectionManger : GUIItemsManager
{
	public GUIText _CoinsNeeded;
	void Start () 
	{
		Init();
	}

	void Update() 
	{
		// The label is rewritten every frame, so it follows changes to cost without any event.
		_CoinsNeeded.text = GuiEventManager.cost.ToString();
	}

	/// <summary>
	/// Sends a non-consumable in-app request for each product id from "2" to "8"; ids "2" to "5"
	/// report to Receiver and ids "6" to "8" report to Receiver1.
	/// </summary>
	void Restore()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"2",GuiEventManager.instance.Receiver);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"3",GuiEventManager.instance.Receiver);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"4",GuiEventManager.instance.Receiver);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"5",GuiEventManager.instance.Receiver);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"6",GuiEventManager.instance.Receiver1);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"7",GuiEventManager.instance.Receiver1);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"8",GuiEventManager.instance.Receiver1);
	}

	public override void OnEntryAnimationCompleted ()
	{
		scrollTouch.instance.enabled = true;
		ShopScreenManager.instance.ChkForBuyBtnActivation();
	}

	public override void OnSelectedEvent (GUIItem item)
	{

	}
}
