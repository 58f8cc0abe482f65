// Loading, game over, pause, shot popups, tap-to-skip and the gameplay / game-over HUD labels.
using System.Linq;
using UnityEngine;
using Xunit;
using Mode = GameManager.SelectedGame.GameMode;

public class PlayTests
{
    /// <summary>
    /// Looks the ScreenManager up by object name on every access, so after a scene load the tests
    /// read whichever instance is in the scene at that moment.
    /// </summary>
    static ScreenManager Screens => GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
    /// <summary>
    /// Resolved through GuiEventManager.instance each time, so assigning to its fields changes the
    /// live career status that the HUD and game-over screens read.
    /// </summary>
    static PlayerCareerStatus Career => GuiEventManager.instance.player.playerCareerStatus;
    /// <summary>
    /// Gives the name of the texture on the named GUITexture, or null when none is assigned; tests
    /// use the null case to check that an image was cleared.
    /// </summary>
    static string Texture(string name) => Game.Find<GUITexture>(name).texture?.name;

    /// <summary>
    /// Sets the mode on the current game selection before running the commands, so screens opened
    /// by those commands build the layout for that mode; the mode stays set for any later commands
    /// in the same test.
    /// </summary>
    static void Play(Mode mode, params string[] commands)
    {
        GameManager.instance.selectedGame.gameMode = mode;
        Game.Run(commands);
    }

