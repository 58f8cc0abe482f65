/*
 * Turns the attached GUITexture into a tap button. A press, by touch or left mouse button, must
 * start and end on the texture. On release it sets isBeingPressed and calls
 * MySoccerKit.instance.ChangeTexture with this object's name. On iPhone players touches are read,
 * and only while exactly one finger is down; other platforms use the mouse. Both paths shift the
 * pointer by ResizingViewport's viewport offset before hit testing.
 */
using UnityEngine;

public class Tap : MonoBehaviour 
{	
	public bool tapOnce = false;
	bool isBeingPressed = false;
	public GUIButtonAnimation guiButtonAnimation;
	private bool beginPressed=false;

	Vector3 mouseUpdate; 

    // Use this for initialization
	void Start () 
	{
		guiButtonAnimation = this.GetComponent("GUIButtonAnimation") as GUIButtonAnimation;
	}
	
	// Update is called once per frame

    void Update()
    {

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount == 1)
            {
                for (var i = 0; i < Input.touchCount; ++i)
                {
                    var touch = Input.GetTouch(i);

                    if (touch.phase == TouchPhase.Began)
                    {
                        // HitTest takes screen pixels, but the camera is shifted right by
                        // tempRect.x of the screen, so that share is subtracted. Example: x 0.25
                        // on a 2000-pixel-wide screen subtracts 500 pixels.
                        mouseUpdate = new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x * Screen.width, touch.position.y, 0);
                        // Each new press clears the previous result, so a release only counts for
                        // a press that began on this button.
                        beginPressed = false;
                        if (GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main))
                        {
                            beginPressed = true;
                        }
                    }

                    else if (touch.phase == TouchPhase.Ended)
                    {
                        mouseUpdate = new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x * Screen.width, touch.position.y, 0);
                        
                        // Release must be on the texture too, which lets a press be cancelled by
                        // sliding off before lifting.
                        if (GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main) && beginPressed )
                        {
                            isBeingPressed = true;
 MySoccerKit.instance.ChangeTexture(this.name);
                        }
                    }
                } 
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                mouseUpdate = new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y, 0);
                beginPressed = false;
                if (GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main))
                {
                    beginPressed = true;
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                mouseUpdate = new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y, 0);
                
                if (GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main) && beginPressed)
                {
                    isBeingPressed = true;
 MySoccerKit.instance.ChangeTexture(this.name);
                }
            }
        }
    }
		
	/// <summary>
	/// Lets other scripts read the press and reset it; nothing in this class sets it back to false.
	/// </summary>
	public bool IsBeingPressed {
		
		get{
			return this.isBeingPressed;
		}
		set{
			this.isBeingPressed =value;
		}
	}
}
