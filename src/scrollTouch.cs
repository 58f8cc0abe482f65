/*
 * Drives a shop carousel of GUITexture items that slides one slot per horizontal swipe, and keeps
 * ShopScreenManager's purchase, free-video and counter objects matched to the centered item. Start
 * and each release cache item positions; a slide then steps every item one spacing toward its
 * target and enlarges the item that reaches ScalPos, writing its index to
 * GuiEventManager.costindex. Update reads that index each frame, together with the category (this
 * object named Ball, or GuiEventManager's isOpponent or isAvatar) and the Unlock keys in
 * PlayerPrefs, to toggle the shop buttons. UpdateLockTexture hides overlays for unlocked items and
 * records them in curentLockTextureFlag, which Start reads.
 */
using UnityEngine;

public class scrollTouch : MonoBehaviour {

/// <summary>
/// Items in left-to-right order. Index i is what gets written to costindex and also indexes
/// descriptionImage, so both arrays need matching lengths. Each item's first child holds the
/// GUITexture that is hidden once the item is unlocked.
/// </summary>
public GUITexture[] guiTexture;
/// <summary>
/// X positions cached at Start and at each release. A slide targets these plus or minus one
/// spacing, so items stop exactly one slot away however far the finger moved; this array must be at
/// least as long as guiTexture.
/// </summary>
public float[] elimentXpos;
public Vector3 mouseStart;
public Vector3 mouseend;
/// <summary>
/// Horizontal pixel distance of the last accepted drag, end minus start; positive means a rightward
/// drag.
/// </summary>
public float flicLenth;
/// <summary>
/// Seconds accumulated while a press is held, reset to zero on each press.
/// </summary>
public float flicTime;
public Vector3 velocity;
public float speed;
/// <summary>
/// Set by a long enough swipe; while true, Update keeps stepping items toward their targets.
/// </summary>
public bool isMove;
/// <summary>
/// Only x is used: the position at which an item counts as centered and gets enlarged.
/// </summary>
public Vector3 ScalPos;
/// <summary>
/// True while the centered item has not yet been picked; cleared once an item reaches ScalPos, so
/// selection runs once per slide.
/// </summary>
public bool isScale;
/// <summary>
/// Spacing between neighbouring items, taken from the first two, and the distance of one slide;
/// Start needs at least two items to compute it.
/// </summary>
float distcoveredInSwipe;
public GUITexture touchArea;
bool isbeginPressed;
public GUITexture itemdesCription;
public Texture2D[] descriptionImage;
GameObject itemdetals;
GameObject cantby;
public static scrollTouch instance;
/// <summary>
/// When set, selection skips ItemDetailsCreation.
/// </summary>
public bool isCoin;
public int BallNumber;
public int _index;

void Awake()
{
     instance = this;
    // Places the description texture in normalized screen coordinates, near the bottom middle.
    itemdesCription.gameObject.transform.localPosition = new Vector2(0.48f,0.08f);
}

