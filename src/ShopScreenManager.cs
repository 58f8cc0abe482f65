/*
 * Runs a four-tab shop screen (balls, opponents, avatars, coins). For each tab it highlights the
 * matching button, loads the matching sub-screen through GameManager and asks GuiEventManager for
 * that category's price details. GameManager.instance._shopItems records the open tab: Start reads
 * it to restore the tab, and OnSelectedEvent and OnBackButton write it when the tab changes. Start
 * also seeds twelve per-item counters in PlayerPrefs on first launch and shows them in labels.
 * Each frame, Update copies the current cost and the player's coin total into labels and hides the
 * buy button when the item is flagged or unaffordable.
 */
using UnityEngine;

/// <summary>
/// GUIItemsManager supplies _screenManager, Init and the OnBackButton and OnSelectedEvent hooks
/// overridden here.
/// </summary>
public class ShopScreenManager : GUIItemsManager
{
    /// <summary>
    /// Assigned in Awake, so the most recently awakened shop screen is the one reached through it.
    /// </summary>
    public static ShopScreenManager instance;

    /// <summary>
    /// The four tab buttons follow one pattern. The open tab shows _texSelectedState and has its
    /// GUIItemButton disabled, so it cannot be clicked again. The other tabs show _texNormalState
    /// and stay enabled.
    /// </summary>
    public GUITexture _BallBtn;
    public GUITexture _OpponentsBtn;
    public GUITexture _AvatarsBtn;
    public GUITexture _MoreCoinsBtn;
    /// <summary>
    /// Shows GuiEventManager.cost through UpdateText and is hidden while the coin tab is open.
    /// </summary>
    public GUIText _CoinsNeeded;
    public GUIText _CoinsAvailable;
    /// <summary>
    /// Hidden when the current item is flagged in curentLockTextureFlag or costs more than the
    /// player has. Nothing in this class sets it active again.
    /// </summary>
    public GUITexture _BuyBtn;
    public GUITexture _BuyCoins;

    /// <summary>
    /// Deactivated by Start on every tab and on each frame while the coin tab is current. It is
    /// activated only when leaving a coin tab that was opened through the CoinShop item.
    /// </summary>
    public GameObject CoinShop;
    public GameObject FreeVide;
    public GameObject FreeVide2;
    public GameObject FreeVide3;
    public GameObject PurchaseButton;

    /// <summary>
    /// Clicks on the video buttons are matched by item name in OnSelectedEvent, not through these
    /// references.
    /// </summary>
    public GameObject FreeVideo1, FreeVideo2;
    /// <summary>
    /// True once the coin tab is opened through the CoinShop item, and cleared when back returns to
    /// the ball tab. Start does not change it, so a coin tab restored from _shopItems keeps
    /// whatever value this field already holds.
    /// </summary>
    public bool ShopActivate;

    public bool firsttime;
    public GUIText CountNumber;
    public GUIText CountNumber1;
    public GUIText CountNumber2;
    public GUIText CountNumber3;
    public GUIText CountNumber4;
    public GUIText CountNumber5;
    public GUIText CountNumber6;
    public GUIText CountNumber7;
    public GUIText CountNumber8;
    public GUIText CountNumber9;
    public GUIText CountNumber10;
    public GUIText CountNumber11;
    /// <summary>
    /// Each field mirrors the PlayerPrefs key with the same name. They are read once in Start, and
    /// writing a field does not update the stored key.
    /// </summary>
    public int CountNumberValue;
    public int CountNumber2Value;
    public int CountNumber3Value;
    public int CountNumber4Value;
    public int CountNumber5Value;
    public int CountNumber6Value;
    public int CountNumber7Value;
    public int CountNumber8Value;
    public int CountNumber9Value;
    public int CountNumber10Value;
    public int CountNumber11Value;
    public int CountNumber12Value;
    public GameObject ball1Counter;
    public GameObject ball2Counter;
    public GameObject ball3Counter;
    public GameObject ball4Counter;
    public GameObject ball5Counter;
    public GameObject ball6Counter;
    public GameObject ball7Counter;
    public GameObject ball8Counter;
    public GameObject ball9Counter;
    public GameObject ball10Counter;
    public GameObject ball11Counter;
    public GameObject ball12Counter;

    /// <summary>
    /// True while the coin tab is open. ChkForBuyBtnActivation uses it to choose which buy button
    /// to hide.
    /// </summary>
    bool isCoin = false;

