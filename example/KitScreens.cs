// The two soccer kits: the "MysoccerKit" screen (MySoccerKitScreenManager) and the older
// "MySoccerKit" page (MySoccerKit with a Tap on each of its arrows).
using UnityEngine;

public static partial class GameScenes
{
    static partial void KitScreens(Scene scene)
    {
        // The screen goes into the main screen list and the page into Pages under "MySoccerKit",
        // where OldMenuPages fetches it; the two prefab names differ only in case.
        scene.Screens.Add(KitScreen());
        scene.Pages["MySoccerKit"] = KitPage();
    }

    static GameObject KitScreen()
    {
        GameObject screen = Host.Prefab("MysoccerKit");
        MySoccerKitScreenManager kit = screen.AddComponent<MySoccerKitScreenManager>();
        kit.NormalPlay = Blank.Child(screen.transform, "NormalPlay");
        kit.MsportPlay = Blank.Child(screen.transform, "MsportPlay");
        kit.HideCoinValues = Blank.Child(screen.transform, "HideCoinValues");
        // The coin count and its icon sit under HideCoinValues, so hiding that one object hides
        // both.
        kit._TotalCoin = Blank.Element<GUIText>(kit.HideCoinValues.transform, "_TotalCoin");
        Blank.Shown(kit.HideCoinValues.transform, "Coin");
        // The play buttons sit under NormalPlay and MsportPlay, one per mode.
        KitButton(kit.NormalPlay, "PlayButton");
        KitButton(kit.MsportPlay, "MSportsPlay");
        KitButton(screen, "1_BackBtn");
        KitButton(screen, "CoinShop");
        kit._PrevBallBtn = KitButton(screen, "2_PrevBallBtn");
        kit._NextBallBtn = KitButton(screen, "2_NextBallBtn");
        kit._BallTextureLock = KitButton(screen, "2_BallLock");
        kit._PrevAvatarBtn = KitButton(screen, "3_PrevAvatarsBtn");
        kit._NaxtAvatarBtn = KitButton(screen, "3_NextAvatarsBtn");
        kit._AvatarTextureLock = KitButton(screen, "3_AvatarsLock");
        kit._PrevStadiumBtn = KitButton(screen, "4_PrevStadiumBtn");
        kit._NextStadiumBtn = KitButton(screen, "4_NextStadiumBtn");
        kit._PrevOpponentBtn = KitButton(screen, "5_PrevOpponentsBtn");
        kit._NextOpponentBtn = KitButton(screen, "5_NextOpponentsBtn");
        kit._OpponentTextureLock = KitButton(screen, "5_OpponentsLock");
        // Runs after the buttons are set, so those non-null fields stay as they are; the
        // still-null texture displays are filled as shown elements, and each named array gets
        // blank textures, for example _ball0 to _ball3.
        Blank.Fill(kit, "_ball:4", "_Avatar:7", "_Stadium:4", "_opponent:4");
        // Each display starts on the first entry of its array.
        kit._BallTexture.texture = kit._ball[0];
        kit._AvatarTexture.texture = kit._Avatar[0];
        kit._StadiumTexture.texture = kit._Stadium[0];
        kit._OpponentTexture.texture = kit._opponent[0];
        return screen;
    }

    static GUITexture KitButton(GameObject parent, string name)
    {
        // The GUIItemButton sits on a GUITexture showing the name, and the caller keeps the
        // texture.
        return Blank.Button<GUIItemButton>(parent.transform, name).GetComponent<GUITexture>();
    }

    /// <summary>The older kit page, a prefab the old menu's buttons instantiate.</summary>
    static GameObject KitPage()
    {
        GameObject page = Host.Prefab("MySoccerKit");
        page.tag = "leftAlign";
        MySoccerKit kit = page.AddComponent<MySoccerKit>();
        // Avatars get four entries here, where wallpapers get seven.
        Blank.Fill(kit, "balls:4", "wallpapers:7", "stadiums:4", "opponents:4", "avatars:4");
        kit.ball = KitItem(page, "BallItem", kit.balls);
        kit.wall = KitItem(page, "WallItem", kit.wallpapers);
        kit.stadium = KitItem(page, "StadiumItem", kit.stadiums);
        kit.opponent = KitItem(page, "OpponentItem", kit.opponents);
        // Only the avatar display has no lock overlay.
        kit.avatar = KitItem(page, "AvatarItem", kit.avatars, false);
        string[] taps = { "LeftArrow", "RightArrow", "LeftB", "rightB", "LeftS", "rightS", "LeftW", "rightW", "LeftO", "RightO", "RandomisePos", "Facebook", "GameCenter", "twiter", "Achievement", "RemoveAds" };
        // Each arrow and extra gets a Tap component on a shown element of its name.
        foreach (string name in taps)
            Blank.Button<Tap>(page.transform, name);
        return page;
    }

    /// <summary>A group's display: its item shown, with the lock overlay as child 0.</summary>
    static GUITexture[] KitItem(GameObject page, string name, Texture2D[] items, bool locks = true)
    {
        GUITexture item = Blank.Element<GUITexture>(page.transform, name);
        // Shows the first item, for example balls0 for the ball group.
        item.texture = items[0];
        // The lock is the first child made under the item, hence child 0.
        if (locks)
            Blank.Element<GUITexture>(item.transform, "Lock").texture = Blank.Texture("lock");
        // The caller's field takes an array, here holding one display.
        return new[] { item };
    }
}