    void Start()
    {
        ShopScreenManager.instance.ChkForBuyBtnActivation();
        // Cached before any movement so the first swipe has a baseline.
        for (int i = 0; i < guiTexture.Length; i++)
        {
            elimentXpos[i] = guiTexture[i].transform.position.x;
        }
        float value = guiTexture[0].transform.position.x - guiTexture[1].transform.position.x;
        distcoveredInSwipe = Mathf.Abs(value);
        isScale = true;

        // Stops one short of the last item, so the last item's overlay is left as it is;
        // curentLockTextureFlag needs at least Length - 1 entries.
        for (int i = 0; i < guiTexture.Length - 1;i++ )
        {
            if (GuiEventManager.instance.curentLockTextureFlag[i] == true)
            {
                guiTexture[i].transform.GetChild(0).GetComponent<GUITexture>().enabled = false;
            }
        }
        CustomPrice();
        // Unlike the sliding selection, this needs an item exactly at ScalPos.x by float equality.
        // If none matches, every item stays small and costindex is left unchanged.
        if (isScale)
        {
            for (int i = 0; i < guiTexture.Length; i++)
            {
                if (guiTexture[i].transform.position.x == ScalPos.x)
                {
                    // The centered item is drawn at twice the width and height of the others (0.22
                    // by 0.3 against 0.11 by 0.15), and its overlay child is reset to unit scale.
                    guiTexture[i].transform.localScale = new Vector3(0.22f, 0.3f, 0);
                    guiTexture[i].transform.GetChild(0).localScale = new Vector3(1f, 1f, 0);
                    itemdesCription.texture = descriptionImage[i];
                    GuiEventManager.costindex = i;
                    if(!isCoin)
                    ItemDetailsCreation();
                    isScale = false;
                    ShopScreenManager.instance.ChkForBuyBtnActivation();
                }
                else
                {
                    guiTexture[i].transform.localScale = new Vector3(0.11f, 0.15f, 0);
                }       
            }
        }
    }
    /// <summary>
    /// Fills the labels PriceText0 to PriceText4 from the PlayerPrefs strings Soccer10000 to
    /// Soccer10004; labels not found in the scene are skipped.
    /// </summary>
    void CustomPrice()
    {
        for(int i=0; i<=4;i++)
        {
            if (GameObject.Find("PriceText" + i) != null)
             GameObject.Find("PriceText" + i).GetComponent<GUIText>().text = PlayerPrefs.GetString( "Soccer1000"+i);
        }
    }
    /// <summary>
    /// Each frame has three phases: hide purchase and video buttons for unlocked items, show the
    /// offer and counter for a locked centered item, then handle the drag and slide. Unlock keys
    /// map by category: Ball uses Unlock1 to Unlock3 for indices 0 to 2, opponent uses Unlock5 to
    /// Unlock7 for 0 to 2, and avatar uses Unlock8 to Unlock13 for 0 to 5.
    /// </summary>
    void Update()
    {
        // Ball checks are gated on this object's name, so only the carousel named Ball drives
        // them.
        if (PlayerPrefs.GetInt("Unlock" + 1) == 1 && GuiEventManager.costindex == 0 && this.gameObject.name == "Ball")
        {ShopScreenManager.instance.PurchaseButton.SetActive(false); }
        if (PlayerPrefs.GetInt("Unlock" + 2) == 1 && GuiEventManager.costindex == 1 && this.gameObject.name == "Ball")
        {ShopScreenManager.instance.PurchaseButton.SetActive(false); }
        if (PlayerPrefs.GetInt("Unlock" + 3) == 1 && GuiEventManager.costindex == 2 && this.gameObject.name == "Ball")
        {ShopScreenManager.instance.PurchaseButton.SetActive(false); }

        // Opponent and avatar checks depend on GuiEventManager flags, not on this object's name,
        // so any carousel instance runs them while those flags are set.
        if (PlayerPrefs.GetInt("Unlock" + 5) == 1 && GuiEventManager.costindex == 0 && GuiEventManager.instance.isOpponent)
        { ShopScreenManager.instance.FreeVideo1.SetActive(false); ShopScreenManager.instance.PurchaseButton.SetActive(false); }
        if (PlayerPrefs.GetInt("Unlock" + 6) == 1 && GuiEventManager.costindex == 1 && GuiEventManager.instance.isOpponent)
        { ShopScreenManager.instance.FreeVideo1.SetActive(false); ShopScreenManager.instance.PurchaseButton.SetActive(false); }
        if (PlayerPrefs.GetInt("Unlock" + 7) == 1 && GuiEventManager.costindex == 2 && GuiEventManager.instance.isOpponent)
        { ShopScreenManager.instance.FreeVideo1.SetActive(false); ShopScreenManager.instance.PurchaseButton.SetActive(false); }

        if (GuiEventManager.costindex == 0 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 8) == 1)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo2.SetActive(false); }
        if (GuiEventManager.costindex == 1 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 9) == 1)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo2.SetActive(false); }
        if (GuiEventManager.costindex == 2 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 10) == 1)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo2.SetActive(false); }
        if (GuiEventManager.costindex == 3 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 11) == 1)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo2.SetActive(false); }
        if (GuiEventManager.costindex == 4 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 12) == 1)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo2.SetActive(false); }
        if (GuiEventManager.costindex == 5 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 13) == 1)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo2.SetActive(false); }


        // These blocks run in order and later ones win within a frame. When costindex is not 0,
        // this block's else turns every ball counter off, and the block for index 1 or 2 below
        // turns its own counter back on. Example: costindex 1 with Unlock2 at 0 ends the frame
        // with PurchaseButton, FreeVide2 and ball2Counter active.
        if (GuiEventManager.costindex == 0 && this.gameObject.name == "Ball" && PlayerPrefs.GetInt("Unlock" + 1) == 0)
        {
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.FreeVide.SetActive(true);
            ShopScreenManager.instance.FreeVide2.SetActive(false);
            ShopScreenManager.instance.FreeVide3.SetActive(false);
            ShopScreenManager.instance.ball1Counter.SetActive(true);
            ShopScreenManager.instance.ball2Counter.SetActive(false);
            ShopScreenManager.instance.ball3Counter.SetActive(false);
        }
        else { ShopScreenManager.instance.FreeVide.SetActive(false);
        ShopScreenManager.instance.ball1Counter.SetActive(false);
        ShopScreenManager.instance.ball2Counter.SetActive(false);
        ShopScreenManager.instance.ball3Counter.SetActive(false);}
        if (GuiEventManager.costindex == 1 && this.gameObject.name == "Ball" && PlayerPrefs.GetInt("Unlock" + 2) == 0)
        {
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.FreeVide.SetActive(false);
            ShopScreenManager.instance.FreeVide2.SetActive(true);
            ShopScreenManager.instance.FreeVide3.SetActive(false);
            ShopScreenManager.instance.ball2Counter.SetActive(true);
            ShopScreenManager.instance.ball1Counter.SetActive(false);
            ShopScreenManager.instance.ball3Counter.SetActive(false);
        }
        else { ShopScreenManager.instance.FreeVide2.SetActive(false); }
        if (GuiEventManager.costindex == 2 && this.gameObject.name == "Ball" && PlayerPrefs.GetInt("Unlock" + 3) == 0)
        {
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.FreeVide.SetActive(false);
            ShopScreenManager.instance.FreeVide2.SetActive(false);
            ShopScreenManager.instance.FreeVide3.SetActive(true);
            ShopScreenManager.instance.ball3Counter.SetActive(true);
            ShopScreenManager.instance.ball1Counter.SetActive(false);
            ShopScreenManager.instance.ball2Counter.SetActive(false);
        }
        else { ShopScreenManager.instance.FreeVide3.SetActive(false); }
        // Ball index 3 has no Unlock key here and only hides the purchase button.
        if (GuiEventManager.costindex == 3 && this.gameObject.name == "Ball")
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); }


        /////////     Opponent   ///////

        if (GuiEventManager.costindex == 0 && GuiEventManager.instance.isOpponent && PlayerPrefs.GetInt("Unlock" + 5) == 0)
        {
            // Same order rule as the ball blocks: the else of this block clears the ball4 to ball6
            // counters, and the blocks for indices 1 and 2 re-enable their own counter.
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            ShopScreenManager.instance.FreeVideo1.SetActive(true);
            ShopScreenManager.instance.ball4Counter.SetActive(true);
            ShopScreenManager.instance.ball5Counter.SetActive(false);
            ShopScreenManager.instance.ball6Counter.SetActive(false);
        }
        else { ShopScreenManager.instance.ball4Counter.SetActive(false);
        ShopScreenManager.instance.ball5Counter.SetActive(false);
        ShopScreenManager.instance.ball6Counter.SetActive(false);
        }
        if (GuiEventManager.costindex == 1 && GuiEventManager.instance.isOpponent && PlayerPrefs.GetInt("Unlock" + 6) == 0)
        {
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            ShopScreenManager.instance.FreeVideo1.SetActive(true);
            ShopScreenManager.instance.ball4Counter.SetActive(false);
            ShopScreenManager.instance.ball5Counter.SetActive(true);
            ShopScreenManager.instance.ball6Counter.SetActive(false);
        }
        if (GuiEventManager.costindex == 2 && GuiEventManager.instance.isOpponent && PlayerPrefs.GetInt("Unlock" + 7) == 0)
        {
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            ShopScreenManager.instance.FreeVideo1.SetActive(true);
            ShopScreenManager.instance.ball4Counter.SetActive(false);
            ShopScreenManager.instance.ball5Counter.SetActive(false);
            ShopScreenManager.instance.ball6Counter.SetActive(true);
        }
        // Opponent index 3, like avatar index 6 below, has no Unlock key and hides the purchase
        // button and both video buttons.
        if (GuiEventManager.costindex == 3 && GuiEventManager.instance.isOpponent)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo1.SetActive(false); ShopScreenManager.instance.FreeVideo2.SetActive(false); }


        // Avatar blocks follow the same order rule. This else clears the ball7 to ball12 counters
        // and the later index blocks re-enable one. Example: costindex 4 with Unlock12 at 0 leaves
        // only ball11Counter shown.
        if (GuiEventManager.costindex == 0 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock8") == 0)
        {
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(true);
            ShopScreenManager.instance.ball7Counter.SetActive(true);
            ShopScreenManager.instance.ball8Counter.SetActive(false);
            ShopScreenManager.instance.ball9Counter.SetActive(false);
            ShopScreenManager.instance.ball10Counter.SetActive(false);
            ShopScreenManager.instance.ball11Counter.SetActive(false);
            ShopScreenManager.instance.ball12Counter.SetActive(false);
        }
        else
        {
            ShopScreenManager.instance.ball7Counter.SetActive(false);
            ShopScreenManager.instance.ball8Counter.SetActive(false);
            ShopScreenManager.instance.ball9Counter.SetActive(false);
            ShopScreenManager.instance.ball10Counter.SetActive(false);
            ShopScreenManager.instance.ball11Counter.SetActive(false);
            ShopScreenManager.instance.ball12Counter.SetActive(false);
        }


        if (GuiEventManager.costindex == 1 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 9) == 0)
        {
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(true);
            ShopScreenManager.instance.ball7Counter.SetActive(false);
            ShopScreenManager.instance.ball8Counter.SetActive(true);
            ShopScreenManager.instance.ball9Counter.SetActive(false);
            ShopScreenManager.instance.ball10Counter.SetActive(false);
            ShopScreenManager.instance.ball11Counter.SetActive(false);
            ShopScreenManager.instance.ball12Counter.SetActive(false);
        }
        if (GuiEventManager.costindex == 2 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 10) == 0)
        {
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(true);
            ShopScreenManager.instance.ball7Counter.SetActive(false);
            ShopScreenManager.instance.ball8Counter.SetActive(false);
            ShopScreenManager.instance.ball9Counter.SetActive(true);
            ShopScreenManager.instance.ball10Counter.SetActive(false);
            ShopScreenManager.instance.ball11Counter.SetActive(false);
            ShopScreenManager.instance.ball12Counter.SetActive(false);
        }
        if (GuiEventManager.costindex == 3 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 11) == 0)
        {
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(true);
            ShopScreenManager.instance.ball7Counter.SetActive(false);
            ShopScreenManager.instance.ball8Counter.SetActive(false);
            ShopScreenManager.instance.ball9Counter.SetActive(false);
            ShopScreenManager.instance.ball10Counter.SetActive(true);
            ShopScreenManager.instance.ball11Counter.SetActive(false);
            ShopScreenManager.instance.ball12Counter.SetActive(false);
        }
        if (GuiEventManager.costindex == 4 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 12) == 0)
        {
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(true);
            ShopScreenManager.instance.ball7Counter.SetActive(false);
            ShopScreenManager.instance.ball8Counter.SetActive(false);
            ShopScreenManager.instance.ball9Counter.SetActive(false);
            ShopScreenManager.instance.ball10Counter.SetActive(false);
            ShopScreenManager.instance.ball11Counter.SetActive(true);
            ShopScreenManager.instance.ball12Counter.SetActive(false);
        }  
        if (GuiEventManager.costindex == 5 && GuiEventManager.instance.isAvatar && PlayerPrefs.GetInt("Unlock" + 13) == 0)
        {
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            ShopScreenManager.instance.PurchaseButton.SetActive(true);
            ShopScreenManager.instance.FreeVideo2.SetActive(true);
            ShopScreenManager.instance.ball7Counter.SetActive(false);
            ShopScreenManager.instance.ball8Counter.SetActive(false);
            ShopScreenManager.instance.ball9Counter.SetActive(false);
            ShopScreenManager.instance.ball10Counter.SetActive(false);
            ShopScreenManager.instance.ball11Counter.SetActive(false);
            ShopScreenManager.instance.ball12Counter.SetActive(true);
        }
        if (GuiEventManager.costindex == 6 && GuiEventManager.instance.isAvatar)
        { ShopScreenManager.instance.PurchaseButton.SetActive(false); ShopScreenManager.instance.FreeVideo1.SetActive(false);
        ShopScreenManager.instance.FreeVideo2.SetActive(false);
        }



        /////      mouse down event  
        if (Input.GetMouseButtonDown(0) )
        { 
            // Press phase: every left press resets the start position and timer. The drag only
            // counts if it began inside the main camera's rect, tested after converting the screen
            // point to viewport coordinates.
            mouseStart = Input.mousePosition;
            flicTime = 0;

            if (Camera.main.rect.Contains(Camera.main.ScreenToViewportPoint(mouseStart)))
            {
                isbeginPressed = true;
            }
        }
        if (isbeginPressed)
        {
            // Frame time builds up from press to release and feeds getVelocity.
            flicTime += Time.deltaTime;
        }
   
        ///      mouse up event
        if (Input.GetMouseButtonUp(0))
        {
            // The start position decides acceptance, so a drag that began inside the rect counts
            // wherever it ends.
            if (Camera.main.rect.Contains(Camera.main.ScreenToViewportPoint(mouseStart)))
            {
                mouseend = Input.mousePosition;
                flicLenth = mouseend.x - mouseStart.x;
                mouseend = new Vector3(0, 0, 0);
                mouseStart = new Vector3(0, 0, 0);
                for (int i = 0; i < guiTexture.Length; i++)
                {
                    // Positions are cached again before deciding, so a slide targets one spacing
                    // from where the items are now, even if a previous slide was still under way.
                    elimentXpos[i] = guiTexture[i].transform.position.x;
                }
                // Drags of 100 pixels or less either way change neither flag. A right drag slides
                // only while the first item is left of 0.54, so the carousel stops once the first
                // item nears the center; otherwise any slide is cancelled.
                if (flicLenth > 100f)
                {
                    if (guiTexture[0].transform.position.x < 0.54f)
                    {
                        isScale = true;
                        isMove = true;
                    }
                    else
                    {
                        isMove = false;
                        isScale = false;
                    }
                }
                if (flicLenth < -100f)
                {
                    // Mirror rule for left drags: the last item must still be right of 0.56.
                    if (guiTexture[guiTexture.Length - 1].transform.position.x > 0.56f)
                    {
                        isScale = true;
                        isMove = true;
                    }
                    else
                    {
                        isMove = false;
                        isScale = false;
                    }
                }
                getVelocity();
                // Clears the press so flicTime stops growing until the next press.
                isbeginPressed = false;

            }
        }
        if (isMove)
        {
            // Each frame moves every item at most 0.05 in x toward its target, a step not scaled
            // by frame time. Example: a spacing of 0.25 takes five frames.
            if (flicLenth > 100f)
            {
                for (int i = 0; i < guiTexture.Length; i++)
                {
                    guiTexture[i].transform.position = Vector3.MoveTowards(new Vector3(guiTexture[i].transform.position.x, guiTexture[i].transform.position.y, guiTexture[i].transform.position.z), new Vector3(elimentXpos[i] + distcoveredInSwipe, guiTexture[i].transform.position.y, guiTexture[i].transform.position.z), 0.05f);
                }
            }
            if (flicLenth < -100f)
            {
                for (int i = 0; i < guiTexture.Length; i++)
                {
                    guiTexture[i].transform.position = Vector3.MoveTowards(new Vector3(guiTexture[i].transform.position.x, guiTexture[i].transform.position.y, guiTexture[i].transform.position.z), new Vector3(elimentXpos[i] - distcoveredInSwipe, guiTexture[i].transform.position.y, guiTexture[i].transform.position.z), 0.05f);
                }
            }
            if (isScale)
            {
                for (int i = 0; i < guiTexture.Length; i++)
                {
                    // Selection accepts an item within 0.005 of ScalPos.x, so it fires when an
                    // item arrives there. The loop is not broken, so items after the match still
                    // get the small scale in that frame, and until a match every item is kept
                    // small.
                    if (guiTexture[i].transform.position.x > ScalPos.x - 0.005f && guiTexture[i].transform.position.x < ScalPos.x + 0.005f)
                    {
                        guiTexture[i].transform.localScale = new Vector3(0.22f, 0.3f, 0);
                        guiTexture[i].transform.GetChild(0).localScale = new Vector3(1f, 1f, 0);
                        itemdesCription.texture = descriptionImage[i];
                        GuiEventManager.costindex = i;
                        if (!isCoin)
                            ItemDetailsCreation();
                        isScale = false;
                        ShopScreenManager.instance.ChkForBuyBtnActivation();
                    }
                    else
                    {
                        guiTexture[i].transform.localScale = new Vector3(0.11f, 0.15f, 0);
                    }
                }
            }
        }

    }
    /// <summary>
    /// Speed in pixels per second, drag length over hold time. Only the magnitude is kept, stored
    /// as the x component of velocity.
    /// </summary>
    void getVelocity()
    {
         speed = Mathf.Abs(flicLenth / flicTime);
         velocity = new Vector3(speed, 0, 0);
    }
    /// <summary>
    /// Destroys the previous buy-coin object. Then it either copies the centered item's price from
    /// costofItem into GuiEventManager.cost, or, for an index beyond that array, destroys the old
    /// cant-buy, item-details and equipped objects.
    /// </summary>
    void ItemDetailsCreation()
    {
        if (GuiEventManager.oldBuyCoin != null)
        {         
            Destroy(GuiEventManager.oldBuyCoin);
        }
       
        if (GuiEventManager.costindex <= GuiEventManager.instance.costofItem.Length - 1)
        {
            GuiEventManager.cost = GuiEventManager.instance.costofItem[GuiEventManager.costindex];
        }
        else
        {
            if (GuiEventManager.instance.oldCantBy != null)
            {
                Destroy(GuiEventManager.instance.oldCantBy);
            }
            if (GuiEventManager.instance.oldItemDetails != null)
            {
                Destroy(GuiEventManager.instance.oldItemDetails);
            }
            if (GuiEventManager.instance.oldequiped != null)
            {
                Destroy(GuiEventManager.instance.oldequiped);
            }
        }
    }
    
   /// <summary>
   /// Public and covers the ball and opponent categories. For each Unlock key set to 1, it hides
   /// that item's overlay child and sets curentLockTextureFlag, so Start's check hides the overlay
   /// too. Ball keys 1 to 3 map to items 0 to 2, opponent keys 5 to 7 to items 0 to 2; avatar keys
   /// are not handled here.
   /// </summary>
   public void UpdateLockTexture()
    {
        
        if (GuiEventManager.instance.isball)
        {
            for (int i = 1; i< 4; i++)
            {
                int unlockflag = PlayerPrefs.GetInt("Unlock" + i);
                if (unlockflag == 1)
                {
                    // Logs the key number of each unlocked ball item.
                    Debug.Log(i);
                    if (PlayerPrefs.GetInt("Unlock" + i) == 1)
                    {
                        guiTexture[i-1].transform.GetChild(0).GetComponent<GUITexture>().enabled = false;
                    }
                    
					GuiEventManager.instance.curentLockTextureFlag[i-1]= true;
                }
            }
        }

        if (GuiEventManager.instance.isOpponent)
        {
            for (int i = 5; i < 8; i++)
            {
                int unlockflag = PlayerPrefs.GetInt("Unlock" + i);
                if (unlockflag == 1)
                {
					Debug.Log(i);
                    if (PlayerPrefs.GetInt("Unlock" + i) == 1)
                    {
                        guiTexture[i - 5].transform.GetChild(0).GetComponent<GUITexture>().enabled = false;
                    }
                    GuiEventManager.instance.curentLockTextureFlag[i - 5] = true;
                }
            }
        }        
    }

}
