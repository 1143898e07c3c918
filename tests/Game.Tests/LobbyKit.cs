// Test helpers for the lobby jobs (L1-L13): the objects of the scene "Main" that the lobby's scripts reach,
// built with blank placeholder art and wired as the scene wires them (public fields, child order).
using System.IO;
using System.Linq;
using UnityEngine;

public abstract class LobbyKitWorld : World
{
    protected GameObject UiRoot, Title, TapStart, Lobby, Shop, Content, Grids, AcGallery, Walls, BabyRoom;
    protected MainMenuManager Menu;
    protected MainButtonManager Buttons;
    protected ServerManager Server;
    protected GameStateManager State;
    protected NewMarketDataManager Market;
    protected GoalContentManager Goals;
    protected InAppPurchaser Iap;
    protected PopUpManager Popups;
    protected MarketObject[] MarketItems;
    protected UILabel ShopGems, Notice;
    protected GameObject CharPanel, Babies;
    protected DailyMissionCtl Daily;
    protected OptionButtonManager Options;
    protected DogCtl Dogs;

    protected LobbyKitWorld()
    {
        On<ServerDataWithLogin>(null, "Login");
        UiRoot = Go("UI Root", null, false);
        Title = FadeIn("Title_Logo", UiRoot);
        TapStart = FadeIn("Tap_Start", UiRoot);
        BuildServices();
        BuildMenu();
        BuildCharTest();
        BuildDailyMissions();
        BuildBabyRoom();
        BuildOptions();
        UiRoot.SetActive(true);
    }

    void BuildServices()
    {
        GameObject s = Go("Services", UiRoot);
        Server = On<ServerManager>(s, "ServerManager");
        Server.ProcessPopupObj = Go("Process", s, false);
        Server.NoticePopupObject = Go("Notice", s, false);
        Notice = Label("Text", Server.NoticePopupObject);
        Server.RestartPopupObject = Go("Restart", s, false);
        Server.pauseObject = Go("Pause", s, false);
        Server.purchaseProcessPopup = On<PurchaseProcessDoingCtl>(s, "PurchaseProcess", false);
        Server.marathonManager = On<MarathonManager>(s, "Marathon");
        Server.marathonManager.marathon = Go("MarathonMode", s, false);
        Server.languageManager = On<LanguageManager>(s, "LanguageManager");
        Server.languageManager.textObjs = new UILabel[0];
        Server.processInitial = On<SimpleLanguageCtl>(s, "ProcessInitial");
        Server.processInitial.labels = new UILabel[0];
        Server.babys = Many("Bubble", s, 12);
        GoogleManager google = On<GoogleManager>(s, "GoogleManager", false);
        Server.googleCtl = google;
        google.userId = Label("UserId", google.gameObject);
        google.alertSave = Go("AlertSave", google.gameObject, false);
        google.alertLoad = Go("AlertLoad", google.gameObject, false);
        google.alertAdmob = Go("AlertAdmob", google.gameObject, false);
        google.alertDataSetting = Go("AlertData", google.gameObject, false);
        google.reviewPopup = Go("Review", google.gameObject, false);
        State = On<GameStateManager>(s, "GameStateManager");
        On<PlayerStateManager>(s, "PlayerStateManager").timeScaleTouch = Go("TimeScaleTouch", s, false);
        On<TestLiveOps>(s, "TestLiveOps");
        On<RewindManager>(s, "RewindManager");
        On<GoogleAdMobManager>(s, "GoogleAdMobManager");
        On<UnityAdManager>(s, "UnityAdManager");
        Goals = On<GoalContentManager>(s, "GoalContentManager");
        Iap = On<InAppPurchaser>(s, "InAppPurchaser");
        Popups = On<PopUpManager>(s, "PopUpManager");
        Popups.target = Popups.transform;
        Popups.popup_Ui = Go("Toast", Go("Prefabs", s, false));
        Popups.popup_Ui.AddComponent<UI2DSprite>();
        UI2DSpriteAnimation toastAnim = Popups.popup_Ui.AddComponent<UI2DSpriteAnimation>();
        toastAnim.frames = Sprites("toast", 6); toastAnim.loop = false; toastAnim.framesPerSecond = 12;
        Label("Text", Popups.popup_Ui);
        Popups.popup_Ui.AddComponent<PopUpUiCtl>();

        Market = On<NewMarketDataManager>(s, "NewMarket");
        string[] pets = { "husky", "retriever", "goldPig", "penguin" };
        Market.newMarketDatas = pets.Select((p, i) => new NewMarketData { itemName = p, price = 100 + 50 * i, spr = Sprite(p),
            korText = "ko " + p, engText = "en " + p, jpnText = "ja " + p, chnSimpleText = "zh-Hans " + p, chnDetailText = "zh-Hant " + p, portuText = "pt " + p, spnText = "es " + p }).ToArray();
        Market.newPurchaseCtl = On<NewPurchaseCtl>(s, "Purchase");
        Market.newPurchaseCtl.purchaseObj = Go("Buy", Market.newPurchaseCtl.gameObject, false);
        Market.newPurchaseCtl.purchaseFailObj = Go("Fail", Market.newPurchaseCtl.gameObject, false);
        Market.newPurchaseCtl.purchaseSuccessObj = Go("Success", Market.newPurchaseCtl.gameObject, false);
        Market.informationObj = Go("SoldOutInfo", s, false);
        Market.purchaseText = Label("PurchaseText", Market.newPurchaseCtl.purchaseObj);
        Market.informationText = Label("InfoText", Market.informationObj);
        Market.jewrlyText = Label("MarketGems", s);
        GameObject shelf = Go("Shelf", s, false);
        MarketItems = pets.Select((p, i) =>
        {
            MarketObject m = On<MarketObject>(shelf, p);
            m.index = i;
            m.priceTag = Label("Price", m.gameObject);
            m.uI2DSprite = m.gameObject.AddComponent<UI2DSprite>();
            m.priceTagObj = m.priceTag.gameObject;
            m.soldOutObj = Go("SoldOut", m.gameObject, false);
            m.onObj = Go("On", m.gameObject, false);
            m.offObj = Go("Off", m.gameObject);
            return m;
        }).ToArray();
        shelf.SetActive(true);
    }

