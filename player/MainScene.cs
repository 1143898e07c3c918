// The scene "Main" (title, lobby and the run in one scene), built as the scene wires it (public fields, child order) with
// blank placeholder art: the title, the lobby's managers and services, its panels (shop, achievements and gallery,
// personality test, daily missions, baby room, options), the rewind's screens, and the run's managers and effects, the
// death and ending screens, the companions, the map with its stage tiles, the player with all its appearances, the
// ground, the game buttons and the skill bar. The start builds it when Main loads; the tests build it for each test.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static SceneKit;

public partial class MainScene
{
    /// <summary>NGUI's UI Root scales the screen's 720 pixels of height to 2 world units: positions and boxes below are in pixels.</summary>
    public const float UiScale = 2f / 720f;

    public GameObject UiRoot, Prefabs, MapObj, Title, TapStart, Lobby, LobbyUI, Shop, Content, Grids, GemTab, AcGallery, Walls, BabyRoom, CharPanel, Babies, SharePanel;
    public GameObject JumpButton, ChoiceButton, Ground, HobbyButton, FriendButton, FamilyButton;
    public MainMenuManager Menu;
    public MainButtonManager Buttons;
    public ServerManager Server;
    public GoogleManager Google;
    public GameStateManager Game;
    public PlayerStateManager Life;
    public PlayerSkillManager Skills;
    public NewMarketDataManager Market;
    public MarketObject[] MarketItems;
    public GoalContentManager Goals;
    public InAppPurchaser Iap;
    public PopUpManager Popups;
    public DailyMissionCtl Daily;
    public OptionButtonManager Options;
    public PauseLanguageUI PauseTexts;
    public SingleTextManager SingleText;
    public DogCtl Dogs;
    public RewindManager Rewind;
    public GoogleAdMobManager AdMob;
    public LobyAdCtl LobbyAd;
    public GDPRCtl Gdpr;
    public UILabel Gems, Notice;            // Gems: the shop's gem label, InAppPurchaser.j_text
    public PlayerObjectManager Player;
    public NewMapPatternManager Map;
    public Die_Manager Die;
    public ClearDieManager Ending;
    public ActiveSkill Hobby;
    public UI2DSprite CoolTime;

    /// <summary>Builds the scene switched off and wakes it, so that every Awake sees its references set.</summary>
    public static MainScene Build()
    {
        // The scene is only a holder of references, so building needs no running scene of its own.
        // The step order matters: BuildOptions reads Menu.uiPause and Server.pauseObject,
        // BuildRewind reads Options and Life, BuildShop reads Buttons, Menu and Iap,
        // BuildDailyMissions reads Goals, and BuildRun hooks death and buttons into Rewind, so
        // each step must follow the ones whose fields it reads.
        var s = new MainScene();
        s.Prefabs = Go("Prefabs", null, false);                       // templates, as prefabs are: never woken
        EngineHost.MarkPrefabs(s.Prefabs);
        // UI Root starts switched off, so no component added under it wakes until the SetActive at
        // the end, after every field has been assigned.
        s.UiRoot = Go("UI Root", null, false);
        // With 2/720 per pixel, a child at 360 pixels sits 1 world unit from the root, and the
        // full 720-pixel height spans 2 units.
        s.UiRoot.transform.localScale = Vector3.one * UiScale;
        // Both title pieces come from FadeIn and start at full opacity with their tweens idle.
        s.Title = s.FadeIn("Title_Logo");
        s.TapStart = s.FadeIn("Tap_Start");
        s.BuildServices();
        s.BuildMenu();
        s.BuildShop();
        s.BuildCharTest();
        s.BuildDailyMissions();
        s.BuildBabyRoom();
        s.BuildOptions();
        s.BuildRewind();
        s.BuildRun();
        s.BuildLobbyButtons();
        s.UiRoot.SetActive(true);
        return s;
    }

    /// <summary>
    /// Makes a sprite under UI Root with an alpha tween from 0 to 1. The tween is left at its end
    /// (factor 1) and switched off, so the sprite shows fully and fades only when something enables
    /// or resets the tween.
    /// </summary>
    GameObject FadeIn(string name)
    {
        GameObject go = Go(name, UiRoot);
        go.AddComponent<UI2DSprite>();
        TweenAlpha t = go.AddComponent<TweenAlpha>();
        t.from = 0f; t.to = 1f; t.tweenFactor = 1f; t.enabled = false;
        return go;
    }

