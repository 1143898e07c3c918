// Test helpers for the start-up and service jobs: the Main scene's lobby managers and the few objects
// each one reads, wired as the scene wires them (blank placeholders for art), and small tools to click,
// read the saves and fill the server folder.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public abstract class LobbyWorld : World
{
    protected GameObject Menu;                 // MainMenuManager's parent: its children are the lobby panels
    protected MainMenuManager Main;
    protected MainButtonManager Buttons;
    protected ServerManager Server;
    protected GoogleManager Google;
    protected OptionButtonManager Options;
    protected RewindManager Rewind;
    protected GoogleAdMobManager AdMob;
    protected GDPRCtl Gdpr;
    protected LobyAdCtl LobbyAd;
    protected UILabel Notice;                  // ServerManager.ShowPopup's label
    protected UILabel Gems;                    // InAppPurchaser.j_text
    protected GameObject AlertAdmob, RestartPopup, Pause;

    protected const string Device = "device-local-0001", Player = "local-player";

    protected string SavePath => Path.Combine(DataFolder, "veldeza_infor.gd");
    protected string ServerFolder => Path.Combine(DataFolder, "server");

    protected LobbyWorld()
    {
        EngineHost.RegisterScene(2, "Main", () => { });
    }

    /// <summary>The app closed and started again on the same data folder.</summary>
    protected void Relaunch()
    {
        EngineHost.Reset(DataFolder);
        EngineHost.Quiet = true;
        EngineHost.RegisterScene(2, "Main", () => { });
    }

    public override void Dispose()
    {
        UnityEngine.Purchasing.UnityPurchasing.PaymentHandler = null;
        base.Dispose();
    }

    /// <summary>Scene 0's sign-in object (kept across loads), then Main's objects; the first frame runs their Start
    /// (MainMenuManager.Start → ServerManager.InitSetting), then frames until the server has answered.</summary>
    protected void Boot(bool signIn = true, int frames = 3)
    {
        if (!signIn) EngineHost.Settings["PlayGames.SignIn"] = "fail";
        EngineHost.Settings["SystemLanguage"] = "Korean";   // a first start takes the system's language
        new GameObject("ServerDataWithLogin").AddComponent<ServerDataWithLogin>();
        EngineHost.Step();
        EngineHost.Settings.Remove("PlayGames.SignIn");
        Build().SetActive(true);
        EngineHost.Step(frames);
    }

    /// <summary>The player has chosen English: saved locally and on the server.</summary>
    protected void English()
    {
        Buttons.veldeza_language = 1;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        Server.UserDataBackup();
        EngineHost.Step();
    }

    /// <summary>The first tap on the title (MainMenuManager.Update → MainMenuCall).</summary>
    protected void TapTitle(int frames = 3)
    {
        EngineHost.Tap();
        EngineHost.Step(frames);
    }

    GameObject Build()
    {
        GameObject scene = new GameObject("Scene");
        scene.SetActive(false);
        GameObject ui = Go("UI Root", scene);
        Go("Title_Logo", ui).AddComponent<TweenAlpha>().enabled = false;
        Go("Tap_Start", ui).AddComponent<TweenAlpha>().enabled = false;

        Menu = Go("Menu", ui);
        GameObject mainObj = Go("MainMenu", Menu);
        GameObject hud = Go("LobbyHud", Menu, false);
        Kids(Go("Gauge", hud), 1)[0].AddComponent<UISlider>();
        for (int i = 1; i < 5; i++) Go("Hud" + i, hud).AddComponent<UI2DSprite>();
        Go("FreeRewardPanel", Menu, false);
        for (int i = 3; i < 8; i++) Go("Panel" + i, Menu, false);
        GameObject room = Go("BabyRoom", Menu);
        Kids(Go("Grid", Go("Scroll", Go("Walls", room))), 11);
        Go("Panel9", Menu, false);

        GameObject managers = Go("Managers", scene);
        Main = mainObj.AddComponent<MainMenuManager>();
        Buttons = mainObj.AddComponent<MainButtonManager>();
        Main.list_obj = Enumerable.Range(0, 48).Select(i => Achievement(managers, i)).ToArray();
        Main.icon = Go("AcIcons", managers);
        Kids(Main.icon, 48);
        Main.list_Ga_Obj = Kids(Go("Gallery", managers), 51);
        Main.buy_State_1 = new bool[89];
        Main.buy_State_2 = new bool[59];
        Main.movie_list_on = Kids(Go("MovieOn", managers), 9);
        Main.movie_list_off = Kids(Go("MovieOff", managers), 9);
        Main.movie_button_spr = Sprites(3);
        Main.text_Num = Sprites(10);
        Main.spr = Sprites(2);
        Main.rewardIcon = Go("RewardIcon", managers).AddComponent<UI2DSprite>();
        Main.rewardNumberTextSprite = Go("RewardNumber", managers).AddComponent<UI2DSprite>();
        Main.freeRewardLabel = Go("FreeRewardLabel", managers).AddComponent<UILabel>();
        Main.rewardSlider = Go("RewardSlider", managers).AddComponent<UISlider>();
        Main.gaugeBarBackground = Go("GaugeBar", managers);
        Main.freeRewardText = Go("FreeRewardText", managers);
        Main.rewardTimeText = Go("RewardTime", managers).AddComponent<UILabel>();
        Main.uiPause = Go("UiPause", managers);
        Main.uiPause.AddComponent<UI2DSprite>();
        Main.uiPause.AddComponent<BoxCollider>();
        Main.policePopupManager = Go("PolicePopup", managers).AddComponent<PolicePopupManager>();
        Main.uILabelShareReward = Go("ShareReward", managers).AddComponent<UILabel>();
        Main.babyRoom_bg = Go("BabyRoomBg", managers);
        Main.babyRoom_bg.AddComponent<UI2DSprite>();
        Main.babyRoom_spr = Sprites(6);
        Main.babyRoom_Obj = Kids(Go("BabyRoomObj", managers), 4);

        GameObject lobbyAd = Go("LobbyAd", managers, false);
        LobbyAd = lobbyAd.AddComponent<LobyAdCtl>();
        LobbyAd.targets = Kids(lobbyAd, 2);
        LobbyAd.purchaseAlert = Go("PurchaseAlert", managers, false);
        LobbyAd.uILabel = Go("PurchaseText", managers).AddComponent<UILabel>();
        Main.lobyAdvertisement = lobbyAd;

        Buttons.allGrid = Go("AllGrid", managers); Buttons.charGrid = Go("CharGrid", managers); Buttons.jobGrid = Go("JobGrid", managers);
        Buttons.placeGrid = Go("PlaceGrid", managers); Buttons.etcGrid = Go("EtcGrid", managers);
        Buttons.languageObjet = Go("Language", managers, false);
        Buttons.lobyUI = Go("LobbyUI", managers, false);
        Buttons.penguinObj = Go("Penguin", managers, false);
        Buttons.gold_title = Go("GoldTitle", managers).AddComponent<Title_Ctl>();
        Go("Crown", Buttons.gold_title.gameObject, false);
        Buttons.lobyAdCtl = LobbyAd;
        Buttons.startDoneObj = new GameObject[0];

        Go("State", managers).AddComponent<GameStateManager>();
        PlayerStateManager state = Go("PlayerState", managers).AddComponent<PlayerStateManager>();
        state.timeScaleTouch = Go("TimeScaleTouch", managers, false);
        Go("Variables", managers).AddComponent<NewVariableManager>();
        NewMarketDataManager market = Go("Market", managers).AddComponent<NewMarketDataManager>();
        market.newMarketDatas = Enumerable.Range(0, 8).Select(i => new NewMarketData()).ToArray();
        Go("Goal", managers).AddComponent<GoalContentManager>();

        GameObject googleObj = Go("Google", managers, false);   // ServerManager.InitSetting switches it on
        Google = googleObj.AddComponent<GoogleManager>();
        Google.userId = Go("UserId", googleObj).AddComponent<UILabel>();
        Google.stateText3 = Go("GemState", googleObj);
        Google.stateText3.AddComponent<UILabel>();
        Google.alertSave = Go("AlertSave", googleObj, false);
        Google.alertLoad = Go("AlertLoad", googleObj, false);
        Google.alertAdmob = AlertAdmob = Go("AlertAdmob", googleObj, false);
        Google.alertDataSetting = Go("AlertDataSetting", googleObj, false);
        Google.reviewPopup = Go("Review", googleObj, false);

        Server = Go("Server", managers).AddComponent<ServerManager>();
        Server.googleCtl = Google;
        Server.userId = Go("ServerUserId", managers).AddComponent<UILabel>();
        Server.NoticePopupObject = Go("Notice", managers, false);
        Notice = Go("NoticeText", Server.NoticePopupObject).AddComponent<UILabel>();
        Server.RestartPopupObject = RestartPopup = Go("RestartPopup", managers, false);
        Server.pauseObject = Go("Pause", managers, false);
        Server.purchaseProcessPopup = Go("PurchaseProcess", managers, false).AddComponent<PurchaseProcessDoingCtl>();
        Server.ProcessPopupObj = Go("Process", managers, false);
        Server.TT = Go("TT", managers);
        Server.TT.AddComponent<UILabel>();
        Server.marathonManager = Go("Marathon", managers).AddComponent<MarathonManager>();
        Server.languageManager = Go("LanguageManager", managers).AddComponent<LanguageManager>();
        Server.languageManager.textObjs = new UILabel[0];
        Server.babys = Kids(Go("Babys", managers), 12);
        Server.processInitial = Go("ProcessText", managers).AddComponent<SimpleLanguageCtl>();
        Server.processInitial.labels = new UILabel[0];

        Gems = Go("Gems", managers).AddComponent<UILabel>();
        Go("Purchaser", managers).AddComponent<InAppPurchaser>().j_text = Gems.gameObject;
        Go("LiveOps", managers).AddComponent<TestLiveOps>();
        Go("UnityAds", managers).AddComponent<UnityAdManager>();
        AdMob = Go("AdMob", managers).AddComponent<GoogleAdMobManager>();
        AdMob.shopUI = Go("ShopUI", managers, false);
        Go("Cloud", managers).AddComponent<PlayCloudDataManager>();
        Go("Ini", managers).AddComponent<InifileParser>();

        GameObject optionObj = Go("Option", managers);
        optionObj.AddComponent<UI2DSprite>();
        optionObj.AddComponent<UIButton>();
        Options = optionObj.AddComponent<OptionButtonManager>();
        Options.musicSlider = Go("Music", managers).AddComponent<UISlider>();
        Options.soundSlider = Go("Sound", managers).AddComponent<UISlider>();
        Options.vibrateSpr = Go("Vibrate", managers);
        Options.gameDoingPauseUI = Go("GameDoingPause", managers, false);
        Options.b = Go("B", managers, false);
        Options.black = Go("Black", managers, false);
        Options.exitPanel = Go("Exit", managers, false);
        Options.checkingBox = Go("Checking", managers);
        Options.slideMenu = Go("SlideMenu", managers);
        Options.objs = new GameObject[0];
        Options.uILabel = Go("OptionUserId", managers).AddComponent<UILabel>();
        Options.faceLink = Go("FaceLink", managers).AddComponent<UI2DSprite>();
        Options.naverLink = Go("NaverLink", managers).AddComponent<UI2DSprite>();
        Pause = Server.pauseObject;
        Go("Map", managers).AddComponent<MapObject>();

        Rewind = Go("Rewind", managers).AddComponent<RewindManager>();
        Rewind.op = Options;
        Rewind.curtain = Go("Curtain", managers, false);
        Rewind.curtain.AddComponent<UI2DSprite>();
        UI2DSpriteAnimation curtain = Rewind.curtain.AddComponent<UI2DSpriteAnimation>();
        curtain.frames = Sprites(16);
        curtain.loop = false;
        Rewind.advertisementWindow = Go("PlusAd", managers, false);
        Rewind.tmpJewrlyText = Go("PlusAdGems", Rewind.advertisementWindow).AddComponent<UILabel>();
        Rewind.touchPress = Go("TouchPress", managers);

        GameObject start = Go("StartManager", managers);
        start.AddComponent<StartManager>();
        Gdpr = Go("GDPRWindow", managers).AddComponent<GDPRCtl>();
        Gdpr.window = Go("Window", Gdpr.gameObject, false);
        Gdpr.checkButtonObj = Go("Check", Gdpr.gameObject, false);
        Go("GDPR", start).AddComponent<GDPRManager>().gDPRCtl = Gdpr;
        return scene;
    }

    // An achievement entry: its counter label "n/end" is child 3 → 2.
    static GameObject Achievement(GameObject parent, int i)
    {
        GameObject a = Go("Ac" + i, parent);
        Kids(Kids(a, 4)[3], 3)[2].AddComponent<UILabel>().text = "0/10";
        return a;
    }

    protected static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    protected static GameObject[] Kids(GameObject parent, int n)
    {
        return Enumerable.Range(0, n).Select(i => Go(parent.name + "_" + i, parent)).ToArray();
    }

    static Sprite[] Sprites(int n) => Enumerable.Range(0, n).Select(i => new Sprite { name = "spr" + i }).ToArray();

    /// <summary>A button whose UIButton.onClick calls method on target with these arguments, as the scene wires it.</summary>
    protected static GameObject Button(MonoBehaviour target, string method, params object[] args)
    {
        GameObject go = new GameObject(method);
        EventDelegate del = new EventDelegate(target, method);
        for (int i = 0; i < args.Length; i++) del.parameters[i].value = args[i];
        go.AddComponent<UIButton>().onClick.Add(del);
        return go;
    }

    protected static void Click(GameObject button, int frames = 2)
    {
        EngineHost.Click(button);
        EngineHost.Step(frames);
    }

    /// <summary>The local save (veldeza_infor.gd) as JSON, or null when there is none.</summary>
    protected JsonNode Saved()
    {
        if (!File.Exists(SavePath)) return null;
        using FileStream f = File.OpenRead(SavePath);
        return JsonNode.Parse((string)new BinaryFormatter().Deserialize(f));
    }

    /// <summary>The server's backup of that user, or null.</summary>
    protected JsonNode Backup(string uid)
    {
        string path = Path.Combine(ServerFolder, "users", uid + ".json");
        return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) : null;
    }

    protected void ServerFile(string name, string json)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(ServerFolder, name)));
        File.WriteAllText(Path.Combine(ServerFolder, name), json);
    }

    /// <summary>A save slot as the game writes one: BinaryFormatter of a single string.</summary>
    protected void WriteSlot(string file, string text)
    {
        using FileStream f = File.Create(Path.Combine(DataFolder, file));
        new BinaryFormatter().Serialize(f, text);
    }

    protected static void NoErrors()
    {
        Assert.DoesNotContain(EngineHost.Log, l => l.StartsWith("Error:") || l.StartsWith("EXCEPTION ERROR"));   // the latter: VELDEZADataClass.ValuesSetting's catch
    }
}
