/*
 * Fits a fixed default resolution onto any screen by scaling it with the smaller of the two
 * screen-to-default ratios and writing the result to the attached Camera's normalized rect. Other
 * scripts read tempRect through the static instance to offset pointer input.
 */
using UnityEngine;

public class ResizingViewport : MonoBehaviour
{
    public static ResizingViewport instance;

    public Rect tempRect;
    public float ratio; 
    public bool isTooWide;

    public bool isMenu;
    public bool isGameplay;

    private float width;
    private float height;

    void Awake()
    {
        instance = this;
        width = Screen.width;
        height = Screen.height;

        ratio = width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;
        // The smaller ratio is the one that fits both dimensions. isTooWide records that height
        // was the limit, and only Awake sets it.
        if(ratio > height / ResizingDefaultSizes.Instance.DefaultResolutionHeight)
        {
            ratio = height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
            isTooWide = true;
        }
    }      

    void Update() {

            width = Screen.width;
            height = Screen.height;
            ratio = height / ResizingDefaultSizes.Instance.DefaultResolutionHeight;
            if(ratio > width / ResizingDefaultSizes.Instance.DefaultResolutionWidth)
            {
                ratio = width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;
            }

            // This is the share of screen width the scaled default covers. With a 1000x500 default
            // on a 2000x500 screen, ratio is 1 and width is 0.5, so the last branch centers it at
            // x 0.25.
            tempRect.width = ResizingDefaultSizes.Instance.DefaultResolutionWidth * ratio / width;

            if (isMenu)
            {
                tempRect.height = 1;
                tempRect.x = 0.0f;
                tempRect.y = 0.0f;

            }
            else if (isGameplay)
            {
                tempRect.height = 1;
                tempRect.x = 0.0f;
                tempRect.y = 0.0f;
                tempRect.width = 1;
                // Gameplay takes the full screen and disables this script, so the rect is written
                // once more and then stops following screen changes.
                this.enabled = false;

            }
            else
            {
                tempRect.height = 1;
                tempRect.x = (1 - tempRect.width) / 2;
                tempRect.y = 0.0f;
            }

            if (GetComponent<Camera>().rect != tempRect)
            {
                GetComponent<Camera>().rect = tempRect;
            }

        }
    }
