// The Main scene's lobby, built as the scene wires it (public fields, child order; blank placeholder art): the sign-in
// object kept from scene 0, the title, the lobby's managers and services, its panels and the rewind's screens. Its first
// frame runs MainMenuManager.Start → ServerManager.InitSetting (S2). RunWorld adds the run's objects.
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;
using static Kit;

public abstract class LobbyWorld : World
{
    protected const string PlayerId = "local-player", DeviceId = "device-local-0001";
    protected GameObject UiRoot, Prefabs, MapObj, Title, TapStart, Lobby, LobbyUI, Shop, Content, Grids, GemTab, AcGallery, Walls, BabyRoom, CharPanel, Babies, SharePanel;
    protected MainMenuManager Menu;
    protected MainButtonManager Buttons;
    protected ServerManager Server;
    protected GoogleManager Google;
    protected GameStateManager Game;
    protected PlayerStateManager Life;
    protected NewMarketDataManager Market;
    protected MarketObject[] MarketItems;
    protected GoalContentManager Goals;
    protected InAppPurchaser Iap;
    protected PopUpManager Popups;
    protected DailyMissionCtl Daily;
    protected OptionButtonManager Options;
    protected PauseLanguageUI PauseTexts;
    protected SingleTextManager SingleText;
    protected DogCtl Dogs;
    protected RewindManager Rewind;
    protected GoogleAdMobManager AdMob;
    protected LobyAdCtl LobbyAd;
    protected GDPRCtl Gdpr;
    protected UILabel Gems, Notice;            // Gems: the shop's gem label, InAppPurchaser.j_text

    protected bool ready;
    protected string SavePath => Path.Combine(DataFolder, "veldeza_infor.gd");
    protected string ServerFolder => Path.Combine(DataFolder, "server");

    protected LobbyWorld()
    {
        EngineHost.RegisterScene(2, "Main", () => { });
        PlayerStateManager.playerCharacterType = 0;   // a static of the app: a fresh start has the basic personality
        Build();
    }

    public override void Dispose()
    {
        UnityEngine.Purchasing.UnityPurchasing.PaymentHandler = null;
        base.Dispose();
    }

    /// <summary>The app closed and started again on the same data folder.</summary>
    protected void Relaunch()
    {
        EngineHost.Reset(DataFolder);
        EngineHost.Quiet = true;
        EngineHost.RegisterScene(2, "Main", () => { });
        Build();
    }

    /// <summary>The first frame: the sign-in (refused when signIn is false) and the lobby's data init begin.</summary>
    protected void StartUp(bool signIn = true)
    {
        if (!signIn) EngineHost.Settings["PlayGames.SignIn"] = "fail";
        EngineHost.Step();
        EngineHost.Settings.Remove("PlayGames.SignIn");
    }

    /// <summary>Runs the start until the lobby's data is set up (the process popup is off).</summary>
    protected void Ready(bool signIn = true)
    {
        ready = true;
        StartUp(signIn);
        Assert.True(EngineHost.RunUntil(() => EngineHost.Frame > 2 && !Server.ProcessPopupObj.activeSelf, 120), "the lobby's data never got ready:\n" + Errors());
        EngineHost.Step();
    }

    /// <summary>A tap on the title, as the player does to enter the lobby (MainMenuManager.Update → MainMenuCall).</summary>
    protected void EnterLobby(int frames = 3)
    {
        EngineHost.Tap();
        EngineHost.Step(frames);
    }

    /// <summary>The lobby's shop button (Market_Button with the shop and its first two tabs).</summary>
    protected void OpenShop()
    {
        Transform tabs = Content.transform.GetChild(3);
        Press(Button(Buttons, "Market_Button", Shop, tabs.GetChild(0).gameObject, tabs.GetChild(1).gameObject));
    }

    /// <summary>Item k of the shop's "All" grid.</summary>
    protected GameObject Item(int k) => Grids.transform.GetChild(0).GetChild(k).gameObject;

    /// <summary>The save that EVNENIADataManager wrote (veldeza_infor.gd), read back as the game reads it.</summary>
    protected VELDEZADataClass Saved()
    {
        Assert.True(File.Exists(SavePath), "nothing saved at " + SavePath);
        using FileStream f = File.OpenRead(SavePath);
        return JsonUtility.FromJson<VELDEZADataClass>((string)new BinaryFormatter().Deserialize(f));
    }

