// The scenes of the build list, built as Unity would load them from the editor: 0 the splash,
// 1 "MainMenuScene", 2 "MSportsScene" (tournament mode) and 3 "Football_Stadium", which hold the
// same game scene. Screen prefabs and the designer's game data come from the Screens files.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>What the screen builders fill in: the screen prefabs and the scene's managers.</summary>
    public class Scene
    {
        /// <summary>
        /// Handed to the object named "ScreenManager" once every builder has run.
        /// </summary>
        public List<GameObject> Screens = new List<GameObject>();
        /// <summary>
        /// Handed to GameManager's _MainScreen manager; OldMenuPages finds the "Freekick" page here
        /// by name.
        /// </summary>
        public List<GameObject> MainScreens = new List<GameObject>();
        /// <summary>
        /// Handed to GameManager's _SubScreen manager; BuildGame puts "Empty" here before any
        /// builder runs, so it sits at index 0.
        /// </summary>
        public List<GameObject> SubScreens = new List<GameObject>();
        public GuiEventManager Gui;
        public GameManager Game;
        public GUIManager GuiManager;
        public GameObject GameController;
        /// <summary>Old-style pages (GUIButton prefabCreate targets) by name, for the old menu to join up.</summary>
        public Dictionary<string, GameObject> Pages = new Dictionary<string, GameObject>();
    }

    public static void Register()
    {
        // The splash scene holds only a LoadingScript; scenes 1 to 3 get the full game.
        Host.AddScene(0, "Splash", () => new GameObject("Splash").AddComponent<LoadingScript>());
        Host.AddScene(1, "MainMenuScene", BuildGame);
        Host.AddScene(2, "MSportsScene", () =>
        {
            // Only scene 2 sets the M_Sports_Mode state, and it does so before anything is built.
            GameSceneHandler.Instance._eGameStates = GameSceneHandler.eGameStates.M_Sports_Mode;
            BuildGame();
        });
        Host.AddScene(3, "Football_Stadium", BuildGame);
    }

    /// <summary>
    /// Each of these is implemented in its own builder; BuildGame calls them in a fixed order.
    /// </summary>
    static partial void MenuScreens(Scene scene);
    static partial void ShopScreens(Scene scene);
    static partial void KitScreens(Scene scene);
    static partial void PlayScreens(Scene scene);
    static partial void OldMenuPages(Scene scene);

    static void BuildGame()
    {
        Scene scene = new Scene();
        // The MainCamera tag lets PlayScreens find this camera with FindGameObjectWithTag; the
        // GUI2 camera added later has no tag.
        GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<camera>();
        mainCamera.AddComponent<CameraScript>();
        GameObject rotation = new GameObject("CameraRotation");
        rotation.AddComponent<Camera>();
        rotation.AddComponent<CameraRotation>();

        GameObject prefabs = new GameObject("Prefabs");
        // Blank.Child gives the controller the next free screen spot.
        scene.GameController = Blank.Child(prefabs.transform, "GameController");
        GameObject controller = scene.GameController;
        scene.GuiManager = Blank.Fill(controller.AddComponent<GUIManager>());
        // Fill sets the null art and shown-element fields; "ballTextures:4" also makes four blank
        // textures named ballTextures0 to ballTextures3.
        scene.Game = Blank.Fill(controller.AddComponent<GameManager>(), "ballTextures:4");
        scene.Game.footballPrefab = Host.Prefab("Football");
        scene.Game.footballPrefab.AddComponent<MeshRenderer>();
        controller.AddComponent<AcheivementHandler>();
        controller.AddComponent<VideoAddsScript>();
        // Fill returns the component, so the audio source is set on it directly; an AudioSource is
        // not a shown element, so Fill leaves that field alone.
        Blank.Fill(controller.AddComponent<SoundManager>())._audioSource = controller.AddComponent<AudioSource>();
        controller.AddComponent<DataHandler>();
        controller.AddComponent<FlickHandler>();
        // The clone is made after the prefab gets its MeshRenderer, so it has one too, and it is
        // renamed because Instantiate adds "(Clone)" to the name.
        GameObject football = Object.Instantiate(scene.Game.footballPrefab);
        football.name = "Football";
        // EventManager follows the clone in the scene, not the prefab.
        controller.AddComponent<EventManager>().footBall = football.transform;
        controller.AddComponent<BallSelection>();
        controller.AddComponent<Achievements>();
        controller.AddComponent<GamehandlerScript>();
        controller.AddComponent<GameManagerScripty>();
        controller.AddComponent<MspoPushNotitcation>();
        controller.AddComponent<ResizingDefaultSizes>();

        GameObject gui2 = new GameObject("GUI2");
        GameObject guiManager = Blank.Child(gui2.transform, "GUI Manager");
        // Each named array gets that many blank entries, for example walls0 to walls6.
        scene.Gui = Blank.Fill(guiManager.AddComponent<GuiEventManager>(), "walls:7", "level:5", "Menulevel:5", "levelTrophy:5", "nextLevelTrophy:5", "Avatar:7");
        scene.Gui.bGMusicPref = Host.Prefab("BGMusic");
        scene.Gui.crowdMusicPref = Host.Prefab("CrowdMusic");
        scene.Gui.BuyCoin = Host.Prefab("ByCoin");
        Blank.Child(gui2.transform, "Main Camera").AddComponent<Camera>().gameObject.AddComponent<ResizingViewport>();
        guiManager.AddComponent<GUIButtonManager>();

        GameObject goalkeeper = new GameObject("Goalkeeper") { tag = "goalkeeper" };
        goalkeeper.AddComponent<MeshRenderer>();
        // Gives the goalkeeper four blank textures, goalkeeperTextures0 to goalkeeperTextures3.
        Blank.Fill(goalkeeper.AddComponent<Goalkeeper>(), "goalkeeperTextures:4");
        new GameObject("Aimer").AddComponent<ZoomingObject>();
        new GameObject("Tutorial").AddComponent<TextureScrpt>();

        GameObject screens = new GameObject("ScreenManager");
        ScreenManager screenManager = screens.AddComponent<ScreenManager>();
        // Two more ScreenManagers, apart from the one on "ScreenManager", hold the main and sub
        // screens.
        scene.Game._MainScreen = new GameObject("MainScreen").AddComponent<ScreenManager>();
        scene.Game._SubScreen = new GameObject("SubScreen").AddComponent<ScreenManager>();
        scene.SubScreens.Add(Host.Prefab("Empty"));

        // The order matters: OldMenuPages reads the kit page from KitScreens, the Settings screen
        // from MenuScreens, the Freekick page, gameplay prefabs and GameOver and Pause screens
        // from PlayScreens, and the ShopScreen screen.
        MenuScreens(scene);
        ShopScreens(scene);
        KitScreens(scene);
        PlayScreens(scene);
        OldMenuPages(scene);
        // ToArray copies the lists, so these steps come after all builders; anything added later
        // would not reach the managers.
        screenManager._screens = scene.Screens.ToArray();
        scene.Game._MainScreen._screens = scene.MainScreens.ToArray();
        scene.Game._SubScreen._screens = scene.SubScreens.ToArray();

        // The GameMangerScript gets the uGUI menu and its confirm dialog.
        MainMenu(controller.AddComponent<GameMangerScript>());
    }

    /// <summary>The uGUI main menu a player sees, with its buttons wired as in the inspector.</summary>
    static void MainMenu(GameMangerScript gameManager)
    {
        GameObject canvas = new GameObject("Canvas");
        GameObject menuObject = Blank.Child(canvas.transform, "MainMenuRewardMob");
        MainMenuRewardMob menu = menuObject.AddComponent<MainMenuRewardMob>();
        // These children exist before Fill runs; GameObject fields are not filled unless named, so
        // the three are looked up and set below.
        foreach (string name in new[] { "_TargetLevel", "_Trophy", "_Avatar" })
            Blank.Child(menuObject.transform, name).AddComponent<RawImage>();
        // "_Exit:2" gives _Exit two blank entries.
        Blank.Fill(menu, "_Exit:2");
        menu._TargetLevel = menuObject.transform.Find("_TargetLevel").gameObject;
        menu._Trophy = menuObject.transform.Find("_Trophy").gameObject;
        menu._Avatar = menuObject.transform.Find("_Avatar").gameObject;
        string[] buttons = { "Tournament", "Offline", "MainMenu", "BackToMenu", "PlayMsport", "1_CareerBtn", "2_ArcadeBtn", "3_ShopBtn", "4_SoccerkitBtn", "5_RemoveAds", "7_StatsBtn", "Sound_On", "Sound_Off", "Settings", "CoinShop", "Achievement", "Leaderboard" };
        foreach (string name in buttons)
        {
            GameObject button = Blank.Child(menuObject.transform, name);
            // Each click passes its own button object to OnSelectedEvent; button is declared
            // inside the loop, so every listener keeps a different one.
            button.AddComponent<Button>().onClick.AddListener(() => menu.OnSelectedEvent(button));
        }
        menu.SoundOn = menuObject.transform.Find("Sound_On").gameObject;
        menu.SoundOff = menuObject.transform.Find("Sound_Off").gameObject;
        menu._RmoveAds = menuObject.transform.Find("5_RemoveAds").gameObject;
        menu._Shop = menuObject.transform.Find("3_ShopBtn").gameObject;
        menu._PlayBtn = menuObject.transform.Find("PlayMsport").gameObject;
        menu._achivmet = menuObject.transform.Find("Achievement").gameObject;
        menu._Leader = menuObject.transform.Find("Leaderboard").gameObject;
        menu._Coin = menuObject.transform.Find("CoinShop").gameObject;
        // The back button's GUIItemButton starts disabled, which show prints as "(button, off)".
        menu._BackButton = Blank.Child(menuObject.transform, "BackButton");
        menu._BackButton.AddComponent<GUIItemButton>().enabled = false;

        GameObject dialog = Blank.Child(canvas.transform, "AreYouSure");
        AreYouSure areYouSure = dialog.AddComponent<AreYouSure>();
        Blank.Child(dialog.transform, "Yes").AddComponent<Button>().onClick.AddListener(areYouSure.YesClicked);
        Blank.Child(dialog.transform, "No").AddComponent<Button>().onClick.AddListener(areYouSure.NoClicked);
        // Hidden until needed; while it is inactive GameObject.Find, and so the tap command,
        // cannot reach Yes or No.
        dialog.SetActive(false);
        gameManager.AreYouSureScreen = dialog;
    }
}
