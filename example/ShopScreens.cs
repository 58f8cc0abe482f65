// The shop: the "ShopScreen" prefab (ShopScreenManager with its tabs, purchase and free-video
// buttons and the twelve video counters), the four carousel sub-screens "Ball", "Opponent",
// "Avatar" and "Coins", and the designer's shop data on GuiEventManager (costs, lock flags).
using UnityEngine;

public static partial class GameScenes
{
    static partial void ShopScreens(Scene scene)
    {
        // The cost arrays and lock-flag arrays below share indexing per item kind, so index i in
        // costofBalls belongs with index i in lockBallTextureflag.
        GuiEventManager gui = scene.Gui;
        gui.costofBalls = new[] { 500, 1500, 2500 };
        gui.costofOpponent = new[] { 500, 1500, 2500 };
        gui.costofAvatar = new[] { 500, 1000, 1500, 2000, 2500, 3000 };
        gui.costOfStadium = new[] { 1000, 2000, 3000 };
        gui.costofWalls = new[] { 1000, 2000, 3000 };
        gui.CoinsValue = new[] { 1000, 2000, 3000, 4000, 5000, 6000 };
        // Each new bool array starts with every entry false. The coin flags have four entries, one
        // per item of the Coins carousel, not one per CoinsValue entry.
        gui.lockBallTextureflag = new bool[3];
        gui.lockOpponentTextureflag = new bool[3];
        gui.lockAvatarTextureflag = new bool[6];
        gui.lockStadiumTextureflag = new bool[3];
        gui.lockWallTextureflag = new bool[3];
        gui.lockCoinTextureFlag = new bool[4];
        Blank.Fill(gui, "mysoccerKitBall:4");
        // The scene's game controller must carry a VideoAddsScript, or GetComponent returns null
        // and this assignment throws.
        scene.GameController.GetComponent<VideoAddsScript>().guiEventManager = gui;

        GameObject shop = Host.Prefab("ShopScreen");
        ShopScreenManager manager = shop.AddComponent<ShopScreenManager>();
        // Tab buttons pass true, so their normal look is looked up as name + "_normal" (for
        // example "2_BallBtn_normal"); the other buttons use the bare name.
        manager._BallBtn = ShopButton(shop, "2_BallBtn", true);
        manager._OpponentsBtn = ShopButton(shop, "2_OpponentsBtn", true);
        manager._AvatarsBtn = ShopButton(shop, "2_AvatarsBtn", true);
        manager._MoreCoinsBtn = ShopButton(shop, "3_MoreCoinsBtn", true);
        manager._BuyBtn = ShopButton(shop, "2_BuyBtn");
        // PurchaseButton and the free-video fields hold GameObjects, so only the GameObject of the
        // returned GUITexture is kept.
        manager.PurchaseButton = ShopButton(shop, "2_BuyCoins").gameObject;
        // ShopButton is called three times with the name "FreeVideo", once for each of these
        // fields.
        manager.FreeVide = ShopButton(shop, "FreeVideo").gameObject;
        manager.FreeVide2 = ShopButton(shop, "FreeVideo").gameObject;
        manager.FreeVide3 = ShopButton(shop, "FreeVideo").gameObject;
        manager.FreeVideo1 = ShopButton(shop, "FreeVideo1").gameObject;
        manager.FreeVideo2 = ShopButton(shop, "FreeVideo2").gameObject;
        // FreeVideo1 and FreeVideo2 begin hidden, and they stay hidden until some code calls
        // SetActive(true) on them.
        manager.FreeVideo1.SetActive(false);
        manager.FreeVideo2.SetActive(false);
        // No manager field keeps these buttons. Their taps still reach the screen's
        // OnSelectedEvent, which tells items apart by name.
        foreach (string name in new[] { "1_BackBtn", "4_SoccerkitBtn", "CoinShop" })
            ShopButton(shop, name);
        GUITexture panel = Blank.Element<GUITexture>(shop.transform, "CoinShopPanel");
        panel.texture = Blank.Texture(panel.name);
        manager.CoinShop = panel.gameObject;
        // The first suffix is empty, so the labels are CountNumber, CountNumber1 … CountNumber11,
        // while the object fields are ball1Counter … ball12Counter. For example, i = 0 sets
        // CountNumber and ball1Counter, and i = 11 sets CountNumber11 and ball12Counter. The
        // fields are found by reflection, so renaming one makes GetField return null and SetValue
        // throw at run time, not at compile time.
        string[] counters = { "", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" };
        for (int i = 0; i < counters.Length; i++)
        {
            GUIText label = Blank.Element<GUIText>(shop.transform, "CountNumber" + counters[i]);
            typeof(ShopScreenManager).GetField("CountNumber" + counters[i]).SetValue(manager, label);
            typeof(ShopScreenManager).GetField("ball" + (i + 1) + "Counter").SetValue(manager, label.gameObject);
        }
        Blank.Fill(manager);
        scene.Screens.Add(shop);

        // The holder names differ from the screen names for three carousels. Only the Coins
        // carousel's scrollTouch is flagged isCoin.
        Carousel<BallSelectionManger>(scene, "Ball", "Ball", 4);
        Carousel<OpponentSelectionManger>(scene, "Opponent", "Opponents", 4);
        Carousel<AvatarSelectionManger>(scene, "Avatar", "Avatars", 7);
        Carousel<MoreCoinsSelectionManger>(scene, "Coins", "CoinPacks", 4).isCoin = true;
    }

    /// <summary>
    /// With tab left false, the normal texture uses the bare name. The selected texture is always
    /// name + "_selected".
    /// </summary>
    static GUITexture ShopButton(GameObject screen, string name, bool tab = false)
    {
        GUITexture texture = Blank.Element<GUITexture>(screen.transform, name);
        GUIItemButton button = texture.gameObject.AddComponent<GUIItemButton>();
        // The chained assignment gives the GUITexture and _texNormalState the same texture, so the
        // button starts in its normal look.
        texture.texture = button._texNormalState = Blank.Texture(name + (tab ? "_normal" : ""));
        button._texSelectedState = Blank.Texture(name + "_selected");
        return texture;
    }

    /// <summary>A selection sub-screen: a scrollTouch carousel whose first item sits at the centre (ScalPos),
    /// the others one slot apart to its right, each item with its lock overlay as child 0.</summary>
    static scrollTouch Carousel<T>(Scene scene, string name, string holderName, int count) where T : GUIItemsManager
    {
        GameObject screen = Host.Prefab(name);
        Blank.Fill(screen.AddComponent<T>());
        GameObject holder = Blank.Child(screen.transform, holderName);
        // The holder sits at local zero, so each item's local x below is measured from the
        // screen's own origin.
        holder.transform.localPosition = Vector3.zero;
        scrollTouch scroll = holder.AddComponent<scrollTouch>();
        // The carousel starts disabled, and some other code must enable it.
        scroll.enabled = false;
        scroll.ScalPos = new Vector3(0.55f, 0.5f, 0);
        // All three arrays have one slot per item, and index i in each refers to the same item.
        scroll.guiTexture = new GUITexture[count];
        scroll.elimentXpos = new float[count];
        scroll.descriptionImage = new Texture2D[count];
        for (int i = 0; i < count; i++)
        {
            GUITexture item = scroll.guiTexture[i] = Blank.Element<GUITexture>(holder.transform, name + i);
            // Item x is 0.55 + 0.15 × i. Item 0 sits at 0.55, matching ScalPos.x; item 3 sits at
            // 1.0; the seventh avatar (i = 6) sits at 1.45.
            item.transform.localPosition = new Vector3(0.55f + 0.15f * i, 0.5f, 0);
            item.texture = Blank.Texture(name + i);
            GUITexture overlay = Blank.Element<GUITexture>(item.transform, "Lock");
            overlay.transform.localPosition = Vector3.zero;
            overlay.texture = Blank.Texture("Lock");
            // Description textures are named with "Info" between the screen name and the index,
            // for example "BallInfo0".
            scroll.descriptionImage[i] = Blank.Texture(name + "Info" + i);
        }
        Blank.Fill(scroll);
        scene.SubScreens.Add(screen);
        return scroll;
    }
}
