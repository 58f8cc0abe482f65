// Menus from the start: splash, the main menu screen, the uGUI main menu, are-you-sure, statistics, settings.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the start-up splash, both main menus, the are-you-sure box, statistics and settings, and
/// checks what each shows, saves and opens. Two menus appear side by side: MainMenu(Clone), opened
/// as a screen, and MainMenuRewardMob, the uGUI menu that can be tapped right after a start. Most
/// tests begin with Game.Start, change saved values, the build type or the store, then call Reload
/// so the menu starts again with the change. Screen and Texture read back the current screen's name
/// and the texture name on a GUITexture or RawImage item. The splash and saved-file tests set up
/// their own start instead of Game.Start.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// Scene 3 is the default; the half second of running lets the scene's start-up code finish
    /// before a test reads it.
    /// </summary>
    static void Reload(int scene = 3)
    {
        Host.LoadScene(scene);
        Host.Run(0.5f);
    }

    /// <summary>
    /// Defaults to the top ScreenManager; the SubScreen manager holds nested screens such as
    /// Arcade.
    /// </summary>
    static string Screen(string manager = "ScreenManager") => Game.Find<ScreenManager>(manager).mcurScreen.name;

    static string Texture(string name)
    {
        GameObject item = GameObject.Find(name);
        // Menus mix GUITexture and RawImage items, so the GUITexture is tried first and the
        // RawImage used otherwise.
        Texture texture = item.GetComponent<GUITexture>() != null ? item.GetComponent<GUITexture>().texture : item.GetComponent<RawImage>().texture;
        // A missing texture gives null, which the XP test expects for the top band's target level.
        return texture != null ? texture.name : null;
    }

    static Player Player => GuiEventManager.instance.player;

    [Fact]
    public void SplashHidesBannerThenLoadsStadiumHalfASecondLater()
    {
        // Host, the device log and BeginingGame are reset so only the splash's own writes are seen
        // below.
        Host.Reset();
        DeviceServices.Log.Clear();
        PlayerPrefs.SetInt("BeginingGame", 1);
        GameScenes.Register();
        Host.LoadScene(0);
        // At 0.4 s scene 0 is still loaded, the only device call so far hides the banner, and
        // BeginingGame has been set to 0.
        Host.Run(0.4f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(new[] { "Hide_Banner_Ads -> true" }, DeviceServices.Log);
        Assert.Equal(0, PlayerPrefs.GetInt("BeginingGame", 1));
        // Another 0.2 s passes the half-second mark, by which the stadium scene has loaded and the
        // services were initialised.
        Host.Run(0.2f);
        Assert.Equal("Football_Stadium", Application.loadedLevelName);
        Assert.True(Game.Asked("Initialize -> true"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SavedDataInAFileShowsOnTheMenuAndLastsToTheNextRun()
    {
        string file = System.IO.Path.GetTempFileName();
        // Each file line is a type, a key and a value.
        System.IO.File.WriteAllText(file, "float Career_xpPercentage 45\nint Career_totalXp 3000\n");
        // The first launch reads the file, prints the scene with show, then visits the shop and
        // taps FreeVideo.
        string first = Game.Launch(file, "show", "tap 3_ShopBtn", "swipe left", "tap FreeVideo");
        // 45 percent lies between the 32 and 60 bounds used below, so the trophy is levelTrophy2.
        Assert.Contains("_Trophy [levelTrophy2]", first);
        Assert.Contains("_TotalXp \"3000\"", first);
        Assert.Contains("volume 1", first);
        Assert.Contains("BackButton (button, off)", first);
        Assert.Contains("Goalkeeper [goalkeeperTextures0]", first);
        // A second launch on the same file sees values written during the first run: a count of 1
        // and 500 coins.
        string second = Game.Launch(file, "tap 3_ShopBtn", "swipe left", "show");
        Assert.Contains("CountNumber1 \"1\"", second);
        Assert.Contains("coins 500", second);
        System.IO.File.Delete(file);
    }

    [Fact]
    public void MainMenuScreenShowsSavedTotalsSoundBallsAndAvatar()
    {
        // A saved Sound of 1 means muted here: opening the menu drops the volume from 0.5 to 0.
        Game.Start(("Career_totalXp", 1234), ("NumberofCoins", 250), ("RequiredXpValue", 500), ("Sound", 1), ("Secondball", 1), ("forthBall", 1));
        // Opening the menu rewrites all three flags, ending at false, true, false with Secondball
        // and forthBall saved.
        GuiEventManager.instance.lockBallTextureflag = new[] { true, true, true };
        GuiEventManager.instance.avatarIndex = 2;
        AudioListener.volume = 0.5f;
        Game.Run("open MainMenu");
        Assert.Equal("1234", Game.Text("MainMenu(Clone)/_TotalXp"));
        Assert.Equal("250", Game.Text("MainMenu(Clone)/_TotalCoin"));
        Assert.Equal("500", Game.Text("MainMenu(Clone)/_RequiredXpValue"));
        Assert.Equal("Avatar2", Texture("MainMenu(Clone)/_Avatar"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(new[] { false, true, false }, GuiEventManager.instance.lockBallTextureflag);
        // The uGUI menu's own coin label shows the same 250.
        Assert.Equal("250", Game.Find<Text>("MainMenuRewardMob/_TotalCoin").text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void XpPercentageBandsPickTrophyAndTargetLevelOnBothMenus()
    {
        Game.Start();
        // Each percentage is a band's lower bound with its trophy and next target level; at 80 the
        // top trophy has no target texture.
        foreach ((float percent, int trophy, string target) in new[] { (0f, 0, "Menulevel1"), (12f, 1, "Menulevel2"), (32f, 2, "Menulevel3"), (60f, 3, "Menulevel4"), (80f, 4, null) })
        {
            PlayerPrefs.SetFloat("Career_xpPercentage", percent);
            // Scene 1 is reloaded so both menus read the new percentage.
            Reload(1);
            Game.Run("open MainMenu");
            foreach (string menu in new[] { "MainMenu(Clone)", "MainMenuRewardMob" })
            {
                Assert.Equal("levelTrophy" + trophy, Texture(menu + "/_Trophy"));
                Assert.Equal(target, Texture(menu + "/_TargetLevel"));
            }
        }
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BuildTypeAndBoughtRemoveAdsShowOrHideMenuButtons()
    {
        Game.Start();
        // Free shows shop and remove-ads; Premium adds the kit button and drops remove-ads; Custom
        // hides all three and also the uGUI leaderboard and coin shop.
        foreach ((eEXTERNAL_Build_Type build, bool kit, bool shop, bool ads) in new[] { (eEXTERNAL_Build_Type.Free, false, true, true), (eEXTERNAL_Build_Type.Premium, true, true, false), (eEXTERNAL_Build_Type.Custom, false, false, false) })
        {
            ExternalInterfaceHandler.Instance.BuildType = build;
            Reload();
            Game.Run("open MainMenu");
            Assert.Equal(kit, Game.Active("MainMenu(Clone)/4_SoccerkitBtn"));
            Assert.Equal(shop, Game.Active("MainMenu(Clone)/3_ShopBtn"));
            Assert.Equal(ads, Game.Active("MainMenu(Clone)/5_RemoveAds"));
            Assert.Equal(build != eEXTERNAL_Build_Type.Custom, Game.Active("MainMenuRewardMob/Leaderboard"));
            Assert.Equal(build != eEXTERNAL_Build_Type.Custom, Game.Active("MainMenuRewardMob/CoinShop"));
        }
        // Free again, but with BBRemoveAdds saved as 1 both menus hide their remove-ads button.
        ExternalInterfaceHandler.Instance.BuildType = eEXTERNAL_Build_Type.Free;
        PlayerPrefs.SetInt("BBRemoveAdds", 1);
        Reload();
        Game.Run("open MainMenu");
        Assert.False(Game.Active("MainMenu(Clone)/5_RemoveAds"));
        Assert.False(Game.Active("MainMenuRewardMob/5_RemoveAds"));
    }

    [Fact]
    public void MainMenuScreenButtonsOpenTheirScreens()
    {
        Game.Start();
        ScreenManager screens = Game.Find<ScreenManager>("ScreenManager");
        // Career opens the kit, records MainMenu as the screen to return to, sets CareerAuto,
        // saves BeginingGame 1 and empties the sub-screen.
        Game.Run("open MainMenu", "tap MainMenu(Clone)/1_CareerBtn");
        Assert.Equal("MysoccerKit(Clone)", Screen());
        Assert.Equal("MainMenu", screens.userdata1);
        Assert.Equal(GameManager.SelectedGame.GameMode.CareerAuto, GameManager.instance.selectedGame.gameMode);
        Assert.Equal(1, PlayerPrefs.GetInt("BeginingGame"));
        Assert.Equal("Empty(Clone)", Screen("SubScreen"));
        // Arcade opens on the sub-screen and leaves MainMenu on top.
        Game.Run("open MainMenu", "tap MainMenu(Clone)/2_ArcadeBtn");
        Assert.Equal("Arcade(Clone)", Screen("SubScreen"));
        Assert.Equal("MainMenu(Clone)", Screen());
        // The shop button picks BallShop and the coin-shop button CoinShop; Stats and Settings
        // keep the last tab, and Settings alone leaves userdata empty.
        foreach ((string button, string screen, ShopItems tab) in new[] { ("3_ShopBtn", "ShopScreen", ShopItems.BallShop), ("CoinShop", "ShopScreen", ShopItems.CoinShop), ("7_StatsBtn", "Stats", ShopItems.CoinShop), ("Settings", "Settings", ShopItems.CoinShop) })
        {
            // userdata is cleared on each pass so the check below sees only this button's write.
            screens.userdata = "";
            Game.Run("open MainMenu", "tap MainMenu(Clone)/" + button);
            Assert.Equal(screen + "(Clone)", Screen());
            Assert.Equal(tab, GameManager.instance._shopItems);
            Assert.Equal(button == "Settings" ? "" : "MainMenu", screens.userdata);
        }
        // The kit button shows only in Premium builds, so the build type is switched before it is
        // tapped.
        ExternalInterfaceHandler.Instance.BuildType = eEXTERNAL_Build_Type.Premium;
        Game.Run("open MainMenu", "tap MainMenu(Clone)/4_SoccerkitBtn");
        Assert.Equal("MysoccerKit(Clone)", Screen());
    }

    [Fact]
    public void MainMenuScreenSoundStoreGamesServicesAndBack()
    {
        Game.Start();
        // With no Sound saved, opening MainMenu sets the volume back to 1 from 0.5.
        Game.Run("tap MainMenuRewardMob/7_StatsBtn");
        AudioListener.volume = 0.5f;
        Game.Run("open MainMenu");
        Assert.Equal(1, AudioListener.volume);
        Game.Run("tap MainMenu(Clone)/Sound_Off");
        Assert.Equal(0, AudioListener.volume);
        Assert.False(GuiEventManager.instance.isvolume);
        Game.Run("tap MainMenu(Clone)/Sound_On");
        Assert.Equal(1, AudioListener.volume);
        // These taps log the item 0 purchase request twice, then the achievement and score lists
        // are shown.
        Game.Run("tap MainMenu(Clone)/5_RemoveAds", "tap MainMenu(Clone)/Achievement", "tap MainMenu(Clone)/Leaderboard");
        Assert.Equal(2, DeviceServices.Log.FindAll(line => line == "InAppNonConsumable 0 -> false").Count);
        Assert.True(Game.Asked("Show_Achievement") && Game.Asked("Show_Score"));
        Assert.False(Host.QuitRequested);
        Game.Run("key Escape");
        Assert.True(Host.QuitRequested);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void RemoveAdsIsBoughtOnlyThroughTheUguiMenuWhenTheStorePays()
    {
        Game.Start();
        // The uGUI button asks for item 1; the store answers false here, so the button stays.
        Game.Run("tap MainMenuRewardMob/5_RemoveAds");
        Assert.True(Game.Asked("InAppNonConsumable 1 -> false"));
        Assert.True(Game.Active("MainMenuRewardMob/5_RemoveAds"));
        // From here the store answers true to every request.
        DeviceServices.Store = (type, id) => true;
        // Even with a paying store, the MainMenu screen's button saves nothing.
        Game.Run("open MainMenu", "tap MainMenu(Clone)/5_RemoveAds");
        Assert.Equal(0, PlayerPrefs.GetInt("BBRemoveAdds"));
        // The uGUI button saves BBRemoveAdds 1 and hides itself.
        Game.Run("tap MainMenuRewardMob/5_RemoveAds");
        Assert.Equal(1, PlayerPrefs.GetInt("BBRemoveAdds"));
        Assert.False(Game.Active("MainMenuRewardMob/5_RemoveAds"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void UguiMenuSoundIsSavedAndButtonsOpenScreensOrScenes()
    {
        Game.Start();
        // Sound_On mutes: volume 0 and saved Sound 1, and the button swaps to Sound_Off, which the
        // reload keeps.
        Game.Run("tap MainMenuRewardMob/Sound_On");
        Assert.Equal((0f, 1), (AudioListener.volume, PlayerPrefs.GetInt("Sound")));
        Assert.False(Game.Active("MainMenuRewardMob/Sound_On"));
        Reload();
        Assert.True(Game.Active("MainMenuRewardMob/Sound_Off") && !Game.Active("MainMenuRewardMob/Sound_On"));
        // Sound_Off restores volume 1, saves 0 and swaps the buttons back.
        Game.Run("tap MainMenuRewardMob/Sound_Off");
        Assert.Equal((1f, 0), (AudioListener.volume, PlayerPrefs.GetInt("Sound")));
        Assert.True(Game.Active("MainMenuRewardMob/Sound_On") && !Game.Active("MainMenuRewardMob/Sound_Off"));
        // Every button but Settings hides the uGUI menu, and only the two that open ShopScreen
        // switch the tab to BallShop.
        foreach ((string button, string screen, bool hides) in new[] { ("1_CareerBtn", "MysoccerKit", true), ("3_ShopBtn", "ShopScreen", true), ("4_SoccerkitBtn", "MysoccerKit", true), ("7_StatsBtn", "Stats", true), ("CoinShop", "ShopScreen", true), ("Settings", "Settings", false) })
        {
            Reload();
            // CoinShop is set before each tap so a change to BallShop shows.
            GameManager.instance._shopItems = ShopItems.CoinShop;
            Game.Run("tap MainMenuRewardMob/" + button);
            Assert.Equal(screen + "(Clone)", Screen());
            Assert.Equal(hides, !Game.Active("MainMenuRewardMob"));
            Assert.Equal(screen == "ShopScreen", GameManager.instance._shopItems == ShopItems.BallShop);
        }
        Game.Run("tap MainMenuRewardMob/2_ArcadeBtn");
        Assert.Equal("Arcade(Clone)", Screen("SubScreen"));
        // These three buttons load whole scenes by name.
        foreach ((string button, string scene) in new[] { ("Tournament", "MSportsScene"), ("Offline", "Football_Stadium"), ("BackToMenu", "MainMenuScene") })
        {
            Game.Run("tap MainMenuRewardMob/" + button);
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Fact]
    public void TournamentBackButtonWaitsLongerOnFirstVisitAndPlayStartsAGame()
    {
        // The static flag starts false, so this is a first visit: the back button stays off until
        // the wait has passed.
        MSportsConstants._BackButtonEnable = false;
        Game.Start(("Unlock6", 1));
        Game.Run("tap MainMenuRewardMob/Tournament");
        Assert.False(Game.Find<GUIItemButton>("MainMenuRewardMob/BackButton").enabled);
        Game.Run("wait 1.5");
        Assert.True(Game.Find<GUIItemButton>("MainMenuRewardMob/BackButton").enabled);
        // On the second visit the back button is on at once.
        Game.Run("tap MainMenuRewardMob/Tournament");
        Assert.True(Game.Find<GUIItemButton>("MainMenuRewardMob/BackButton").enabled);
        int started = MSportsHandler.Instance.GamesStarted;
        // Country 2 is set first so the PlayMsport tap can be seen to apply goalkeeperTextures2,
        // start one more game and hide the menu.
        Goalkeeper.instance.countrygoalkeeper = (CountryGoalkeeper)2;
        Host.Tap(GameObject.Find("MainMenuRewardMob/PlayMsport"));
        Assert.Equal(started + 1, MSportsHandler.Instance.GamesStarted);
        Assert.Equal("goalkeeperTextures2", Goalkeeper.instance.GetComponent<Renderer>().material.mainTexture.name);
        Assert.False(Game.Active("MainMenuRewardMob"));
    }

    [Fact]
    public void EscapeOnTheUguiMenuQuitsInScenesOneToThree()
    {
        // Each scene from 1 to 3 gets a fresh start before its reload.
        for (int scene = 1; scene <= 3; scene++)
        {
            Game.Start();
            Reload(scene);
            Game.Run("key Escape");
            Assert.True(Host.QuitRequested);
        }
    }

    [Fact]
    public void AreYouSureYesLoadsMainMenuSceneNoAndEscapeHideIt()
    {
        Game.Start();
        Game.Run("tap MainMenuRewardMob/MainMenu");
        Assert.True(Game.Active("AreYouSure"));
        Game.Run("tap AreYouSure/No");
        Assert.False(Game.Active("AreYouSure"));
        Game.Run("tap MainMenuRewardMob/MainMenu", "tap AreYouSure/Yes");
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
        // Escape hides the box without loading a scene.
        Game.Run("tap MainMenuRewardMob/MainMenu", "key Escape");
        Assert.False(Game.Active("AreYouSure"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void StatsScreenShowsSavedProfileAndStatistics()
    {
        Game.Start(("Career_MatchedPlayed", 7), ("Career_goalsScored", 5), ("Career_totalXp", 900), ("Misc_matchesPlayed", 3), ("Misc_highestPenaltyScore", 40), ("Misc_HighestfreekickScore", 60), ("Career_bonusHit", 2));
        foreach ((string key, string value) in new[] { ("FullName", "Ann Lee"), ("sex", "Female"), ("Age", "19"), ("nationality", "Peru"), ("footpreference", "Left") })
            PlayerPrefs.SetString("Player_" + key, value);
        Reload();
        Game.Run("tap MainMenuRewardMob/7_StatsBtn");
        // guiText0 and guiText1 both show the full name; the rest follow sex, age, nationality,
        // foot, then career matches, goals and XP, misc matches, best penalty, best free kick and
        // bonus hits.
        string[] shown = { "Ann Lee", "Ann Lee", "Female", "19", "Peru", "Left", "7", "5", "900", "3", "40", "60", "2" };
        for (int i = 0; i < shown.Length; i++)
            Assert.Equal(shown[i], Game.Text("Stats(Clone)/guiText" + i));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SettingsTakesSavedFieldsSexAndFootAndNamesAnUnnamedPlayer()
    {
        Game.Start();
        PlayerPrefs.SetString("Player_Age", "19");
        PlayerPrefs.SetString("Player_nationality", "Peru");
        Reload();
        Game.Run("tap MainMenuRewardMob/Settings");
        // Fields fill from the saved strings; with no saved name the name field is empty.
        Assert.Equal(new[] { "", "19", "Peru" }, new[] { "FullName", "Age", "Nationality" }.Select(f => Game.Find<TextField>("Settings(Clone)/" + f).textFieldValue));
        // Continuing with no name gives the player the name Player along with the chosen sex and
        // foot.
        Game.Run("tap Settings(Clone)/Female", "tap Settings(Clone)/Right", "tap Settings(Clone)/ContinueGame");
        Assert.Equal(("Player", "Female", "Right"), (Player.FullName, Player.sex, Player.footpreference));
        Game.Run("tap Settings(Clone)/Male", "tap Settings(Clone)/Left", "tap Settings(Clone)/ContinueGame");
        // A name saved after a continue shows in the field after the reload and becomes the
        // player's name on the next continue, while sex and foot from the last continue remain.
        PlayerPrefs.SetString("Player_FullName", "Ann");
        Reload();
        Assert.Equal(("Male", "Left"), (Player.sex, Player.footpreference));
        Game.Run("tap MainMenuRewardMob/Settings", "tap Settings(Clone)/ContinueGame");
        Assert.Equal("Ann", Game.Find<TextField>("Settings(Clone)/FullName").textFieldValue);
        Assert.Equal("Ann", Player.FullName);
        Assert.Empty(Host.Errors);
    }
}
