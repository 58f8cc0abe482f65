/*
 * Life stages of a screen (GUIItemsManager): entry animation, shown, exit animation.
 */
public enum eGUI_ITEMS_MANAGER_STATE
{
	Entering,
	Idle,
	Exiting
}