    void BuildMenu()
    {
        Lobby = Go("Lobby", UiRoot);
        GameObject manager = Go("Manager", Lobby);
        GameObject gauge = Go("RewardGauge", Lobby, false);
        Go("Slider", Go("Bar", gauge)).AddComponent<UISlider>();
        GameObject freeReward = Go("FreeRewardPopup", Lobby, false);
        AcGallery = Go("AcGallery", Lobby, false);
        Shop = Go("Shop", Lobby, false);
        Go("Slot5", Lobby); Go("Slot6", Lobby);
        GameObject curtain = Go("Curtain", Lobby, false);
        curtain.AddComponent<UI2DSprite>();
        UI2DSpriteAnimation curtainAnim = curtain.AddComponent<UI2DSpriteAnimation>();
        curtainAnim.frames = Sprites("curtain", 8); curtainAnim.loop = false;
        GameObject room = Go("Room", Lobby);
        Walls = Go("C", Go("B", Go("LobbyRoom", room)));
        for (int i = 0; i < 11; i++) Go("Wall" + i, Walls, i == 0);
        BabyRoom = Go("BabyRoom", Lobby, false);

        Menu = manager.AddComponent<MainMenuManager>();
        Buttons = manager.AddComponent<MainButtonManager>();
        Menu.lobyAdvertisement = Go("LobyAd", Lobby, false);
        Menu.uiPause = Go("PauseButton", UiRoot);
        Menu.uiPause.AddComponent<UI2DSprite>().enabled = false;
        Menu.uiPause.AddComponent<BoxCollider>().enabled = false;
        Menu.policePopupManager = On<PolicePopupManager>(manager, "PolicePopup");
        Menu.rewardIcon = Go("RewardIcon", manager).AddComponent<UI2DSprite>();
        Menu.rewardNumberTextSprite = Go("RewardNumber", manager).AddComponent<UI2DSprite>();
        Menu.freeRewardLabel = Label("FreeRewardLabel", manager);
        Menu.rewardSlider = Go("RewardSlider", manager).AddComponent<UISlider>();
        Menu.gaugeBarBackground = Go("GaugeBack", manager, false);
        Menu.freeRewardText = Go("FreeRewardText", manager);
        Menu.rewardTimeText = Label("RewardTime", manager);
        Menu.uILabelShareReward = Label("ShareReward", manager);
        Menu.movie_button_spr = Sprites("movieButton", 3);
        Menu.text_Num = Sprites("num", 9);
        Menu.movie_list_on = Many("MovieOn", freeReward, 9);
        Menu.movie_list_off = Many("MovieOff", freeReward, 9, false);

        // Achievements: each entry has 0 title, 1 done look, 2 info (its label [2] the value), 3 progress (0 fill, 1 done, 2 "n/end").
        GameObject gallery = Go("Gallery", AcGallery);
        GameObject achievements = Go("Achievements", AcGallery, false);
        Go("Bar", AcGallery).AddComponent<UIScrollBar>();
        Menu.list_obj = Enumerable.Range(0, 48).Select(i =>
        {
            GameObject a = Go("Ac" + i, achievements);
            Label("Title", a); Go("Done", a, false); Label("Value", Label("Info", a).gameObject);
            GameObject progress = Go("Progress", a);
            Go("Fill", progress).AddComponent<UI2DSprite>();
            Go("Clear", progress, false);
            Label("Count", progress, "0/" + (i % 5 + 1));
            return a;
        }).ToArray();
        achievements.AddComponent<AchievementLanguageCtl>().textObj = Menu.list_obj;
        Menu.icon = Go("Icons", Lobby);
        Many("Icon", Menu.icon, 48, false);

        // Gallery: 53 photos (child 0 shows the unlocked picture); child 3 holds the caption popup and the films.
        GameObject photos = Go("Photos", gallery);
        Menu.list_Ga_Obj = Enumerable.Range(0, 53).Select(i =>
        {
            GameObject p = Go("Photo" + i, photos);
            p.AddComponent<UI2DSprite>();
            p.AddComponent<UIButton>().enabled = false;
            Go("Picture", p).AddComponent<UI2DSprite>();
            return p;
        }).ToArray();
        Go("G1", gallery); Go("G2", gallery);
        GameObject viewer = Go("Viewer", gallery);
        GameObject caption = Go("Caption", viewer, false);
        Go("C0", caption); Go("C1", caption); Label("Text", caption);
        GameObject films = Go("Films", viewer);
        films.AddComponent<UI2DSprite>().enabled = false;
        for (int i = 0; i < 53; i++)
        {
            GameObject f = Go("Film" + i, films, false);
            f.AddComponent<UI2DSprite>();
            f.AddComponent<UI2DSpriteAnimation>().frames = Sprites("film" + i, 10);
        }
        Menu.spr_Gallary = Sprites("gallery", 50);
        gallery.AddComponent<GallaryLanguageCtl>();
        Menu.ga_str_text = new string[53];

        BuildShop();

        Menu.text01_list = new string[5];
        Menu.text02_list = new string[25];
        Menu.char_list_score = Enumerable.Range(0, 25).Select(i => string.Join(",", Enumerable.Range(0, 5).Select(k => k == i % 5 ? "2" : "0"))).ToArray();
        Menu.result_bg = Sprites("result", 5);
        Menu.result_text = new string[5];
        Menu.spr = Sprites("share", 2);
        Menu.babyRoom_bg = Go("BabyRoomBg", BabyRoom);
        Menu.babyRoom_bg.AddComponent<UI2DSprite>();
        Menu.babyRoom_spr = Sprites("babyRoom", 6);
        Menu.babyRoom_Obj = Many("Toy", BabyRoom, 4, false);

        Buttons.lobyUI = Go("LobyUI", Lobby, false);
        Buttons.uiStartButton = Go("StartButton", Lobby);
        Buttons.penguinObj = Go("Penguin", Lobby, false);
        Buttons.blackShareBlind = Go("Blind", Lobby, false);
        Buttons.languageObjet = Go("Languages", Lobby, false);
        Buttons.promotionIcon = Go("Promotion", Lobby);
        Buttons.startDoneObj = new GameObject[0];
        Buttons.gold_title = On<Title_Ctl>(Lobby, "GoldTitle");
        Go("Crown", Buttons.gold_title.gameObject, false);
        Buttons.gallaryTarget = Go("GalleryButton", Lobby).AddComponent<UI2DSprite>();
        Buttons.iconSpr = Sprite("iconSpr"); Buttons.homeSpr = Sprite("homeSpr");
        Buttons.fireIconObj = Many("FireIcon", Lobby, 2, false);
        Buttons.successSpr = Sprites("fireSuccess", 3);
        Buttons.firearchievement = Enumerable.Range(0, 2).Select(i =>
        {
            ArchievementCtl c = On<ArchievementCtl>(achievements, "FireAc" + i);
            c.successobj = Go("Success", c.gameObject, false);
            c.successFillObj = Go("SuccessFill", c.gameObject, false);
            c.failObj = Go("Fail", c.gameObject);
            c.archievementImg = Go("Fill", c.gameObject).AddComponent<UI2DSprite>();
            c.archievementText = Label("Count", c.gameObject);
            return c;
        }).ToArray();
        Buttons.ShareMenuOffCtl = On<ShareMenuOffCtl>(Lobby, "ShareMenu");
        Buttons.ShareMenuOffCtl.target = Go("ShareBadge", Buttons.ShareMenuOffCtl.gameObject);
    }

