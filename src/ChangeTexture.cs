/*
 * Avatar picker on the "avatar" GUITexture. SetTexture("LeftClick"/"RightClick") steps through
 * GuiEventManager's avatar textures (wrapping at both ends) and shows the one reached; "Ok" keeps
 * it as GuiEventManager.instance.avatarIndex. It starts on the current avatar.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour
{
	int mIndex;

	void Start()
	{
		mIndex = GuiEventManager.instance.avatarIndex;
		GetComponent<GUITexture>().texture = GuiEventManager.instance.Avatar[mIndex];
	}

	public void SetTexture(string name)
	{
		int count = GuiEventManager.instance.Avatar.Length;
		if(name == "LeftClick")
		{
			mIndex = (mIndex + count - 1) % count;
		}
		if(name == "RightClick")
		{
			mIndex = (mIndex + 1) % count;
		}
		if(name == "Ok")
		{
			GuiEventManager.instance.avatarIndex = mIndex;
		}
		GetComponent<GUITexture>().texture = GuiEventManager.instance.Avatar[mIndex];
	}
}