    [Fact]
    public void LoadingScreenStartsTheSelectedModeOnGamePlay()
    {
        Game.Start();
        Game.Run("tap PlayMsport");
        // After the tap, the menu music clone is expected to be released and the sound manager's
        // source to hold the loading clip.
        Assert.True(GuiEventManager.instance.bgMusicClone == null);
        Assert.Equal("_loadingTuneClip", SoundManager.instance._audioSource.clip.name);
        Assert.Equal("CareerGamePlay(Clone)", GameManager.instance.gameplayobj.name);
        Assert.True(GUIManager.instance.career);
        // Single requires exactly one object named Football, so starting play must not leave a
        // duplicate ball in the scene.
        Assert.Single(Host.SceneObjects, o => o.name == "Football");
        Assert.Equal("GamePlay(Clone)", Screens.mcurScreen.name);
        Assert.DoesNotContain(Host.SceneObjects, o => o.name == "LoadingTune(Clone)");   // released when the loading screen leaves
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BackOnTheLoadingScreenLoadsTheMainMenuScene()
    {
        Game.Start();
        // Opens the loading screen directly and runs one frame so that its start-up has run before
        // the tune is looked for.
        Screens.LoadScreen("LoadingScreen");
        Host.Frame();
        Assert.Contains(Host.SceneObjects, o => o.name == "LoadingTune(Clone)");   // the tune plays while the screen is up
        Host.Key(KeyCode.Escape);
        // Escape on the loading screen is expected to load scene index 1 rather than return to a
        // screen.
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void FreeKickLoadingBarGrowsThenTapToPlayStartsTheGame()
    {
        // The seeded free-kick last score is the value the HUD label must show once play starts.
        Game.Start(("Misc_freKickLastScore", 350));
        // An empty result means every command was accepted; an unknown command returns text
        // instead, as the popup test shows with "set combo".
        Assert.Empty(Game.Run("tap MainMenuRewardMob/Settings", "tap Settings(Clone)/ContinueGame", "tap Arcade", "tap FreeKickManual", "wait 0.5"));
        LoadingScreen bar = Game.Find<LoadingScreen>("LoadingBar");
        // The range allows for frame timing: half a second into loading, the bar should be between
        // 45% and 50% of its full width pi_Width.
        Assert.InRange(bar.myTexture.pixelInset.width, 0.45f * bar.pi_Width, 0.5f * bar.pi_Width);
        GUITexture tap = Game.Find<GUITexture>("TaptoPlay");
        // While the bar is still filling, tap-to-play stays disabled and no menu music plays.
        Assert.False(tap.enabled);
        Assert.True(GuiEventManager.instance.bgMusicClone == null);
        Game.Run("wait 1");
        // One second later the button must be enabled, its GUIButton active and its alpha above
        // zero, so that it is both visible and tappable.
        Assert.True(tap.enabled && tap.GetComponent<GUIButton>().enabled && tap.color.a > 0);
        Game.Run("tap TaptoPlay");
        // Tapping play removes the free-kick loading object and sets the free-kick mode flag.
        Assert.False(Game.Active("Freekick(Clone)"));
        Assert.True(GUIManager.instance.freekick);
        Assert.NotNull(GuiEventManager.instance.crowdMusicClone);
        Assert.Equal("350", Game.Text("ArcadeFreeKickGamePlay(Clone)/LastScore"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CareerXpStatusBarFollowsXpPercentage()
    {
        Game.Start();
        Game.Run("tap PlayMsport");
        LoadingScreen bar = Game.Find<LoadingScreen>("XpStatusBar");
        Career.xpPercentage = 45;
        Game.Run("wait 0.1");
        // At 45 percent the expected width is 0.45 times pi_Width, compared to three decimal
        // places.
        Assert.Equal(bar.pi_Width * 0.45f, bar.myTexture.pixelInset.width, 3);
        Assert.Equal("Menulevel2", Texture("CareerGamePlay(Clone)/level"));
        Assert.Equal("Menulevel3", Texture("CareerGamePlay(Clone)/statustoreach"));
        Career.xpPercentage = 150; // past full: the bar stops at full width
        Game.Run("wait 0.1");
        Assert.Equal(bar.pi_Width, bar.myTexture.pixelInset.width, 3);
        // The same overflow also moves the level icon on and clears the next-level icon's texture,
        // so Texture returns null.
        Assert.Equal("Menulevel4", Texture("CareerGamePlay(Clone)/level"));
        Assert.Null(Texture("CareerGamePlay(Clone)/statustoreach"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void GameplayHudLabelsShowThePlayersValuesEveryFrame()
    {
        // Each seeded value belongs to a different mode's HUD, so each label can be checked
        // against a known number.
        Game.Start(("Career_totalXp", 4200), ("Misc_penaltyLastScore", 9), ("Career_noOfShots", 5));
        Game.Run("tap PlayMsport");
        Assert.Equal("4200", Game.Text("CareerGamePlay(Clone)/TotalXp"));
        // Changing the value after the screen is up checks that the label is refreshed every
        // frame, not only set when the screen opens.
        Career.totalXp = 4300;
        Game.Run("wait 0.1");
        Assert.Equal("4300", Game.Text("CareerGamePlay(Clone)/TotalXp"));
        // Switching mode and reopening the loading screen builds the other modes' HUDs without
        // restarting the game.
        Play(Mode.ArcadePenalty, "open LoadingScreen");
        Assert.Equal("9", Game.Text("ArcadePenaltyGamePlay(Clone)/LastScore"));
        Play(Mode.CareerPracticeManual, "open LoadingScreen");
        Assert.Equal("5", Game.Text("CareerPractice(Clone)/Shots"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CareerGameOverShowsCareerValuesAndSendsAchievements()
    {
        // Seeded career values that the game-over screen should echo; xpRequired must also be
        // copied to the RequiredXpValue preference.
        Game.Start(("Career_totalXp", 120000), ("Career_goalsScored", 60), ("Career_currentgoal", 7), ("Career_xpRequired", 900));
        Game.Run("tap PlayMsport");
        Career.xpPercentage = 45;
        Game.Run("open GameOver");
        Assert.Equal("7", Game.Text("_GaolValue"));
        Assert.Equal("120000", Game.Text("_CurrentXpValue"));
        // In career mode the XP-gained value is shown and the arcade score text is hidden; the
        // arcade test checks the reverse.
        Assert.True(Game.Active("_XpGainedValue"));
        Assert.False(Game.Active("_YourScoreText"));
        Assert.Equal("Menulevel2", Texture("_CurrentLevel"));
        // The status bar is scaled on x by the XP percentage, so 45 gives 0.45.
        Assert.Equal(0.45f, Game.Find<Transform>("_CareerStatus").localScale.x, 3);
        Assert.Equal(900, PlayerPrefs.GetInt("RequiredXpValue"));
        Assert.Equal(new[] { "1", "2", "6" }, DeviceServices.Achievements);
        Assert.True(Game.Asked("Show_FullScreen_Ads 3"));
        // The reward button is moved onto the game-over button anchor.
        Assert.Equal(Game.Find<Transform>("ButtonPosGameOver").position, Game.Find<Transform>("RewardMobButton").position);
        // Raising the goal after the screen has opened checks that the CareerGameOver labels
        // refresh every frame.
        Career.currentgoal = 8;
        Game.Run("wait 0.1");
        Assert.Equal("8", Game.Text("CareerGameOver/Goals"));
        Assert.Equal("900", Game.Text("CareerGameOver/RequiredXp"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ArcadeGameOverShowsTheScoreSendsItAndMarksAFreeKickHighScore()
    {
        Game.Start(("Misc_penaltiesScored", 12), ("Misc_freekickXp", 1500));
        Play(Mode.ArcadePenalty, "open GameOver");
        Assert.Equal("12", Game.Text("_YourScoreText"));
        Assert.False(Game.Active("_XpGainedValue"));
        Assert.Equal("12", Game.Text("PenaltyGameOver/Scored"));
        // Each sent score is recorded as a prefix, an underscore and the score, so the penalty
        // game over with 12 scored yields 1_12.
        Assert.Contains("1_12", DeviceServices.Scores);
        // The high-score marker shows with xpPoint at 1000 and not at 999, which pins the
        // threshold between those two values.
        GUIManager.instance.xpPoint = 1000;
        Play(Mode.ArcadeFreeKickManual, "open GameOver");
        Assert.Equal("1500", Game.Text("_YourScoreText"));
        Assert.True(Game.Active("_newHighScore"));
        Assert.Equal("1500", Game.Text("FreeKickGameOver/FreeKickXp"));
        Assert.Contains("2_1500", DeviceServices.Scores);
        GUIManager.instance.xpPoint = 999;
        Game.Run("open GameOver");
        Assert.False(Game.Active("_newHighScore"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void GameOverButtonsContinueOrReloadTheScene()
    {
        Game.Start();
        Play(Mode.ArcadePenalty, "open LoadingScreen", "open GameOver");
        Transform ball = EventManager.instance.footBall;
        // Clearing the flag first shows that Continue sets it again for the penalty mode.
        GUIManager.instance.penalty = false;
        Game.Run("tap 3_ContinueBtn");
        Assert.Equal("GamePlay(Clone)", Screens.mcurScreen.name);
        Assert.True(GUIManager.instance.penalty && GUIManager.instance.isContinue);
        // After Continue the old ball compares equal to null through Unity's destroyed-object
        // equality while a new ball exists, which means the ball was replaced.
        Assert.True(ball == null && EventManager.instance.footBall != null);
        // Both Escape and the menu button on game over must load scene index 3, and each load
        // creates a new GameManager.
        foreach (string command in new[] { "key Escape", "tap 3_MenuBtn" })
        {
            // Captured inside the loop because each scene load replaces GameManager.instance.
            GameManager game = GameManager.instance;
            Game.Run("open GameOver", command);
            Assert.Equal(3, Application.loadedLevel);
            Assert.NotSame(game, GameManager.instance);
        }
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PauseResumesRetriesSetsSoundAndGoesHome()
    {
        Game.Start();
        Game.Run("tap PlayMsport", "open Pause");
        // Outside tournaments, pausing asks for a full-screen ad with argument 2 and shows the
        // retry button.
        Assert.True(Game.Asked("Show_FullScreen_Ads 2"));
        Assert.True(Game.Active("1_RetryBtn"));
        // Both ways of resuming must leave the flick handler idle and return to gameplay; pause is
        // reopened after each so that the next case starts from the paused state.
        foreach (string resume in new[] { "tap 1_ResumeBtn", "key Escape" })
        {
            Game.Run(resume);
            Assert.Equal(eFLICK_STATUS.Ildle, FlickHandler.instance.meFlickStatus);
            Assert.Equal("GamePlay(Clone)", Screens.mcurScreen.name);
            Game.Run("open Pause");
        }
        Transform ball = EventManager.instance.footBall;
        // Retry replaces the ball in the same way as Continue does.
        Game.Run("tap 1_RetryBtn");
        Assert.True(ball == null && EventManager.instance.footBall != null);
        Game.Run("open Pause", "tap Sound_Off");
        // The sound buttons drive the global AudioListener volume, setting it to 0 and then to 1.
        Assert.Equal(0f, AudioListener.volume);
        Game.Run("tap Sound_On");
        Assert.Equal(1f, AudioListener.volume);
        GameManager game = GameManager.instance;
        Game.Run("tap 1_MenuBtn");
        Assert.NotSame(game, GameManager.instance);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TournamentGameOverPostsTheScoreAndShowsRetryAndPauseHidesRetry()
    {
        Game.Start();
        Game.Run("tap Tournament");
        // Counts the scores already posted so that only the one from this game over is examined.
        int posted = MSportsHandler.Instance.PostedScores.Count;
        Game.Run("set xpPoint 77", "open GameOver");
        // Right after the tournament game over opens, neither button is active; the continue
        // button only appears after half a second.
        Assert.False(Game.Active("3_MenuBtn") || Game.Active("3_ContinueBtn"));
        // Skip then Single requires exactly one newly posted score, and it must equal the xpPoint
        // that was set.
        Assert.Equal(77, MSportsHandler.Instance.PostedScores.Skip(posted).Single());
        Game.Run("wait 0.5");
        Assert.True(Game.Active("3_ContinueBtn"));
        Game.Run("open Pause");
        // In a tournament the pause screen hides retry and asks for no full-screen ad.
        Assert.False(Game.Active("1_RetryBtn"));
        Assert.False(Game.Asked("Show_FullScreen_Ads"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ShotPopupsShowTheirImageSetTapToSkipAndCloseThemselves()
    {
        Game.Start();
        // The popups share the _GaolTextre image, and comboHit selects it: 3 on Combo gives
        // _Image0, 20 on BonusHit gives _Image4, and 4 on Combo leaves no texture.
        Game.Run("set comboHit 3", "open Combo");
        Assert.Equal("_Image0", Texture("_GaolTextre"));
        Game.Run("set comboHit 20", "open BonusHit");
        Assert.Equal("_Image4", Texture("_GaolTextre"));
        Game.Run("set comboHit 4", "open Combo");
        Assert.Null(Texture("_GaolTextre"));
        // An unknown setting is rejected with a usage message rather than silently ignored.
        Assert.StartsWith("commands:", Game.Run("set combo 5"));
        // TotalXP selects the level-up image: 80000 gives _Image1 and 150000 gives _Image2.
        Game.Run("set TotalXP 80000", "open LevelUp");
        Assert.Equal("_Image1", Texture("_GaolTextre"));
        Game.Run("set TotalXP 150000", "open LevelUp");
        Assert.Equal("_Image2", Texture("_GaolTextre"));
        foreach (string popup in new[] { "Goal", "Miss" })
        {
            Game.Run("open " + popup);
            // Any of _Image0 to _Image3 is accepted, so the exact image chosen for Goal and Miss
            // is not pinned.
            Assert.Matches("^_Image[0-3]$", Texture("_GaolTextre"));
        }
        // Clearing the flag first shows that opening ExtraBall sets it; the popup then closes
        // itself within a second.
        GUIManager.instance.Taptoskip = false;
        Game.Run("open ExtraBall");
        Assert.True(GUIManager.instance.Taptoskip);
        Assert.True(Game.Active("ExtraBall(Clone)"));
        Game.Run("wait 1");
        Assert.False(Game.Active("ExtraBall(Clone)"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TapToSkipResetsTheShotOrClosesItself()
    {
        Game.Start();
        Game.Run("tap PlayMsport");
        Transform ball = EventManager.instance.footBall;
        // Puts a goal object into goalClone so that the tap can be seen destroying it.
        GameObject goal = GUIManager.instance.goalClone = new GameObject("GoalClone");
        Game.Run("open TapToSkip", "tap Tap");
        // A tap replaces the ball, destroys the goal object, clears Taptoskip and closes the
        // overlay.
        Assert.True(ball == null && EventManager.instance.footBall != null);
        Assert.True(goal == null);
        Assert.False(GUIManager.instance.Taptoskip);
        Assert.False(Game.Active("TapToSkip(Clone)"));
        Game.Run("open TapToSkip");
        Assert.True(Game.Active("TapToSkip(Clone)"));
        // Without a tap, the overlay closes itself within half a second.
        Game.Run("wait 0.5");
        Assert.False(Game.Active("TapToSkip(Clone)"));
        Assert.Empty(Host.Errors);
    }
}