    // Shop (Lobby child 4): 0 content: 0 grids (All, Character, Job, Place, Etc), 1, 2 buy popup (0 ask, 1 too few gems, 2 bought),
    // 3 tabs, 4 gem label, 5 gem packs, 6 pack popup, 7, 8 worn-item popup; 1; 2 scroll bar; 3 coupon input; 4; 5 coupon popup.
    void BuildShop()
    {
        Content = Go("Content", Shop);
        Go("S1", Shop); Go("Bar", Shop).AddComponent<UIScrollBar>();
        Go("CouponInput", Shop, false).AddComponent<UIInput>(); Go("S4", Shop); Go("CouponPopup", Shop, false);
        Grids = Go("Grids", Content);
        Go("C1", Content);
        GameObject buy = Go("BuyPopup", Content, false);
        GameObject ask = Go("Ask", buy); Go("A0", ask); Go("A1", ask); Label("Text", ask);
        ShopLanguageUI texts = Shop.AddComponent<ShopLanguageUI>();
        texts.shopPurchaseFail = Label("Text", Go("TooFew", buy, false));
        texts.shopPurchased = Label("Text", Go("Bought", buy, false));
        texts.extraLabel = Label("Extra", Shop);
        GameObject tabs = Go("Tabs", Content);
        foreach (string t in new[] { "All", "Character", "Job", "Place", "Etc" })
        {
            GameObject tab = Go(t, tabs);
            Go("On", tab, false); Go("Off", tab);
        }
        ShopGems = Label("Gems", Go("GemBox", Content));
        GameObject packs = Go("Packs", Content, false);
        Go("PackPopup", Content, false);
        Go("C7", Content);
        GameObject worn = Go("WornPopup", Content, false);
        Label("Text", Go("Box", worn));

        Menu.spr_list = Sprites("shopItem", 58);
        Menu.spr_list[46].name = "spr_itemPuppy_0";
        Menu.num_list = Enumerable.Range(0, 58).Select(i => 10 + i).ToArray();
        Menu.shop_text_list = new string[58];
        Menu.buy_State_1 = new bool[89];
        Menu.buy_State_2 = new bool[59];
        int[][] ranges = { Enumerable.Range(0, 58).ToArray(), Enumerable.Range(1, 13).ToArray(), Enumerable.Range(14, 19).ToArray(),
            Enumerable.Range(33, 10).ToArray(), Enumerable.Range(43, 15).ToArray() };
        string[] names = { "All", "Character", "Job", "Place", "Etc" };
        GameObject[] grids = names.Select((n, g) =>
        {
            GameObject grid = Go(n, Grids, g == 0);
            foreach (int k in ranges[g])
            {
                GameObject item = Go("Item" + k, grid);
                item.AddComponent<UIButton>();
                Go("Icon", item).AddComponent<UI2DSprite>().sprite2D = Menu.spr_list[k];
                Label("Price", Go("PriceTag", item));
                GameObject owned = Go("Owned", item, false);
                Go("O0", owned); Go("On", owned, false); Go("Off", owned);
                ShopItem si = item.AddComponent<ShopItem>();
                si.List_no = item.transform.GetChild(0).gameObject;
            }
            return grid;
        }).ToArray();
        Buttons.allGrid = grids[0]; Buttons.charGrid = grids[1]; Buttons.jobGrid = grids[2]; Buttons.placeGrid = grids[3]; Buttons.etcGrid = grids[4];
        Buttons.shopGrid = Grids;
        Buttons.scrollbar = Shop.transform.GetChild(2).GetComponent<UIScrollBar>();
        Buttons.shop_obj_list = new GameObject[0];
        Iap.j_text = ShopGems.gameObject;
    }

