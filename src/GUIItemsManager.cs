/*
 * Base of every screen. Init() finds the ScreenManager and plays a short entry transition, then
 * calls OnEntryAnimationCompleted(). Setting State to Exiting plays the same short transition and
 * then calls OnExitAnimationCompleted() and onExitCompleteCallBack (which may be assigned right
 * after State). A tapped GUIItemButton of the screen arrives in OnSelectedEvent; the back key
 * (Escape) arrives in OnBackButton through checkUserButtonInput(), which the base Update calls (a
 * screen with its own Update calls it itself if it wants the back key).
 */
using UnityEngine;
using System.Collections;

public abstract class GUIItemsManager : MonoBehaviour
{
	public delegate void ExitCompleteCallBack();

	public ExitCompleteCallBack onExitCompleteCallBack;

	protected ScreenManager _screenManager;

	const float AnimationTime = 0.25f;

	eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Entering;

	public eGUI_ITEMS_MANAGER_STATE State
	{
		get { return meState; }
		set
		{
			if(meState == value)
			{
				return;
			}
			meState = value;
			if(meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
			{
				StartCoroutine(ExitAnimation());
			}
		}
	}

	public void Init()
	{
		_screenManager = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
		meState = eGUI_ITEMS_MANAGER_STATE.Entering;
		StartCoroutine(EntryAnimation());
	}

	IEnumerator EntryAnimation()
	{
		yield return new WaitForSeconds(AnimationTime);
		if(meState == eGUI_ITEMS_MANAGER_STATE.Entering)
		{
			meState = eGUI_ITEMS_MANAGER_STATE.Idle;
		}
		OnEntryAnimationCompleted();
	}

	IEnumerator ExitAnimation()
	{
		yield return new WaitForSeconds(AnimationTime);
		OnExitAnimationCompleted();
		if(onExitCompleteCallBack != null)
		{
			onExitCompleteCallBack();
		}
	}

	void Update()
	{
		checkUserButtonInput();
	}

	public void checkUserButtonInput()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			OnBackButton();
		}
	}

	public virtual void OnEntryAnimationCompleted()
	{
	}

	public virtual void OnExitAnimationCompleted()
	{
	}

	public virtual void OnBackButton()
	{
	}

	public abstract void OnSelectedEvent(GUIItem item);
}
