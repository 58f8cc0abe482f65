// Loading, game over, pause, the shot popups and tap-to-skip (main ScreenManager), the free-kick
// loading page (main screen "Freekick", the LoadingScreen loading bar with its old-style TaptoPlay
// button), the gameplay prefabs with their HUD labels (guiTextManager flags) and the career XP status
// bar, and the designer data these screens read.
using System;
using UnityEngine;

public static partial class GameScenes
{
    static partial void PlayScreens(Scene scene)
    {
        // One tune prefab is shared by the loading screen manager and the Freekick loading bar.
        GameObject tune = Host.Prefab("LoadingTune");
        scene.GuiManager.HighestScorfreKick = 1000;
        // Finds the tagged camera made first in BuildGame, not the untagged GUI2 one.
        scene.GuiManager.MainCamera = GameObject.FindGameObjectWithTag("MainCamera");

        // Screen adds the prefab to the main ScreenManager's list and returns the new component.
        LoadingScreenManager loading = PlayParts.Screen<LoadingScreenManager>(scene, "LoadingScreen");
        // Set before Fill, so Fill keeps this button and fills only the null fields left.
        loading._TaptoPlay = PlayButton(loading.transform, "1_TapToPlay");
        loading.loadingtunePref = tune;
        Blank.Fill(loading);

        scene.Screens.Add(Host.Prefab("GamePlay"));

        GameObject page = Host.Prefab("Freekick");
        // Listed as a main screen, where OldMenuPages looks it up by name.
        scene.MainScreens.Add(page);
        // A 400-wide bar gets a pixel inset of (-200, -8, 400, 16), centred on its spot.
        LoadingScreen bar = PlayParts.Bar(page.transform, "LoadingBar", 400);
        bar.isLodingBar = true;
        bar.loadingtunePref = tune;
        // The bar's deleteprefab is the very page that holds it.
        bar.deleteprefab = page;
        bar.taptoPlay = Blank.Element<GUITexture>(page.transform, "TaptoPlay");
        // TaptoPlay is an old-style GUIButton, unlike the GUIItemButtons on the other play
        // screens.
        bar.taptoPlay.gameObject.AddComponent<GUIButton>();
        bar.displayTexture = Blank.Element<GUITexture>(page.transform, "displayTexture");
        bar.displayTexture1 = Blank.Element<GUITexture>(page.transform, "displayTexture1");
        // Eleven blank textures per array, for example displayimage0 to displayimage10.
        bar.displayimage = PlayParts.Textures("displayimage", 11);
        bar.displayimage1 = PlayParts.Textures("displayimage1", 11);

        // The label string is split on spaces, one GUIText child per word: TotalXp, Goals and
        // Distance.
        GameObject career = PlayParts.Gameplay("CareerGamePlay", m => m.iscareerGamplay = true, "TotalXp Goals Distance");
        // The XP bar is 200 wide and sits in the career prefab next to its level and XP labels.
        LoadingScreen status = PlayParts.Bar(career.transform, "XpStatusBar", 200);
        status.isstatusbar = true;
        status.level = Blank.Element<GUITexture>(career.transform, "level");
        status.statustoreach = Blank.Element<GUITexture>(career.transform, "statustoreach");
        status.xpto = Blank.Element<GUITexture>(career.transform, "xpto");
        status.xptovalue = Blank.Element<GUIText>(career.transform, "xptovalue");
        // Stored on GameManager, where OldMenuPages adds a Pause button to each of the four
        // gameplay prefabs.
        scene.Game.careerGamePlaypref = career;
        scene.Game.Arcadepenaltyprefab = PlayParts.Gameplay("ArcadePenaltyGamePlay", m => m.ispenaltyGamePlay = true, "LastScore Goals Distance");
        scene.Game.ArcadefreeGamePlaypref = PlayParts.Gameplay("ArcadeFreeKickGamePlay", m => m.isFreekickGamePlay = true, "LastScore Goals Distance");
        scene.Game.PracticeGamePlaypref = PlayParts.Gameplay("CareerPractice", m => m.isPractice = true, "Shots Goals MaxDistance");

        GameOverScreenHandler over = PlayParts.Screen<GameOverScreenHandler>(scene, "GameOver");
        Transform t = over.transform;
        // Each PlayButton call makes its own child, so the two retry fields get separate objects
        // both named 3_ContinueBtn.
        over._HomeBtn = PlayButton(t, "3_MenuBtn").gameObject;
        over.RetryNormal = PlayButton(t, "3_ContinueBtn").gameObject;
        over._RetryBtn = PlayButton(t, "3_ContinueBtn").gameObject;
        PlayButton(t, "3_ShopBtn");
        PlayButton(t, "3_SoccerKitBtn");
        over._PlayButton = PlayButton(t, "_PlayButton").gameObject;
        over._PlayButton.SetActive(false);
        // Fill sets the remaining shown elements, so _newHighScore, _XpGained and _YourScore exist
        // before they are used below.
        Blank.Fill(over);
        over._newHighScore.gameObject.SetActive(false);
        // These two children carry a RectTransform rather than a plain Transform.
        Blank.Child(t, "RewardMobButton").AddComponent<RectTransform>();
        Blank.Child(t, "ButtonPosGameOver").AddComponent<RectTransform>();
        // The old label sets of each game over sit under what ChangeContentForDiffrentGameOver shows for that mode.
        PlayParts.Labels(Blank.Child(over._XpGained.transform, "CareerGameOver"), m => m.isCareerPlayGameOver = true, "Goals BonusHit Accuracy XpGained ReceivedCoins TotalCoins TotalXp RequiredXp");
        // The penalty and free-kick label sets share the _YourScore parent.
        PlayParts.Labels(Blank.Child(over._YourScore.transform, "PenaltyGameOver"), m => m.isArcadePenaltyGameOver = true, "Goals BonusHit Accuracy ReceivedCoins CoinsAvailable Scored");
        PlayParts.Labels(Blank.Child(over._YourScore.transform, "FreeKickGameOver"), m => m.isFreeKickGameOver = true, "Goals BonusHit Accuracy ReceivedCoins CoinsAvailable FreeKickXp");

        GamePauseScreenmanager pause = PlayParts.Screen<GamePauseScreenmanager>(scene, "Pause");
        foreach (string name in new[] { "1_ResumeBtn", "1_RetryBtn", "1_MenuBtn", "Sound_On", "Sound_Off" })
            PlayButton(pause.transform, name);
        // Looked up after the loop above has made them.
        pause.Retry = pause.transform.Find("1_RetryBtn").gameObject;
        pause._Menu = pause.transform.Find("1_MenuBtn").GetComponent<GUITexture>();
        // The pause screen's label manager only gets the pause flag here.
        pause.gameObject.AddComponent<guiTextManager>().isPasue = true;

        // Each popup gets its named _Image array of four or five blank entries, plus its null
        // shown elements.
        Blank.Fill(PlayParts.Screen<GoalPopup>(scene, "Goal"), "_Image:4");
        Blank.Fill(PlayParts.Screen<MissPopup>(scene, "Miss"), "_Image:4");
        Blank.Fill(PlayParts.Screen<ComboGenrationPopUp>(scene, "Combo"), "_Image:5");
        Blank.Fill(PlayParts.Screen<BonusHitScreenManger>(scene, "BonusHit"), "_Image:5");
        Blank.Fill(PlayParts.Screen<LevelUpScreenManager>(scene, "LevelUp"), "_Image:4");
        // ExtraBall has no named array, so Fill fills only its null shown elements.
        Blank.Fill(PlayParts.Screen<ExtraBallScreenManger>(scene, "ExtraBall"));
        // The skip screen gets one button, named Tap.
        PlayButton(PlayParts.Screen<TapToSkip>(scene, "TapToSkip").transform, "Tap");
    }