    // Personality test: 0 start page (1/4/0 gem label), 1 questions (2: 0 question, 1-5 answers), 2 result (sprite, 0 label).
    void BuildCharTest()
    {
        CharPanel = Go("CharTest", Lobby, false);
        GameObject start = Go("Start", CharPanel);
        Go("S0", start);
        GameObject info = Go("Info", start);
        Many("I", info, 4);
        Label("Gems", Go("GemBox", info));
        GameObject questions = Go("Questions", CharPanel, false);
        Go("Q0", questions); Go("Q1", questions);
        GameObject list = Go("List", questions);
        Label("Question", list);
        for (int i = 0; i < 5; i++) Label("Answer" + i, list);
        GameObject result = Go("Result", CharPanel, false);
        result.AddComponent<UI2DSprite>();
        Label("Text", result);
        CharPanel.AddComponent<CharTestLanguageUI>().charTextLabel = new[] { Label("Title", start), Label("Hint", start) };
    }

    // Daily missions: 15 slots, each a DailyItem with its icon and label below it, on a board beside the window
    // (OpenDailyWindow looks the slots up before it shows the window, so they are active). The scene holds 15 mission
    // states, the first mission open (as VELDEZADataClass.ValuesSetting fills them for a save without them).
    void BuildDailyMissions()
    {
        Daily = On<DailyMissionCtl>(Lobby, "DailyMission");
        Daily.window = Go("Window", Daily.gameObject, false);
        Daily.itemsParent = Go("Slots", Daily.gameObject);
        for (int i = 0; i < 15; i++)
        {
            GameObject slot = Go("Slot" + i, Daily.itemsParent);
            slot.AddComponent<DailyItem>();
            Go("Icon", slot).AddComponent<UI2DSprite>();
            Label("Text", slot);
        }
        Daily.emptySprite = Sprite("empty"); Daily.isProcessSprite = Sprite("process"); Daily.isDoneSprite = Sprite("done");
        Goals.dailyMissionClearTime = Enumerable.Repeat("", 15).ToArray();
        Goals.dailyMissionisAble = new bool[15];
        Goals.dailyMissionisAble[0] = true;
    }

