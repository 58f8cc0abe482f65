/*
 * Old-style menu button on a GUITexture. A tap while it is enabled goes to
 * GuiEventManager.EventHandler with the prefabs to create and delete, the button's name and index
 * (1 for most buttons; the "dropDown" buttons use 2 or 3 to pick the drop-down layout).
 * normalTexture is the button's idle look.
 */
using UnityEngine;

public class GUIButton : MonoBehaviour
{
	public GameObject[] prefabCreate;
	public GameObject[] prefabDelete;
	public Texture2D normalTexture;
	public GUIButtonAnimation guiButtonAnimation;
	public int index = 1;

	void OnMouseUpAsButton()
	{
		if(enabled)
		{
			GuiEventManager.instance.EventHandler(prefabCreate, prefabDelete, name, index);
		}
	}
}
