// The shop from the main menu: tabs, carousels, free videos, refused and paid purchases.
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    static ShopScreenManager Shop => ShopScreenManager.instance;
    static GuiEventManager Gui => GuiEventManager.instance;
    static int Coins => Gui.player.playerCareerStatus.totalcoin;
    /// <summary>
    /// Name of the current screen inside the shop's own sub-screen manager, which is separate from
    /// the main ScreenManager.
    /// </summary>
    static string Sub => GameManager.instance._SubScreen.mcurScreen.name;
    /// <summary>
    /// Carousel items are taken by index from scrollTouch's texture array.
    /// </summary>
    static GUITexture Item(int i) => scrollTouch.instance.guiTexture[i];
    /// <summary>
    /// An item counts as locked while its first child's texture, the lock icon, is enabled.
    /// </summary>
    static bool Locked(int i) => Item(i).transform.GetChild(0).GetComponent<GUITexture>().enabled;
    /// <summary>
    /// Reads a public field by reflection: index 0 maps to CountNumber and any other index to
    /// CountNumber followed by that index, so 4 gives CountNumber4.
    /// </summary>
    static GUIText Label(int i) => (GUIText)typeof(ShopScreenManager).GetField("CountNumber" + (i == 0 ? "" : i.ToString())).GetValue(Shop);
    /// <summary>
    /// Saved keys are numbered one higher than the labels: 0 reads CountNumberValue, 1 reads
    /// CountNumber2Value and 11 reads CountNumber12Value.
    /// </summary>
    static int Saved(int i) => PlayerPrefs.GetInt("CountNumber" + (i == 0 ? "" : (i + 1).ToString()) + "Value");

    /// <summary>A fresh launch (the shop's statics included) with the shop opened from the menu.</summary>
    static void Open(params (string key, int value)[] saved)
    {
        Game.Start(saved);
        // These statics would otherwise carry the cost and cost index over from earlier tests.
        GuiEventManager.cost = GuiEventManager.costindex = 0;
        Game.Run("tap 3_ShopBtn");
    }

    /// <summary>
    /// The selected tab must show its _selected texture with its button disabled, and every other
    /// tab _normal and enabled; Same requires the very array instances, not equal copies.
    /// </summary>
    static void Tab(GUITexture selected, string sub, int[] costs, bool[] locks, ShopItems shopItems)
    {
        foreach (GUITexture tab in new[] { Shop._BallBtn, Shop._OpponentsBtn, Shop._AvatarsBtn })
        {
            Assert.Equal(tab.name + (tab == selected ? "_selected" : "_normal"), tab.texture.name);
            Assert.Equal(tab != selected, tab.GetComponent<GUIItemButton>().enabled);
        }
        Assert.Equal(sub + "(Clone)", Sub);
        Assert.Same(costs, Gui.costofItem);
        Assert.Same(locks, Gui.curentLockTextureFlag);
        Assert.Equal(shopItems, GameManager.instance._shopItems);
    }

    [Fact]
    public void ShopButtonOpensTheBallTabAndShowsTheVideoCounters()
    {
        Open();
        Tab(Shop._BallBtn, "Ball", Gui.costofBalls, Gui.lockBallTextureflag, ShopItems.BallShop);
        Assert.False(Game.Active("3_MoreCoinsBtn"));
        // On a first launch the twelve counters are written with these defaults, and each label
        // shows its saved value.
        int[] first = { 1, 2, 3, 1, 2, 3, 1, 2, 3, 4, 5, 6 };
        for (int i = 0; i < 12; i++)
        {
            Assert.Equal(first[i], Saved(i));
            Assert.Equal(first[i].ToString(), Label(i).text);
        }
        Assert.Empty(Host.Errors);

        // With FirstGameLaunch already set, the saved counters are kept instead of the defaults:
        // label 1 reads CountNumber2Value 0, label 11 reads 4, and an unsaved counter reads 0.
        Open(("FirstGameLaunch", 1), ("CountNumber2Value", 0), ("CountNumber12Value", 4));
        Assert.Equal("0", Label(1).text);
        Assert.Equal("4", Label(11).text);
        Assert.Equal(0, Saved(0));
    }

    [Fact]
    public void ItemTabsSwitchTexturesSubScreenCostsAndLocks()
    {
        Open();
        Game.Run("tap 2_OpponentsBtn");
        Tab(Shop._OpponentsBtn, "Opponent", Gui.costofOpponent, Gui.lockOpponentTextureflag, ShopItems.OpponentShop);
        Game.Run("tap 2_AvatarsBtn");
        Tab(Shop._AvatarsBtn, "Avatar", Gui.costofAvatar, Gui.lockAvatarTextureflag, ShopItems.AvatarShop);
        Game.Run("tap 2_BallBtn");
        Tab(Shop._BallBtn, "Ball", Gui.costofBalls, Gui.lockBallTextureflag, ShopItems.BallShop);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CoinTabHidesItemTabsAndBackReturnsToBallsThenToTheMenu()
    {
        Open();
        // Both Escape and the back button return from the coin tab to the ball tab; a final back
        // from the ball tab leaves the shop for the menu, with no current screen.
        foreach (string back in new[] { "key Escape", "tap 1_BackBtn" })
        {
            Game.Run("tap CoinShop");
            // The coin tab hides the three item tabs, shows More Coins, makes the coin lock flags
            // current and hides the cost label.
            Assert.Equal(new[] { false, false, false, true }, new[] { "2_BallBtn", "2_OpponentsBtn", "2_AvatarsBtn", "3_MoreCoinsBtn" }.Select(Game.Active));
            Assert.Equal("Coins(Clone)", Sub);
            Assert.Same(Gui.lockCoinTextureFlag, Gui.curentLockTextureFlag);
            Assert.False(Shop._CoinsNeeded.gameObject.activeSelf);
            Game.Run(back);
            Tab(Shop._BallBtn, "Ball", Gui.costofBalls, Gui.lockBallTextureflag, ShopItems.BallShop);
            Assert.False(Game.Active("3_MoreCoinsBtn"));
        }
        Game.Run("tap 1_BackBtn");
        Assert.Null(Game.Find<ScreenManager>("ScreenManager").mcurScreen);
        Assert.True(Game.Active("3_ShopBtn"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SoccerKitButtonOpensMySoccerKit()
    {
        Game.Start();
        ScreenManager screens = Game.Find<ScreenManager>("ScreenManager");
        Game.Run("tap 3_ShopBtn", "tap 4_SoccerkitBtn");
        Assert.Equal("MysoccerKit(Clone)", screens.mcurScreen.name);
        // The soccer kit screen records ShopScreen in userdata1, while the shop's sub-screen
        // switches to Empty.
        Assert.Equal("ShopScreen", screens.userdata1);
        Assert.Equal("Empty(Clone)", Sub);
        Assert.False(Game.Active("ShopScreen(Clone)"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SwipesMoveTheCarouselAndSelectTheCentreItem()
    {
        Open();
        // The centre item is drawn at 0.22 by 0.3 and its neighbours at half that scale.
        Assert.Equal(new Vector3(0.22f, 0.3f, 0), Item(0).transform.localScale);
        Assert.Equal(new Vector3(0.11f, 0.15f, 0), Item(1).transform.localScale);
        Assert.Equal("BallInfo0", scrollTouch.instance.itemdesCription.texture.name);
        Assert.Equal("500", Shop._CoinsNeeded.text);

        // A short 80-pixel drag leaves the first item at x 0.55 once it settles, while a full
        // swipe left moves it to 0.40, one step of 0.15.
        Host.Drag(new Vector3(700, 360, 0), new Vector3(620, 360, 0));
        Host.Run(0.5f);
        Assert.Equal(0.55f, Item(0).transform.position.x, 3);
        Game.Run("swipe left");
        Assert.Equal(0.40f, Item(0).transform.position.x, 3);
        Assert.Equal(new Vector3(0.22f, 0.3f, 0), Item(1).transform.localScale);
        Assert.Equal(new Vector3(0.11f, 0.15f, 0), Item(0).transform.localScale);
        Assert.Equal("BallInfo1", scrollTouch.instance.itemdesCription.texture.name);
        // The cost and its label follow the centre index: index 1 costs 1500.
        Assert.Equal((1, 1500, "1500"), (GuiEventManager.costindex, GuiEventManager.cost, Shop._CoinsNeeded.text));
        // Two swipes right from index 1 leave the carousel back at index 0 and at x 0.55.
        Game.Run("swipe right", "swipe right");
        Assert.Equal(0.55f, Item(0).transform.position.x, 3);
        Assert.Equal(0, GuiEventManager.costindex);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PurchaseAndVideoButtonsFollowTheCentreItem()
    {
        Open(("Unlock2", 1));
        void Shown(params GameObject[] shown)
        {
            GameObject[] all = { Shop.PurchaseButton, Shop.FreeVide, Shop.FreeVide2, Shop.FreeVide3, Shop.FreeVideo1, Shop.FreeVideo2, Shop.ball1Counter, Shop.ball3Counter, Shop.ball4Counter, Shop.ball7Counter };
            // Compares, button by button, whether each should be shown with whether it is active,
            // so an extra active button fails as well as a missing one.
            Assert.Equal(all.Select(shown.Contains), all.Select(o => o.activeSelf));
        }
        // With Unlock2 saved, the second ball shows no buttons, while the first and third show
        // purchase, a video button and a counter.
        Shown(Shop.PurchaseButton, Shop.FreeVide, Shop.ball1Counter);
        Game.Run("swipe left");
        Shown();
        Game.Run("swipe left");
        Shown(Shop.PurchaseButton, Shop.FreeVide3, Shop.ball3Counter);
        Game.Run("swipe left");
        Shown();
        Game.Run("tap 2_OpponentsBtn");
        Shown(Shop.PurchaseButton, Shop.FreeVideo1, Shop.ball4Counter);
        Game.Run("tap 2_AvatarsBtn");
        Shown(Shop.PurchaseButton, Shop.FreeVideo2, Shop.ball7Counter);
        // With Unlock1 saved instead, the first ball shows no buttons at all.
        Open(("Unlock1", 1));
        Shown();
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FreeVideosCountDownAddCoinsAndUnlockTheItem()
    {
        Open(("Unlock3", 1));
        Assert.True(Locked(2));
        // One watched video brings the first counter from 1 to 0, which unlocks the first ball,
        // hides its video button and clears the lock icons without adding coins.
        Game.Run("tap FreeVideo");
        Assert.True(Game.Asked("Show_Video_Ads 1 -> true"));
        Assert.Equal((0, "0"), (Saved(0), Label(0).text));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock1"));
        Assert.False(Shop.FreeVide.activeSelf);
        Assert.False(Locked(0) || Locked(2));
        Assert.True(Gui.lockBallTextureflag[0]);
        Assert.Equal(0, Coins);

        // The second opponent's counter starts at 2: one video leaves 1 and adds 500 coins, and
        // the second leaves 0, makes 1000 and sets Unlock6.
        Game.Run("tap 2_OpponentsBtn", "swipe left", "tap FreeVideo1");
        Assert.Equal((1, "1", 500, 0), (Saved(4), Label(4).text, Coins, PlayerPrefs.GetInt("Unlock6")));
        Game.Run("tap FreeVideo1");
        Assert.Equal((0, 1000, 1), (Saved(4), Coins, PlayerPrefs.GetInt("Unlock6")));
        Assert.True(Locked(1));
        // The coin total is also saved under NumberofCoins.
        Assert.Equal(1000, PlayerPrefs.GetInt("NumberofCoins"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BuyCoinsAsksTheStoreAndAnUnpaidAnswerChangesNothing()
    {
        Open();
        // The store answers false unless a test replaces it, so each tab's buy button asks once
        // and nothing is unlocked or credited.
        Game.Run("tap 2_BuyCoins", "tap 2_OpponentsBtn", "swipe left", "tap 2_BuyCoins", "tap 2_AvatarsBtn", "tap 2_BuyCoins");
        Assert.True(Game.Asked("InAppNonConsumable 2 -> false"));
        Assert.True(Game.Asked("InAppNonConsumable 7 -> false"));
        Assert.True(Game.Asked("InAppConsumable 9 -> false"));
        Assert.Equal(0, Coins);
        Assert.Equal(0, new[] { 1, 6, 8 }.Sum(i => PlayerPrefs.GetInt("Unlock" + i)));
        Assert.True(Locked(0));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PaidStoreUnlocksTheItemAndAddsItsCoins()
    {
        Open();
        // A store that approves every request.
        DeviceServices.Store = (type, id) => true;
        Game.Run("swipe left", "tap 2_BuyCoins");
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock2"));
        // Buying ball 1 credits its coin value minus its price, and the next check shows this came
        // to 500.
        Assert.Equal(Gui.CoinsValue[1] - Gui.costofBalls[1], Coins);
        Assert.False(Locked(1));
        Game.Run("tap 2_OpponentsBtn", "tap 2_BuyCoins");
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock5"));
        // The opponent purchase adds on top of that 500, then the avatar purchase leaves Unlock8
        // at 0 and the balance at 1000.
        Assert.Equal(500 + Gui.CoinsValue[0] - Gui.costofOpponent[0], Coins);
        Game.Run("tap 2_AvatarsBtn", "tap 2_BuyCoins");
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock8"));
        Assert.Equal(1000, Coins);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SubScreensShowTheCostAndStartTheCarouselAfterTheirEntry()
    {
        Open(("NumberofCoins", 600));
        Assert.Equal("500", GameManager.instance._SubScreen.mcurScreen.GetComponent<BallSelectionManger>()._CoinsNeeded.text);
        Assert.True(Game.Active("2_BuyBtn"));
        // Tapping through the host lets the test check the carousel right after the tab switch: it
        // is disabled then and enabled 0.3 seconds later.
        Host.Tap(GameObject.Find("2_OpponentsBtn"));
        Assert.False(scrollTouch.instance.enabled);
        Host.Run(0.3f);
        Assert.True(scrollTouch.instance.enabled);
        Assert.Equal("500", GameManager.instance._SubScreen.mcurScreen.GetComponent<OpponentSelectionManger>()._CoinsNeeded.text);
        Assert.False(Shop._BuyCoins.gameObject.activeSelf);

        Game.Run("tap 2_BuyBtn");
        // Buying the 500-coin item from 600 leaves 100, and the buy button hides.
        Assert.Equal(100, Coins);
        Assert.False(Game.Active("2_BuyBtn"));
        Assert.Empty(Host.Errors);
    }
}
