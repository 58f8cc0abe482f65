/*
 * A tappable GUITexture button of a screen. A tap while this component is enabled is passed to the
 * screen (the GUIItemsManager above it) as OnSelectedEvent(this); a button outside any screen does
 * nothing on its own. The two textures are the looks a screen swaps in for normal and selected.
 */
using UnityEngine;

public class GUIItemButton : GUIItem
{
	public Texture _texNormalState;
	public Texture _texSelectedState;

	void OnMouseUpAsButton()
	{
		if(!enabled)
		{
			return;
		}
		GUIItemsManager screen = GetComponentInParent<GUIItemsManager>();
		if(screen != null)
		{
			screen.OnSelectedEvent(this);
		}
	}
}