    /// <summary>The server's backup of that user, or null.</summary>
    protected JsonNode Backup(string uid)
    {
        string path = Path.Combine(ServerFolder, "users", uid + ".json");
        return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) : null;
    }

    protected void ServerFile(string name, string json)
    {
        Directory.CreateDirectory(ServerFolder);
        File.WriteAllText(Path.Combine(ServerFolder, name), json);
    }

    /// <summary>A save slot as the game writes one: BinaryFormatter of a single string.</summary>
    protected void WriteSlot(string file, string text)
    {
        using FileStream f = File.Create(Path.Combine(DataFolder, file));
        new BinaryFormatter().Serialize(f, text);
    }

    void Build()
    {
        Prefabs = Go("Prefabs", null, false);                         // templates, as prefabs are: never woken
        Add<ServerDataWithLogin>("Login");                            // scene 0's sign-in, kept across loads
        UiRoot = Go("UI Root", null, false);
        UiRoot.transform.localScale = Vector3.one / 360f;             // NGUI's root: positions and boxes below are in pixels
        Title = FadeIn("Title_Logo");
        TapStart = FadeIn("Tap_Start");
        BuildServices();
        BuildMenu();
        BuildShop();
        BuildCharTest();
        BuildDailyMissions();
        BuildBabyRoom();
        BuildOptions();
        BuildRewind();
        BuildRun();
        UiRoot.SetActive(true);
    }

    /// <summary>The run's objects, built before the scene wakes.</summary>
    protected virtual void BuildRun() { }

    GameObject FadeIn(string name)
    {
        GameObject go = Go(name, UiRoot);
        go.AddComponent<UI2DSprite>();
        TweenAlpha t = go.AddComponent<TweenAlpha>();
        t.from = 0f; t.to = 1f; t.tweenFactor = 1f; t.enabled = false;
        return go;
    }

    void BuildServices()
    {
        GameObject s = Go("Services", UiRoot);
        Server = Add<ServerManager>("ServerManager", s);
        Server.ProcessPopupObj = Go("Process", s, false);
        Server.processInitial = Add<SimpleLanguageCtl>("ProcessInitial", s);
        Server.processInitial.labels = new UILabel[0];
        Server.NoticePopupObject = Go("Notice", s, false);
        Notice = Label("Text", Server.NoticePopupObject);
        Server.RestartPopupObject = Go("Restart", s, false);
        Server.pauseObject = Go("Pause", s, false);
        PauseTexts = Server.pauseObject.AddComponent<PauseLanguageUI>();
        PauseTexts.textObj = Enumerable.Range(0, 20).Select(i => Label("Text" + i, Server.pauseObject)).ToArray();
        PauseTexts.individualObj = Enumerable.Range(0, 10).Select(i => Label("Individual" + i, Server.pauseObject)).ToArray();
        Server.purchaseProcessPopup = Add<PurchaseProcessDoingCtl>("PurchaseProcess", s, false);
        Server.userId = Label("UserId", s);
        Server.TT = Label("TT", s).gameObject;
        Server.marathonManager = Add<MarathonManager>("Marathon", s);
        Server.marathonManager.marathon = Go("MarathonMode", s, false);
        Server.languageManager = Add<LanguageManager>("LanguageManager", s);
        Server.languageManager.textObjs = new[] { Label("StartText", s), Label("ShopText", s) };
        Server.babys = Many("LobbyBaby", Go("LobbyBabies", s), 12);   // the first is always there, the others are bought
        for (int i = 1; i < 12; i++) Server.babys[i].SetActive(false);

        Google = Add<GoogleManager>("GoogleManager", s, false);     // ServerManager.InitSetting switches it on
        Server.googleCtl = Google;
        Google.userId = Label("UserId", Google.gameObject);
        Google.stateText3 = Label("GemState", Google.gameObject).gameObject;
        Google.alertSave = Go("AlertSave", Google.gameObject, false);
        Google.alertLoad = Go("AlertLoad", Google.gameObject, false);
        Google.alertAdmob = Go("AlertAdmob", Google.gameObject, false);
        Google.alertDataSetting = Go("AlertData", Google.gameObject, false);
        Google.reviewPopup = Go("Review", Google.gameObject, false);

        Game = Add<GameStateManager>("GameStateManager", s);
        string[] jobIcons = { "spr00_DoctorIcon_0", "spr01_UniversityIcon_0", "spr02_ArtistIcon_0", "spr03_SoccerPlayerIcon_0", "spr04_MusicianIcon_0", "spr05_PoliceOfficerIcon_0", "spr06_fireWorker" };
        Game.spr_job_kind = jobIcons.Select(Sprite).ToArray();
        Life = Add<PlayerStateManager>("PlayerStateManager", s);
        Life.timeScaleTouch = Go("TimeScaleTouch", UiRoot, false);
        Life.timeScaleTouch.AddComponent<TouchPressCtl>();
        Add<NewVariableManager>("NewVariableManager", s);
        Add<TestLiveOps>("TestLiveOps", s);
        Rewind = Add<RewindManager>("RewindManager", s);
        AdMob = Add<GoogleAdMobManager>("GoogleAdMobManager", s);
        AdMob.shopUI = Go("ShopUI", s, false);
        Add<UnityAdManager>("UnityAdManager", s);
        Add<PlayCloudDataManager>("PlayCloudDataManager", s);
        Add<InifileParser>("InifileParser", s);
        Add<MoreMountains.NiceVibrations.NiceVibrationsDemoManager>("NiceVibrations", s);
        Add<Onestore_IapUi>("Onestore", s);
        MapObj = Add<MapObject>("Map", UiRoot).gameObject;
        Goals = Add<GoalContentManager>("GoalContentManager", s);
        Iap = Add<InAppPurchaser>("InAppPurchaser", s);

        Popups = Add<PopUpManager>("PopUpManager", s);
        Popups.target = Popups.transform;
        Popups.popup_Ui = Go("Toast", Prefabs);
        Popups.popup_Ui.AddComponent<UI2DSprite>();
        UI2DSpriteAnimation toast = Popups.popup_Ui.AddComponent<UI2DSpriteAnimation>();
        toast.frames = Sprites("toast", 6); toast.loop = false; toast.framesPerSecond = 12;
        Label("Text", Popups.popup_Ui);
        Popups.popup_Ui.AddComponent<PopUpUiCtl>();

        Market = Add<NewMarketDataManager>("NewMarket", s);
        string[] pets = { "husky", "retriever", "goldPig", "penguin" };
        Market.newMarketDatas = pets.Select((p, i) => new NewMarketData { itemName = p, price = 100 + 50 * i, spr = Sprite(p),
            korText = "ko " + p, engText = "en " + p, jpnText = "ja " + p, chnSimpleText = "zh-Hans " + p, chnDetailText = "zh-Hant " + p, portuText = "pt " + p, spnText = "es " + p }).ToArray();
        Market.newPurchaseCtl = Add<NewPurchaseCtl>("Purchase", s);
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
            MarketObject m = Add<MarketObject>(p, shelf);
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

        GameObject start = Go("StartManager", s);
        start.AddComponent<StartManager>();
        Gdpr = Add<GDPRCtl>("GDPRWindow", s);
        Gdpr.window = Go("Window", Gdpr.gameObject, false);
        Gdpr.checkButtonObj = Go("Check", Gdpr.gameObject, false);
        Add<GDPRManager>("GDPR", start).gDPRCtl = Gdpr;
    }

    // The lobby panel, MainMenuManager's parent, whose children the lobby reaches by index: 0 the managers, 1 the HUD shown
    // on the first tap (its gauge's slider at 0/0), 2 the free-reward popup, 3 achievements and gallery, 4 the shop, 7 the
    // curtain, 8 the room (its wallpapers at 0/0/0), 9 the baby room.
    void BuildMenu()
    {
        Lobby = Go("Lobby", UiRoot);
        GameObject manager = Go("Manager", Lobby);
        Add<UISlider>("Slider", Go("Bar", Go("RewardGauge", Lobby, false)));
        GameObject freeReward = Go("FreeRewardPopup", Lobby, false);
        AcGallery = Go("AcGallery", Lobby, false);
        Shop = Go("Shop", Lobby, false);
        Go("Slot5", Lobby); Go("Slot6", Lobby);
        Anim("Curtain", Lobby, 8, loop: false, active: false).framesPerSecond = 30;
        Walls = Go("C", Go("B", Go("LobbyRoom", Go("Room", Lobby))));
        for (int i = 0; i < 11; i++) Go("Wall" + i, Walls, i == 0);
        BabyRoom = Go("BabyRoom", Lobby, false);

        Menu = manager.AddComponent<MainMenuManager>();
        Buttons = manager.AddComponent<MainButtonManager>();
        LobbyAd = Add<LobyAdCtl>("LobyAd", Lobby, false);
        LobbyAd.targets = Many("Banner", LobbyAd.gameObject, 2);
        LobbyAd.purchaseAlert = Go("PurchaseAlert", Lobby, false);
        LobbyAd.uILabel = Label("PurchaseText", Lobby);
        Menu.lobyAdvertisement = LobbyAd.gameObject;
        Buttons.lobyAdCtl = LobbyAd;
        Menu.uiPause = Go("PauseButton", UiRoot);
        Menu.uiPause.AddComponent<UI2DSprite>().enabled = false;
        Menu.uiPause.AddComponent<BoxCollider>().enabled = false;
        Menu.policePopupManager = Add<PolicePopupManager>("PolicePopup", manager);
        Menu.rewardIcon = Add<UI2DSprite>("RewardIcon", manager);
        Menu.rewardNumberTextSprite = Add<UI2DSprite>("RewardNumber", manager);
        Menu.freeRewardLabel = Label("FreeRewardLabel", manager);
        Menu.rewardSlider = Add<UISlider>("RewardSlider", manager);
        Menu.gaugeBarBackground = Go("GaugeBack", manager, false);
        Menu.freeRewardText = Go("FreeRewardText", manager);
        Menu.rewardTimeText = Label("RewardTime", manager);
        Menu.uILabelShareReward = Label("ShareReward", manager);
        Menu.movie_button_spr = Sprites("movieButton", 3);
        Menu.text_Num = Sprites("num", 10);
        Menu.movie_list_on = Many("MovieOn", freeReward, 9);
        Menu.movie_list_off = Many("MovieOff", freeReward, 9, false);

        // Achievements: each entry has 0 title, 1 done look, 2 info (its label the value), 3 progress (0 fill, 1 done, 2 "n/end").
        GameObject gallery = Go("Gallery", AcGallery);
        GameObject achievements = Go("Achievements", AcGallery, false);
        Add<UIScrollBar>("Bar", AcGallery);
        Menu.list_obj = Enumerable.Range(0, 48).Select(i =>
        {
            GameObject a = Go("Ac" + i, achievements);
            Label("Title", a); Go("Done", a, false); Label("Value", Label("Info", a).gameObject);
            GameObject progress = Go("Progress", a);
            Add<UI2DSprite>("Fill", progress);
            Go("Clear", progress, false);
            Label("Count", progress, "0/5");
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
            Add<UI2DSprite>("Picture", p);
            return p;
        }).ToArray();
        Go("G1", gallery); Go("G2", gallery);
        GameObject viewer = Go("Viewer", gallery);
        GameObject caption = Go("Caption", viewer, false);
        Go("C0", caption); Go("C1", caption); Label("Text", caption);
        GameObject films = Go("Films", viewer);
        films.AddComponent<UI2DSprite>().enabled = false;
        for (int i = 0; i < 53; i++) Anim("Film" + i, films, 10, active: false).framesPerSecond = 30;
        Menu.spr_Gallary = Sprites("gallery", 50);
        gallery.AddComponent<GallaryLanguageCtl>();
        Menu.ga_str_text = new string[53];

        Menu.text01_list = new string[5];
        Menu.text02_list = new string[25];
        Menu.char_list_score = Enumerable.Range(0, 25).Select(i => string.Join(",", Enumerable.Range(0, 5).Select(k => k == i % 5 ? "2" : "0"))).ToArray();
        Menu.result_bg = Sprites("result", 5);
        Menu.result_text = new string[5];
        Menu.spr = Sprites("share", 2);
        Menu.babyRoom_bg = Add<UI2DSprite>("BabyRoomBg", BabyRoom).gameObject;
        Menu.babyRoom_spr = Sprites("babyRoom", 6);
        Menu.babyRoom_Obj = Many("Toy", BabyRoom, 4, false);

        LobbyUI = Buttons.lobyUI = Go("LobyUI", Lobby, false);
        Buttons.uiStartButton = Wire(Go("StartButton", LobbyUI), Buttons, "Start_Button");
        Buttons.bottomObj = Go("Bottom", UiRoot).transform;
        Buttons.topObj = Go("Top", UiRoot).transform;
        Buttons.penguinObj = Go("Penguin", Lobby, false);
        Buttons.blackShareBlind = Go("Blind", Lobby, false);
        Buttons.languageObjet = Go("Languages", Lobby, false);
        Buttons.promotionIcon = Go("Promotion", Lobby);
        Buttons.startDoneObj = new GameObject[0];
        Buttons.gold_title = Add<Title_Ctl>("GoldTitle", Lobby);
        Go("Crown", Buttons.gold_title.gameObject, false);
        Buttons.gallaryTarget = Add<UI2DSprite>("GalleryButton", Lobby);
        Buttons.iconSpr = Sprite("iconSpr"); Buttons.homeSpr = Sprite("homeSpr");
        Buttons.fireIconObj = Many("FireIcon", Lobby, 2, false);
        Buttons.successSpr = Sprites("fireSuccess", 3);
        Buttons.firearchievement = Enumerable.Range(0, 2).Select(i =>
        {
            ArchievementCtl c = Add<ArchievementCtl>("FireAc" + i, achievements);
            c.successobj = Go("Success", c.gameObject, false);
            c.successFillObj = Go("SuccessFill", c.gameObject, false);
            c.failObj = Go("Fail", c.gameObject);
            c.archievementImg = Add<UI2DSprite>("Fill", c.gameObject);
            c.archievementText = Label("Count", c.gameObject);
            return c;
        }).ToArray();
        Buttons.ShareMenuOffCtl = Add<ShareMenuOffCtl>("ShareMenu", Lobby);   // the share button with its badge and panel
        Buttons.ShareMenuOffCtl.gameObject.AddComponent<UI2DSprite>();
        Buttons.ShareMenuOffCtl.target = Go("ShareBadge", Buttons.ShareMenuOffCtl.gameObject);
        SharePanel = Go("SharePanel", Buttons.ShareMenuOffCtl.gameObject, false);
        SharePanel.AddComponent<MenuShareLanguageUI>().label = Label("Text", SharePanel);
        SingleText = Add<SingleTextManager>("SingleText", Lobby, false);
        SingleText.texts = new[] { "ko", "en", "ja", "zh-Hans", "zh-Hant", "pt", "es" };
        SingleText.text = Label("Text", SingleText.gameObject);
    }

    // Shop (Lobby child 4): 0 content: 0 grids (All, Character, Job, Place, Etc), 1, 2 buy popup (0 ask, 1 too few gems, 2 bought),
    // 3 tabs, 4 gem label, 5 gem packs (their grid of price buttons), 6 pack popup (0 box: 1 yes, 2 text), 7 the gem tab,
    // 8 worn-item popup; 1; 2 scroll bar; 3 coupon input; 4; 5 coupon popup.
    void BuildShop()
    {
        Content = Go("Content", Shop);
        Go("S1", Shop); Add<UIScrollBar>("Bar", Shop);
        Add<UIInput>("CouponInput", Shop, false); Go("S4", Shop); Go("CouponPopup", Shop, false);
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
        Gems = Label("Gems", Go("GemBox", Content));
        GameObject packGrid = Go("Grid", Go("Packs", Content, false));
        GameObject packPopup = Go("PackPopup", Content, false);
        GemTab = Go("GemTab", Content);
        Go("On", GemTab, false); Go("Off", GemTab);
        GameObject worn = Go("WornPopup", Content, false);
        Label("Text", Go("Box", worn));
        GameObject box = Go("Box", packPopup);
        Go("B0", box); Wire(Go("Yes", box), Buttons, "Jewelry_In_Button_Yes", packPopup, Gems.gameObject); Label("Text", box); Go("B3", box);
        foreach (string pack in new[] { "J_10_Money", "J_60_Money", "J_150_Money", "J_600_Money", "J_Set_Money", "J_Fire_Money" })
        {
            GameObject price = Go(pack, packGrid);
            Go("P0", price); Go("P1", price); Go("Price", price); Go("SoldOut", price, false);
            Wire(price, Buttons, "Jewelry_Price_Button", price);
        }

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
                Add<UI2DSprite>("Icon", item).sprite2D = Menu.spr_list[k];
                Label("Price", Go("PriceTag", item));
                GameObject owned = Go("Owned", item, false);
                Go("O0", owned); Go("On", owned, false); Go("Off", owned);
                item.AddComponent<ShopItem>().List_no = item.transform.GetChild(0).gameObject;
            }
            return grid;
        }).ToArray();
        Buttons.allGrid = grids[0]; Buttons.charGrid = grids[1]; Buttons.jobGrid = grids[2]; Buttons.placeGrid = grids[3]; Buttons.etcGrid = grids[4];
        Buttons.shopGrid = Grids;
        Buttons.scrollbar = Shop.transform.GetChild(2).GetComponent<UIScrollBar>();
        Buttons.shop_obj_list = new GameObject[0];
        Iap.j_text = Gems.gameObject;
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
        Daily = Add<DailyMissionCtl>("DailyMission", Lobby);
        Daily.window = Go("Window", Daily.gameObject, false);
        Daily.itemsParent = Go("Slots", Daily.gameObject);
        for (int i = 0; i < 15; i++)
        {
            GameObject slot = Go("Slot" + i, Daily.itemsParent);
            slot.AddComponent<DailyItem>();
            Add<UI2DSprite>("Icon", slot);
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
                UI2DSpriteAnimation reaction = Anim("Reaction" + r, baby, 6, loop: false, active: false);
                reaction.framesPerSecond = 6;
                reaction.gameObject.AddComponent<Click_Animation>().check = r;
            }
            BabyAi ai = baby.AddComponent<BabyAi>();
            walk.onFinished.Add(new EventDelegate(ai, "ResetPos"));
            Wire(baby, ai, "Click_Baby");
        }
        BabyDepth depth = Babies.AddComponent<BabyDepth>();
        depth.babyobj = new GameObject[3];
        depth.etcs = new GameObject[0];
        Babies.SetActive(true);
        Dogs = Add<DogCtl>("Dogs", BabyRoom);
        Dogs.husky = Go("Husky", Dogs.gameObject); Dogs.retriever = Go("Retriever", Dogs.gameObject); Dogs.goldPig = Go("GoldPig", Dogs.gameObject);
    }

    // Options: the pause button of the lobby and the run, with the option panel's sliders, check boxes and links.
    void BuildOptions()
    {
        GameObject o = Menu.uiPause;
        o.AddComponent<UIButton>();
        Options = o.AddComponent<OptionButtonManager>();
        Options.musicSlider = Add<UISlider>("Music", o);
        Options.soundSlider = Add<UISlider>("Sound", o);
        Options.vibrateSpr = Go("VibrateCheck", o, false);
        Options.checkingBox = Go("MuteCheck", o, false);
        Options.slideMenu = Go("SlideMenu", o);
        Options.gameDoingPauseUI = Go("RunPause", UiRoot, false);
        Options.gameDoingPauseUI.AddComponent<PauseTimeScaler>();
        Options.black = Go("Black", o, false);
        Options.b = Go("B", o, false);
        Options.exitPanel = Go("ExitPanel", o, false);
        Options.objs = new GameObject[0];
        Options.uILabel = Label("UserId", o);
        Options.faceLink = Add<UI2DSprite>("FaceLink", o);
        Options.naverLink = Add<UI2DSprite>("NaverLink", o);
        Options.gameDoingPauseImage = Sprite("pause");
    }

    // The rewind's screens: its label, the black bars, the daily mission's toast, the closing curtain and the gem offer.
    void BuildRewind()
    {
        GameObject ui = Go("RewindUI", UiRoot);
        Rewind.RewindLabel = Label("RewindLabel", ui);
        Rewind.RewindLabel.gameObject.SetActive(false);
        Rewind.BlackCanvas = Go("BlackCanvas", ui, false);
        Rewind.blackTop = Go("BlackTop", ui, false);
        Rewind.blackBottom = Go("BlackBottom", ui, false);
        Rewind.ownerDeadObj = Go("OwnerDead", ui, false);
        Rewind.fadeBlack = Go("FadeBlack", ui, false);
        UI2DSpriteAnimation daily = Anim("DailyComplete", ui, 4, active: false);
        Rewind.dailyCtl = daily.gameObject.AddComponent<AcPopupTextCtl>();
        Rewind.dailyCtl.uILabel = Label("Text", daily.gameObject);
        Rewind.curtain = Anim("Curtain", ui, 8, loop: false, active: false).gameObject;
        Rewind.op = Options;
        Rewind.touchPress = Life.timeScaleTouch;
        Rewind.advertisementWindow = Go("PlusAd", ui, false);
        Rewind.tmpJewrlyText = Label("PlusAdGems", Rewind.advertisementWindow);
    }
}
