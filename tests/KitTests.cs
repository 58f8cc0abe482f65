// The two soccer kits: the "MysoccerKit" screen of the main menu and the older "MySoccerKit" page.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the two soccer-kit screens through scripted taps and checks what they show, save and
/// open. OpenKit and OpenPage each start the game, set a fixed pattern of lock flags on
/// GuiEventManager.instance, then tap through to a kit, so every test after them depends on that
/// pattern. The newer screen's tests follow the ball, avatar and opponent arrows into FlickHandler,
/// Goalkeeper and PlayerPrefs, its lock buttons into shop tabs, and its play and back buttons into
/// other screens or scenes. The older page's tests use Step and Locked to check each arrow's
/// texture and lock overlay, including wrap-around at both ends. Every test ends by asserting that
/// Host.Errors is empty.
/// </summary>
public class KitTests
{
    /// <summary>
    /// An expression-bodied property, so each use looks the manager up again and follows whichever
    /// start or scene is current.
    /// </summary>
    static ScreenManager Screens => Game.Find<ScreenManager>("ScreenManager");

    /// <summary>
    /// Only the texture's asset name is compared, so renaming a texture asset changes what these
    /// assertions expect.
    /// </summary>
    static string Shown(string name) => Game.Find<GUITexture>(name).texture.name;

    /// <summary>Starts, unlocks some items (flag true = unlocked) and opens the kit from the uGUI menu.</summary>
    static GuiEventManager OpenKit(string button = "4_SoccerkitBtn", params (string key, int value)[] saved)
    {
        // The saved pairs go into the fresh start, so they are in place before the flags below are
        // set.
        Game.Start(saved);
        GuiEventManager gui = GuiEventManager.instance;
        // This fixed flag pattern is set after the start and before the tap that opens the screen;
        // every caller's expected locks rest on it together with whatever keys it saved.
        gui.lockBallTextureflag[0] = gui.lockBallTextureflag[2] = gui.lockAvatarTextureflag[1] = gui.lockOpponentTextureflag[1] = true;
        Game.Run("tap " + button);
        return gui;
    }