    /// <summary>
    /// Builds the services holder under UI Root with the server, Google, state, ad, purchase, popup
    /// and market managers, and the popups they point at. ServerManager gets most of its popups
    /// here, switched off until it shows them. Later steps read Game, Life, Goals, Iap,
    /// Server.babys and MapObj from here.
    /// </summary>
    void BuildServices()
    {
        GameObject s = Go("Services", UiRoot);
        Server = Add<ServerManager>("ServerManager", s);
        Server.ProcessPopupObj = Go("Process", s, false);
        Server.processInitial = Add<SimpleLanguageCtl>("ProcessInitial", s);
        // The process popup's single text label is driven by the initial-process language control.
        Server.processInitial.labels = new[] { Label("Text", Server.ProcessPopupObj) };
        Server.NoticePopupObject = Go("Notice", s, false);
        Notice = Label("Text", Server.NoticePopupObject);
        Server.RestartPopupObject = Go("Restart", s, false);
        Server.pauseObject = Go("Pause", s, false);
        PauseTexts = Server.pauseObject.AddComponent<PauseLanguageUI>();
        // The pause panel holds 20 general labels (Text0 to Text19) and 10 individual ones
        // (Individual0 to Individual9), in that order, as children of the pause object.
        PauseTexts.textObj = Enumerable.Range(0, 20).Select(i => Label("Text" + i, Server.pauseObject)).ToArray();
        PauseTexts.individualObj = Enumerable.Range(0, 10).Select(i => Label("Individual" + i, Server.pauseObject)).ToArray();
        Server.purchaseProcessPopup = Add<PurchaseProcessDoingCtl>("PurchaseProcess", s, false);
        Server.userId = Label("UserId", s);
        Server.TT = Label("TT", s).gameObject;
        Server.marathonManager = Add<MarathonManager>("Marathon", s);
        Server.marathonManager.marathon = Go("MarathonMode", s, false);
        Server.languageManager = Add<LanguageManager>("LanguageManager", s);
        Server.languageManager.textObjs = new[] { Label("StartText", s), Label("ShopText", s) };
        // Twelve lobby babies in one holder, indexed 0 to 11; ChoiceBaby later receives the same
        // array.
        Server.babys = Many("LobbyBaby", Go("LobbyBabies", s), 12);   // the first is always there, the others are bought
        // The loop starts at 1, so only baby 0 stays on.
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
        // Job sprites follow the array's order: index 0 the doctor icon, up to index 6 the fire
        // worker icon.
        Game.spr_job_kind = jobIcons.Select(Sprite).ToArray();
        Life = Add<PlayerStateManager>("PlayerStateManager", s);
        // The time-scale touch area hangs from UI Root, not from the services, and the rewind
        // later receives it as its touch press.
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
        // The map object sits directly under UI Root; BuildMap adds its pattern manager and
        // ChoiceBaby reads its MapObject.
        MapObj = Add<MapObject>("Map", UiRoot).gameObject;
        Goals = Add<GoalContentManager>("GoalContentManager", s);
        Iap = Add<InAppPurchaser>("InAppPurchaser", s);

        Popups = Add<PopUpManager>("PopUpManager", s);
        // The popup manager places toasts relative to its own transform.
        Popups.target = Popups.transform;
        // The toast is a template under Prefabs, so it never wakes itself; it plays six frames
        // once at 12 frames per second, about half a second.
        Popups.popup_Ui = Go("Toast", Prefabs);
        Popups.popup_Ui.AddComponent<UI2DSprite>();
        UI2DSpriteAnimation toast = Popups.popup_Ui.AddComponent<UI2DSpriteAnimation>();
        toast.frames = Sprites("toast", 6); toast.loop = false; toast.framesPerSecond = 12;
        Label("Text", Popups.popup_Ui);
        Popups.popup_Ui.AddComponent<PopUpUiCtl>();

        Market = Add<NewMarketDataManager>("NewMarket", s);
        string[] pets = { "husky", "retriever", "goldPig", "penguin", "skin4", "skin5" };
        // Each pet's price rises by 50 per index: husky 100, retriever 150, goldPig 200, penguin
        // 250, skin4 300, skin5 350. Each language text is the pet's name behind a language tag.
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
        // One shelf item per pet, in the same order, so MarketItems[i] and newMarketDatas[i]
        // describe the same pet and m.index is that shared index.
        MarketItems = pets.Select((p, i) =>
        {
            MarketObject m = Add<MarketObject>(p, shelf);
            m.index = i;
            m.priceTag = Label("Price", m.gameObject);
            m.uI2DSprite = m.gameObject.AddComponent<UI2DSprite>();
            m.priceTagObj = m.priceTag.gameObject;
            m.soldOutObj = Go("SoldOut", m.gameObject, false);
            m.onObj = Go("On", m.gameObject, false);
            // Only the Off state starts shown; On and SoldOut start hidden.
            m.offObj = Go("Off", m.gameObject);
            return m;
        }).ToArray();
        // The shelf was built switched off and is switched on once all items are wired, so they
        // wake with UI Root.
        shelf.SetActive(true);

        GameObject start = Go("StartManager", s);
        start.AddComponent<StartManager>();
        Gdpr = Add<GDPRCtl>("GDPRWindow", s);
        Gdpr.window = Go("Window", Gdpr.gameObject, false);
        Gdpr.checkButtonObj = Go("Check", Gdpr.gameObject, false);
        // The GDPR manager lives under the start manager and is handed the window control built
        // just above.
        Add<GDPRManager>("GDPR", start).gDPRCtl = Gdpr;
    }

