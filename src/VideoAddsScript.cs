/*
 * Runs rewarded video ads and pays out their rewards, keeping progress in PlayerPrefs.
 * ShowVideoAds and ShowVideoAds1 send the same Show_Video_Ads request with id "1" through
 * ExternalInterfaceHandler and differ only in their callback. On a "true" status that callback
 * leads either to the shop reward (VideoBtnClicked) or to the revive reward
 * (RevivVideobuttonclicked). The shop path spends per-item video counters held by
 * ShopScreenManager, grants coins and unlocks an item once its counter reaches zero; the revive
 * path counts videos toward unlocking balls 1 to 3, or grants coins on the main menu. Alongside
 * this, Update keeps a rolling 24-hour deadline in PlayerPrefs, formats the time left into Timer,
 * and clears the daily press count when the deadline passes.
 */
using UnityEngine;

public class VideoAddsScript : MonoBehaviour
{

    /// <summary>
    /// Holds lockBallTextureflag, which the revive path sets for the ball being unlocked.
    /// </summary>
    public GuiEventManager guiEventManager;
    /// <summary>
    /// Found by path in Start rather than assigned in the Inspector; both reward paths add coins
    /// through it, so Start must run before any reward arrives.
    /// </summary>
    GUIManager guiManager;
    /// <summary>
    /// Its playerCareerStatus.totalcoin is overwritten with the GUI coin total after each coin
    /// reward.
    /// </summary>
    public Player player;
    /// <summary>
    /// Countdown text rebuilt every frame by Update: hours:minutes:seconds without zero padding
    /// while counting down, or "00:00:00" right after a reset.
    /// </summary>
    public string Timer;

    System.DateTime _VideoAdTime;
    /// <summary>
    /// Set in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static VideoAddsScript instance;

    /// <summary>
    /// Chooses which ball the revive path tries to unlock: 1, 2 and 3 map to VideoCount,
    /// VideoCount2 and VideoCount3; any other value unlocks nothing.
    /// </summary>
    public int BallIndex;
    /// <summary>
    /// Videos still needed for the ball at BallIndex 1. It is decremented on each in-game revive
    /// reward while SecondBall is set, and the ball unlocks when it lands exactly on zero.
    /// </summary>
    public int VideoCount;
    /// <summary>
    /// Counter for BallIndex 2, decremented while ThirdBall is set.
    /// </summary>
    public int VideoCount2;
    /// <summary>
    /// Counter for BallIndex 3, decremented while ForthBall is set.
    /// </summary>
    public int VideoCount3;

    public bool SelectDefaultBall;
    /// <summary>
    /// When true, this flag makes every in-game revive reward decrement its own counter; the flag
    /// on the next two lines works the same way for its counter. More than one flag can be true at
    /// once.
    /// </summary>
    public bool SecondBall;
    public bool ThirdBall;
    public bool ForthBall;

    /// <summary>
    /// Set once the matching ball is unlocked by videos, alongside its PlayerPrefs flag.
    /// </summary>
    public bool FreeVideoSecondBall;
    public bool FreeVideoThirdBall;
    public bool FreeVideoForthBall;

    /// <summary>
    /// In-memory copy of the "PressCount" PlayerPrefs value: loaded in Start, raised by each revive
    /// reward, and zeroed when the daily deadline passes.
    /// </summary>
    public int i;

    void Start()
    {
        // Registers the singleton first, so other scripts can reach this component through
        // VideoAddsScript.instance.
        instance = this;
        SelectDefaultBall = true;
        // GetString returns an empty string for a missing key, so this branch runs on the first
        // launch only. It writes the marker and seeds a deadline 24 hours ahead, so Update has a
        // value to parse.
        if (PlayerPrefs.GetString("FirstTime1") != "false")
        {
            PlayerPrefs.SetString("FirstTime1", "false");
            // Stored with DateTime.ToString, which uses the current culture's format; Update reads
            // it back with DateTime.Parse under that same culture.
            SetVideoAdTime(System.DateTime.Now.AddHours(24).ToString());
        }
        // Resumes the saved count of revive rewards; GetInt gives 0 when nothing is saved.
        i = PlayerPrefs.GetInt("PressCount");

       // Fetches the component by type name from the GameController object under /Prefabs; the as
       // cast yields null if what is found is not a GUIManager.
       guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
    }

