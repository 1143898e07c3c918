// The tests' world of the scene Main, built by the start's own builder (MainScene) after scene 0's sign-in object, which
// is kept across loads; its first frame runs MainMenuManager.Start → ServerManager.InitSetting. The lobby's
// objects are named here as the tests use them, with the lobby's steps; RunWorld adds the run's.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;
using static Kit;
using static SceneKit;

public abstract class LobbyWorld : World
{
    protected const string PlayerId = "local-player", DeviceId = "device-local-0001";
    protected MainScene Main;
    protected GameObject UiRoot => Main.UiRoot; protected GameObject Prefabs => Main.Prefabs; protected GameObject Lobby => Main.Lobby;
    protected GameObject Title => Main.Title; protected GameObject LobbyUI => Main.LobbyUI; protected GameObject Shop => Main.Shop;
    protected GameObject Content => Main.Content; protected GameObject Grids => Main.Grids; protected GameObject GemTab => Main.GemTab;
    protected GameObject AcGallery => Main.AcGallery; protected GameObject Walls => Main.Walls; protected GameObject BabyRoom => Main.BabyRoom;
    protected GameObject CharPanel => Main.CharPanel; protected GameObject Babies => Main.Babies; protected GameObject SharePanel => Main.SharePanel;
    protected MainMenuManager Menu => Main.Menu; protected MainButtonManager Buttons => Main.Buttons; protected ServerManager Server => Main.Server;
    protected GoogleManager Google => Main.Google; protected GameStateManager Game => Main.Game; protected PlayerStateManager Life => Main.Life;
    protected NewMarketDataManager Market => Main.Market; protected MarketObject[] MarketItems => Main.MarketItems; protected GoalContentManager Goals => Main.Goals;
    protected PopUpManager Popups => Main.Popups; protected DailyMissionCtl Daily => Main.Daily; protected OptionButtonManager Options => Main.Options;
    protected PauseLanguageUI PauseTexts => Main.PauseTexts; protected SingleTextManager SingleText => Main.SingleText; protected DogCtl Dogs => Main.Dogs;
    protected RewindManager Rewind => Main.Rewind; protected GoogleAdMobManager AdMob => Main.AdMob; protected LobyAdCtl LobbyAd => Main.LobbyAd;
    protected GDPRCtl Gdpr => Main.Gdpr; protected UILabel Gems => Main.Gems; protected UILabel Notice => Main.Notice;

    protected bool ready;
    protected string SavePath => Path.Combine(DataFolder, "veldeza_infor.gd");
    protected string ServerFolder => Path.Combine(DataFolder, "server");

    protected LobbyWorld()
    {
        EngineHost.RegisterScene(2, "Main", () => { });
        PlayerStateManager.playerCharacterType = 0;   // a static of the app: a fresh start has the basic personality
        Build();
    }

    void Build()
    {
        EngineHost.Settings["Server.Now"] = "2026-12-18T10:00:00";   // out of the hot hours (6-8, 13-15, 19-21), which pay 10 gems
        Add<ServerDataWithLogin>("Login");    // scene 0's sign-in, kept across loads
        Main = MainScene.Build();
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

    /// <summary>The scene's object at that path under UI Root (an inactive one too).</summary>
    protected GameObject Ui(string path)
    {
        Transform t = UiRoot.transform.Find(path);
        Assert.True(t != null, "no " + path + " under UI Root");
        return t.gameObject;
    }

    /// <summary>A tap on the scene's button at that path under UI Root, then frames run.</summary>
    protected void Click(string path, int frames = 1) => Press(Ui(path), frames);

    /// <summary>The lobby's shop button.</summary>
    protected void OpenShop() => Click("Lobby/LobyUI/ShopButton");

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
}