    // Baby room (Lobby child 9): three babies walking (each with eight reactions) under BabyDepth, and the pets.
    void BuildBabyRoom()
    {
        Babies = Go("Babies", BabyRoom, false);
        for (int b = 0; b < 3; b++)
        {
            GameObject baby = Go("Baby" + b, Babies);
            baby.AddComponent<UI2DSprite>();
            baby.AddComponent<BoxCollider>();
            TweenPosition walk = baby.AddComponent<TweenPosition>();
            for (int r = 0; r < 8; r++)
            {
                GameObject reaction = Go("Reaction" + r, baby, false);
                reaction.AddComponent<UI2DSprite>();
                UI2DSpriteAnimation anim = reaction.AddComponent<UI2DSpriteAnimation>();
                anim.frames = Sprites("reaction" + r, 6); anim.loop = false; anim.framesPerSecond = 6;
                reaction.AddComponent<Click_Animation>().check = r;
            }
            BabyAi ai = baby.AddComponent<BabyAi>();
            walk.onFinished.Add(new EventDelegate(ai, "ResetPos"));
            Wire(baby, ai, "Click_Baby");
        }
        BabyDepth depth = Babies.AddComponent<BabyDepth>();
        depth.babyobj = new GameObject[3];
        depth.etcs = new GameObject[0];
        Babies.SetActive(true);
        Dogs = On<DogCtl>(BabyRoom, "Dogs");
        Dogs.husky = Go("Husky", Dogs.gameObject); Dogs.retriever = Go("Retriever", Dogs.gameObject); Dogs.goldPig = Go("GoldPig", Dogs.gameObject);
    }