    // The lobby panel, MainMenuManager's parent, whose children the lobby reaches by index: 0 the managers, 1 the HUD shown
    // on the first tap (its gauge's slider at 0/0), 2 the free-reward popup, 3 achievements and gallery, 4 the shop, 7 the
    // curtain, 8 the room (its wallpapers at 0/0/0), 9 the baby room.
    void BuildMenu()
    {
        // The children are created in the order the lobby indexes them, so a new child must go
        // after BabyRoom or the indices shift.
        Lobby = Go("Lobby", UiRoot);
        GameObject manager = Go("Manager", Lobby);
        // RewardGauge/Bar/Slider: the gauge starts hidden and its slider is the first child of its
        // first child.
        Add<UISlider>("Slider", Go("Bar", Go("RewardGauge", Lobby, false)));
        GameObject freeReward = Go("FreeRewardPopup", Lobby, false);
        AcGallery = Go("AcGallery", Lobby, false);
        Shop = Go("Shop", Lobby, false);
        // Two empty slots keep the curtain at index 7.
        Go("Slot5", Lobby); Go("Slot6", Lobby);
        // The curtain plays its eight frames once at 30 frames per second and starts hidden.
        Anim("Curtain", Lobby, 8, loop: false, active: false).framesPerSecond = 30;
        Walls = Go("C", Go("B", Go("LobbyRoom", Go("Room", Lobby))));
        // Eleven wallpapers, Wall0 to Wall10, of which only Wall0 starts shown.
        for (int i = 0; i < 11; i++) Go("Wall" + i, Walls, i == 0);
        BabyRoom = Go("BabyRoom", Lobby, false);

        // Both lobby managers share the Manager object, the lobby's child 0.
        Menu = manager.AddComponent<MainMenuManager>();
        Buttons = manager.AddComponent<MainButtonManager>();
        LobbyAd = Add<LobyAdCtl>("LobyAd", Lobby, false);
        // The lobby ad rotates two banners.
        LobbyAd.targets = Many("Banner", LobbyAd.gameObject, 2);
        LobbyAd.purchaseAlert = Go("PurchaseAlert", Lobby, false);
        LobbyAd.uILabel = Label("PurchaseText", Lobby);
        Menu.lobyAdvertisement = LobbyAd.gameObject;
        Buttons.lobyAdCtl = LobbyAd;
        Menu.uiPause = Go("PauseButton", UiRoot);
        // The pause button starts unseen and untouchable, with its sprite and collider disabled.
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
        // Nine movie buttons in the on state, all shown, and nine in the off state, all hidden,
        // both in the free-reward popup.
        Menu.movie_list_on = Many("MovieOn", freeReward, 9);
        Menu.movie_list_off = Many("MovieOff", freeReward, 9, false);

        // Achievements: each entry has 0 title, 1 done look, 2 info (its label the value), 3 progress (0 fill, 1 done, 2 "n/end").
        GameObject gallery = Go("Gallery", AcGallery);
        GameObject achievements = Go("Achievements", AcGallery, false);
        Add<UIScrollBar>("Bar", AcGallery);
        // Forty-eight achievement entries; the call order inside each builds the child indices the
        // lobby reads, so a reordered call moves a part to another index.
        Menu.list_obj = Enumerable.Range(0, 48).Select(i =>
        {
            GameObject a = Go("Ac" + i, achievements);
            // Title is child 0, Done child 1 (hidden), Info child 2 with its Value label as Info's
            // first child.
            Label("Title", a); Go("Done", a, false); Label("Value", Label("Info", a).gameObject);
            GameObject progress = Go("Progress", a);
            Add<UI2DSprite>("Fill", progress);
            Go("Clear", progress, false);
            // Count starts as "0/5".
            Label("Count", progress, "0/5");
            return a;
        }).ToArray();
        // The achievement language control receives the same 48 entries as the menu.
        achievements.AddComponent<AchievementLanguageCtl>().textObj = Menu.list_obj;
        Menu.icon = Go("Icons", Lobby);
        // One hidden icon for each of the 48 achievements.
        Many("Icon", Menu.icon, 48, false);

        // Gallery: 53 photos (child 0 shows the unlocked picture); child 3 holds the caption popup and the films.
        GameObject photos = Go("Photos", gallery);
        // Fifty-three photos, each with a sprite, a disabled button, and its Picture as child 0.
        Menu.list_Ga_Obj = Enumerable.Range(0, 53).Select(i =>
        {
            GameObject p = Go("Photo" + i, photos);
            p.AddComponent<UI2DSprite>();
            p.AddComponent<UIButton>().enabled = false;
            Add<UI2DSprite>("Picture", p);
            return p;
        }).ToArray();
        // G1 and G2 fill indices 1 and 2 so the viewer lands at index 3.
        Go("G1", gallery); Go("G2", gallery);
        GameObject viewer = Go("Viewer", gallery);
        GameObject caption = Go("Caption", viewer, false);
        // The caption's text label is its child 2, after C0 and C1.
        Go("C0", caption); Go("C1", caption); Label("Text", caption);
        GameObject films = Go("Films", viewer);
        films.AddComponent<UI2DSprite>().enabled = false;
        // One hidden film per photo, each ten frames at 30 frames per second, a third of a second
        // a run.
        for (int i = 0; i < 53; i++) Anim("Film" + i, films, 10, active: false).framesPerSecond = 30;
        Menu.spr_Gallary = Sprites("gallery", 50);
        gallery.AddComponent<GallaryLanguageCtl>();
        Menu.ga_str_text = new string[53];

        Menu.text01_list = new string[5];
        Menu.text02_list = new string[25];
        // Twenty-five score strings of five comma-separated values, with "2" at position i % 5 and
        // "0" elsewhere; for i = 7 that is position 2, so "0,0,2,0,0".
        Menu.char_list_score = Enumerable.Range(0, 25).Select(i => string.Join(",", Enumerable.Range(0, 5).Select(k => k == i % 5 ? "2" : "0"))).ToArray();
        Menu.result_bg = Sprites("result", 5);
        Menu.result_text = new string[5];
        Menu.spr = Sprites("share", 2);
        Menu.babyRoom_bg = Add<UI2DSprite>("BabyRoomBg", BabyRoom).gameObject;
        Menu.babyRoom_spr = Sprites("babyRoom", 6);
        // Four hidden toys in the baby room.
        Menu.babyRoom_Obj = Many("Toy", BabyRoom, 4, false);

        // The lobby UI starts hidden and the button manager receives it as its lobby UI.
        LobbyUI = Buttons.lobyUI = Go("LobyUI", Lobby, false);
        // The start button lives in the lobby UI and calls the button manager's Start_Button.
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
        // Two fire achievements are added under the achievements list after its 48 entries, so
        // they are its children 48 and 49; each starts showing Fail, with Success and SuccessFill
        // hidden.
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
        // The share menu carries its own sprite.
        Buttons.ShareMenuOffCtl.gameObject.AddComponent<UI2DSprite>();
        Buttons.ShareMenuOffCtl.target = Go("ShareBadge", Buttons.ShareMenuOffCtl.gameObject);
        SharePanel = Go("SharePanel", Buttons.ShareMenuOffCtl.gameObject, false);
        SharePanel.AddComponent<MenuShareLanguageUI>().label = Label("Text", SharePanel);
        SingleText = Add<SingleTextManager>("SingleText", Lobby, false);
        // Seven language tags, one per supported language.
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
        // The ask box holds A0, A1 and its text label, in that order.
        GameObject ask = Go("Ask", buy); Go("A0", ask); Go("A1", ask); Label("Text", ask);
        ShopLanguageUI texts = Shop.AddComponent<ShopLanguageUI>();
        // The too-few-gems and bought boxes take indices 1 and 2 of the buy popup, after Ask.
        texts.shopPurchaseFail = Label("Text", Go("TooFew", buy, false));
        texts.shopPurchased = Label("Text", Go("Bought", buy, false));
        texts.extraLabel = Label("Extra", Shop);
        GameObject tabs = Go("Tabs", Content);
        // Each tab has a hidden On state and a shown Off state.
        foreach (string t in new[] { "All", "Character", "Job", "Place", "Etc" })
        {
            GameObject tab = Go(t, tabs);
            Go("On", tab, false); Go("Off", tab);
        }
        // The gem label sits inside GemBox, Content's child 4, and is also the shop's and the
        // purchaser's gem label.
        Gems = Label("Gems", Go("GemBox", Content));
        GameObject packGrid = Go("Grid", Go("Packs", Content, false));
        GameObject packPopup = Go("PackPopup", Content, false);
        GemTab = Go("GemTab", Content);
        Go("On", GemTab, false); Go("Off", GemTab);
        GameObject worn = Go("WornPopup", Content, false);
        Label("Text", Go("Box", worn));
        GameObject box = Go("Box", packPopup);
        // In the pack popup's box, Yes is child 1 between B0 and the text, and calls the button
        // manager's Jewelry_In_Button_Yes with the pack popup and the gem label as Wire's extra
        // arguments.
        Go("B0", box); Wire(Go("Yes", box), Buttons, "Jewelry_In_Button_Yes", packPopup, Gems.gameObject); Label("Text", box); Go("B3", box);
        // Six gem packs, each a price button with two parts, a price and a hidden sold-out mark,
        // passing itself to Jewelry_Price_Button.
        foreach (string pack in new[] { "J_10_Money", "J_60_Money", "J_150_Money", "J_600_Money", "J_Set_Money", "J_Fire_Money" })
        {
            GameObject price = Go(pack, packGrid);
            Go("P0", price); Go("P1", price); Go("Price", price); Go("SoldOut", price, false);
            Wire(price, Buttons, "Jewelry_Price_Button", price);
        }

        // Fifty-eight shop item sprites, indexed 0 to 57, the same indices the items below use.
        Menu.spr_list = Sprites("shopItem", 58);
        Menu.spr_list[46].name = "spr_itemPuppy_0";
        // Each item's number is 10 plus its index: item 0 is 10, item 57 is 67.
        Menu.num_list = Enumerable.Range(0, 58).Select(i => 10 + i).ToArray();
        Menu.shop_text_list = new string[58];
        Menu.buy_State_1 = new bool[89];
        Menu.buy_State_2 = new bool[59];
        // Enumerable.Range takes a start and a count: All holds 0 to 57, Character 1 to 13, Job 14
        // to 32, Place 33 to 42, Etc 43 to 57, so item 0 appears only under All.
        int[][] ranges = { Enumerable.Range(0, 58).ToArray(), Enumerable.Range(1, 13).ToArray(), Enumerable.Range(14, 19).ToArray(),
            Enumerable.Range(33, 10).ToArray(), Enumerable.Range(43, 15).ToArray() };
        string[] names = { "All", "Character", "Job", "Place", "Etc" };
        GameObject[] grids = names.Select((n, g) =>
        {
            // Only the All grid starts shown.
            GameObject grid = Go(n, Grids, g == 0);
            foreach (int k in ranges[g])
            {
                GameObject item = Go("Item" + k, grid);
                item.AddComponent<UIButton>();
                Add<UI2DSprite>("Icon", item).sprite2D = Menu.spr_list[k];
                Label("Price", Go("PriceTag", item));
                GameObject owned = Go("Owned", item, false);
                Go("O0", owned); Go("On", owned, false); Go("Off", owned);
                // The icon was the item's first child, so List_no is the icon object.
                item.AddComponent<ShopItem>().List_no = item.transform.GetChild(0).gameObject;
            }
            return grid;
        }).ToArray();
        // The grids come back in the order of names, so indices 0 to 4 are All, Character, Job,
        // Place and Etc.
        Buttons.allGrid = grids[0]; Buttons.charGrid = grids[1]; Buttons.jobGrid = grids[2]; Buttons.placeGrid = grids[3]; Buttons.etcGrid = grids[4];
        Buttons.shopGrid = Grids;
        Buttons.scrollbar = Shop.transform.GetChild(2).GetComponent<UIScrollBar>();
        Buttons.shop_obj_list = new GameObject[0];
        Iap.j_text = Gems.gameObject;
    }

