// The old-style menu: pages (prefabs) of GUIButtons that GuiEventManager.EventHandler joins up,
// with their guiTextManager labels; the shop screen's page view; screen fitting and per-scene buttons.
using UnityEngine;

public static partial class GameScenes
{
    static partial void OldMenuPages(Scene scene)
    {
        GuiEventManager gui = scene.Gui;
        // Page names must match exactly, including the trailing space in "Main Menu "; each Page
        // call also records the prefab in Pages.
        GameObject menu = Old.Page(scene, "Main Menu "), career = Old.Page(scene, "Career2"), arcade = Old.Page(scene, "Arcade1");
        GameObject shop = Old.Page(scene, "Shop"), item = Old.Page(scene, "ItemDetails"), coins = Old.Page(scene, "Coins");
        GameObject profile = Old.Page(scene, "Profile"), options = Old.Page(scene, "Options"), pause = Old.Page(scene, "PauseMenu");
        // The kit page comes from KitScreens and the Freekick page from PlayScreens, so both
        // builders must run first; Find returns null if no Freekick page is listed.
        GameObject kit = scene.Pages["MySoccerKit"], toLoading = scene.MainScreens.Find(p => p.name == "Freekick");
        // Both item fields point at the one ItemDetails page.
        gui.ball = gui.itemdetails = item;
        gui.cantBuy = coins;

        menu.tag = "leftAlign";
        guiTextManager menuLabels = Old.Labels(menu, "Name", "Xp", "Coins", "PenaltyLast", "FreeKickBest", "FreeKickLast", "PenaltyBest");
        menuLabels.isMainmenu = menuLabels.isLcdInfo = true;
        menuLabels.level = Blank.Element<GUITexture>(menu.transform, "level");
        GUIButtonManager slide = menu.AddComponent<GUIButtonManager>();
        // The four buttons open their pages; only Shop and MySoccerKit, at indexes 2 and 3, also
        // close the menu below.
        slide.buttons = new[] { Old.Button(menu, "Career", career), Old.Button(menu, "Arcade", arcade), Old.Button(menu, "Shop", shop), Old.Button(menu, "MySoccerKit", kit) };
        // Every slide button gets its own GUIButtonAnimation.
        foreach (GUIButton button in slide.buttons)
            button.guiButtonAnimation = button.gameObject.AddComponent<GUIButtonAnimation>();
        Old.Closes(slide.buttons[2], menu);
        Old.Closes(slide.buttons[3], menu);
        Old.Closes(Old.Button(menu, "Profile", profile), menu);
        Old.Closes(Old.Button(menu, "Options", options), menu);
        Old.Button(menu, "RemoveAds");
        Old.Button(menu, "dropDown").index = 2;

        // Each mode opens the Freekick loading page and closes its own page.
        foreach (string mode in new[] { "careerPlay", "careerAuto", "PracticeManual" })
            Old.Closes(Old.Button(career, mode, toLoading), career);
        foreach (string mode in new[] { "Penalty", "FreeKickAuto", "FreeKickManual" })
            Old.Closes(Old.Button(arcade, mode, toLoading), arcade);

        Old.Closes(Old.Button(shop, "Back"), shop);
        // Every tab opens the same ItemDetails page.
        foreach (string tab in new[] { "Ball", "Stadium", "Wall", "Avatar", "Opponents" })
            Old.Button(shop, tab, item);
        Old.Button(shop, "MoreCoin", coins);
        Old.Button(shop, "MysoccerKit", kit);
        guiTextManager itemLabels = Old.Labels(item);
        itemLabels.isitemDetail = true;
        // The coin labels are set apart from guiText, which stays an empty array since Labels got
        // no names.
        itemLabels.totalcoins = Blank.Element<GUIText>(item.transform, "TotalCoins");
        itemLabels.coinneeded = Blank.Element<GUIText>(item.transform, "CoinsNeeded");
        Old.Button(item, "Buy");
        Old.Labels(coins, "MoreCoins", "TotalCoins").iscantBuy = true;
        Old.Button(coins, "BuyCoin");

        Old.Labels(profile, "FullName", "Age", "Nationality");
        Blank.Element<GUITexture>(profile.transform, "avatar").gameObject.AddComponent<ChangeTexture>();
        foreach (string name in new[] { "LeftClick", "RightClick", "Ok" })
            Old.Button(profile, name);
        Old.Closes(Old.Button(profile, "editCancel"), profile);
        Old.Closes(Old.Button(profile, "Cancel"), profile);
        Old.Closes(Old.Button(options, "settingCancel"), options);

        foreach (string name in new[] { "Resume", "Retry", "Continue", "PenaltyContinue", "FreeKickContinue" })
            Old.Closes(Old.Button(pause, name), pause);
        Old.Closes(Old.Button(pause, "Home", menu), pause);
        GameManager game = scene.Game;
        // PlayScreens sets these four gameplay prefabs; each gets a Pause button that opens the
        // pause page.
        foreach (GameObject play in new[] { game.careerGamePlaypref, game.PracticeGamePlaypref, game.Arcadepenaltyprefab, game.ArcadefreeGamePlaypref })
            Old.Button(play, "Pause", pause);
        // Only the free-kick prefab gets the two defender children.
        DefenderDisable defenders = game.ArcadefreeGamePlaypref.AddComponent<DefenderDisable>();
        defenders.defender1 = Blank.Child(game.ArcadefreeGamePlaypref.transform, "defender1");
        defenders.defender2 = Blank.Child(game.ArcadefreeGamePlaypref.transform, "defender2");

        GameObject settings = scene.Screens.Find(p => p.name == "Settings");
        // Passing true includes inactive children; ContinueGame on the Settings screen then opens
        // the old main menu page.
        System.Array.Find(settings.GetComponentsInChildren<GUIButton>(true), b => b.name == "ContinueGame").prefabCreate = new[] { menu };

        // GameOver and Pause come from PlayScreens; HideMenuScript and HideShopScript get blank
        // shown elements for their fields.
        GameObject gameOver = scene.Screens.Find(p => p.name == "GameOver");
        HideMenuScript hide = gameOver.AddComponent<HideMenuScript>();
        hide.HideMenuButton = Blank.Shown(gameOver.transform, "HideMenuButton").gameObject;
        hide.RetryHide = Blank.Shown(gameOver.transform, "RetryHide").gameObject;
        hide.Retry2 = Blank.Shown(gameOver.transform, "Retry2").gameObject;
        GameObject gamePause = scene.Screens.Find(p => p.name == "Pause");
        gamePause.AddComponent<HideShopScript>().HideShopbutton = Blank.Shown(gamePause.transform, "HideShopbutton").gameObject;

        // The page view sits under the ShopScreen screen and scrolls horizontally over three
        // pages.
        GameObject view = Blank.Child(scene.Screens.Find(p => p.name == "ShopScreen").transform, "PageView");
        CPageView pages = view.AddComponent<CPageView>();
        pages._ScrollType = eScrollType.ScorllHorizontal;
        pages._NumPages = 3;
        // Found by name, so the ScreenManager object made in BuildGame must be active at this
        // point.
        pages._ScreenMag = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
        CPagingIndicator dots = view.AddComponent<CPagingIndicator>();
        dots._PageIndicatorPrefab = Host.Prefab("PageDot");
        // The dot prefab gets a MeshRenderer, as the football prefab does.
        dots._PageIndicatorPrefab.AddComponent<MeshRenderer>();

        new GameObject("QualityManager").AddComponent<QualityManager>();
        new GameObject("Persistent").AddComponent<DontDestroy>();
    }

    /// <summary>The old menu builder's helpers.</summary>
    static class Old
    {
        public static GameObject Page(Scene scene, string name)
        {
            // The assignment stores the prefab in Pages and returns it, so a second call with the
            // same name replaces the entry.
            return scene.Pages[name] = Host.Prefab(name);
        }

        public static GUIButton Button(GameObject page, string name, params GameObject[] create)
        {
            GUIButton button = Blank.Button<GUIButton>(page.transform, name);
            // The cast holds because Blank.Shown sets a Texture2D; the button's normal look is
            // that blank texture.
            button.normalTexture = (Texture2D)button.GetComponent<GUITexture>().texture;
            // With no pages passed, params gives an empty array, not null.
            button.prefabCreate = create;
            return button;
        }

        public static guiTextManager Labels(GameObject page, params string[] names)
        {
            guiTextManager labels = page.AddComponent<guiTextManager>();
            // One GUIText child per name, in order; with no names the array is empty.
            labels.guiText = System.Array.ConvertAll(names, name => Blank.Element<GUIText>(page.transform, name));
            return labels;
        }

        public static void Closes(GUIButton button, GameObject page)
        {
            // Replaces any earlier delete list, so the button closes just this one page.
            button.prefabDelete = new[] { page };
        }
    }
}