    static GUITexture PlayButton(Transform parent, string name)
    {
        // Returns the GUITexture under the GUIItemButton, as KitButton does.
        return Blank.Button<GUIItemButton>(parent, name).GetComponent<GUITexture>();
    }

    static class PlayParts
    {
        public static T Screen<T>(Scene scene, string name) where T : Component
        {
            GameObject prefab = Host.Prefab(name);
            scene.Screens.Add(prefab);
            // The prefab is listed before the component is added, and the caller gets the
            // component to wire up.
            return prefab.AddComponent<T>();
        }

        /// <summary>A gameplay prefab (its clone's name is what GuiEventManager's Escape chain looks for) with its HUD labels.</summary>
        public static GameObject Gameplay(string name, Action<guiTextManager> flag, string labels)
        {
            GameObject prefab = Host.Prefab(name);
            Labels(prefab, flag, labels);
            return prefab;
        }

        public static void Labels(GameObject owner, Action<guiTextManager> flag, string labels)
        {
            guiTextManager manager = owner.AddComponent<guiTextManager>();
            // The mode flag is set before the labels are attached.
            flag(manager);
            manager.guiText = Array.ConvertAll(labels.Split(' '), label => Blank.Element<GUIText>(owner.transform, label));
        }

        public static LoadingScreen Bar(Transform parent, string name, float width)
        {
            GUITexture texture = Blank.Element<GUITexture>(parent, name);
            // The width is centred on the object and the height is fixed at 16 pixels.
            texture.pixelInset = new Rect(-width / 2, -8, width, 16);
            LoadingScreen bar = texture.gameObject.AddComponent<LoadingScreen>();
            // The bar keeps the GUITexture it sits on.
            bar.myTexture = texture;
            return bar;
        }

        public static Texture2D[] Textures(string name, int count)
        {
            Texture2D[] textures = new Texture2D[count];
            // Names run from name0 to name plus count minus one; a count of zero gives an empty
            // array.
            for (int i = 0; i < count; i++)
                textures[i] = Blank.Texture(name + i);
            return textures;
        }
    }
}
