// The old-style menu: pages (prefabs) of GUIButtons that GuiEventManager.EventHandler joins up,
// with their guiTextManager labels; the shop screen's page view; screen fitting and per-scene buttons.
using UnityEngine;

public static partial class GameScenes
{
    static partial void OldMenuPages(Scene scene)
    {
        GuiEventManager gui = scene.Gui;
        GameObject menu = Page(scene, "Main Menu "), career = Page(scene, "Career2"), arcade = Page(scene, "Arcade1");
        GameObject shop = Page(scene, "Shop"), item = Page(scene, "ItemDetails"), coins = Page(scene, "Coins");
        GameObject profile = Page(scene, "Profile"), options = Page(scene, "Options"), pause = Page(scene, "PauseMenu");
        scene.Pages.TryGetValue("MySoccerKit", out GameObject kit);
        GameObject[] toKit = Present(kit), toLoading = Present(scene.MainScreens.Find(p => p.name == "Freekick"));
        gui.ball = gui.itemdetails = item;
        gui.cantBuy = coins;

        menu.tag = "leftAlign";
        guiTextManager menuLabels = Labels(menu, "Name", "Xp", "Coins", "PenaltyLast", "FreeKickBest", "FreeKickLast", "PenaltyBest");
        menuLabels.isMainmenu = menuLabels.isLcdInfo = true;
        menuLabels.level = Blank.Element<GUITexture>(menu.transform, "level");
        GUIButtonManager slide = menu.AddComponent<GUIButtonManager>();
        slide.buttons = new[] { Button(menu, "Career", career), Button(menu, "Arcade", arcade), Button(menu, "Shop", shop), Button(menu, "MySoccerKit", toKit) };
        foreach (GUIButton button in slide.buttons)
            button.guiButtonAnimation = button.gameObject.AddComponent<GUIButtonAnimation>();
        Closes(slide.buttons[2], menu);
        Closes(slide.buttons[3], menu);
        Closes(Button(menu, "Profile", profile), menu);
        Closes(Button(menu, "Options", options), menu);
        Button(menu, "RemoveAds");
        Button(menu, "dropDown").index = 2;

        foreach (string mode in new[] { "careerPlay", "careerAuto", "PracticeManual" })
            Closes(Button(career, mode, toLoading), career);
        foreach (string mode in new[] { "Penalty", "FreeKickAuto", "FreeKickManual" })
            Closes(Button(arcade, mode, toLoading), arcade);

        Closes(Button(shop, "Back"), shop);
        foreach (string tab in new[] { "Ball", "Stadium", "Wall", "Avatar", "Opponents" })
            Button(shop, tab, item);
        Button(shop, "MoreCoin", coins);
        Button(shop, "MysoccerKit", toKit);
        guiTextManager itemLabels = Labels(item);
        itemLabels.isitemDetail = true;
        itemLabels.totalcoins = Blank.Element<GUIText>(item.transform, "TotalCoins");
        itemLabels.coinneeded = Blank.Element<GUIText>(item.transform, "CoinsNeeded");
        Button(item, "Buy");
        Labels(coins, "MoreCoins", "TotalCoins").iscantBuy = true;
        Button(coins, "BuyCoin");

        Labels(profile, "FullName", "Age", "Nationality");
        Blank.Element<GUITexture>(profile.transform, "avatar").gameObject.AddComponent<ChangeTexture>();
        foreach (string name in new[] { "LeftClick", "RightClick", "Ok" })
            Button(profile, name);
        Closes(Button(profile, "editCancel"), profile);
        Closes(Button(profile, "Cancel"), profile);
        Closes(Button(options, "settingCancel"), options);

        foreach (string name in new[] { "Resume", "Retry", "Continue", "PenaltyContinue", "FreeKickContinue" })
            Closes(Button(pause, name), pause);
        Closes(Button(pause, "Home", menu), pause);
        GameManager game = scene.Game;
        foreach (GameObject play in new[] { game.careerGamePlaypref, game.PracticeGamePlaypref, game.Arcadepenaltyprefab, game.ArcadefreeGamePlaypref })
            if (play != null && play.transform.Find("Pause") == null)
                Button(play, "Pause", pause);
        if (game.ArcadefreeGamePlaypref != null)
        {
            DefenderDisable defenders = game.ArcadefreeGamePlaypref.AddComponent<DefenderDisable>();
            defenders.defender1 = Blank.Child(game.ArcadefreeGamePlaypref.transform, "defender1");
            defenders.defender2 = Blank.Child(game.ArcadefreeGamePlaypref.transform, "defender2");
        }

        GameObject settings = scene.Screens.Find(p => p.name == "Settings");
        GUIButton continueGame = settings == null ? null : System.Array.Find(settings.GetComponentsInChildren<GUIButton>(true), b => b.name == "ContinueGame");
        if (continueGame != null)
            continueGame.prefabCreate = new[] { menu };

        GameObject gameOver = scene.Screens.Find(p => p.name == "GameOver");
        if (gameOver != null)
        {
            HideMenuScript hide = gameOver.AddComponent<HideMenuScript>();
            hide.HideMenuButton = Named(gameOver, "HideMenuButton");
            hide.RetryHide = Named(gameOver, "RetryHide");
            hide.Retry2 = Named(gameOver, "Retry2");
        }
        GameObject gamePause = scene.Screens.Find(p => p.name == "Pause");
        if (gamePause != null)
            gamePause.AddComponent<HideShopScript>().HideShopbutton = Named(gamePause, "HideShopbutton");

        GameObject shopScreen = scene.Screens.Find(p => p.name == "ShopScreen");
        if (shopScreen != null)
        {
            GameObject view = Blank.Child(shopScreen.transform, "PageView");
            CPageView pages = view.AddComponent<CPageView>();
            pages._ScrollType = eScrollType.ScorllHorizontal;
            pages._NumPages = 3;
            pages._ScreenMag = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
            CPagingIndicator dots = view.AddComponent<CPagingIndicator>();
            dots._PageIndicatorPrefab = Host.Prefab("PageDot");
            dots._PageIndicatorPrefab.AddComponent<MeshRenderer>();
        }

        new GameObject("QualityManager").AddComponent<QualityManager>();
        new GameObject("Persistent").AddComponent<DontDestroy>();
    }

