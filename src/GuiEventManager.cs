/*
 * Routes menu and in-game button presses of a Unity soccer game to screen changes, camera
 * switches, game-mode selection and shop purchases. Update turns the Escape key into a press of
 * whichever navigation button is on screen and hands it to EventHandler, which destroys the old
 * screen clones, instantiates the new prefabs and keeps a previousPage history that Back rebuilds
 * from. Picking a shop category points costofItem and curentLockTextureFlag at that category's
 * price and lock arrays. Shop spends coins on the item, and ByCoin1 sends purchase requests whose
 * callbacks (Receiver, Receiver1, Receiver2) grant coins, set unlock preferences and then call
 * Shop with the static cost. Awake must run first so that the static instance exists, and Start
 * needs the named scene objects to be present and active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Unity serializes the public fields, so prefabs, textures and price tables come from the
/// inspector, while the remaining fields hold references to clones spawned at run time so they can
/// be destroyed later.
/// </summary>
public class GuiEventManager : MonoBehaviour
{

    /// <summary>
    /// When false, EventHandler still sets the viewport mode and plays the click sound, but skips
    /// all screen, camera and purchase handling.
    /// </summary>
    public bool fedinFedOut = true;
    /// <summary>
    /// Wallpaper textures, indexed by MySoccerKit.instance.wallpapersCount when "MysoccerBack"
    /// restores the main wallpaper.
    /// </summary>
    public Texture2D[] walls;
    public Texture2D[] level;
    public Texture2D[] Menulevel;
    public Texture2D[] levelTrophy;
    public Texture2D[] nextLevelTrophy;
    public Texture2D[] Avatar;
    public GUIText coinsneedText;
    /// <summary>
    /// Last clone created by a category, drop-down or mode-select button. It is destroyed before
    /// the next screen is built, except for Buy, BuyCoin and SaveWallPapers.
    /// </summary>
    public GameObject oldPrefab;
    public static GameObject clone1;
    /// <summary>
    /// Clone created by the "career" or "Arcade" buttons. "Challenges" keeps it alive, but most
    /// other buttons and every gameplay-start button destroy it.
    /// </summary>
    public GameObject oldPrefab1;
    public GameObject itemdetails;
    public GameObject itemdetails1;
    public GameObject equiped;
    public GameObject cantBuy;
    public GameObject oldCantBy;
    public GameObject oldItemDetails;
    public Texture2D avatar;
    public int avatarIndex;
    /// <summary>
    /// Assigned in Awake. EventHandler and the purchase callbacks reach shared state such as
    /// olditemdetails and Shop through it.
    /// </summary>
    public static GuiEventManager instance;
    private ChangeTexture changeTexture;
    public float clickedLayer;
    public List<Texture2D> currentballList = new List<Texture2D>();
    /// <summary>
    /// Two-character strings, each character one digit. "ManualPlay" turns each one into a
    /// SelectedRegionDetail, so "31" gives selectedArray[0] = 3 and selectedArray[1] = 1.
    /// </summary>
    public List<string> Region = new List<string>();
    /// <summary>
    /// Holds the prefab asset, not the clone, behind the last career or Arcade screen.
    /// </summary>
    public GameObject CancelPrefab;
    public GameObject ball;
    public bool isCareer;
    public bool isArcade;
    /// <summary>
    /// Navigation history of prefab assets. The last entry is the current page and the entry before
    /// it is the page Back re-creates.
    /// </summary>
    public List<GameObject> previousPage = new List<GameObject>();
    public GameObject backPrefab;
    /// <summary>
    /// Per-category price tables. Choosing a category makes costofItem refer to one of these
    /// arrays.
    /// </summary>
    public int[] costofBalls;
    public int[] costofWalls;
    public int[] costOfStadium;
    public int[] costofAvatar;
    public int[] costofOpponent;
    /// <summary>
    /// Coin amounts granted by the purchase callbacks. Each callback indexes it by the position of
    /// the purchased id within that callback, starting at 0.
    /// </summary>
    public int[] CoinsValue;
    public Texture2D[] mysoccerKitBall;
    /// <summary>
    /// Each category selection sets one of these five flags and clears the other four. "MoreCoin"
    /// and "Shop" leave them as they were, so ByCoin1 still sees the last category chosen.
    /// </summary>
    public bool isball;
    public bool isStadium;
    public bool isAvatar;
    public bool isOpponent;
    public bool isWall;
    public int coins;
    public int life;
    public Player player;
    public GameObject oldequiped;
    public GameObject oldcantbuy;
    public GameObject olditemdetails;
    public GameObject mainWallpaper;
    public Camera camera1;
    public camera cam;
    public Camera cameragui;
    /// <summary>
    /// Per-category lock arrays. Arrays are reference types, so assigning one to
    /// curentLockTextureFlag aliases it rather than copying it.
    /// </summary>
    public bool[] lockBallTextureflag;
    public bool[] lockStadiumTextureflag;
    public bool[] lockWallTextureflag;
    public bool[] lockAvatarTextureflag;
    public bool[] lockOpponentTextureflag;
    public bool[] lockCoinTextureFlag;
    public int flagIndex;
    public bool isvolume;
    public bool isLcdOn=true;
    public GameObject bGMusicPref;
    public GameObject bgMusicClone;
    public GameObject crowdMusicPref;
    public GameObject crowdMusicClone;
    /// <summary>
    /// Read by ByCoin1 to choose the request id within the active category. A value with no
    /// matching case sends no request.
    /// </summary>
    public static int costindex;
    /// <summary>
    /// Price passed to Shop by each purchase callback. Once a coin pack is granted, the pending
    /// item is bought straight away if the new total covers this amount.
    /// </summary>
    public static int cost;
    /// <summary>
    /// Refers to the price table of the active category.
    /// </summary>
    public int[] costofItem;
    /// <summary>
    /// Refers to the active category's lock array, so any write through it changes that category's
    /// own array.
    /// </summary>
    public bool[] curentLockTextureFlag;
    public GameObject BuyCoin;
    /// <summary>
    /// Static panel clone for buying coins. It is created by "MoreCoin" and "BuyCoin" and destroyed
    /// by "MysoccerKit".
    /// </summary>
    public static GameObject oldBuyCoin;
    TextureScrpt textureScript;

    public bool istutorial;
    GUIManager guiManager;
    ZoomingObject zoomingObject;
    Goalkeeper goalkeeper;
    public int ballindex;
    public int oppIndex;
    public int stadiumIndex;
    public int wallIndex;
    /// <summary>
    /// Incremented once in Start.
    /// </summary>
    public int gameStart;
    /// <summary>
    /// Holds "Wall" only while the wall category is active. Every other category selection that
    /// touches it sets it to null.
    /// </summary>
    public string ButtonName;
    public GameObject wallPaperSaving;
    /// <summary>
    /// Wallpaper-saving panel clone. Switching category, pressing Back or pressing SaveWallPapers
    /// destroys it.
    /// </summary>
    public GameObject oldwallPaperSaving;
    GUIButton guiButton;
    bool isinappPurchasecompleted;
    /// <summary>
    /// Set true around the coin refresh in ByCoin1 and the "BuyCoin" branch, and cleared again
    /// before those methods return.
    /// </summary>
    bool isInAppProcessRunning;

    bool[] beventType;
    static Dictionary<string, int> am;

    void Awake()
    {
        // Unity runs Awake on scene objects before any Start, so instance is ready by the time
        // other components' Start methods run.
        instance = this;
        // Writes any pending PlayerPrefs changes to disk.
        PlayerPrefs.Save();
    }

    void Start()
    {
        // GameObject.Find and the tag lookup return null for missing or inactive objects, so an
        // active object with each name or tag must exist; otherwise the chained GetComponent
        // throws a NullReferenceException.
        goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
        zoomingObject = GameObject.Find("Aimer").GetComponent("ZoomingObject") as ZoomingObject;
        guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
        textureScript = GameObject.Find("Tutorial").GetComponent("TextureScrpt") as TextureScrpt;
        oldPrefab = null;
        // Lifts the frame-rate cap so the target rate does not limit rendering.
        Application.targetFrameRate = 400;
        cam = GameObject.Find("Main Camera").GetComponent("camera") as camera;
        camera1 = GameObject.Find("Main Camera").GetComponent("Camera") as Camera;
        cameragui = GameObject.Find("/GUI2/Main Camera").GetComponent("Camera") as Camera;

        // The DataFromDevice(true) call comes before the coin total is read from guiManager. The
        // DataFromDevice(false) call closes Start once the rotating camera and music are set up.
        DataHandler.instance.DataFromDevice(true);

        // Copies the GUI manager's coin count into the player's career status so both start equal.
        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
        gameStart++;
        // The menu background uses the rotating camera. Gameplay branches turn it off and menu
        // branches turn it back on.
        GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
        GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
        // Background music is spawned as a clone at the main camera position. "Home" and
        // "ContinueGame" spawn it again, and crowd music replaces it in "TaptoPlay".
        bgMusicClone = Instantiate(bGMusicPref, camera1.transform.position, Quaternion.identity) as GameObject;
        DataHandler.instance.DataFromDevice(false);

    }

    void Update()
    {

        // One Escape press is handled by the first matching branch, so the order sets priority:
        // Back, Home, quitting, Cancel, closing the Career or Arcade sub-panel, and finally
        // reloading from gameplay or full-screen menus.
        if (Input.GetKeyDown(KeyCode.Escape))
        {


            if (GameObject.Find("Back"))
            {
                // Back and Home reuse the button's own create and delete prefabs, so Escape
                // behaves like tapping the button. Index 1 matches no dropDown case.
                guiButton = GameObject.Find("Back").GetComponent("GUIButton") as GUIButton;
                EventHandler(guiButton.prefabCreate, guiButton.prefabDelete, guiButton.name, 1);
            }
            else if (GameObject.Find("Home"))
            {
                guiButton = GameObject.Find("Home").GetComponent("GUIButton") as GUIButton;
                EventHandler(guiButton.prefabCreate, guiButton.prefabDelete, guiButton.name, 1);

            }
            else if (GameObject.Find("gameStart") != null)
            {
                // If a "gameStart" object is present, Escape quits the application.
                Application.Quit();
            }
            else if (GameObject.Find("Main Menu (Clone)") != null && GameObject.Find("MySoccerKit(Clone)") == null && GameObject.Find("Shop(Clone)") == null && GameObject.Find("Career2(Clone)") == null && GameObject.Find("Arcade1(Clone)") == null)
            {
                Application.Quit();
            }
            else if (GameObject.Find("Cancel") != null)
            {
                guiButton = GameObject.Find("Cancel").GetComponent("GUIButton") as GUIButton;
                EventHandler(guiButton.prefabCreate, guiButton.prefabDelete, guiButton.name, 1);

            }
            else if (GameObject.Find("Career") != null && GameObject.Find("Arcade1(Clone)") == null)
            {
                // Closes the career submenu: destroys its clone, sets the button texture back to
                // normal and re-enables the button.
                guiButton = GameObject.Find("Career").GetComponent("GUIButton") as GUIButton;
                Destroy(GameObject.Find("Career2(Clone)").gameObject);
                GameObject.Find("Career").GetComponent<GUITexture>().texture = guiButton.normalTexture;

                guiButton.enabled = true;

            }
            else if (GameObject.Find("Arcade") != null)
            {
                // When the Arcade button exists but its submenu is closed, nothing happens, and
                // the else-if chain still stops here, so the later branches are never checked.
                if (GameObject.Find("Arcade1(Clone)") != null)
                {
                    guiButton = GameObject.Find("Arcade").GetComponent("GUIButton") as GUIButton;
                    Destroy(GameObject.Find("Arcade1(Clone)").gameObject);
                    GameObject.Find("Arcade").GetComponent<GUITexture>().texture = guiButton.normalTexture;

                    guiButton.enabled = true;

                }
            }


            else if (GameObject.Find("ArcadeFreeKickGamePlay(Clone)"))
            {
                // Gameplay and full-screen menu states reload scene 0, which rebuilds the whole
                // scene, including this component and its history.
                Application.LoadLevel(0);

            }
            else if (GameObject.Find("ArcadePenaltyGamePlay(Clone)"))
            {
                Application.LoadLevel(0);
            }
            else if (GameObject.Find("CareerGamePlay(Clone)"))
            {
                Application.LoadLevel(0);

            }
            else if (GameObject.Find("CareerPractice(Clone)"))
            {
                Application.LoadLevel(0);

            }
            else if (GameObject.Find("CareeerPracticeGamePlay(Clone)"))
            {
                Application.LoadLevel(0);

            }
            else if (GameObject.Find("ManualSelection 1 (Clone)"))
            {
                Application.LoadLevel(0);


            }
            else if (GameObject.Find("LoadingScreen(Clone)"))
            {
                Application.LoadLevel(0);

            }
            else if (GameObject.Find("Shop(Clone)"))
            {
                Application.LoadLevel(0);
            }
            else if (GameObject.Find("MySoccerKit(Clone)"))
            {
                Application.LoadLevel(0);
            }
            else if (GameObject.Find("GamePause(Clone)"))
            {
            }

        }
    }

    /// <summary>
    /// prefabCreate lists prefabs to instantiate, prefabDeleate lists scene objects to destroy,
    /// name selects the branch, and index is read only by "dropDown". Branches are plain ifs, so
    /// every matching block runs, in source order.
    /// </summary>
    public void EventHandler(GameObject[] prefabCreate, GameObject[] prefabDeleate, string name, int index)
    {


        // The first prefab's "leftAlign" tag switches the GUI viewport to menu layout. An empty
        // array leaves the flag as it was.
        if (prefabCreate.Length > 0)
        {
            if (prefabCreate[0].tag == "leftAlign")
            {
                cameragui.GetComponent<ResizingViewport>().isMenu = true;
            }
            else
            {

                cameragui.GetComponent<ResizingViewport>().isMenu = false;
            }
        }
        SoundManager.instance.Buttonclick();
        if (fedinFedOut)
        {
            {

               
                // Appends the last prefab in prefabCreate as a new history entry unless the name
                // is one of the listed tab, back, cancel, home or mode-start buttons. For example,
                // an unlisted button with prefabs {A, B} pushes B.
                if ((prefabCreate.Length >= 1) && name != "FreeKick" && name != "Practice" && name != "dropDown" && name != "PracticeManual" && name != "FreeKickManual" && name != "Ball" && name != "Stadium" && name != "Wall" && name != "Opponents" && name != "Avatar" && name != "Back" && name != "settingCancel" && name != "editCancel" && name != "Cancel" && name != "MoreCoin" && name != "Arcade" && name != "career" && name != "Pause" && name != "ManualPlay" && name != "Penalty" && name != "careerPlay" && name != "FreeKickManual" && name != "PracticeManual" && name != "Home")
                {
                    previousPage.Add(prefabCreate[prefabCreate.Length - 1]);
                }

                // Rebuilds the previous page. With history [Main, Options], Back instantiates Main
                // and drops Options, leaving [Main].
                if (name == "Back" || name == "settingCancel" || name == "editCancel" || name == "Cancel")
                {

                    if (previousPage.Count >= 2)
                    {
                        backPrefab = Instantiate(previousPage[previousPage.Count - 2], previousPage[previousPage.Count - 2].transform.position, Quaternion.identity) as GameObject;
                        previousPage.RemoveAt(previousPage.Count - 1);


                    }


                    else if (previousPage.Count == 1)
                    {

                        backPrefab = Instantiate(previousPage[previousPage.Count - 1], previousPage[previousPage.Count - 1].transform.position, Quaternion.identity) as GameObject;


                    }

                }

                if (name == "Back" || name == "settingCancel"  || name == "editCancel" || name == "Cancel" )
                {
                    // Every back or cancel style button reloads data through DataFromDevice(false)
                    // before the screen is replaced.
                    DataHandler.instance.DataFromDevice(false);
                }
                // Buy, BuyCoin and SaveWallPapers act on the current screen, so its clones are
                // kept.
                if (name != "Buy" && name != "BuyCoin" && name != "SaveWallPapers")
                {
                    // The old clones are destroyed before the loop below overwrites oldPrefab and
                    // oldPrefab1, so these references still point at the previous screen.
                    if (oldPrefab != null)
                    {
                        Destroy(oldPrefab);
                    }


                    if (oldPrefab1 != null && name != "Challenges")
                    {
                        Destroy(oldPrefab1);

                    }
                }

                GameObject clone = null;


                for (int i = 0; i < prefabCreate.Length; i++)
                {
                    // Each prefab is instantiated at its own stored position with no rotation.
                    clone = Instantiate(prefabCreate[i], prefabCreate[i].transform.position, Quaternion.identity) as GameObject;


                    // If several prefabs are created, only the last clone ends up in oldPrefab, so
                    // only that one is destroyed by the next screen change.
                    if (name == "FreeKick" || name == "Penalty" || name == "dropDown" || name == "Practice" || name == "Ball" || name == "Stadium" || name == "Wall" || name == "Avatar" || name == "Opponents" || name == "Challenges" || name == "shop" || name == "MoreCoin")
                    {

                        oldPrefab = clone;

                    }




                    if (name == "career" || name == "Arcade")
                    {

                        oldPrefab1 = clone;
                        // Records the asset behind the career or Arcade clone.
                        CancelPrefab = prefabCreate[i];
                    }

                }


                if (name == "RemoveAds")
                {
                    // Sends the remove-ads request, whose result comes back through Receiver.
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "0", Receiver);
                }


                if (name == "Cancel")
                {

                    // Cancel returns to a menu, so the rotating background camera is turned back
                    // on.
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
                }

                if (name == "careerPlay" || name == "PracticeManual" || name == "FreeKickManual" || name == "FreeKickAuto" || name == "careerAuto")
                {


                    // Removes the page that Back rebuilt before gameplay starts, so it does not
                    // stay on screen over the match.
                    if (backPrefab != null)
                    {
                        Destroy(backPrefab);
                    }
                }

                if (name == "careerPlay" || name == "PracticeManual" || name == "FreeKickManual" || name == "FreeKickAuto" || name == "careerAuto" || name == "Back" || name == "MySoccerKit")
                {


                    Destroy(oldPrefab1);

                }



                // Restores the main wallpaper to the one chosen in the kit screen.
                if (name == "MysoccerBack")
                {
                    mainWallpaper.GetComponent<GUITexture>().texture = walls[MySoccerKit.instance.wallpapersCount];
                }


                // Any "equipped" panel is destroyed on every handled press.
                if (oldequiped != null)
                {
                    Destroy(oldequiped);
                }


                for (int i = 0; i < prefabDeleate.Length; i++)
                {
                    // Null entries are skipped, so a button may list objects that are already
                    // gone.
                    if (prefabDeleate[i] != null)
                    {
                        Destroy(prefabDeleate[i]);

                    }
                }

                if (name == "RightClick" || name == "LeftClick" || name == "Ok")
                {
                    // Avatar browsing is delegated to ChangeTexture.SetTexture with the button
                    // name, and needs an active object named "avatar".
                    changeTexture = GameObject.Find("avatar").GetComponent("ChangeTexture") as ChangeTexture;
                    changeTexture.SetTexture(name);

                    if (name == "Ok")
                    {

                    }
                }



                if (name == "dropDown")
                {
                    // The two drop-down layouts differ only in where buttons[3] moves: y = -0.05
                    // for index 2 and y = 0.31 for index 3. Both need the button manager to hold
                    // at least four buttons.
                    if (index == 2)
                    {
                        GUIButtonManager.instance.buttons[2].guiButtonAnimation.targetPosition = new Vector3(0.39f, 0.41f, -3f);
                        GUIButtonManager.instance.buttons[3].guiButtonAnimation.targetPosition = new Vector3(0.39f, -0.05f, -3f);

                    }
                }
                if (name == "dropDown")
                {
                    if (index == 3)
                    {
                        GUIButtonManager.instance.buttons[2].guiButtonAnimation.targetPosition = new Vector3(0.39f, 0.41f, -3f);
                        GUIButtonManager.instance.buttons[3].guiButtonAnimation.targetPosition = new Vector3(0.39f, 0.31f, -3f);

                    }
                }

                if (name == "editCancel")
                {
                    DataHandler.instance.DataFromDevice(false);
                }

                if (name == "Ball")
                {


                    // Selecting the ball category. The cost and lock references switch to the ball
                    // arrays, and the coin and wallpaper-saving panels are removed.
                    ButtonName = null;
                    isball = true;
                    isStadium = false;
                    isAvatar = false;
                    isOpponent = false;
                    isWall = false;


                    costofItem = costofBalls;
                    Debug.Log("Lockball" + lockBallTextureflag);
                    curentLockTextureFlag = lockBallTextureflag;
                    Debug.Log("Lockball" + curentLockTextureFlag);
                    if (GameObject.Find("Coins(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Coins(Clone)"));
                    }
                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }
                }

                if (name == "Stadium")
                {
                    ButtonName = null;


                    isball = false;
                    isStadium = true;
                    isAvatar = false;
                    isOpponent = false;
                    isWall = false;

                    costofItem = costOfStadium;
                    curentLockTextureFlag = lockStadiumTextureflag;
                    if (GameObject.Find("Coins(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Coins(Clone)"));
                    }
                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }
                }
                // The wall category also sets ButtonName to "Wall" and clears the item-details,
                // can't-buy and equipped panels.
                if (name == "Wall")
                {

                    isball = false;
                    isStadium = false;
                    isAvatar = false;
                    isOpponent = false;
                    isWall = true;
                    costofItem = costofWalls;
                    curentLockTextureFlag = lockWallTextureflag;

                    if (GameObject.Find("Coins(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Coins(Clone)"));
                    }
                    ButtonName = name;
                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }
                    if (oldItemDetails)
                    {
                        Destroy(oldItemDetails);
                    }
                    if (oldCantBy != null)
                    {
                        Destroy(oldCantBy);
                    }

                    if (oldequiped != null)
                    {
                        Destroy(oldequiped);
                    }
                }
                if (name == "Avatar")
                {
                    ButtonName = null;
                    isball = false;
                    isStadium = false;
                    isAvatar = true;
                    isOpponent = false;
                    isWall = false;
                    costofItem = costofAvatar;
                    curentLockTextureFlag = lockAvatarTextureflag;
                    if (GameObject.Find("Coins(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Coins(Clone)"));
                    }
                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }
                }
                if (name == "Opponents")
                {

                    ButtonName = null;

                    isball = false;
                    isStadium = false;
                    isAvatar = false;
                    isOpponent = true;
                    isWall = false;
                    costofItem = costofOpponent;
                    curentLockTextureFlag = lockOpponentTextureflag;
                    if (GameObject.Find("Coins(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Coins(Clone)"));
                    }

                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }
                }
                if (name == "MoreCoin")
                {
                    ButtonName = null;
                    if (oldItemDetails != null)
                    {
                        Destroy(oldItemDetails);
                    }
                    // Opens the coin-purchase panel and points the lock reference at the coin
                    // locks. The category flags stay as they were, so ByCoin1 still uses the last
                    // category chosen.
                    oldBuyCoin = Instantiate(BuyCoin, BuyCoin.transform.position, Quaternion.identity) as GameObject;
                    curentLockTextureFlag = lockCoinTextureFlag;
                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }
                }

                if (name == "Back")
                {


                    // Back removes every shop overlay. Both olditemdetails checks refer to the
                    // same field when instance is this component.
                    if (olditemdetails != null)
                    {
                        Destroy(olditemdetails);
                    }
                    if (instance.olditemdetails != null)
                    {
                        Destroy(instance.olditemdetails);
                    }

                    if (oldItemDetails != null)
                    {
                        Destroy(oldItemDetails);
                    }
                    if (oldCantBy != null)
                    {
                        Destroy(oldCantBy);
                    }
                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }
                    if (GameObject.Find("Coins(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Coins(Clone)"));
                    }
                    if (GameObject.Find("ByCoin(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ByCoin(Clone)"));
                    }
                }
                if (name == "Buy")
                {
                    // The price comes from the displayed text. Shop parses it with int.Parse, so
                    // text that is not a number throws a FormatException.
                    Shop(player.playerCareerStatus.totalcoin, guiTextManager.instance.coinneeded.text);
                }

                if (name == "BuyCoin")
                {
                    // Opens the coin panel, refreshes the coin count from the GUI manager and
                    // returns, so no later branch runs for this press.
                    oldBuyCoin = Instantiate(BuyCoin, BuyCoin.transform.position, Quaternion.identity) as GameObject;
                    isInAppProcessRunning = true;
                    guiManager.UpdateNumberOfcoins();
                    player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                    isInAppProcessRunning =false;
                    return;
                }

                if (name == "careerPlay")
                {
                    Destroy(GameObject.Find("Main Menu "));
                    // Each mode-start button sets selectedGame.gameMode and destroys the main menu
                    // clone. "careerPlay" selects CareerAuto.
                    GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerAuto;
                    Destroy(GameObject.Find("Main Menu (Clone)"));
                }

                if (name == "PracticeManual")
                {

                    if (GameObject.Find("Main Menu (Clone)"))
                    {
                        Destroy(GameObject.Find("Main Menu (Clone)"));
                    }

                    // Manual practice turns off the rotating menu camera and marks the viewport as
                    // gameplay.
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;

                    GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerPracticeManual;
                    ResizingViewport.instance.isGameplay = true;
                }
                if (name == "ManualPlay")
                {
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
                    // Rebuilds the selected-region list from scratch. A string shorter than two
                    // characters makes Substring throw an ArgumentOutOfRangeException, and a
                    // non-digit character makes int.Parse throw a FormatException.
                    GameManager.instance.selectedRegionDetailList.Clear();

                    for (int i = 0; i < Region.Count; i++)
                    {

                        GameManager.SelectedRegionDetail sr = new GameManager.SelectedRegionDetail();
                        sr.selectedArray[0] = int.Parse(Region[i].Substring(0, 1));
                        sr.selectedArray[1] = int.Parse(Region[i].Substring(1, 1));
                        GameManager.instance.selectedRegionDetailList.Add(sr);
                    }



                }
                if (name == "Penalty")
                {

                    if (GameObject.Find("Main Menu "))
                    {
                        Destroy(GameObject.Find("Main Menu "));
                    }
                    GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadePenalty;
                    Destroy(GameObject.Find("Main Menu (Clone)"));

                }

                if (name == "FreeKickAuto")
                {

                    if (GameObject.Find("Main Menu "))
                    {
                        Destroy(GameObject.Find("Main Menu "));
                    }
                    GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadeFreeKickAuto;
                    Destroy(GameObject.Find("Main Menu (Clone)"));

                }

                if (name == "FreeKickManual")
                {

                    if (GameObject.Find("Main Menu "))
                    {
                        Destroy(GameObject.Find("Main Menu "));
                    }

                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;


                    GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadeFreeKickManual;
                    Destroy(GameObject.Find("Main Menu (Clone)"));
                    ResizingViewport.instance.isGameplay = true;
                }




                if (name == "careerAuto")
                {

                    if (GameObject.Find("Main Menu "))
                    {
                        Destroy(GameObject.Find("Main Menu "));
                    }
                    GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerPracticeAuto;
                    Destroy(GameObject.Find("Main Menu (Clone)"));
                }

                // Same steps as Pause(), except that the flick status is not reset: pop-ups are
                // cleared, the gameplay object is destroyed, and the view goes back to the GUI
                // camera.
                if (name == "Pause")
                {



                    if (Achievements.instance != null)
                    {

                        if (Achievements.instance.xpClone != null)
                        {
                            Destroy(Achievements.instance.xpClone);
                        }
                        if (Achievements.instance.scoreClone != null)
                        {
                            Destroy(Achievements.instance.scoreClone);
                        }
                        if (Achievements.instance.comboClone != null)
                        {
                            Destroy(Achievements.instance.comboClone);
                        }
                        if (Achievements.instance.penfkikClone != null)
                        {
                            Destroy(Achievements.instance.penfkikClone);
                        }
                    }
                    if (guiManager.levelUPClone != null)
                    {
                        Destroy(guiManager.levelUPClone);
                    }
                    GameManager.instance.tutorialCounter = 0;
                    Destroy(GameManager.instance.gameplayobj);
                    cameragui.enabled = true;
                    cam.enabled = false;
                    camera1.enabled = false;

                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;



                }

                if (name == "Resume")
                {



                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
                    
                    ResizingViewport.instance.isGameplay = true;

                    // Re-creates the gameplay object for each mode flag that is set. If more than
                    // one flag is set, gameplayobj keeps the last one created.
                    if (GUIManager.instance.career)
                    {
                  
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.careerGamePlaypref, GameManager.instance.careerGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                    }

                    if (GUIManager.instance.penalty)
                    {
                    
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.Arcadepenaltyprefab, GameManager.instance.Arcadepenaltyprefab.transform.position, Quaternion.identity) as GameObject;
                    }
                    if (GUIManager.instance.freekick)
                    {
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.ArcadefreeGamePlaypref, GameManager.instance.ArcadefreeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                    }
                    if (GUIManager.instance.practice)
                    {
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.PracticeGamePlaypref, GameManager.instance.PracticeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                    }
                    cam.enabled = true;
                    camera1.enabled = true;
                }


                // Like Resume, but it also marks the run as continued for career, penalty and
                // free-kick modes, zeroes the practice shot and goal counters, and spawns a new
                // football.
                if (name == "Retry")
                {
                    ResizingViewport.instance.isGameplay = true;
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;

                    if (GUIManager.instance.career)
                    {
                     
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.careerGamePlaypref, GameManager.instance.careerGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                        GUIManager.instance.isContinue = true;
                    }
                    if (GUIManager.instance.penalty)
                    {
                      
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.Arcadepenaltyprefab, GameManager.instance.Arcadepenaltyprefab.transform.position, Quaternion.identity) as GameObject;
                        GUIManager.instance.isContinue = true;
                    }
                    if (GUIManager.instance.freekick)
                    {
                     
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.ArcadefreeGamePlaypref, GameManager.instance.ArcadefreeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                        GUIManager.instance.isContinue = true;
                    }
                    if (GUIManager.instance.practice)
                    {
                        GameManager.instance.gameplayobj = Instantiate(GameManager.instance.PracticeGamePlaypref, GameManager.instance.PracticeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                        guiManager.practiceShot = 0;
                        guiManager.practiceGoal = 0;
                    }
                    GameManager.instance.homereturn = true;
                    GameManager.instance.GenerateFootball();
                    cam.enabled = true;
                    camera1.enabled = true;

                }
                if (name == "Continue")
                {
                    ResizingViewport.instance.isGameplay = true;


                    camera1.enabled = true;


                    // RemoveAt on an empty history throws an ArgumentOutOfRangeException, so these
                    // continue buttons need at least one recorded page.
                    previousPage.RemoveAt(previousPage.Count - 1);

                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
                    GameManager.instance.gameplayobj = Instantiate(GameManager.instance.careerGamePlaypref, GameManager.instance.careerGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                    GUIManager.instance.isContinue = true;
                    // Continue always resumes career mode and sets its flag, whatever mode flags
                    // were set before.
                    GUIManager.instance.career = true;

                    GameManager.instance.homereturn = true;
                    GameManager.instance.GenerateFootball();
                }

                if (name == "PenaltyContinue")
                {
                    ResizingViewport.instance.isGameplay = true;


                    camera1.enabled = true;
                    // The penalty and free-kick continues also destroy the high-score clone before
                    // rebuilding their gameplay object.
                    Destroy(guiManager.highscoreclone);

                    previousPage.RemoveAt(previousPage.Count - 1);

                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
                    GameManager.instance.gameplayobj = Instantiate(GameManager.instance.Arcadepenaltyprefab, GameManager.instance.Arcadepenaltyprefab.transform.position, Quaternion.identity) as GameObject;
                    GUIManager.instance.isContinue = true;
                    GUIManager.instance.penalty = true;

                    GameManager.instance.homereturn = true;
                    GameManager.instance.GenerateFootball();

                }
                if (name == "FreeKickContinue")
                {

                    ResizingViewport.instance.isGameplay = true;


                    camera1.enabled = true;
                    Destroy(guiManager.highscoreclone);

                    previousPage.RemoveAt(previousPage.Count - 1);

                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
                    GameManager.instance.gameplayobj = Instantiate(GameManager.instance.ArcadefreeGamePlaypref, GameManager.instance.ArcadefreeGamePlaypref.transform.position, Quaternion.identity) as GameObject;
                    GUIManager.instance.isContinue = true;
                    GUIManager.instance.freekick = true;
                    GameManager.instance.homereturn = true;
                    GameManager.instance.GenerateFootball();
                }
                if (name == "Home")
                {
                    // Same steps as Home(), except that no "Football" object is looked up. The
                    // goalkeeper and aimer are stopped, the game is reset, menu music and the GUI
                    // camera come back, and the first history entry is kept.
                    goalkeeper.ReadyState = false;
                    zoomingObject.enabled = false;
                    if (zoomingObject.generatedObject != null)
                    {
                        Destroy(zoomingObject.generatedObject);
                    }

                    Destroy(GUIManager.instance.gameOverTuneClone);
                    Destroy(crowdMusicClone);
                    bgMusicClone = Instantiate(bGMusicPref, camera1.transform.position, Quaternion.identity) as GameObject;
                    GUIManager.instance.GameReset();
                    cameragui.enabled = true;
                    cam.enabled = false;
                    camera1.enabled = false;
                    GameManager.instance.homereturn = true;
                    if (previousPage.Count > 1)
                    {

                        previousPage.RemoveAt(previousPage.Count - 1);

                    }




                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
                    if (guiManager.highscoreclone != null)
                    {
                        Destroy(guiManager.highscoreclone);

                    }


                }


                if (name == "settingCancel")
                {
                }

                if (name == "Shop")
                {
                    // Opens the shop on the ball list. Only the cost and lock references switch to
                    // ball data; the category flags are left as they were.
                    oldPrefab = Instantiate(ball, ball.transform.position, Quaternion.identity) as GameObject;
                    player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                    costofItem = costofBalls;
                    curentLockTextureFlag = lockBallTextureflag;
                    if (guiManager.highscoreclone != null)
                    {
                        Destroy(guiManager.highscoreclone);

                    }
                }

                if (name == "TaptoPlay")
                {

                    // Starts play from the loading screen: turns on the tutorial texture script,
                    // swaps the loading tune for crowd music and enables the loading screen's GUI
                    // manager and cameras before GameManager.StartGame. It needs
                    // LoadingScreen.instance.
                    ResizingViewport.instance.isGameplay = true;

                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;

                    textureScript.enabled = true;

                    GameManager.instance.tutorialCounter = 0;

                    Destroy(LoadingScreen.instance.loadingtuneclone);
                    crowdMusicClone = Instantiate(crowdMusicPref, camera1.transform.position, Quaternion.identity) as GameObject;
                    Destroy(LoadingScreen.instance.deleteprefab);
                    LoadingScreen.instance.guiManager.enabled = true;
                    LoadingScreen.instance.cam.enabled = true;
                    LoadingScreen.instance.camera1.enabled = true;
                    GameManager.instance.StartGame();
                }


                if (name == "ContinueGame")
                {
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
                    GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
                    bgMusicClone = Instantiate(bGMusicPref, camera1.transform.position, Quaternion.identity) as GameObject;
                    DataHandler.instance.DataFromDevice(false);
                    // An empty name field gives the player the name "Player".
                    if (TextField.instance.textFieldValue.Length == 0)
                    {
                        player.FullName = "Player";
                    }

                }
                if (name == "MysoccerKit")
                {
                    if (oldCantBy != null)
                    {
                        Destroy(oldCantBy);
                    }
                    if (oldItemDetails != null)
                    {
                        Destroy(oldItemDetails);
                    }

                    if (oldequiped != null)
                    {
                        Destroy(oldequiped);
                    }
                    if (oldBuyCoin != null)
                    {
                        Destroy(oldBuyCoin);
                    }
                    if (oldwallPaperSaving != null)
                    {
                        Destroy(oldwallPaperSaving);
                    }

                    if (GameObject.Find("Shop(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Shop(Clone)"));
                    }

                   // Destroying twice is harmless here, because Unity removes objects at the end
                   // of the frame and Find already skips the first one only after that.
                   Destroy( GameObject.Find("Shop(Clone)"));
                    if (guiManager.highscoreclone != null)
                    {
                        Destroy(guiManager.highscoreclone);

                    }
                }

                if (name == "Male")
                {
                    // Profile buttons store fixed strings on the player: sex from Male and Female,
                    // foot preference from Left and Right.
                    player.sex = "Male";

                }
                if (name == "Female")
                {
                    player.sex = "Female";

                }

                if (name == "Left")
                {
                    player.footpreference = "Left";
                }
                if (name == "Right")
                {
                    player.footpreference = "Right";
                }

                if (name == "SaveWallPapers")
                {

                    // Only the saving panel is removed. The current screen survives because of the
                    // check near the top of the method.
                    Destroy(oldwallPaperSaving);
                }
                if (name == "RateApplication")
                {
                }

                if (name == "MoreGamesOnline")
                {
                }


            }
        }

    }





    /// <summary>
    /// Sends an in-app request chosen by the active category flag and costindex. Balls send ids "2"
    /// to "5" to Receiver, opponents send "6" to "8" to Receiver1, and avatars send consumable ids
    /// "9" to "14" to Receiver2. The stadium and wall categories send nothing.
    /// </summary>
    public void ByCoin1()
    {
        isInAppProcessRunning = true;
        if (instance.isball)
        {
            switch (costindex)
            {
                case 0:
                      ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "2", Receiver);
                        break;
                    case 1:
                      ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "3", Receiver);
                    break;
                    case 2:
                      ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "4", Receiver);
                    break;
                case 3:
                      ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "5", Receiver);
                    break;
               

            }
        }
        if (instance.isOpponent)
        {
            switch (costindex)
            {
                case 0:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "6", Receiver1);
                    break;
                case 1:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "7", Receiver1);
                    break;
                case 2:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "8", Receiver1);
                    break;
                    

            }
        }
        if (instance.isAvatar)
        {
           
            switch (costindex)
            {
                case 0:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "9", Receiver2);
                    break;
                case 1:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "10", Receiver2);
                    break;
                case 2:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "11", Receiver2);
                    break;
                case 3:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "12", Receiver2);
                    break;
                    case 4:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "13", Receiver2);
                    break;
                case 5:
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "14", Receiver2);
                    break;
               

            }

        }
        // Refreshes the coin count right after the request. The callbacks refresh it again when
        // they grant coins.
        guiManager.UpdateNumberOfcoins();
        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
        isInAppProcessRunning = false;

    }




    //Purchase Screen
    public void Shop(int totalCoin, string coinsNeed)
    {

        // Buys only when the total covers the parsed price, and an equal total is enough. For
        // example, 500 coins against "200" deducts 200, while 150 against "200" changes nothing.
        if (totalCoin >= int.Parse(coinsNeed))
        {

            // The lock textures are updated before the coins are deducted.
            scrollTouch.instance.UpdateLockTexture();

            // Coins are taken from the GUI manager's extra coins. UpdateNumberOfcoins then
            // recomputes the total, which is copied into the player's status.
            guiManager.extraCoins -= int.Parse(coinsNeed);
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;

        }

    }

    public void Home()
    {
        // Destroys the football first, if one exists, then runs the same return-to-menu steps as
        // the "Home" branch of EventHandler.
        GameObject football = GameObject.Find("Football");


        if (football != null)
        {
            Destroy(football);
        }
        goalkeeper.ReadyState = false;
        zoomingObject.enabled = false;
        if (zoomingObject.generatedObject != null)
        {
            Destroy(zoomingObject.generatedObject);
        }

        Destroy(GUIManager.instance.gameOverTuneClone);
        Destroy(crowdMusicClone);
        bgMusicClone = Instantiate(bGMusicPref, camera1.transform.position, Quaternion.identity) as GameObject;
        GUIManager.instance.GameReset();
        cameragui.enabled = true;
        cam.enabled = false;
        camera1.enabled = false;
        GameManager.instance.homereturn = true;
        // Pops the current page only when more than one entry exists, so the first page always
        // stays in the history.
        if (previousPage.Count > 1)
        {

            previousPage.RemoveAt(previousPage.Count - 1);

        }

        GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
        GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
        if (guiManager.highscoreclone != null)
        {
            Destroy(guiManager.highscoreclone);

        }

    }

    public void Revive()
    {

        // Only turns the rotating menu camera back on.
        GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
        GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;

    }


    public void Pause()
    {


        if (Achievements.instance != null)
        {

            if (Achievements.instance.xpClone != null)
            {
                Destroy(Achievements.instance.xpClone);
            }
            if (Achievements.instance.scoreClone != null)
            {
                Destroy(Achievements.instance.scoreClone);
            }
            if (Achievements.instance.comboClone != null)
            {
                Destroy(Achievements.instance.comboClone);
            }
            if (Achievements.instance.penfkikClone != null)
            {
                Destroy(Achievements.instance.penfkikClone);
            }
        }
        if (guiManager.levelUPClone != null)
        {
            Destroy(guiManager.levelUPClone);
        }
        GameManager.instance.tutorialCounter = 0;
        Destroy(GameManager.instance.gameplayobj);
        cameragui.enabled = true;
        cam.enabled = false;
        camera1.enabled = false;

        GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
        GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
        // Unlike the "Pause" branch of EventHandler, this also resets the flick input state to
        // None.
        FlickHandler.instance.meFlickStatus = eFLICK_STATUS.None;
    }
    public void Resume()
    {


        GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
        GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
        // Restores the flick state and the gameplay cameras without re-creating a gameplay object,
        // unlike the "Resume" branch of EventHandler.
        FlickHandler.instance.meFlickStatus = eFLICK_STATUS.Ildle;       
        cam.enabled = true;
        camera1.enabled = true;
    }
    public void Retry()
    {
        ResizingViewport.instance.isGameplay = true;
        GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
        GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
      
        // Unlike the "Retry" branch of EventHandler, no gameplay prefab is instantiated here; only
        // a new football is generated.
        GUIManager.instance.isContinue = true;
        GameManager.instance.homereturn = true;
        GameManager.instance.GenerateFootball();
        cam.enabled = true;
        camera1.enabled = true;
    }

    public void ShopEvent()
    {


        // Leaving for the shop removes the high-score clone if one is shown.
        if (guiManager.highscoreclone != null)
        {
            Destroy(guiManager.highscoreclone);

        }
    }

    public void CostDetails(string name)
    {
        // Runs the same category switch as the matching EventHandler branches, without the debug
        // logging or the MoreCoin panel spawn. The Stadium branch here leaves ButtonName
        // unchanged.
        if (name == "Ball")
        {
            ButtonName = null;
            isball = true;
            isStadium = false;
            isAvatar = false;
            isOpponent = false;
            isWall = false;

            costofItem = costofBalls;
            curentLockTextureFlag = lockBallTextureflag;
            if (GameObject.Find("Coins(Clone)") != null)
            {
                Destroy(GameObject.Find("Coins(Clone)"));
            }
            if (oldwallPaperSaving != null)
            {
                Destroy(oldwallPaperSaving);
            }
        }

        if (name == "Stadium")
        {

            isball = false;
            isStadium = true;
            isAvatar = false;
            isOpponent = false;
            isWall = false;

            costofItem = costOfStadium;
            curentLockTextureFlag = lockStadiumTextureflag;
            if (GameObject.Find("Coins(Clone)") != null)
            {
                Destroy(GameObject.Find("Coins(Clone)"));
            }
            if (oldwallPaperSaving != null)
            {
                Destroy(oldwallPaperSaving);
            }
        }
        if (name == "Wall")
        {


            isball = false;
            isStadium = false;
            isAvatar = false;
            isOpponent = false;
            isWall = true;


            costofItem = costofWalls;
            curentLockTextureFlag = lockWallTextureflag;

            if (GameObject.Find("Coins(Clone)") != null)
            {
                Destroy(GameObject.Find("Coins(Clone)"));
            }
            ButtonName = name;
            if (oldwallPaperSaving != null)
            {
                Destroy(oldwallPaperSaving);
            }
            if (oldItemDetails)
            {
                Destroy(oldItemDetails);
            }
            if (oldCantBy != null)
            {
                Destroy(oldCantBy);
            }

            if (oldequiped != null)
            {
                Destroy(oldequiped);
            }
        }
        if (name == "Avatar")
        {
            ButtonName = null;
            isball = false;
            isStadium = false;
            isAvatar = true;
            isOpponent = false;
            isWall = false;

            costofItem = costofAvatar;
            curentLockTextureFlag = lockAvatarTextureflag;
            if (GameObject.Find("Coins(Clone)") != null)
            {
                Destroy(GameObject.Find("Coins(Clone)"));
            }
            if (oldwallPaperSaving != null)
            {
                Destroy(oldwallPaperSaving);
            }
        }
        if (name == "Opponents")
        {

            ButtonName = null;

            isball = false;
            isStadium = false;
            isAvatar = false;
            isOpponent = true;
            isWall = false;

            costofItem = costofOpponent;
            curentLockTextureFlag = lockOpponentTextureflag;
            if (GameObject.Find("Coins(Clone)") != null)
            {
                Destroy(GameObject.Find("Coins(Clone)"));
            }

            if (oldwallPaperSaving != null)
            {
                Destroy(oldwallPaperSaving);
            }
        }
        if (name == "MoreCoin")
        {
            ButtonName = null;
            if (oldItemDetails != null)
            {
                Destroy(oldItemDetails);
            }
            curentLockTextureFlag = lockCoinTextureFlag;
            if (oldwallPaperSaving != null)
            {
                Destroy(oldwallPaperSaving);
            }
        }
    }
    public void Receiver(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {

        // Callback for requests sent with Receiver. The status arrives as a string, and only
        // "true" is acted on; "false" and any other value do nothing.
        if (receivedStatus == "false")
        {
        }
        else if (receivedStatus == "true")
        {

            if ((eEXTERNAL_REQ_TYPE.InAppNonConsumable == reqType))
            {
                switch (requestedId)
                {
                    // Id "1" stores the BBRemoveAdds preference and hides the remove-ads button.
                    case "1":
                        PlayerPrefs.SetInt("BBRemoveAdds", 1);
                        MainMenuRewardMob.instance._RmoveAds.gameObject.SetActive(false);
                        break;
                    case "2":

                        // Ids "2" to "5" store preferences "Unlock1" to "Unlock4" and add
                        // CoinsValue[0] to CoinsValue[3]. For example, a pack of 1000 with cost
                        // 800 and 0 coins gives 1000 coins, and Shop then spends 800.
                        PlayerPrefs.SetInt("Unlock" + 1, 1);
                        guiManager.extraCoins += CoinsValue[0];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;
                    case "3":
                        PlayerPrefs.SetInt("Unlock" + 2, 1);
                        guiManager.extraCoins += CoinsValue[1];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                        case "4":
                        PlayerPrefs.SetInt("Unlock" + 3, 1);
                        guiManager.extraCoins += CoinsValue[2];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;


                    case "5":
                        PlayerPrefs.SetInt("Unlock" + 4, 1);
                        guiManager.extraCoins += CoinsValue[3];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                }
            }


           

        }
        else
        {
        }
    }

    public void Receiver1(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {

        // Callback for the opponent requests. It acts only on status "true" with a non-consumable
        // request type.
        if (receivedStatus == "false")
        {
        }
        else if (receivedStatus == "true")
        {

            if ((eEXTERNAL_REQ_TYPE.InAppNonConsumable == reqType))
            {

                switch (requestedId)
                {

                    case "6":
                    // Ids "6" to "8" store "Unlock5" to "Unlock7", add CoinsValue[0] to
                    // CoinsValue[2], then try to buy the pending item at the static cost.
                    PlayerPrefs.SetInt("Unlock" + 5, 1);
                        guiManager.extraCoins += CoinsValue[0];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;
                    case "7":
                        PlayerPrefs.SetInt("Unlock" + 6, 1);
                        guiManager.extraCoins += CoinsValue[1];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                    case "8":
                        PlayerPrefs.SetInt("Unlock" + 7, 1);
                        guiManager.extraCoins += CoinsValue[2];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                }
            }


        }
        else
        {
        }
    }

    public void Receiver2(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {

        // Callback for the avatar requests. It acts only on status "true" when the request type is
        // InAppNonConsumable.
        if (receivedStatus == "false")
        {
        }
        else if (receivedStatus == "true")
        {

            if ((eEXTERNAL_REQ_TYPE.InAppNonConsumable == reqType))
            {
                switch (requestedId)
                {
                    case "9":
                        // Id "9" stores BBRemoveAdds, hides the remove-ads button and sends a
                        // Hide_Banner_Ads request with no callback.
                        PlayerPrefs.SetInt("BBRemoveAdds", 1);
                        MainMenuRewardMob.instance._RmoveAds.gameObject.SetActive(false);
                        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
                        break;
                    case "10":
                        // Ids "10" to "15" store "Unlock8" to "Unlock13", add CoinsValue[0] to
                        // CoinsValue[5], so CoinsValue needs at least six entries, then try to buy
                        // the pending item at the static cost.
                        PlayerPrefs.SetInt("Unlock" + 8, 1);
                        guiManager.extraCoins += CoinsValue[0];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;
                   
                        case "11":
                        PlayerPrefs.SetInt("Unlock" + 9, 1);
                        guiManager.extraCoins += CoinsValue[1];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                    case "12":
                        PlayerPrefs.SetInt("Unlock" + 10, 1);
                        guiManager.extraCoins += CoinsValue[2];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                    case "13":
                        PlayerPrefs.SetInt("Unlock" + 11, 1);
                        guiManager.extraCoins += CoinsValue[3];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                    case "14":
                        PlayerPrefs.SetInt("Unlock" + 12, 1);
                        guiManager.extraCoins += CoinsValue[4];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;
                    case "15":
                        PlayerPrefs.SetInt("Unlock" + 13, 1);
                        guiManager.extraCoins += CoinsValue[5];
                        guiManager.UpdateNumberOfcoins();
                        player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
                        instance.Shop(instance.player.playerCareerStatus.totalcoin, cost.ToString());
                        break;

                }
            }


        }
        else
        {
        }
    }
}