    [Fact]
    public void KitScreenBrowsesBallsAvatarsAndOpponents()
    {
        // Opened through the career button with Unlock1 and Unlock9 saved; in this setup ball 1
        // and avatar 2 are selectable while ball 2, avatar 1 and opponent 3 are locked.
        GuiEventManager gui = OpenKit("1_CareerBtn", ("Unlock1", 1), ("Unlock9", 1));
        // On the first item every back arrow is hidden and the ball lock is off; the stadium
        // arrows stay hidden on this screen.
        Assert.False(Game.Active("2_PrevBallBtn") || Game.Active("2_BallLock") || Game.Active("3_PrevAvatarsBtn") || Game.Active("5_PrevOpponentsBtn"));
        Assert.False(Game.Active("4_PrevStadiumBtn") || Game.Active("4_NextStadiumBtn"));

        // A selectable ball is written in three places at once: the shown texture,
        // FlickHandler.ballIndex and the saved ballCount.
        Game.Run("tap 2_NextBallBtn");
        Assert.Equal("_ball1", Shown("_BallTexture"));
        Assert.False(Game.Active("2_BallLock"));
        Assert.Equal(1, FlickHandler.instance.ballIndex);
        Assert.Equal(1, PlayerPrefs.GetInt("ballCount"));
        Game.Run("tap 2_NextBallBtn");   // ball 2 is locked: the lock shows, ball 1 stays chosen
        Assert.True(Game.Active("2_BallLock"));
        Assert.Equal(1, FlickHandler.instance.ballIndex);
        Assert.Equal(1, PlayerPrefs.GetInt("ballCount"));
        // Passing the locked ball reaches index 3, the last, where the next arrow hides; this
        // screen does not wrap, unlike the older page.
        Game.Run("tap 2_NextBallBtn");
        Assert.Equal(3, gui.ballindex);
        Assert.False(Game.Active("2_NextBallBtn"));
        // Three back taps go 3 to 2 to 1 to 0, and ball 0 is selectable, so the chosen ball
        // follows it down to 0.
        Game.Run("tap 2_PrevBallBtn", "tap 2_PrevBallBtn", "tap 2_PrevBallBtn");
        Assert.Equal("_ball0", Shown("_BallTexture"));
        Assert.Equal(0, FlickHandler.instance.ballIndex);

        // Avatar 1 is locked: the lock shows while both the in-memory index and the saved
        // AvatarCount stay at 0.
        Game.Run("tap 3_NextAvatarsBtn");
        Assert.True(Game.Active("3_AvatarsLock"));
        Assert.Equal(0, gui.avatarIndex);
        Assert.Equal(0, PlayerPrefs.GetInt("AvatarCount"));
        // Avatar 2 is selectable, so the index and the saved count move to 2 together.
        Game.Run("tap 3_NextAvatarsBtn");
        Assert.Equal("_Avatar2", Shown("_AvatarTexture"));
        Assert.Equal(2, gui.avatarIndex);
        Assert.Equal(2, PlayerPrefs.GetInt("AvatarCount"));
        Game.Run("tap 3_PrevAvatarsBtn");
        Assert.Equal("_Avatar1", Shown("_AvatarTexture"));

        // Opponent 2 is selected as CountryGoalkeeper.argentina, saved as GoalKeeper 2 and shown
        // as goalkeeperTextures2 on the goalkeeper's renderer.
        Game.Run("tap 5_NextOpponentsBtn", "tap 5_NextOpponentsBtn");
        Assert.Equal("_opponent2", Shown("_OpponentTexture"));
        Assert.True(Game.Active("5_NextOpponentsBtn"));   // the last opponent is still ahead
        Assert.Equal(CountryGoalkeeper.argentina, Goalkeeper.instance.countrygoalkeeper);
        Assert.Equal(2, PlayerPrefs.GetInt("GoalKeeper"));
        Assert.Equal("goalkeeperTextures2", Goalkeeper.instance.GetComponent<Renderer>().material.mainTexture.name);
        Game.Run("tap 5_NextOpponentsBtn");   // opponent 3 is locked: argentina stays
        Assert.True(Game.Active("5_OpponentsLock"));
        // At the locked last opponent the next arrow hides, while the goalkeeper keeps the last
        // selectable choice.
        Assert.False(Game.Active("5_NextOpponentsBtn"));
        Assert.Equal(CountryGoalkeeper.argentina, Goalkeeper.instance.countrygoalkeeper);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void KitScreenButtonsOpenTheShopTabsAndPlay()
    {
        // Each tuple is a kit button, the shop tab it must select and the name of the sub-screen
        // that tab opens.
        foreach ((string button, ShopItems tab, string shows) in new[] { ("2_BallLock", ShopItems.BallShop, "Ball"), ("3_AvatarsLock", ShopItems.AvatarShop, "Avatar"), ("5_OpponentsLock", ShopItems.OpponentShop, "Opponent"), ("CoinShop", ShopItems.CoinShop, "Coins") })
        {
            // A fresh kit on each pass, because the final tap leaves it for the shop.
            OpenKit();
            // The arrow taps come before the tested button so that the lock buttons it names are
            // on screen.
            Game.Run("tap 2_NextBallBtn", "tap 2_NextBallBtn", "tap 3_NextAvatarsBtn", "tap 5_NextOpponentsBtn", "tap " + button);
            Assert.Equal("ShopScreen(Clone)", Screens.mcurScreen.name);
            Assert.Equal(tab, GameManager.instance._shopItems);
            // userdata keeps MysoccerKit as the screen the shop was opened from.
            Assert.Equal("MysoccerKit", Screens.userdata);
            Assert.Equal(shows + "(Clone)", GameManager.instance._SubScreen.mcurScreen.name);
        }

        // Opened through the career button, so the play tap leads straight into gameplay.
        OpenKit("1_CareerBtn");
        Game.Run("tap PlayButton");   // the loading screen starts the career game at once
        Assert.Equal("GamePlay(Clone)", Screens.mcurScreen.name);

        OpenKit();
        // With manual free-kick arcade set after opening, Play puts Freekick on the main
        // sub-manager while the top screen stays the kit.
        GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadeFreeKickManual;
        Game.Run("tap PlayButton");
        Assert.Equal("Freekick(Clone)", GameManager.instance._MainScreen.mcurScreen.name);
        Assert.Equal("MysoccerKit(Clone)", Screens.mcurScreen.name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void KitScreenLeavesByBackEscapeOrTheTournamentPlay()
    {
        OpenKit();
        // Escape on the kit leaves no current screen at all.
        Game.Run("key Escape");
        Assert.Null(Screens.mcurScreen);

        OpenKit();
        // userdata1 names the screen that the back button returns to.
        Screens.userdata1 = "ShopScreen";
        Game.Run("tap 1_BackBtn");
        Assert.Equal("ShopScreen(Clone)", Screens.mcurScreen.name);

        OpenKit();
        GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadePenalty;
        Screens.userdata1 = "ShopScreen";
        Game.Run("tap 1_BackBtn");   // arcade modes always reload
        Assert.Null(Screens.mcurScreen);

        // Reached through Tournament, the kit shows MSportsPlay in place of PlayButton, and
        // MSportsPlay loads scene 3.
        Game.Start();
        Game.Run("tap Tournament", "tap 4_SoccerkitBtn");
        Assert.True(Game.Active("MSportsPlay"));
        Assert.False(Game.Active("PlayButton"));
        Game.Run("tap MSportsPlay");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void KitScreenKeepsTheLastAvatarForTheMenu()
    {
        // Unlock13 is saved and avatars 0 to 5 are flagged, so six next taps can step through to
        // avatar 6.
        GuiEventManager gui = OpenKit("4_SoccerkitBtn", ("Unlock13", 1));
        for (int i = 0; i < 6; i++)
            gui.lockAvatarTextureflag[i] = true;
        // Back after six steps loads scene 3, whose menu RawImage shows Avatar6, matching the
        // saved AvatarCount of 6.
        Game.Run(Enumerable.Repeat("tap 3_NextAvatarsBtn", 6).Append("tap 1_BackBtn").ToArray());
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(6, PlayerPrefs.GetInt("AvatarCount"));
        Assert.Equal("Avatar6", Game.Find<UnityEngine.UI.RawImage>("_Avatar").texture.name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void KitScreenShowsCoinsOutsideTheStadium()
    {
        // 750 coins are saved; a kit reached from the menu scene after BackToMenu shows them and a
        // play button.
        Game.Start(("NumberofCoins", 750));
        Game.Run("tap BackToMenu", "tap 4_SoccerkitBtn");
        Assert.Equal("750", Game.Text("_TotalCoin"));
        Assert.True(Game.Active("PlayButton"));

        // Opened straight from the stadium start, the coin label stays hidden.
        Game.Start();
        Game.Run("tap 4_SoccerkitBtn");
        Assert.False(Game.Active("_TotalCoin"));
        Assert.Empty(Host.Errors);
    }

    /// <summary>Opens the older page through the old menu, with some items unlocked and the held items.</summary>
    static GuiEventManager OpenPage(int ball = 0, int stadium = 0, int avatar = 0, int opponent = 0, int xp = 0)
    {
        // Only the career XP is saved; the held item indices are set in memory afterwards, so the
        // page opens on them.
        Game.Start(("Career_totalXp", xp));
        GuiEventManager gui = GuiEventManager.instance;
        // A different flag pattern from OpenKit: ball 1, avatar 0, opponent 0 and stadium 0; the
        // tuple below gives the wall the same index as the avatar.
        gui.lockBallTextureflag[1] = gui.lockAvatarTextureflag[0] = gui.lockOpponentTextureflag[0] = gui.lockStadiumTextureflag[0] = true;
        (gui.ballindex, gui.stadiumIndex, gui.avatarIndex, gui.wallIndex, gui.oppIndex) = (ball, stadium, avatar, avatar, opponent);
        // The old page is reached through Settings, its ContinueGame, then the MySoccerKit button.
        Game.Run("tap MainMenuRewardMob/Settings", "tap Settings(Clone)/ContinueGame", "tap MySoccerKit");
        return gui;
    }

    /// <summary>
    /// An item counts as locked when the GUITexture on its first child is enabled.
    /// </summary>
    static bool Locked(string item) => GameObject.Find(item).transform.GetChild(0).GetComponent<GUITexture>().enabled;

    /// <summary>
    /// One arrow tap, then the group's item must show the given texture and lock state.
    /// </summary>
    static void Step(string arrow, string item, string shows, bool locked)
    {
        Game.Run("tap " + arrow);
        Assert.Equal(shows, Shown(item));
        Assert.Equal(locked, Locked(item));
    }

    [Fact]
    public void OldKitArrowsStepEachGroupWithWrapAround()
    {
        GuiEventManager gui = OpenPage();
        Step("LeftB", "BallItem", "balls3", true);     // past the first ball: wraps to the last, locked
        Assert.Equal(3, gui.ballindex);
        // The chosen ball does not move onto a locked one: FlickHandler stays at 0 while the page
        // index is 3.
        Assert.Equal(0, FlickHandler.instance.ballIndex);
        // Right from the last ball, 3, wraps forward to 0.
        Step("rightB", "BallItem", "balls0", false);
        Step("rightB", "BallItem", "balls1", true);
        Step("rightB", "BallItem", "balls2", false);
        // Ball 2 is selectable, so FlickHandler now follows the page to 2.
        Assert.Equal(2, FlickHandler.instance.ballIndex);

        // Stadiums wrap left from 0 to 3, and both 3 and 2 show as locked.
        Step("LeftS", "StadiumItem", "stadiums3", true);
        Step("LeftS", "StadiumItem", "stadiums2", true);
        Assert.Equal(2, gui.stadiumIndex);
        Step("rightS", "StadiumItem", "stadiums3", true);
        Step("rightS", "StadiumItem", "stadiums0", false);

        // The wall arrows move avatarIndex: selectable wallpaper 1 sets it to 1, and locked
        // wallpaper 2 leaves it at 1.
        Step("rightW", "WallItem", "wallpapers1", false);
        Assert.Equal(1, gui.avatarIndex);
        Step("rightW", "WallItem", "wallpapers2", true);
        Assert.Equal(1, gui.avatarIndex);
        Step("LeftW", "WallItem", "wallpapers1", false);
        Step("LeftW", "WallItem", "wallpapers0", false);
        // Left from wallpaper 0 wraps to 6, the last, which is locked, so avatarIndex keeps the 0
        // from the step before.
        Step("LeftW", "WallItem", "wallpapers6", true);
        Assert.Equal(0, gui.avatarIndex);

        // Selectable opponent 1 sets the italian goalkeeper.
        Step("RightO", "OpponentItem", "opponents1", false);
        Assert.Equal(CountryGoalkeeper.italy, Goalkeeper.instance.countrygoalkeeper);
        Step("rightB", "BallItem", "balls3", true);   // a locked ball keeps the chosen ball, not the opponent's index
        Assert.Equal(2, FlickHandler.instance.ballIndex);
        Step("RightO", "OpponentItem", "opponents2", true);   // locked: the goalkeeper stays italian
        // oppIndex follows the page to 2, while the saved GoalKeeper value and the goalkeeper
        // texture stay at opponent 1.
        Assert.Equal(2, gui.oppIndex);
        Assert.Equal(1, PlayerPrefs.GetInt("GoalKeeper"));
        Assert.Equal("goalkeeperTextures1", Goalkeeper.instance.GetComponent<Renderer>().material.mainTexture.name);
        Step("RightO", "OpponentItem", "opponents3", true);
        // Wrapping back to opponent 0 sets germany.
        Step("RightO", "OpponentItem", "opponents0", false);
        Assert.Equal(CountryGoalkeeper.germany, Goalkeeper.instance.countrygoalkeeper);

        // The avatar arrows wrap too: left from 0 gives 3, then two rights go 3 to 0 to 1.
        Game.Run("tap LeftArrow");
        Assert.Equal("avatars3", Shown("AvatarItem"));
        Game.Run("tap RightArrow", "tap RightArrow");
        Assert.Equal("avatars1", Shown("AvatarItem"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void OldKitStartsOnHeldItemsAndRunsItsSideButtons()
    {
        // The page opens on the held items; avatar 2 shows through the wall item, which is locked,
        // as is opponent 3.
        OpenPage(ball: 2, stadium: 1, avatar: 2, opponent: 3, xp: 3000);
        Assert.Equal("balls2", Shown("BallItem"));
        Assert.False(Locked("BallItem"));
        Assert.Equal("stadiums1", Shown("StadiumItem"));
        Assert.False(Locked("StadiumItem"));
        Assert.Equal("wallpapers2", Shown("WallItem"));
        Assert.True(Locked("WallItem"));
        Assert.Equal("opponents3", Shown("OpponentItem"));
        Assert.True(Locked("OpponentItem"));

        // A football is made first so RandomisePos has one to replace; the old transform is kept
        // to check it is gone.
        GameManager.instance.GenerateFootball();
        Transform oldBall = EventManager.instance.footBall;
        Transform view = GUIManager.instance.MainCamera.transform;
        // Camera and goalkeeper are turned so the reset shows: the camera keeps its x tilt of 10
        // but loses its y turn of 40, and the goalkeeper returns to goalkeeperInitialRotation.
        view.eulerAngles = new Vector3(10, 40, 0);
        Goalkeeper.instance.transform.eulerAngles = new Vector3(0, 25, 0);
        Game.Run("tap RandomisePos");
        Assert.Equal(new Vector3(10, 0, 0), view.eulerAngles);
        Assert.Equal(Goalkeeper.instance.goalkeeperInitialRotation, Goalkeeper.instance.transform.eulerAngles);
        // One Football remains, and the old one compares equal to null, which is how Unity reports
        // a destroyed object.
        Assert.Single(Host.SceneObjects, o => o.name == "Football");
        Assert.True(oldBall == null);

        // Achievement on the kit opened over GameOver sends achievement 1 and shows the list;
        // RemoveAds asks the store for item 0, which answers false here.
        Game.Run("open GameOver", "tap MySoccerKit(Clone)/Achievement", "tap RemoveAds");
        Assert.True(Game.Asked("Send_Achievement 1") && Game.Asked("Show_Achievement"));
        Assert.True(Game.Asked("InAppNonConsumable 0 -> false"));
        Assert.False(Host.QuitRequested);
        // Escape on this page asks the host to quit.
        Game.Run("key Escape");
        Assert.True(Host.QuitRequested);
        Assert.Empty(Host.Errors);
    }
}