    static GameObject Page(Scene scene, string name)
    {
        return scene.Pages[name] = Host.Prefab(name);
    }

    static GUIButton Button(GameObject page, string name, params GameObject[] create)
    {
        GUITexture texture = Blank.Element<GUITexture>(page.transform, name);
        GUIButton button = texture.gameObject.AddComponent<GUIButton>();
        texture.texture = button.normalTexture = Blank.Texture(name);
        button.prefabCreate = create;
        return button;
    }

    static guiTextManager Labels(GameObject page, params string[] names)
    {
        guiTextManager labels = page.AddComponent<guiTextManager>();
        labels.guiText = System.Array.ConvertAll(names, name => Blank.Element<GUIText>(page.transform, name));
        return labels;
    }

    /// <summary>Another builder's prefab as a button's target, when it is there.</summary>
    static GameObject[] Present(GameObject prefab)
    {
        return prefab != null ? new[] { prefab } : new GameObject[0];
    }

    static void Closes(GUIButton button, GameObject page)
    {
        button.prefabDelete = new[] { page };
    }

    /// <summary>A child of a screen prefab by name, or a blank one when the screen has none.</summary>
    static GameObject Named(GameObject screen, string name)
    {
        Transform child = System.Array.Find(screen.GetComponentsInChildren<Transform>(true), t => t.name == name);
        if (child != null)
            return child.gameObject;
        GUITexture blank = Blank.Element<GUITexture>(screen.transform, name);
        blank.texture = Blank.Texture(name);
        return blank.gameObject;
    }
}