    /// <summary>
    /// Setting instance in Awake makes it available before Start runs, and Start writes labels
    /// through instance.
    /// </summary>
    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {

        // Custom runs before the tab branches below. Those later SetActive calls on _CoinsNeeded
        // and the tab buttons override whatever Custom set.
        Custom();

        Init();
        // GetInt returns 0 for a missing key, so this branch runs on the first launch or after the
        // prefs are cleared. Setting FirstGameLaunch to 1 at the end stops it from running again.
        // The seeds follow the pattern 1,2,3 three times, then 4,5,6.
        if (PlayerPrefs.GetInt("FirstGameLaunch") == 0)
        {
            Debug.Log("Again");
            PlayerPrefs.SetInt("CountNumberValue", 1);
            PlayerPrefs.SetInt("CountNumber2Value", 2);
            PlayerPrefs.SetInt("CountNumber3Value", 3);
            PlayerPrefs.SetInt("CountNumber4Value", 1);
            PlayerPrefs.SetInt("CountNumber5Value", 2);
            PlayerPrefs.SetInt("CountNumber6Value", 3);
            PlayerPrefs.SetInt("CountNumber7Value", 1);
            PlayerPrefs.SetInt("CountNumber8Value", 2);
            PlayerPrefs.SetInt("CountNumber9Value", 3);
            PlayerPrefs.SetInt("CountNumber10Value", 4);
            PlayerPrefs.SetInt("CountNumber11Value", 5);
            PlayerPrefs.SetInt("CountNumber12Value", 6);
            PlayerPrefs.SetInt("FirstGameLaunch", 1);
        }

        // On the first launch these read back the seeds written just above, so CountNumber4Value
        // becomes 1.
        CountNumberValue = PlayerPrefs.GetInt("CountNumberValue");
        CountNumber2Value = PlayerPrefs.GetInt("CountNumber2Value");
        CountNumber3Value = PlayerPrefs.GetInt("CountNumber3Value");
        CountNumber4Value = PlayerPrefs.GetInt("CountNumber4Value");
        CountNumber5Value = PlayerPrefs.GetInt("CountNumber5Value");
        CountNumber6Value = PlayerPrefs.GetInt("CountNumber6Value");
        CountNumber7Value = PlayerPrefs.GetInt("CountNumber7Value");
        CountNumber8Value = PlayerPrefs.GetInt("CountNumber8Value");
        CountNumber9Value = PlayerPrefs.GetInt("CountNumber9Value");
        CountNumber10Value = PlayerPrefs.GetInt("CountNumber10Value");
        CountNumber11Value = PlayerPrefs.GetInt("CountNumber11Value");
        CountNumber12Value = PlayerPrefs.GetInt("CountNumber12Value");
        // Labels are offset by one from their keys: CountNumber shows CountNumberValue, and
        // CountNumberK shows CountNumber(K+1)Value. For example, CountNumber1 shows
        // CountNumber2Value and CountNumber11 shows CountNumber12Value.
        instance.CountNumber.text = PlayerPrefs.GetInt("CountNumberValue").ToString();
        instance.CountNumber1.text = PlayerPrefs.GetInt("CountNumber2Value").ToString();
        instance.CountNumber2.text = PlayerPrefs.GetInt("CountNumber3Value").ToString();
        instance.CountNumber3.text = PlayerPrefs.GetInt("CountNumber4Value").ToString();
        instance.CountNumber4.text = PlayerPrefs.GetInt("CountNumber5Value").ToString();
        instance.CountNumber5.text = PlayerPrefs.GetInt("CountNumber6Value").ToString();
        instance.CountNumber6.text = PlayerPrefs.GetInt("CountNumber7Value").ToString();
        instance.CountNumber7.text = PlayerPrefs.GetInt("CountNumber8Value").ToString();
        instance.CountNumber8.text = PlayerPrefs.GetInt("CountNumber9Value").ToString();
        instance.CountNumber9.text = PlayerPrefs.GetInt("CountNumber10Value").ToString();
        instance.CountNumber10.text = PlayerPrefs.GetInt("CountNumber11Value").ToString();
        instance.CountNumber11.text = PlayerPrefs.GetInt("CountNumber12Value").ToString();
        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;

        // Sets up the ball tab as the default before _shopItems is checked, so this layout stays
        // if _shopItems matches none of the four tabs. The ball branch below repeats these same
        // steps.
        _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
        _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
        _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
        _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
        _BallBtn.GetComponent<GUIItemButton>().enabled = false;
        _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
        _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
        _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
        GameManager.instance._SubScreen.LoadScreen("Ball");
        GuiEventManager.instance.CostDetails("Ball");
        // _shopItems holds a single value, so at most one of these four branches runs.
        if (GameManager.instance._shopItems == ShopItems.BallShop)
        {
            CoinShop.SetActive(false);
            _CoinsNeeded.gameObject.SetActive(true);
            isCoin = false;
            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = false;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
            GuiEventManager.instance.CostDetails("Ball");
            GameManager.instance._SubScreen.LoadScreen("Ball");
        }
        if (GameManager.instance._shopItems == ShopItems.AvatarShop)
        {
            Debug.Log("Avatar Page");
            CoinShop.SetActive(false);
            FreeVide.SetActive(false);
            _CoinsNeeded.gameObject.SetActive(true);
            isCoin = false;
            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = true;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = false;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
            // The screen and cost keys are separate strings for each callee. The opponent tab
            // loads "Opponent" but asks CostDetails for "Opponents", and the coin tab pairs
            // "Coins" with "MoreCoin". Keep each key as it is.
            GameManager.instance._SubScreen.LoadScreen("Avatar");
            GuiEventManager.instance.CostDetails("Avatar");
        }
        if (GameManager.instance._shopItems == ShopItems.OpponentShop)
        {
            CoinShop.SetActive(false);
            FreeVide.SetActive(false);
            _CoinsNeeded.gameObject.SetActive(true);
            isCoin = false;
            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = true;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = false;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
            GameManager.instance._SubScreen.LoadScreen("Opponent");
            GuiEventManager.instance.CostDetails("Opponents");
        }

        if (GameManager.instance._shopItems == ShopItems.CoinShop)
        {
            CoinShop.SetActive(false);
            FreeVide.SetActive(false);
            _CoinsNeeded.gameObject.SetActive(false);
            isCoin = true;

            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = true;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = false;
            GameManager.instance._SubScreen.LoadScreen("Coins");
            GuiEventManager.instance.CostDetails("MoreCoin");
        }

        // The coin tab shows only the coins button, and every other tab hides the coins button.
        // The same split is applied again by the CoinShop and back handlers.
        if (GameManager.instance._shopItems == ShopItems.CoinShop)
        {
            _BallBtn.gameObject.SetActive(false);
            _OpponentsBtn.gameObject.SetActive(false);
            _AvatarsBtn.gameObject.SetActive(false);
        }
        else
        {
            _MoreCoinsBtn.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // This bound check is the same as costindex < Length. For example, with four flags and
        // costindex 4 the check is skipped and the buy button keeps its current state.
        if (GuiEventManager.costindex <= (GuiEventManager.instance.curentLockTextureFlag.Length - 1))
        {
            // The buy button is hidden when the item's flag is set or the coins fall short. For
            // example, 50 coins against a cost of 100 hides it.
            if (GuiEventManager.instance.curentLockTextureFlag[GuiEventManager.costindex] || GuiEventManager.instance.player.playerCareerStatus.totalcoin < GuiEventManager.cost)
            {
                _BuyBtn.gameObject.SetActive(false);
            }
        }
        // Both labels are refreshed every frame, so they follow changes made elsewhere, such as a
        // purchase through GuiEventManager.Shop.
        UpdateText();
        checkUserButtonInput();

        // Hides CoinShop again on every frame while the coin tab is current, overriding any
        // activation made in between.
        if (GameManager.instance._shopItems == ShopItems.CoinShop)
        {
            CoinShop.SetActive(false);
        }

    }

    /// <summary>
    /// Matches the "1_BackBtn" branch of OnSelectedEvent, so a change to one should be made in
    /// both. A coin tab opened by the CoinShop item returns to the ball tab. Any other state
    /// reloads the scene.
    /// </summary>
    public override void OnBackButton()
    {
        if (ShopActivate)
        {
            CoinShop.SetActive(true);
            FreeVide.SetActive(true);
            _CoinsNeeded.gameObject.SetActive(true);
            isCoin = false;

            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = false;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
            GuiEventManager.instance.CostDetails("Ball");
            GameManager.instance._SubScreen.LoadScreen("Ball");


            // Brings back the three category tabs and hides the coins tab, undoing what the
            // CoinShop branch did.
            _BallBtn.gameObject.SetActive(true);
            _OpponentsBtn.gameObject.SetActive(true);
            _AvatarsBtn.gameObject.SetActive(true);
            _MoreCoinsBtn.gameObject.SetActive(false);
            GameManager.instance._shopItems = ShopItems.BallShop;
            ShopActivate = false;
        }
        else
        {
            // Reloads the active scene, which rebuilds the screen from scratch. Values already
            // written to PlayerPrefs are kept.
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    /// <summary>
    /// Dispatches on item.name, so the scene object names must match these strings exactly. Each
    /// name matches at most one branch. An unknown name does nothing.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (item.name == "2_BallBtn")
        {

            _CoinsNeeded.gameObject.SetActive(true);
            isCoin = false;

            // Updates the tab textures and enabled flags before the sub-screen and cost details
            // change, then records the new tab in _shopItems.
            SetBtnSelectedCondition(item);
            GuiEventManager.instance.CostDetails("Ball");
            GameManager.instance._SubScreen.LoadScreen("Ball");
            GameManager.instance._shopItems = ShopItems.BallShop;

        }
        if (item.name == "2_OpponentsBtn")
        {

            _CoinsNeeded.gameObject.SetActive(true);
            isCoin = false;

            SetBtnSelectedCondition(item);
            GameManager.instance._SubScreen.LoadScreen("Opponent");

            GuiEventManager.instance.CostDetails("Opponents");
            GameManager.instance._shopItems = ShopItems.OpponentShop;
        }

        if (item.name == "2_AvatarsBtn")
        {

            _CoinsNeeded.gameObject.SetActive(true);
            isCoin = false;

            SetBtnSelectedCondition(item);
            GameManager.instance._SubScreen.LoadScreen("Avatar");
            GuiEventManager.instance.CostDetails("Avatar");
            GameManager.instance._shopItems = ShopItems.AvatarShop;
        }

        // Opens the coin tab. It hides the category tabs and sets ShopActivate, so a later back
        // returns to the ball tab instead of reloading the scene.
        if (item.name == "CoinShop")
        {
            _CoinsNeeded.gameObject.SetActive(false);

            isCoin = true;

            SetBtnSelectedCondition(item);
            GameManager.instance._SubScreen.LoadScreen("Coins");

            GuiEventManager.instance.CostDetails("MoreCoin");


            _BallBtn.gameObject.SetActive(false);
            _OpponentsBtn.gameObject.SetActive(false);
            _AvatarsBtn.gameObject.SetActive(false);
            _MoreCoinsBtn.gameObject.SetActive(true);
            GameManager.instance._shopItems = ShopItems.CoinShop;
            ShopActivate = true;
        }
        if (item.name == "4_SoccerkitBtn")
        {

            _screenManager.LoadScreen("MysoccerKit");
            _screenManager.userdata1 = "ShopScreen";
            GameManager.instance._SubScreen.LoadScreen("Empty");

        }

        // Same flow as OnBackButton.
        if (item.name == "1_BackBtn")
        {

            if (ShopActivate)
            {
                CoinShop.SetActive(true);
                FreeVide.SetActive(true);
                _CoinsNeeded.gameObject.SetActive(true);
                isCoin = false;

                _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
                _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
                _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
                _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
                _BallBtn.GetComponent<GUIItemButton>().enabled = false;
                _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
                _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
                _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
                GuiEventManager.instance.CostDetails("Ball");
                GameManager.instance._SubScreen.LoadScreen("Ball");


                _BallBtn.gameObject.SetActive(true);
                _OpponentsBtn.gameObject.SetActive(true);
                _AvatarsBtn.gameObject.SetActive(true);
                _MoreCoinsBtn.gameObject.SetActive(false);
                GameManager.instance._shopItems = ShopItems.BallShop;
                ShopActivate = false;
            }
            else
            {
                Application.LoadLevel(Application.loadedLevel);
            }
        }
        // Hands the player's coin total and the cost, as a string, to GuiEventManager.Shop. The
        // ball-key writes that follow do not depend on what Shop did. For example, ballindex 1 on
        // the ball tab sets the key "Thirdball" to 0.
        if (item.name == "2_BuyBtn")
        {

            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, (GuiEventManager.cost).ToString());


            if (GuiEventManager.instance.ballindex == 0 && GameManager.instance._shopItems == ShopItems.BallShop)
            {
                PlayerPrefs.SetInt("Secondball", 0);

            }
            if (GuiEventManager.instance.ballindex == 1 && GameManager.instance._shopItems == ShopItems.BallShop)
            {
                PlayerPrefs.SetInt("Thirdball", 0);

            }
            if (GuiEventManager.instance.ballindex == 2 && GameManager.instance._shopItems == ShopItems.BallShop)
            {
                PlayerPrefs.SetInt("forthBall", 0);
            }

            // Runs the buy-button checks again, because Shop may have changed the coin total or
            // the lock flags.
            ChkForBuyBtnActivation();

        }

        if (item.name == "2_BuyCoins")
        {
            GuiEventManager.instance.ByCoin1();
        }

        // The three video item names all lead to the same ShowVideoAds call.
        if (item.name == "FreeVideo")
        {
            Debug.Log("VideoBtnClicked");
            VideoAddsScript.instance.ShowVideoAds();
        }

        if (item.name == "FreeVideo1")
        {
            Debug.Log("VideoBtnClicked");
            VideoAddsScript.instance.ShowVideoAds();
        }

        if (item.name == "FreeVideo2")
        {
            Debug.Log("VideoBtnClicked");
            VideoAddsScript.instance.ShowVideoAds();
        }
    }

    /// <summary>
    /// Applies the selected and normal pattern to the tab matching item.name. A name that matches
    /// no tab changes nothing. The same texture and enabled settings are also written out by hand
    /// in Start, OnBackButton and the back branch, so keep them consistent.
    /// </summary>
    public void SetBtnSelectedCondition(GUIItem item)
    {
        if (item.name == "2_BallBtn")
        {
            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = false;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
        }

        if (item.name == "2_OpponentsBtn")
        {
            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = true;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = false;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
        }

        if (item.name == "2_AvatarsBtn")
        {
            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = true;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = false;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
        }

        if (item.name == "CoinShop")
        {
            _BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
            _OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
            _MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texSelectedState;
            _BallBtn.GetComponent<GUIItemButton>().enabled = true;
            _OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
            _AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
            _MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = false;
        }
    }

    /// <summary>
    /// Called from Update on every frame, so the labels always show the latest cost and coin total.
    /// </summary>
    public void UpdateText()
    {
        _CoinsNeeded.text = GuiEventManager.cost.ToString();
        _CoinsAvailable.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
    }

    /// <summary>
    /// On the coin tab, only _BuyBtn is hidden. On other tabs, _BuyCoins is hidden, and _BuyBtn is
    /// hidden when costindex is past the end of the flag array, when the item is flagged, or when
    /// coins are short. This method only ever hides buttons.
    /// </summary>
    public void ChkForBuyBtnActivation()
    {
        if (isCoin)
        {
            _BuyBtn.gameObject.SetActive(false);
        }
        else
        {
            _BuyCoins.gameObject.SetActive(false);
            if (GuiEventManager.costindex <= (GuiEventManager.instance.curentLockTextureFlag.Length - 1))
            {
                if (GuiEventManager.instance.curentLockTextureFlag[GuiEventManager.costindex] || GuiEventManager.instance.player.playerCareerStatus.totalcoin < GuiEventManager.cost)
                {
                    _BuyBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                _BuyBtn.gameObject.SetActive(false);
                _BuyBtn.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Free and Premium builds show the coins button and the coin labels. Custom and CustomWithQuit
    /// builds hide them along with both buy buttons. Any other build type leaves them as they are.
    /// </summary>
    void Custom()
    {
        switch (ExternalInterfaceHandler.Instance.BuildType)
        {
            case eEXTERNAL_Build_Type.Free:
                _MoreCoinsBtn.gameObject.SetActive(true);
                _CoinsNeeded.gameObject.SetActive(true);
                _CoinsAvailable.gameObject.SetActive(true);
                break;
            case eEXTERNAL_Build_Type.Premium:
                _MoreCoinsBtn.gameObject.SetActive(true);
                _CoinsNeeded.gameObject.SetActive(true);
                _CoinsAvailable.gameObject.SetActive(true);
                break;
            case eEXTERNAL_Build_Type.Custom:
                _MoreCoinsBtn.gameObject.SetActive(false);
                _CoinsNeeded.gameObject.SetActive(false);
                _CoinsAvailable.gameObject.SetActive(false);
                _BuyBtn.gameObject.SetActive(false);
                _BuyCoins.gameObject.SetActive(false);
                break;
            case eEXTERNAL_Build_Type.CustomWithQuit:
                _MoreCoinsBtn.gameObject.SetActive(false);
                _CoinsNeeded.gameObject.SetActive(false);
                _CoinsAvailable.gameObject.SetActive(false);
                _BuyBtn.gameObject.SetActive(false);
                _BuyCoins.gameObject.SetActive(false);
                break;
        }

    }
}
