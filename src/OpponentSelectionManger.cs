/*
 * Serves a selection screen built on GUIItemsManager: Start runs the inherited Init, every frame
 * copies the shared GuiEventManager.cost into a label, and once the entry animation ends it turns
 * scrolling on and has the shop screen re-check its buy button. Restore sends non-consumable
 * in-app requests for several product ids.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class OpponentSelectionManger : GUIItemsManager
{

	public GUIText _CoinsNeeded;

	// Use this for initialization
	void Start ()
	{
		Init ();
	}

	void Update ()
	{
		// Refreshing in Update keeps the label in step with cost without needing any change
		// notification.
		_CoinsNeeded.text = GuiEventManager.cost.ToString ();
	}
	
	void Restore ()
	{
		// Ids "2" to "5" report back through Receiver.
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "2", new ExternalInterfaceHandler.ReceivedCallBack (GuiEventManager.instance.Receiver));
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "3", new ExternalInterfaceHandler.ReceivedCallBack (GuiEventManager.instance.Receiver));
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "4", new ExternalInterfaceHandler.ReceivedCallBack (GuiEventManager.instance.Receiver));
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "5", new ExternalInterfaceHandler.ReceivedCallBack (GuiEventManager.instance.Receiver));


		// Ids "6" to "8" report back through Receiver1 instead.
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "6", new ExternalInterfaceHandler.ReceivedCallBack (GuiEventManager.instance.Receiver1));
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "7", new ExternalInterfaceHandler.ReceivedCallBack (GuiEventManager.instance.Receiver1));
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "8", new ExternalInterfaceHandler.ReceivedCallBack (GuiEventManager.instance.Receiver1));
	}

	public override void OnEntryAnimationCompleted ()
	{
		scrollTouch.instance.enabled = true;
		ShopScreenManager.instance.ChkForBuyBtnActivation ();
	}


	public override void OnSelectedEvent (GUIItem item)
	{
		if (item.name == string.Empty) {
		}

	}
}
