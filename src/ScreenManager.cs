/*
 * Shows one screen at a time out of the screen prefabs assigned in _screens (found by prefab name).
 * LoadScreen(name) sends the current screen away (a GUIItemsManager screen plays its exit and is
 * destroyed afterwards, any other screen is destroyed at once) and puts a new copy of the named
 * prefab in its place. userdata and userdata1 are notes the screens leave for each other (which
 * screen to go back to).
 */
using UnityEngine;

public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;

	public string userdata;
	public string userdata1;

	public GUIItemsManager mcurGUIItemsManager;

	public GameObject mcurScreen;

	public void LoadScreen(string name)
	{
		if(mcurScreen != null)
		{
			GameObject oldScreen = mcurScreen;
			if(mcurGUIItemsManager != null)
			{
				mcurGUIItemsManager.State = eGUI_ITEMS_MANAGER_STATE.Exiting;
				mcurGUIItemsManager.onExitCompleteCallBack = delegate { Destroy(oldScreen); };
			}
			else
			{
				Destroy(oldScreen);
			}
		}

		GameObject prefab = null;
		for(int i = 0; i < _screens.Length; i++)
		{
			if(_screens[i].name == name)
			{
				prefab = _screens[i];
				break;
			}
		}
		mcurScreen = Instantiate(prefab, prefab.transform.position, Quaternion.identity) as GameObject;
		mcurGUIItemsManager = mcurScreen.GetComponent<GUIItemsManager>();
	}
}
