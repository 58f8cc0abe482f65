// The old-style menu (GUIButton pages and GuiEventManager.EventHandler), its labels, the page view
// and the screen fitting, run from the start.
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Mode = GameManager.SelectedGame.GameMode;

/// <summary>
/// Exercises the older GUIButton menu reached through Settings' ContinueGame, checking its labels,
/// page switching, shop tabs, hand-off into gameplay and camera switching. OldMenu is the shared
/// entry, and Count tallies scene objects by exact name so a test can see which pages exist after a
/// tap. Some tests call GuiEventManager's Retry, Pause, Resume and Home directly and read the three
/// cameras through Cameras. Others check the viewport rect and the shop's page dots as pages
/// change.
/// </summary>
public class OldMenuTests
{
    static GuiEventManager Gui => GuiEventManager.instance;

    /// <summary>A fresh start, then the Settings screen's ContinueGame, which opens the old main page.</summary>
    static void OldMenu(params (string key, int value)[] saved)
    {
        Game.Start(saved);
        // ContinueGame on the Settings screen is the route into the old main page; the assertion
        // stops the test early if that page did not open.
        Game.Run("tap MainMenuRewardMob/Settings", "tap Settings(Clone)/ContinueGame");

        Assert.True(Game.Active("Main Menu (Clone)"));
    }