    // Personality test: 0 start page (1/4/0 gem label), 1 questions (2: 0 question, 1-5 answers), 2 result (sprite, 0 label).
    void BuildCharTest()
    {
        // The personality test panel hangs from the lobby, hidden, after the lobby's indexed
        // children.
        CharPanel = Go("CharTest", Lobby, false);
        GameObject start = Go("Start", CharPanel);
        Go("S0", start);
        GameObject info = Go("Info", start);
        // Four info parts, I0 to I3, put the gem box at index 4 of Info.
        Many("I", info, 4);
        Label("Gems", Go("GemBox", info));
        GameObject questions = Go("Questions", CharPanel, false);
        Go("Q0", questions); Go("Q1", questions);
        GameObject list = Go("List", questions);
        Label("Question", list);
        // Answers take indices 1 to 5 of the list, after the question.
        for (int i = 0; i < 5; i++) Label("Answer" + i, list);
        GameObject result = Go("Result", CharPanel, false);
        result.AddComponent<UI2DSprite>();
        Label("Text", result);
        // Title and Hint are added to the start page after S0 and Info, so they are its children 2
        // and 3.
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
        // Each slot holds its DailyItem on the slot itself, its icon as child 0 and its label as
        // child 1.
        for (int i = 0; i < 15; i++)
        {
            GameObject slot = Go("Slot" + i, Daily.itemsParent);
            slot.AddComponent<DailyItem>();
            Add<UI2DSprite>("Icon", slot);
            Label("Text", slot);
        }
        Daily.emptySprite = Sprite("empty"); Daily.isProcessSprite = Sprite("process"); Daily.isDoneSprite = Sprite("done");
        // One clear time per mission, all starting as empty strings.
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
            // Each baby has a sprite, a collider for taps, and a position tween for walking.
            GameObject baby = Go("Baby" + b, Babies);
            baby.AddComponent<UI2DSprite>();
            baby.AddComponent<BoxCollider>();
            TweenPosition walk = baby.AddComponent<TweenPosition>();
            for (int r = 0; r < 8; r++)
            {
                // Each reaction plays six frames once at six frames per second, one second, and
                // starts hidden; its Click_Animation gets the reaction's index, 0 to 7.
                UI2DSpriteAnimation reaction = Anim("Reaction" + r, baby, 6, loop: false, active: false);
                reaction.framesPerSecond = 6;
                reaction.gameObject.AddComponent<Click_Animation>().check = r;
            }
            BabyAi ai = baby.AddComponent<BabyAi>();
            // When a walk tween ends, the baby's AI runs ResetPos; a tap on the baby runs
            // Click_Baby.
            walk.onFinished.Add(new EventDelegate(ai, "ResetPos"));
            Wire(baby, ai, "Click_Baby");
        }
        BabyDepth depth = Babies.AddComponent<BabyDepth>();
        depth.babyobj = new GameObject[3];
        depth.etcs = new GameObject[0];
        // The holder was built switched off and is switched on here, so the babies wake together
        // with UI Root.
        Babies.SetActive(true);
        Dogs = Add<DogCtl>("Dogs", BabyRoom);
        // Husky, retriever and gold pig are children of the dog holder, all shown.
        Dogs.husky = Go("Husky", Dogs.gameObject); Dogs.retriever = Go("Retriever", Dogs.gameObject); Dogs.goldPig = Go("GoldPig", Dogs.gameObject);
    }

    // Options: the pause button of the lobby and the run, with the pause panel's sliders, check boxes and links.
    void BuildOptions()
    {
        // The option manager sits on the pause button built in BuildMenu, and its controls on the
        // pause panel built in BuildServices, so both steps must run first.
        GameObject o = Menu.uiPause, panel = Server.pauseObject;
        o.AddComponent<UIButton>();
        Options = o.AddComponent<OptionButtonManager>();
        Options.musicSlider = Add<UISlider>("Music", panel);
        Options.soundSlider = Add<UISlider>("Sound", panel);
        Options.vibrateSpr = Go("VibrateCheck", panel, false);
        Options.checkingBox = Go("MuteCheck", panel, false);
        Options.slideMenu = Go("SlideMenu", o);
        // The pause screen for a run hangs from UI Root, hidden, with its own time scaler.
        Options.gameDoingPauseUI = Go("RunPause", UiRoot, false);
        Options.gameDoingPauseUI.AddComponent<PauseTimeScaler>();
        Options.black = Go("Black", o, false);
        Options.b = Go("B", o, false);
        Options.exitPanel = Go("ExitPanel", o, false);
        Options.objs = new GameObject[0];
        Options.uILabel = Label("UserId", panel);
        Options.faceLink = Add<UI2DSprite>("FaceLink", panel);
        Options.naverLink = Add<UI2DSprite>("NaverLink", panel);
        Options.gameDoingPauseImage = Sprite("pause");
    }

    // The rewind's screens: its label, the black bars, the daily mission's toast, the closing curtain and the gem offer.
    void BuildRewind()
    {
        GameObject ui = Go("RewindUI", UiRoot);
        Rewind.RewindLabel = Label("RewindLabel", ui);
        // The label is hidden by switching off its object, not by building it switched off.
        Rewind.RewindLabel.gameObject.SetActive(false);
        Rewind.BlackCanvas = Go("BlackCanvas", ui, false);
        Rewind.blackTop = Go("BlackTop", ui, false);
        Rewind.blackBottom = Go("BlackBottom", ui, false);
        // The daily-complete toast is four frames, hidden, with a text control and a label on it.
        UI2DSpriteAnimation daily = Anim("DailyComplete", ui, 4, active: false);
        Rewind.dailyCtl = daily.gameObject.AddComponent<AcPopupTextCtl>();
        Rewind.dailyCtl.uILabel = Label("Text", daily.gameObject);
        // The rewind's curtain plays eight frames once and starts hidden.
        Rewind.curtain = Anim("Curtain", ui, 8, loop: false, active: false).gameObject;
        Rewind.op = Options;
        // The rewind shares the touch area built with the player state manager.
        Rewind.touchPress = Life.timeScaleTouch;
        Rewind.advertisementWindow = Go("PlusAd", ui, false);
        Rewind.tmpJewrlyText = Label("PlusAdGems", Rewind.advertisementWindow);
        Rewind.advertisementWindow.AddComponent<PlusAdvertiseCtl>();
        // The gem offer's Yes calls YesPlusAd and No calls CancelPlusAd on the rewind.
        Wire(Go("Yes", Rewind.advertisementWindow), Rewind, "YesPlusAd");
        Wire(Go("No", Rewind.advertisementWindow), Rewind, "CancelPlusAd");
    }

    /// <summary>A stage prefab: patterns (named name + index) of tiles of that width side by side.</summary>
    public MapPatternStage Stage(string name, int patterns, int width = 400, int tiles = 2)
    {
        // Stages hang from Prefabs, so they never wake by themselves. Each pattern holds tiles
        // tiles wide apart.
        var stage = Add<MapPatternStage>(name, Prefabs);
        stage.tilePattern = new TileManager[patterns];
        for (int p = 0; p < patterns; p++)
        {
            var pattern = Add<TileManager>(name + p, stage.gameObject);
            pattern.tiles = new Tiles[tiles];
            for (int t = 0; t < tiles; t++)
            {
                var tile = Add<Tiles>("tile" + t, pattern.gameObject);
                tile.gameObject.AddComponent<UI2DSprite>().width = width;
                // Tiles sit side by side at width times their index: with width 400 and two tiles,
                // tile0 is at x 0 and tile1 at x 400, so a pattern covers 800 local units.
                tile.transform.localPosition = new Vector3(width * t, 0f, 0f);
                pattern.tiles[t] = tile;
            }
            // Every pattern takes one sprite named after the stage.
            pattern.tileSprites = Sprites(name, 1);
            stage.tilePattern[p] = pattern;
        }
        return stage;
    }

    /// <summary>
    /// Builds the run's managers and effects, then the death screens, companions, map, player,
    /// buttons and HUD in that order: the buttons read the player and ChoiceBaby, and the death
    /// step hooks its screens into the rewind.
    /// </summary>
    void BuildRun()
    {
        GameObject run = Go("Run", UiRoot);
        Skills = run.AddComponent<PlayerSkillManager>();
        var sprites = run.AddComponent<ChoiceSprManager>();
        // Seven sprites each for the choice and jump buttons.
        sprites.choiceSpr = Sprites("choice", 7);
        sprites.jumpSpr = Sprites("jump", 7);
        Add<TopUIRoot>("TopUIRoot", UiRoot);
        Add<GameUISectionRoot>("GameUISection", UiRoot);
        var status = Add<MiddleStatusController>("MiddleStatus", UiRoot);
        // Three status objects in order: child, student, adult.
        status.statusObjects = new[] { Go("child", status.gameObject), Go("student", status.gameObject), Go("adult", status.gameObject) };
        var cloud = Add<CloudEffectManager>("Cloud", UiRoot);
        cloud.cloudEffect = Add<UI2DSprite>("CloudEffect", cloud.gameObject).gameObject;
        // Twenty-three font effects as animated templates under Prefabs.
        Add<FontEffectManager>("FontEffects", UiRoot).fontEffects = Enumerable.Range(0, 23).Select(i => Anim("font" + i, Prefabs).gameObject).ToArray();
        Add<HearEffectManager>("HeartEffect", UiRoot).targetObject = Go("Heart", UiRoot, false);

        var updown = Go("Updown", UiRoot);
        // Forty up-and-down sprites, and six arrow templates each with its own destroyer.
        updown.AddComponent<ResourceManager>().skillResource = Sprites("updown", 40);
        updown.AddComponent<UpdownEffect>().updownPrefabs = Enumerable.Range(0, 6).Select(i =>
        {
            GameObject arrow = Add<UI2DSprite>("updown" + i, Prefabs).gameObject;
            arrow.AddComponent<UpdownEffectDestroyer>();
            return arrow;
        }).ToArray();

        var coins = Go("CoinEffects", UiRoot);
        coins.AddComponent<CoinEffectManager>();
        // Six coin effects and six cash effects share the CoinEffects holder, each from Pool.
        coins.AddComponent<CoinEffectPool>().poolGameObjects = Pool(coins, "coin");
        coins.AddComponent<CashEffectPool>().poolGameObjects = Pool(coins, "cash");

        BuildDeathAndEnding();
        var companions = Add<SubObjectManager>("SubObjects", UiRoot);
        companions.subObjects = Enumerable.Range(0, 16).Select(i =>
        {
            // Sixteen companions, all hidden, animating at six frames per second through one
            // Frames animation.
            SubObject sub = Add<SubObject>("Sub" + i, companions.gameObject, false);
            sub.frameRate = 6;
            sub.childObjects = new[] { Anim("Frames", sub.gameObject) };
            // Companions 0, 13, 14 and 15 get a non-rotating body and a 40 by 30 box.
            if (i == 0 || i >= 13)      // the dogs jump with the player
            {
                sub.gameObject.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                sub.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(40f, 30f);
            }
            return sub;
        }).ToArray();
        BuildMap();
        BuildPlayer();
        BuildButtons();
        BuildHud();
    }

    // The death screens: 0 black, 1-3 the smokers', 4 the end by unhappiness (animated), 5 the death on duty (a button
    // to the rewind, which hides it and the fade); the fade before them. The ending: a card per ending (job by house,
    // hobby, friends, family, fame, happiness), each a button that fades.
    void BuildDeathAndEnding()
    {
        // Die screens take children 0 to 5 in creation order, which the indices below rely on.
        Die = Add<Die_Manager>("Die", UiRoot);
        for (int i = 0; i < 6; i++)
        {
            var screen = Go("DieScreen" + i, Die.gameObject, false);
            screen.AddComponent<TweenAlpha>().enabled = false;
            // Only screen 5 can be tapped; the others keep their colliders disabled.
            screen.AddComponent<BoxCollider>().enabled = i == 5;
        }
        // Screen 4 is the animated one, with twenty frames.
        Die.transform.GetChild(4).gameObject.AddComponent<UI2DSpriteAnimation>().frames = Sprites("die", 20);
        // The fade hangs from UI Root, not from the death manager, so it is not one of the six
        // screens.
        Die.fade = Add<UI2DSprite>("Fade", UiRoot).gameObject;
        TweenAlpha fade = Die.fade.AddComponent<TweenAlpha>();
        fade.from = 0; fade.to = 1; fade.enabled = false;
        Rewind.ownerDeadObj = Wire(Die.transform.GetChild(5).gameObject, Rewind, "Rewind");     // once shown, a tap on it starts the rewind
        Rewind.fadeBlack = Die.fade;

        Ending = Add<ClearDieManager>("Ending", UiRoot);
        Ending.ga_Obj = Go("EndingCards", UiRoot, false);
        Ending.ga_Obj.AddComponent<TweenAlpha>().enabled = false;
        // Every public string[] field of the ending manager is replaced with entries named by the
        // field and index, keeping its length; a field of length 3 named X becomes "X 0", "X 1"
        // and "X 2". Each such field must already hold an array, since its length sets the count.
        foreach (var texts in typeof(ClearDieManager).GetFields().Where(f => f.FieldType == typeof(string[])))   // the cards' texts, named by list and entry
            texts.SetValue(Ending, Enumerable.Range(0, ((string[])texts.GetValue(Ending)).Length).Select(i => texts.Name + " " + i).ToArray());
        // Fifty-three hidden ending cards, each a button with an idle fade and a text label.
        for (int i = 0; i < 53; i++)
        {
            GameObject card = Go("Card" + i, Ending.ga_Obj, false);
            card.AddComponent<UIButton>();
            card.AddComponent<TweenAlpha>().enabled = false;
            Label("Text", card);
        }
    }

    // The map: the nursery the run starts in, and the stage prefabs it builds a life from (MainScene.Map.cs).
    void BuildMap()
    {
        // The pattern manager goes on the map object made in BuildServices.
        Map = MapObj.AddComponent<NewMapPatternManager>();
        var nursery = Add<BabyDepth>("Nursery", MapObj);
        // The nursery's depth control orders two baby sprites.
        nursery.babyobj = new[] { Add<UI2DSprite>("baby0", nursery.gameObject).gameObject, Add<UI2DSprite>("baby1", nursery.gameObject).gameObject };
        nursery.etcs = new GameObject[0];
        BuildMapStages();
    }

    // The player (switched on by ChoiceBaby) with its 58 appearances of 21 state animations and a job icon (child 7), the
    // ground, the petals that replace a jump, and ChoiceBaby, which picks the lobby baby to play.
    void BuildPlayer()
    {
        // The player starts hidden and hangs from UI Root, so its position is in pixels.
        var body = Go("Player", UiRoot, false);
        body.tag = "Player";
        // The body's 60-high box reaches from -68.3 - 30 = -98.3, which is the top of the ground's
        // 100-high box at -148.3 + 50, so the player starts standing on the ground.
        body.transform.localPosition = new Vector3(-400f, -68.3f, 0f);
        body.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        body.AddComponent<BoxCollider2D>().size = new Vector2(40f, 60f);
        Player = body.AddComponent<PlayerObjectManager>();
        body.AddComponent<TopPlayer>();
        var move = body.AddComponent<PlayerMoveCtl>();
        move.playerObject = Player;
        // Fifty-eight appearances, each a trigger box the size of the body's box.
        for (int i = 0; i < 58; i++)
        {
            var look = Add<PlayerObjects>("Appearance" + i, body);
            look.tag = "Character";
            var box = look.gameObject.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            box.size = new Vector2(40f, 60f);
            var animations = new List<UI2DSpriteAnimation>();
            // Twenty-two children per appearance: index 7 is the hidden job icon and the rest are
            // states, so stateAnimations holds 21 entries and from index 7 on entry k is child k +
            // 1 (entry 7 is State8).
            for (int s = 0; s < 22; s++)
            {
                var anim = Anim(s == 7 ? "JobIcon" : "State" + s, look.gameObject);
                if (s == 7) anim.gameObject.SetActive(false); else animations.Add(anim);
            }
            look.stateAnimations = animations.ToArray();
            if (i == 56 || i == 57)     // the firemen flash red in the flames, walking and jumping
            {
                // Entries 1 and 2 are State1 and State2, both before the job icon, so entry and
                // child index agree there.
                look.adultFireSpr = animations[1].GetComponent<UI2DSprite>();
                look.adultFireSprJump = animations[2].GetComponent<UI2DSprite>();
            }
        }

        Ground = Go("Ground", UiRoot);
        Ground.tag = "Ground";
        Ground.transform.localPosition = new Vector3(0f, -148.3f, 0f);
        // A 4000-wide ground covers the run's width at a 100-pixel height.
        Ground.AddComponent<BoxCollider2D>().size = new Vector2(4000f, 100f);
        Ground.AddComponent<JumpStateCtl>();

        var petals = Add<PetalSkillManager>("Petals", UiRoot);
        // The petal, two horns and heart are templates under Prefabs; only the petal gets physics
        // and a trigger box.
        petals.petalObject = Go("Petal", Prefabs);
        petals.petalObject.AddComponent<Rigidbody2D>();
        petals.petalObject.AddComponent<BoxCollider2D>().isTrigger = true;
        petals.petalObject.AddComponent<PetalFlowerObject>();
        petals.music_Icon_petal00 = Go("Horn0", Prefabs);
        petals.music_Icon_petal01 = Go("Horn1", Prefabs);
        petals.heart_petal = Go("Heart", Prefabs);

        // ChoiceBaby lives in the lobby UI and receives the same lobby baby array, the player's
        // move control, the body and the map; the button manager holds it for later steps.
        var choice = Add<ChoiceBaby>("ChoiceBaby", LobbyUI);
        choice.lobbyBabys = Server.babys;
        choice.Player = move;
        choice.player = body;
        choice.map = MapObj.GetComponent<MapObject>();
        choice.rewardObj = Go("Reward", LobbyUI);
        Buttons.choiceBaby = choice;
        // The appearances' skins are applied to the finished body, after its 58 appearances exist.
        BuildSkins(body);
    }

    // The game buttons (Jump, Choice; shown by ChoiceBaby, hidden by the rewind) and the skill bar: hobby, friend and family
    // buttons, the shared cooldown and the managers of their effects.
    void BuildButtons()
    {
        var buttons = Go("GameUI", UiRoot);
        // Each game button is a sprite with a Label sprite child, calling its own manager's
        // action.
        JumpButton = Add<UI2DSprite>("Jump", buttons).gameObject;
        Add<UI2DSprite>("Label", JumpButton);
        Wire(JumpButton, JumpButton.AddComponent<JumpButtonManager>(), "ActJump");
        ChoiceButton = Add<UI2DSprite>("Choice", buttons).gameObject;
        Add<UI2DSprite>("Label", ChoiceButton);
        Wire(ChoiceButton, ChoiceButton.AddComponent<ChoiceButtonManager>(), "ActChoice");
        JumpButton.SetActive(false);
        ChoiceButton.SetActive(false);
        // ChoiceBaby and the rewind receive the same two-button array.
        Buttons.choiceBaby.gameButtons = Rewind.buttons = new[] { JumpButton, ChoiceButton };

        var bar = Go("Skills", UiRoot);
        // The hobby skill is held by both the scene and the rewind; it has four icons and calls
        // UseActiveSkill.
        Rewind.activeSkill = Hobby = Add<ActiveSkill>("Hobby", bar);
        for (int i = 0; i < 4; i++) SkillIcon<IndividualSkill>(Hobby.gameObject);
        HobbyButton = Wire(Hobby.gameObject, Hobby, "UseActiveSkill");
        var friend = Rewind.friendSkill = Add<FreindSkill>("Friend", bar);
        // Friend and family skills have two icons each and call their own use methods on tap.
        for (int i = 0; i < 2; i++) SkillIcon<IndividualFriendSkill>(friend.gameObject);
        FriendButton = Wire(friend.gameObject, friend, "UseFriendSkill");
        var family = Rewind.familySkill = Add<FamliySkill>("Family", bar);
        for (int i = 0; i < 2; i++) SkillIcon<IndividualFriendSkill>(family.gameObject);
        FamilyButton = Wire(family.gameObject, family, "UseFamliySkill");
        // One cooldown sprite, shared by the bar.
        CoolTime = Add<UI2DSprite>("CoolTime", bar);
        CoolTime.gameObject.AddComponent<SkillCooltime>();

        var hobbies = Add<HobbySkillManager>("HobbyEffects", UiRoot);
        // The hobby effects follow the player object built in BuildPlayer.
        hobbies.playerObject = Player.gameObject;
        // Twelve friend-call templates and one family-call template under Prefabs.
        Add<FriendSkillManager>("FriendCalls", UiRoot).friendSkils = Enumerable.Range(0, 12).Select(i => Go("friendCall" + i, Prefabs)).ToArray();
        Add<FamliySkillManager>("FamilyCalls", UiRoot).famliySkils = new[] { Go("familyCall", Prefabs) };
        BuildSkillHud(bar, hobbies);
    }

    /// <summary>
    /// Adds a skill icon component under parent, with its Off sprite as child 0 and its Ready
    /// sprite as child 1.
    /// </summary>
    static void SkillIcon<T>(GameObject parent) where T : Component
    {
        var icon = Add<T>("Icon", parent).gameObject;
        Add<UI2DSprite>("Off", icon);
        Add<UI2DSprite>("Ready", icon);
    }

    /// <summary>
    /// Six hidden animated effects named name plus index, under parent, each carrying a CoinEffect.
    /// </summary>
    static List<GameObject> Pool(GameObject parent, string name) => Enumerable.Range(0, 6).Select(i =>
    {
        var anim = Anim(name + i, parent, active: false);     // CoinEffect hides it on its last frame
        anim.gameObject.AddComponent<CoinEffect>();
        return anim.gameObject;
    }).ToList();
}