    // Options: the pause button of the lobby with the option panel's sliders, check boxes and links.
    void BuildOptions()
    {
        On<MapObject>(UiRoot, "Map");
        On<Onestore_IapUi>(UiRoot, "Onestore");
        GameObject o = Menu.uiPause;
        o.AddComponent<UIButton>();
        Options = o.AddComponent<OptionButtonManager>();
        Options.musicSlider = Go("Music", o).AddComponent<UISlider>();
        Options.soundSlider = Go("Sound", o).AddComponent<UISlider>();
        Options.vibrateSpr = Go("VibrateCheck", o, false);
        Options.checkingBox = Go("MuteCheck", o, false);
        Options.slideMenu = Go("SlideMenu", o);
        Options.gameDoingPauseUI = Go("RunPause", o, false);
        Options.black = Go("Black", o, false);
        Options.b = Go("B", o, false);
        Options.exitPanel = Go("ExitPanel", o, false);
        Options.objs = new GameObject[0];
        Options.uILabel = Label("UserId", o);
        Options.faceLink = Go("FaceLink", o).AddComponent<UI2DSprite>();
        Options.naverLink = Go("NaverLink", o).AddComponent<UI2DSprite>();
        Options.gameDoingPauseImage = Sprite("pause");
    }

    /// <summary>Runs the start of the lobby until the data is set up (the process popup is off).</summary>
    protected void Ready()
    {
        Check(EngineHost.RunUntil(() => EngineHost.Frame > 2 && !Server.ProcessPopupObj.activeSelf, 120), "the lobby's data never got ready:\n" + string.Join("\n", EngineHost.Log));
        EngineHost.Step();
    }

    /// <summary>A tap on the title, as the player does to enter the lobby.</summary>
    protected void EnterLobby()
    {
        EngineHost.Tap();
        EngineHost.Step(2);
    }

    /// <summary>The lobby's shop button (Market_Button with the shop and its first two tabs).</summary>
    protected void OpenShop()
    {
        Transform tabs = Content.transform.GetChild(3);
        Press(Button("ShopButton", Buttons, "Market_Button", Shop, tabs.GetChild(0).gameObject, tabs.GetChild(1).gameObject));
    }

    /// <summary>Item k of the shop's "All" grid.</summary>
    protected GameObject Item(int k) => Grids.transform.GetChild(0).GetChild(k).gameObject;

    /// <summary>The save that EVNENIADataManager wrote (veldeza_infor.gd), read back as the game reads it.</summary>
    protected VELDEZADataClass Saved()
    {
        using (FileStream f = File.OpenRead(Path.Combine(DataFolder, "veldeza_infor.gd")))
            return JsonUtility.FromJson<VELDEZADataClass>((string)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(f));
    }



    static void Check(bool ok, string why) { if (!ok) throw new Xunit.Sdk.XunitException(why); }

    // ---- builders ----
    protected static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    protected static T On<T>(GameObject parent, string name, bool active = true) where T : Component => Go(name, parent, active).AddComponent<T>();

    static GameObject FadeIn(string name, GameObject parent)
    {
        GameObject go = Go(name, parent);
        go.AddComponent<UI2DSprite>();
        TweenAlpha t = go.AddComponent<TweenAlpha>();
        t.from = 0f; t.to = 1f; t.tweenFactor = 1f; t.enabled = false;
        return go;
    }

    protected static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel l = Go(name, parent).AddComponent<UILabel>();
        l.text = text;
        return l;
    }

    protected static GameObject[] Many(string prefix, GameObject parent, int n, bool active = true) =>
        Enumerable.Range(0, n).Select(i => Go(prefix + i, parent, active)).ToArray();

    protected static Sprite Sprite(string name) => new Sprite { name = name };
    protected static Sprite[] Sprites(string prefix, int n) => Enumerable.Range(0, n).Select(i => Sprite(prefix + "_" + i)).ToArray();

    /// <summary>A button whose UIButton.onClick calls method on target with args, as the scene wires it.</summary>
    protected static GameObject Button(string name, MonoBehaviour target, string method, params object[] args) =>
        Wire(Go(name, target.gameObject), target, method, args);

    protected static GameObject Wire(GameObject go, MonoBehaviour target, string method, params object[] args)
    {
        UIButton b = go.GetComponent<UIButton>() ?? go.AddComponent<UIButton>();
        EventDelegate d = new EventDelegate(target, method);
        for (int i = 0; i < args.Length; i++) d.parameters[i].value = args[i];
        b.onClick.Add(d);
        return go;
    }

    /// <summary>Clicks the object and runs a frame, as a tap on the button does.</summary>
    protected static void Press(GameObject button, int frames = 1)
    {
        EngineHost.Click(button);
        EngineHost.Step(frames);
    }
}