    [Fact]
    public void LabelsShowTheMainMenuItemDetailAndCantBuyValues()
    {
        // Each saved value lands in one label; the expected array follows the label order listed,
        // not the save order.
        OldMenu(("Career_totalXp", 1200), ("NumberofCoins", 500), ("Misc_penaltyLastScore", 7), ("Misc_highestPenaltyScore", 9),
            ("Misc_freKickLastScore", 3), ("Misc_HighestfreekickScore", 4), ("Career_moreCoin", 150));
        Assert.Equal(new[] { "Player", "1200", "500", "7", "4", "3", "9" },
            System.Array.ConvertAll(new[] { "Name", "Xp", "Coins", "PenaltyLast", "FreeKickBest", "FreeKickLast", "PenaltyBest" }, Game.Text));
        // cost is a static field set directly; the Stadium detail shows it as CoinsNeeded beside
        // the 500 coins.
        GuiEventManager.cost = 250;
        Game.Run("tap Shop", "tap Stadium");
        Assert.Equal(("500", "250"), (Game.Text("TotalCoins"), Game.Text("CoinsNeeded")));
        // MoreCoin shows Career_moreCoin as MoreCoins while TotalCoins stays 500.
        Game.Run("tap MoreCoin");
        Assert.Equal(("150", "500"), (Game.Text("MoreCoins"), Game.Text("TotalCoins")));
        Game.Run("tap Back", "tap Profile");
        // The profile fields fill in list order: two values fill FullName and Age, leaving
        // Nationality empty.
        guiTextManager.instance.SetTextValue(new List<CustomTextField> { new CustomTextField { stringToEdit = "Ann" }, new CustomTextField { stringToEdit = "31" } });
        Assert.Equal(("Ann", "31", ""), (Game.Text("Profile(Clone)/FullName"), Game.Text("Profile(Clone)/Age"), Game.Text("Profile(Clone)/Nationality")));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void LevelBadgeTakesTheHighestBandAndKeepsItsTextureAtZero()
    {
        OldMenu();
        // The badge takes the highest band reached: 90 gives level4, 61 level3, 45 level2, while
        // 20 and 0 both give level0.
        foreach ((float percent, string badge) in new[] { (90f, "level4"), (45f, "level2"), (20f, "level0"), (0f, "level0"), (61f, "level3") })
        {
            Gui.player.playerCareerStatus.xpPercentage = percent;
            // A short wait lets the badge update from the changed percentage.
            Game.Run("wait 0.1");
            Assert.Equal(badge, Game.Find<GUITexture>("level").texture.name);
        }
    }

    static int Count(string name)
    {
        return System.Linq.Enumerable.Count(Host.SceneObjects, o => o.name == name);
    }

    [Fact]
    public void TapsOpenPagesAndTheCancelButtonsBringThePreviousPageBackAndSave()
    {
        OldMenu();
        // Each pair is a page button and the button that closes that page back to the main page.
        foreach ((string open, string close) in new[] { ("Shop", "Back"), ("Profile", "editCancel"), ("Profile", "Cancel"), ("Options", "settingCancel") })
        {
            Game.Run("tap " + open);
            Assert.Equal((1, 0), (Count(open + "(Clone)"), Count("Main Menu (Clone)")));
            // XP is raised while the page is open; closing must save it to Career_totalXp.
            Gui.player.playerCareerStatus.totalXp += 10;
            Game.Run("tap " + close);
            Assert.Equal((0, 1), (Count(open + "(Clone)"), Count("Main Menu (Clone)")));
            Assert.Equal(Gui.player.playerCareerStatus.totalXp, PlayerPrefs.GetInt("Career_totalXp"));
        }
        // After four round trips previousPage holds the main page once; its name has a trailing
        // space and no (Clone).
        Assert.Equal("Main Menu ", Assert.Single(Gui.previousPage).name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ModeButtonsSetTheGameModeAndOpenTheLoadingPage()
    {
        // The button names do not match the modes: careerPlay gives CareerAuto and careerAuto
        // gives CareerPracticeAuto.
        foreach ((string page, string mode, Mode expected) in new[] {
            ("Career", "careerPlay", Mode.CareerAuto), ("Career", "careerAuto", Mode.CareerPracticeAuto),
            ("Career", "PracticeManual", Mode.CareerPracticeManual), ("Arcade", "Penalty", Mode.ArcadePenalty),
            ("Arcade", "FreeKickAuto", Mode.ArcadeFreeKickAuto), ("Arcade", "FreeKickManual", Mode.ArcadeFreeKickManual) })
        {
            OldMenu();
            Game.Run("tap " + page, "tap " + mode);
            Assert.Equal(expected, GameManager.instance.selectedGame.gameMode);
            // Every mode ends on the Freekick page with the main, career and arcade pages gone.
            Assert.Equal((0, 0, 0, 1), (Count("Main Menu (Clone)"), Count("Career2(Clone)"), Count("Arcade1(Clone)"), Count("Freekick(Clone)")));
            Assert.Empty(Host.Errors);
        }
    }

    [Fact]
    public void ShopTabsSetTheCostsAndLockFlagsAndBuyCoinRefreshesTheCoins()
    {
        OldMenu(("NumberofCoins", 100));
        Game.Run("tap Shop");
        // The shop opens on the ball tab, and costofItem is the same array as costofBalls.
        Assert.Same(Gui.costofBalls, Gui.costofItem);
        var tabs = new (string, int[], bool[])[] { ("Ball", Gui.costofBalls, Gui.lockBallTextureflag), ("Stadium", Gui.costOfStadium, Gui.lockStadiumTextureflag),
            ("Wall", Gui.costofWalls, Gui.lockWallTextureflag), ("Avatar", Gui.costofAvatar, Gui.lockAvatarTextureflag), ("Opponents", Gui.costofOpponent, Gui.lockOpponentTextureflag) };
        for (int i = 0; i < tabs.Length; i++)
        {
            // MoreCoin comes first on each pass, so every tab is reached from the coin page.
            Game.Run("tap MoreCoin", "tap " + tabs[i].Item1);
            Assert.Equal((tabs[i].Item2, tabs[i].Item3), (Gui.costofItem, Gui.curentLockTextureFlag));
            // The first true flag in this tab-ordered list must be the tapped tab's own.
            Assert.Equal(i, System.Array.IndexOf(new[] { Gui.isball, Gui.isStadium, Gui.isWall, Gui.isAvatar, Gui.isOpponent }, true));
            // The tab shows one ItemDetails page and removes the Coins page.
            Assert.Equal((1, 0), (Count("ItemDetails(Clone)"), Count("Coins(Clone)")));
        }
        Game.Run("tap MoreCoin");
        Assert.Same(Gui.lockCoinTextureFlag, Gui.curentLockTextureFlag);
        // 1000 extra coins plus the saved 100 give 1100 in memory, on the label and in the save.
        GUIManager.instance.extraCoins = 1000;
        Game.Run("tap BuyCoin");
        Assert.Equal((1100, "1100", 1100), (Gui.player.playerCareerStatus.totalcoin, Game.Text("TotalCoins"), PlayerPrefs.GetInt("NumberofCoins")));
        Assert.True(Game.Active("ByCoin(Clone)"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AvatarPickerDropDownAndRemoveAds()
    {
        OldMenu();
        // After two seconds the drop-down has moved Shop and MySoccerKit to the positions
        // asserted.
        Game.Run("tap dropDown", "wait 2");
        Assert.Equal((new Vector3(0.39f, 0.41f, -3f), new Vector3(0.39f, -0.05f, -3f)), (GameObject.Find("Shop").transform.position, GameObject.Find("MySoccerKit").transform.position));
        // Remove-ads here asks for item 0 and, with a false answer, saves nothing.
        Game.Run("tap RemoveAds", "tap Profile", "tap RightClick");
        Assert.True(Game.Asked("InAppNonConsumable 0 -> false"));
        Assert.Equal(0, PlayerPrefs.GetInt("BBRemoveAdds"));
        Assert.Equal("Avatar1", Game.Find<GUITexture>("avatar").texture.name);
        // Two left steps from avatar 1 go to 0 and then wrap to the last avatar; Ok makes that the
        // chosen index.
        Game.Run("tap LeftClick", "tap LeftClick", "tap Ok");
        int last = Gui.Avatar.Length - 1;
        Assert.Equal(("Avatar" + last, last), (Game.Find<GUITexture>("avatar").texture.name, Gui.avatarIndex));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EscapeWalksTheChainAndPersistentObjectsSurviveTheLoad()
    {
        OldMenu();
        foreach (string page in new[] { "Shop", "Profile", "Career", "Arcade" })
        {
            // Escape from each page leaves only the main page.
            Game.Run("tap " + page, "key Escape");
            Assert.Equal((0, 0, 0, 0, 1), (Count("Shop(Clone)"), Count("Profile(Clone)"), Count("Career2(Clone)"), Count("Arcade1(Clone)"), Count("Main Menu (Clone)")));
        }
        GameObject kept = GameObject.Find("Persistent");
        GuiEventManager old = Gui;
        // Penalty play then Escape reloads scene 3: the old GuiEventManager is destroyed and
        // replaced, while Persistent survives.
        Game.Run("tap Arcade", "tap Penalty", "wait 2", "tap TaptoPlay", "key Escape", "wait 1");
        Assert.True(old == null && kept != null && Gui != null);
        Assert.Equal((3, 0), (Application.loadedLevel, Count("ArcadePenaltyGamePlay(Clone)")));
        Assert.Empty(Host.Errors);
    }

    static void AssertRect(float x, float width, Rect rect)
    {
        // x and width are rounded to four places before comparing; y and height must be exactly 0
        // and 1.
        Assert.Equal((x, 0f, width, 1f), ((float)System.Math.Round(rect.x, 4), rect.y, (float)System.Math.Round(rect.width, 4), rect.height));
    }

    [Fact]
    public void ViewportFitsMenusCentredPagesAndGameplayAndTheFrameRateIsCapped()
    {
        OldMenu();
        Camera gui = Game.Find<Camera>("/GUI2/Main Camera");
        // The main page is fitted from the left at width 0.7488; Profile is centred at x 0.1256,
        // which is (1 − 0.7488) / 2.
        AssertRect(0, 0.7488f, gui.rect);
        Game.Run("tap Profile");
        AssertRect(0.1256f, 0.7488f, gui.rect);
        Game.Run("tap Cancel", "tap Career", "tap PracticeManual");
        // Gameplay fills the whole screen with the resizer turned off.
        AssertRect(0, 1, gui.rect);
        Assert.False(ResizingViewport.instance.enabled);
        Assert.Equal(60, Application.targetFrameRate);
    }

    static Color Dot(int i)
    {
        return GameObject.Find("PageView").transform.GetChild(i).GetComponent<Renderer>().material.color;
    }

    [Fact]
    public void PageViewStepsPagesWithArrowsAndDragsAndEasesTheCamera()
    {
        Game.Start();
        Game.Run("tap 3_ShopBtn");
        Transform camera = Camera.main.transform;
        Assert.Equal(3, GameObject.Find("PageView").transform.childCount);
        // Three dots: the current page at alpha 1, the others at 0.5.
        Assert.Equal((1f, 0.5f, 0.5f), (Dot(0).a, Dot(1).a, Dot(2).a));
        Game.Run("key RightArrow", "wait 2");
        Assert.Equal((0.5f, 1f), (Dot(0).a, Dot(1).a));
        // Each page step moves the camera 5 units on x, eased over the wait: page 1 sits at 5.
        Assert.Equal(5f, camera.position.x, 1);
        // From page 1, two rights reach page 2 and stop there, so the camera rests at 10.
        Game.Run("key RightArrow", "key RightArrow", "wait 3");
        Assert.Equal(1f, Dot(2).a);
        Assert.Equal(10f, camera.position.x, 1);
        // Swipes go the other way: two rights return to page 0 and a left goes to page 1.
        Game.Run("swipe right", "swipe right", "wait 3");
        Assert.Equal(1f, Dot(0).a);
        Game.Run("swipe left");
        Assert.Equal(1f, Dot(1).a);
        // Renamed to GuiStore, the arrow key no longer steps the pages.
        GameObject.Find("ShopScreen(Clone)").name = "GuiStore";
        Game.Run("key RightArrow");
        Assert.Equal(1f, Dot(1).a);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SoccerKitButtonsOpenTheOldKitPage()
    {
        OldMenu();
        Game.Run("tap MySoccerKit");
        Assert.Equal((1, 0), (Count("MySoccerKit(Clone)"), Count("Main Menu (Clone)")));
        OldMenu();
        // The kit button on the coin page also closes the shop, coin and purchase pages.
        Game.Run("tap Shop", "tap MoreCoin", "tap MysoccerKit");
        Assert.Equal((1, 0, 0, 0), (Count("MySoccerKit(Clone)"), Count("Shop(Clone)"), Count("Coins(Clone)"), Count("ByCoin(Clone)")));
        Assert.Empty(Host.Errors);
    }

    /// <summary>Menu background camera, gameplay camera and GUI camera: which are on.</summary>
    static (bool, bool, bool) Cameras()
    {
        return (Game.Find<CameraRotation>("CameraRotation").enabled, Game.Find<Camera>("Main Camera").enabled, Game.Find<Camera>("/GUI2/Main Camera").enabled);
    }

    [Fact]
    public void RetryPauseResumeAndHomeMethodsSwitchCamerasAndTheFootball()
    {
        OldMenu();
        Game.Run("tap Shop");
        // Retry is called directly; after a moment the gameplay camera is on and the background
        // rotation off.
        Gui.Retry();
        Game.Run("wait 0.1");
        Assert.Equal((false, true), (Cameras().Item1, Cameras().Item2));
        Assert.True(GUIManager.instance.isContinue && ResizingViewport.instance.isGameplay);
        // Pause returns all three cameras to their menu state and clears the flick status.
        Gui.Pause();
        Assert.Equal((true, false, true), Cameras());
        Assert.Equal(eFLICK_STATUS.None, FlickHandler.instance.meFlickStatus);
        Gui.Resume();
        Assert.Equal((false, true), (Cameras().Item1, Cameras().Item2));
        // penalty is set so Home can be seen to clear it; Home also removes the football and
        // leaves previousPage holding the main page once.
        GUIManager.instance.penalty = true;
        Gui.Home();
        Game.Run("wait 0.1");
        Assert.Equal((true, false, true), Cameras());
        Assert.False(Game.Active("Football") || GUIManager.instance.penalty);
        Assert.Equal("Main Menu ", Assert.Single(Gui.previousPage).name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TaptoPlayStartsTheGameAndThePausePageResumesRetriesContinuesAndGoesHome()
    {
        OldMenu();
        Game.Run("tap Arcade", "tap Penalty", "wait 2", "tap TaptoPlay");
        // The clone names come from GameManager's prefabs, so the counts follow whatever those
        // prefabs are called.
        string penalty = GameManager.instance.Arcadepenaltyprefab.name + "(Clone)", freeKick = GameManager.instance.ArcadefreeGamePlaypref.name + "(Clone)";
        Assert.Equal((1, 0), (Count(penalty), Count("Freekick(Clone)")));
        Assert.Equal((false, true), (Cameras().Item1, Cameras().Item2));
        Game.Run("tap Pause");
        Assert.Equal((0, 1), (Count(penalty), Count("PauseMenu(Clone)")));
        Assert.Equal((true, false, true), Cameras());
        // Resume and Retry each close the pause page and bring the penalty game back; Pause is
        // tapped again for the next button.
        foreach (string button in new[] { "Resume", "Retry" })
        {
            Game.Run("tap " + button);
            Assert.Equal((1, 0), (Count(penalty), Count("PauseMenu(Clone)")));
            Assert.Equal((false, true), (Cameras().Item1, Cameras().Item2));
            Game.Run("tap Pause");
        }
        // FreeKickContinue brings up the free-kick game and sets freekick and isContinue.
        Game.Run("tap FreeKickContinue");
        Assert.True(Count(freeKick) == 1 && GUIManager.instance.freekick && GUIManager.instance.isContinue);
        // Escape on the pause page clears both games and the pause page, leaving the main page.
        Game.Run("tap Pause", "key Escape");
        Assert.Equal((0, 0, 0, 1), (Count(penalty), Count(freeKick), Count("PauseMenu(Clone)"), Count("Main Menu (Clone)")));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BuyPaysTheShownCostThroughShopOnlyWhenThePlayerHasTheCoins()
    {
        Game.Start(("NumberofCoins", 700));
        // The uGUI shop is visited and left before the old menu's ball tab is opened; that tab
        // costs 500.
        Game.Run("tap 3_ShopBtn", "tap 1_BackBtn", "tap MainMenuRewardMob/Settings", "tap Settings(Clone)/ContinueGame", "tap Shop", "tap Ball");
        Assert.Equal("500", Game.Text("CoinsNeeded"));
        // 700 minus 500 leaves 200; a second Buy with only 200 changes nothing in memory or in the
        // save.
        Game.Run("tap Buy");
        Assert.Equal((200, "200"), (Gui.player.playerCareerStatus.totalcoin, Game.Text("TotalCoins")));
        Game.Run("tap Buy");
        Assert.Equal((200, 200), (Gui.player.playerCareerStatus.totalcoin, PlayerPrefs.GetInt("NumberofCoins")));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PerSceneButtonsAndDefendersFollowTheLoadedScene()
    {
        // Run once in the stadium scene and once after BackToMenu.
        foreach (bool stadium in new[] { true, false })
        {
            Game.Start();
            if (!stadium)
                Game.Run("tap BackToMenu");
            Game.Run("open GameOver");
            // GameOver shows HideMenuButton and RetryHide outside the stadium, and Retry2 inside
            // it.
            Assert.Equal((!stadium, !stadium, stadium), (Game.Active("HideMenuButton"), Game.Active("RetryHide"), Game.Active("Retry2")));
            Game.Run("open Pause");
            Assert.False(Game.Active("HideShopbutton"));
            Game.Run("tap MainMenuRewardMob/Settings", "tap Settings(Clone)/ContinueGame", "tap Arcade", "tap FreeKickAuto", "wait 2", "tap TaptoPlay");
            // Defenders appear in the free-kick game only outside the stadium.
            Assert.Equal((!stadium, !stadium), (Game.Active("defender1"), Game.Active("defender2")));
            Assert.Empty(Host.Errors);
        }
    }
}
