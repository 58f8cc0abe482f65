// The menu screens: the main menu screen (MainMenuScreenHandler), statistics, settings and the
// arcade sub-screen.
using UnityEngine;

public static partial class GameScenes
{
    static partial void MenuScreens(Scene scene)
    {
        // The main menu prefab goes into the main screen list, with its buttons as children.
        GameObject menu = Host.Prefab("MainMenu");
        MainMenuScreenHandler handler = menu.AddComponent<MainMenuScreenHandler>();
        // The buttons are made before the Find calls below, which look them up by name.
        foreach (string name in new[] { "1_CareerBtn", "2_ArcadeBtn", "3_ShopBtn", "4_SoccerkitBtn", "5_RemoveAds", "7_StatsBtn", "Sound_On", "Sound_Off", "Settings", "CoinShop", "Achievement", "Leaderboard" })
            Blank.Button<GUIItemButton>(menu.transform, name);
        handler._Shop = menu.transform.Find("3_ShopBtn").GetComponent<GUITexture>();
        handler._SoccerkitBtn = menu.transform.Find("4_SoccerkitBtn").GetComponent<GUITexture>();
        handler._RmoveAds = menu.transform.Find("5_RemoveAds").GetComponent<GUITexture>();
        // Fill runs after the three fields are set, so it fills only the rest.
        Blank.Fill(handler);
        scene.Screens.Add(menu);

        GameObject stats = Host.Prefab("Stats");
        guiTextManager labels = stats.AddComponent<guiTextManager>();
        labels.isStatics = true;
        // Thirteen labels, guiText0 to guiText12.
        labels.guiText = new GUIText[13];
        for (int i = 0; i < labels.guiText.Length; i++)
            labels.guiText[i] = Blank.Element<GUIText>(stats.transform, "guiText" + i);
        scene.Screens.Add(stats);

        GameObject settings = Host.Prefab("Settings");
        // TextField.instance is the field that starts last, the one ContinueGame checks: the name.
        Blank.Fill(Blank.Child(settings.transform, "Age").AddComponent<TextField>()).isAge = true;
        Blank.Fill(Blank.Child(settings.transform, "Nationality").AddComponent<TextField>()).isNation = true;
        Blank.Fill(Blank.Child(settings.transform, "FullName").AddComponent<TextField>()).isFullname = true;
        // OldMenuPages later sets the old main menu page as the prefabCreate target of
        // ContinueGame.
        foreach (string name in new[] { "Male", "Female", "Left", "Right", "ContinueGame" })
            Blank.Button<GUIButton>(settings.transform, name);
        scene.Screens.Add(settings);

        // Arcade follows Empty in the sub screen list, so it sits at index 1.
        scene.SubScreens.Add(Host.Prefab("Arcade"));
    }

}