    public void CheckPressCount()
    {
        if(i>= 15)
        {
        }
    }

    /// <summary>
    /// Persists the deadline string under "VideoAdsTime". The value must be parseable by
    /// DateTime.Parse, because Update parses it every frame.
    /// </summary>
    public void SetVideoAdTime(string n)
    {
        PlayerPrefs.SetString("VideoAdsTime", n);
    }

    /// <summary>
    /// Returns the raw stored string, which is empty when nothing has been saved.
    /// </summary>
    public string GetVideoAdTime()
    {
        return PlayerPrefs.GetString("VideoAdsTime");
    }

    /// <summary>
    /// Runs a daily window. While the saved deadline lies ahead, it shows the time remaining; once
    /// the deadline is past, it resets the press count and starts a new 24-hour window.
    /// </summary>
    void Update()
    {
        // DateTime.Now is local time and the stored string carries no time zone, so both sides
        // compare as local times.
        if (System.DateTime.Now <= System.DateTime.Parse(GetVideoAdTime()))
        {
            var videoAdTime = System.DateTime.Parse(GetVideoAdTime());
            // Now minus the deadline is negative here, so each part is negated. Example: deadline
            // 10:00:00 and now 07:30:15 give -2:29:45, so Hours is -2, Minutes -29, Seconds -45,
            // and Timer becomes "2:29:45". Hours is the hour part of the span, excluding days, and
            // a freshly set 24-hour window shows 23.
            Timer = -System.DateTime.Now.Subtract(videoAdTime).Hours + ":" + -System.DateTime.Now.Subtract(videoAdTime).Minutes + ":" + -System.DateTime.Now.Subtract(videoAdTime).Seconds;
        }
        else if (System.DateTime.Now > System.DateTime.Parse(GetVideoAdTime()))
        {
            i = 0;
            // Cleared in PlayerPrefs as well as in memory, since Start reloads i from this key.
            PlayerPrefs.SetInt("PressCount", 0);

            Timer = "00:00:00";
            SetVideoAdTime(System.DateTime.Now.AddHours(24).ToString());
        }
    }

    /// <summary>
    /// Revive-side request; its result comes back through UpdateRecievedStatus1.
    /// </summary>
    public void ShowVideoAds1()
    {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads,"1", UpdateRecievedStatus1);
    }

    /// <summary>
    /// Shop-side request; its result comes back through UpdateRecievedStatus.
    /// </summary>
    public void ShowVideoAds()
    {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads,"1", UpdateRecievedStatus);
    }

    /// <summary>
    /// Callback for ShowVideoAds. Only a status string equal to "true", for a Show_Video_Ads
    /// request with id "1", grants the shop reward; any other status, type or id does nothing.
    /// </summary>
    public void UpdateRecievedStatus(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        if (receivedStatus == "true")
        {
            if (reqType == eEXTERNAL_REQ_TYPE.Show_Video_Ads)
            {
                switch (requestedId)
                {
                    case "1":
                        VideoBtnClicked();
                        Debug.Log("Shop video button clicked");
                        break;
                }
            }
        }
        else
        {

        }
    }

    /// <summary>
    /// Callback for ShowVideoAds1. It makes the same checks as UpdateRecievedStatus but leads to
    /// the revive reward.
    /// </summary>
    public void UpdateRecievedStatus1(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        if (receivedStatus == "true")
        {
            if (reqType == eEXTERNAL_REQ_TYPE.Show_Video_Ads)
            {
                switch (requestedId)
                {
                    case "1":
                        Debug.Log("Revive video button clicked");
                        RevivVideobuttonclicked();
                        break;
                }
            }
        }
        else
        {

        }
    }

    /// <summary>
    /// Reward for one watched revive video, decided by the current GameManager screen. On
    /// GameScreen.GameScreen it advances ball unlocks, on mainMenu it adds 50 coins, and on any
    /// other screen it grants nothing; the press count rises in every case.
    /// </summary>
    public void RevivVideobuttonclicked()
    {
        if (GameManager.instance._gameScreen == GameScreen.GameScreen)
        {
            // Each flag that is set decrements its own counter, regardless of BallIndex.
            if (SecondBall == true)
            {
                VideoCount -= 1;
            }
            if (ThirdBall == true)
            {
                VideoCount2 -= 1;
            }
            if (ForthBall == true)
            {
                VideoCount3 -= 1;
            }

            // Only the counter matching BallIndex is tested, and only an exact zero unlocks.
            // Example: VideoCount starts at 3 with SecondBall set and BallIndex 1; rewards take it
            // to 2, 1, then 0, and the third reward unlocks. A counter already below zero keeps
            // dropping and never unlocks again.
            if (BallIndex == 1)
            {
                if (VideoCount == 0)
                {
                    // BallIndex is 1-based here, so the flag array is indexed at BallIndex - 1
                    // (index 0 for BallIndex 1).
                    guiEventManager.lockBallTextureflag[BallIndex - 1] = true;
                    BallSelection.instance.ChangeBall(BallIndex);
                    FreeVideoSecondBall = true;
                    // Saves the unlock so it survives restarts; VideoBtnClicked sets these same
                    // keys back to 0 in the ball shop.
                    PlayerPrefs.SetInt("Secondball", 1);
                }
            }
            if (BallIndex == 2)
            {
                if (VideoCount2 == 0)
                {
                    guiEventManager.lockBallTextureflag[BallIndex - 1] = true;
                    BallSelection.instance.ChangeBall(BallIndex);
                    FreeVideoThirdBall = true;
                    PlayerPrefs.SetInt("Thirdball", 1);
                }
            }
            if (BallIndex == 3)
            {
                if (VideoCount3 == 0)
                {
                    guiEventManager.lockBallTextureflag[BallIndex - 1] = true;
                    BallSelection.instance.ChangeBall(BallIndex);
                    FreeVideoForthBall = true;
                    PlayerPrefs.SetInt("forthBall", 1);
                }
            }
        }
        else if (GameManager.instance._gameScreen == GameScreen.mainMenu)
        {
            // Coins go to GUIManager first. UpdateNumberOfcoins produces NumberofCoins, which is
            // then copied to this script's player and to GuiEventManager's player, so both hold
            // the same total.
            guiManager.extraCoins += 50;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;

        }
        // i and PressCount are raised separately: the saved value is read back and incremented,
        // rather than being set from i.
        i++;
        PlayerPrefs.SetInt("PressCount", PlayerPrefs.GetInt("PressCount") + 1);

    }

    /// <summary>
    /// Reward for one watched shop video. The selected item is found from GuiEventManager's
    /// category flag (isball, isOpponent or isAvatar) together with the static costindex: balls and
    /// opponents use indices 0 to 2, and avatars use 0 to 5. Each pairing has its own
    /// ShopScreenManager counter, from CountNumberValue to CountNumber12Value. A first pass spends
    /// one video on the matched item and pays coins; a second pass unlocks the item if its counter
    /// is at zero.
    /// </summary>
    public void VideoBtnClicked()
    {
        Debug.Log("VideoBtnClicked");
        // Only an item whose counter is above zero is charged and paid. The counter is
        // decremented, saved under a key named after it, and shown on its label. Labels are
        // numbered one lower than counters: CountNumber shows CountNumberValue, and CountNumber1
        // shows CountNumber2Value.
        if (ShopScreenManager.instance.CountNumberValue > 0 && GuiEventManager.costindex == 0 && GuiEventManager.instance.isball)
        {
            ShopScreenManager.instance.CountNumberValue = ShopScreenManager.instance.CountNumberValue - 1;
            PlayerPrefs.SetInt("CountNumberValue", ShopScreenManager.instance.CountNumberValue);
            ShopScreenManager.instance.CountNumber.text = ShopScreenManager.instance.CountNumberValue.ToString();

            // Same coin flow as the main-menu revive reward but with 500 coins: the GUIManager
            // total changes first, then it is copied into both player records.
            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        // Second ball slot: costindex 1 with counter CountNumber2Value.
        if (ShopScreenManager.instance.CountNumber2Value > 0 && GuiEventManager.costindex == 1 && GuiEventManager.instance.isball)
        {
            ShopScreenManager.instance.CountNumber2Value = ShopScreenManager.instance.CountNumber2Value - 1;
            PlayerPrefs.SetInt("CountNumber2Value", ShopScreenManager.instance.CountNumber2Value);
            ShopScreenManager.instance.CountNumber1.text = ShopScreenManager.instance.CountNumber2Value.ToString();

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        // Third ball slot: costindex 2 with counter CountNumber3Value.
        if (ShopScreenManager.instance.CountNumber3Value > 0 && GuiEventManager.costindex == 2 && GuiEventManager.instance.isball)
        {
            ShopScreenManager.instance.CountNumber3Value = ShopScreenManager.instance.CountNumber3Value - 1;
            PlayerPrefs.SetInt("CountNumber3Value", ShopScreenManager.instance.CountNumber3Value);
            ShopScreenManager.instance.CountNumber2.text = ShopScreenManager.instance.CountNumber3Value.ToString();
            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        // The opponent shop uses counters 4 to 6 for costindex 0 to 2, shown on labels
        // CountNumber3 to CountNumber5.
        if (ShopScreenManager.instance.CountNumber4Value > 0 && GuiEventManager.costindex == 0 && GuiEventManager.instance.isOpponent)
        {
            ShopScreenManager.instance.CountNumber4Value = ShopScreenManager.instance.CountNumber4Value - 1;
            PlayerPrefs.SetInt("CountNumber4Value", ShopScreenManager.instance.CountNumber4Value);
            ShopScreenManager.instance.CountNumber3.text = ShopScreenManager.instance.CountNumber4Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        if (ShopScreenManager.instance.CountNumber5Value > 0 && GuiEventManager.costindex == 1 && GuiEventManager.instance.isOpponent)
        {
            ShopScreenManager.instance.CountNumber5Value = ShopScreenManager.instance.CountNumber5Value - 1;
            PlayerPrefs.SetInt("CountNumber5Value", ShopScreenManager.instance.CountNumber5Value);
            ShopScreenManager.instance.CountNumber4.text = ShopScreenManager.instance.CountNumber5Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        if (ShopScreenManager.instance.CountNumber6Value > 0 && GuiEventManager.costindex == 2 && GuiEventManager.instance.isOpponent)
        {
            ShopScreenManager.instance.CountNumber6Value = ShopScreenManager.instance.CountNumber6Value - 1;
            PlayerPrefs.SetInt("CountNumber6Value", ShopScreenManager.instance.CountNumber6Value);
            ShopScreenManager.instance.CountNumber5.text = ShopScreenManager.instance.CountNumber6Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        // The avatar shop uses counters 7 to 12 for costindex 0 to 5, shown on labels CountNumber6
        // to CountNumber11.
        if (ShopScreenManager.instance.CountNumber7Value > 0 && GuiEventManager.costindex == 0 && GuiEventManager.instance.isAvatar)
        {
            ShopScreenManager.instance.CountNumber7Value = ShopScreenManager.instance.CountNumber7Value - 1;
            PlayerPrefs.SetInt("CountNumber7Value", ShopScreenManager.instance.CountNumber7Value);
            ShopScreenManager.instance.CountNumber6.text = ShopScreenManager.instance.CountNumber7Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        if (ShopScreenManager.instance.CountNumber8Value > 0 && GuiEventManager.costindex == 1 && GuiEventManager.instance.isAvatar)
        {
            ShopScreenManager.instance.CountNumber8Value = ShopScreenManager.instance.CountNumber8Value - 1;
            PlayerPrefs.SetInt("CountNumber8Value", ShopScreenManager.instance.CountNumber8Value);
            ShopScreenManager.instance.CountNumber7.text = ShopScreenManager.instance.CountNumber8Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        if (ShopScreenManager.instance.CountNumber9Value > 0 && GuiEventManager.costindex == 2 && GuiEventManager.instance.isAvatar)
        {
            ShopScreenManager.instance.CountNumber9Value = ShopScreenManager.instance.CountNumber9Value - 1;
            PlayerPrefs.SetInt("CountNumber9Value", ShopScreenManager.instance.CountNumber9Value);
            ShopScreenManager.instance.CountNumber8.text = ShopScreenManager.instance.CountNumber9Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        if (ShopScreenManager.instance.CountNumber10Value > 0 && GuiEventManager.costindex == 3 && GuiEventManager.instance.isAvatar)
        {
            ShopScreenManager.instance.CountNumber10Value = ShopScreenManager.instance.CountNumber10Value - 1;
            PlayerPrefs.SetInt("CountNumber10Value", ShopScreenManager.instance.CountNumber10Value);
            ShopScreenManager.instance.CountNumber9.text = ShopScreenManager.instance.CountNumber10Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        if (ShopScreenManager.instance.CountNumber11Value > 0 && GuiEventManager.costindex == 4 && GuiEventManager.instance.isAvatar)
        {
            ShopScreenManager.instance.CountNumber11Value = ShopScreenManager.instance.CountNumber11Value - 1;
            PlayerPrefs.SetInt("CountNumber11Value", ShopScreenManager.instance.CountNumber11Value);
            ShopScreenManager.instance.CountNumber10.text = ShopScreenManager.instance.CountNumber11Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }
        if (ShopScreenManager.instance.CountNumber12Value > 0 && GuiEventManager.costindex == 5 && GuiEventManager.instance.isAvatar)
        {
            ShopScreenManager.instance.CountNumber12Value = ShopScreenManager.instance.CountNumber12Value - 1;
            PlayerPrefs.SetInt("CountNumber12Value", ShopScreenManager.instance.CountNumber12Value);
            ShopScreenManager.instance.CountNumber11.text = ShopScreenManager.instance.CountNumber12Value.ToString();
            Debug.Log("Opponent Zero index");

            guiManager.extraCoins += 500;
            guiManager.UpdateNumberOfcoins();
            player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = player.playerCareerStatus.totalcoin;
        }

        // This unlock pass runs after the spend pass in the same call, so the video that takes a
        // counter from 1 to 0 also unlocks the item. Example: with CountNumberValue at 1,
        // costindex 0 and isball set, the first pass drops it to 0 and pays 500 coins, then this
        // block unlocks. A counter already at zero gets no coins but still goes through this
        // block.
        if (ShopScreenManager.instance.CountNumberValue == 0 && GuiEventManager.costindex == 0 && GuiEventManager.instance.isball)
        {
            // "Unlock" + 1 forms the key "Unlock1". Balls use Unlock1 to Unlock3, opponents
            // Unlock5 to Unlock7, and avatars Unlock8 to Unlock13.
            PlayerPrefs.SetInt("Unlock" + 1, 1);
            // Hides this item's free-video button. Each ball slot has its own object, while all
            // opponent slots share FreeVideo1 and all avatar slots share FreeVideo2.
            ShopScreenManager.instance.FreeVide.SetActive(false);
            // Passes GuiEventManager.Shop the coin total, already raised by the first pass when a
            // video was spent, and the static cost as a string.
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
            // In the ball shop, clears the saved flag of the ball at GuiEventManager's 0-based
            // ballindex; these are the same keys the revive path sets to 1.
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
            // Refreshes the buy button once the unlock key and ball flags are written.
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Same unlock steps for the second ball slot, using Unlock2 and FreeVide2.
        if (ShopScreenManager.instance.CountNumber2Value == 0 && GuiEventManager.costindex == 1 && GuiEventManager.instance.isball)
        {
            PlayerPrefs.SetInt("Unlock" + 2, 1);
            ShopScreenManager.instance.FreeVide2.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Third ball slot, using Unlock3 and FreeVide3.
        if (ShopScreenManager.instance.CountNumber3Value == 0 && GuiEventManager.costindex == 2 && GuiEventManager.instance.isball)
        {
            PlayerPrefs.SetInt("Unlock" + 3, 1);
            ShopScreenManager.instance.FreeVide3.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Opponent slots start at Unlock5 and share the FreeVideo1 button.
        if (ShopScreenManager.instance.CountNumber4Value == 0 && GuiEventManager.costindex == 0 && GuiEventManager.instance.isOpponent)
        {
            PlayerPrefs.SetInt("Unlock" + 5, 1);
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
            // These ball-flag checks also run for opponents and avatars, but they only take effect
            // while the current shop is BallShop.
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Second opponent slot, costindex 1, Unlock6.
        if (ShopScreenManager.instance.CountNumber5Value == 0 && GuiEventManager.costindex == 1 && GuiEventManager.instance.isOpponent)
        {
            PlayerPrefs.SetInt("Unlock" + 6, 1);
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Third opponent slot, costindex 2, Unlock7.
        if (ShopScreenManager.instance.CountNumber6Value == 0 && GuiEventManager.costindex == 2 && GuiEventManager.instance.isOpponent)
        {
            PlayerPrefs.SetInt("Unlock" + 7, 1);
            ShopScreenManager.instance.FreeVideo1.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Avatar slots start at Unlock8 and share the FreeVideo2 button.
        if (ShopScreenManager.instance.CountNumber7Value == 0 && GuiEventManager.costindex == 0 && GuiEventManager.instance.isAvatar)
        {
            PlayerPrefs.SetInt("Unlock" + 8, 1);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Avatar costindex 1 maps to Unlock9.
        if (ShopScreenManager.instance.CountNumber8Value == 0 && GuiEventManager.costindex == 1 && GuiEventManager.instance.isAvatar)
        {
            PlayerPrefs.SetInt("Unlock" + 9, 1);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Avatar costindex 2 maps to Unlock10.
        if (ShopScreenManager.instance.CountNumber9Value == 0 && GuiEventManager.costindex == 2 && GuiEventManager.instance.isAvatar)
        {
            PlayerPrefs.SetInt("Unlock" + 10, 1);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Avatar costindex 3 maps to Unlock11.
        if (ShopScreenManager.instance.CountNumber10Value == 0 && GuiEventManager.costindex == 3 && GuiEventManager.instance.isAvatar)
        {
            PlayerPrefs.SetInt("Unlock" + 11, 1);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Avatar costindex 4 maps to Unlock12.
        if (ShopScreenManager.instance.CountNumber11Value == 0 && GuiEventManager.costindex == 4 && GuiEventManager.instance.isAvatar)
        {
            PlayerPrefs.SetInt("Unlock" + 12, 1);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

        // Last avatar slot: costindex 5 maps to Unlock13.
        if (ShopScreenManager.instance.CountNumber12Value == 0 && GuiEventManager.costindex == 5 && GuiEventManager.instance.isAvatar)
        {
            PlayerPrefs.SetInt("Unlock" + 13, 1);
            ShopScreenManager.instance.FreeVideo2.SetActive(false);
            GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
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
            ShopScreenManager.instance.ChkForBuyBtnActivation();
        }

    }
}
