// Test helpers: the managers that saving, loading and the end of a life read, wired with the arrays and
// objects the Main scene gives them. Their own per-frame work is switched off; the tests call the jobs.
using UnityEngine;

public class SaveRig
{
    public MainMenuManager menu;
    public MainButtonManager buttons;
    public GameStateManager game;
    public ServerManager server;
    public NewMarketDataManager market;
    public GoalContentManager goals;
    public PlayerStateManager player;
    public PlayerObjectManager objects;
    public GoogleManager google;
    public UILabel gemLabel;

    public SaveRig(int marketItems = 4)
    {
        var lobby = new GameObject("Lobby");
        menu = lobby.AddComponent<MainMenuManager>();   // its Awake stops at the title objects, not built here
        buttons = lobby.AddComponent<MainButtonManager>();
        menu.list_data = new int[48]; menu.list_data_end = new int[48]; menu.list_state = new bool[48];
        menu.ga_State = new bool[51]; menu.buy_State_1 = new bool[89]; menu.buy_State_2 = new bool[59];
        menu.babyRoom_bg = new GameObject("BabyRoomBg"); menu.babyRoom_bg.AddComponent<UI2DSprite>();
        menu.babyRoom_Obj = new GameObject[4];
        buttons.penguinObj = new GameObject("Penguin");
        buttons.gold_title = new GameObject("Title").AddComponent<Title_Ctl>();
        _ = MainMenuManager.Instance; _ = MainButtonManager.Instance;
        menu.enabled = false; buttons.enabled = false;

        var managers = new GameObject("Managers");
        game = managers.AddComponent<GameStateManager>(); game.enabled = false;
        server = managers.AddComponent<ServerManager>(); server.serverTime = "";
        player = managers.AddComponent<PlayerStateManager>();
        market = managers.AddComponent<NewMarketDataManager>();
        market.newMarketDatas = new NewMarketData[marketItems];
        for (int i = 0; i < marketItems; i++) market.newMarketDatas[i] = new NewMarketData();
        goals = managers.AddComponent<GoalContentManager>();
        goals.dailyMissionClearTime = new string[15];
        goals.dailyMissionisAble = new bool[15];
        goals.dailyMissionisAble[0] = true;
        objects = managers.AddComponent<PlayerObjectManager>(); objects.enabled = false;
        var body = new GameObject("PlayerBody"); body.SetActive(false);
        objects.playerObjects = new[] { Child(body, "Baby").AddComponent<PlayerObjects>() };
        PlayerObjectManager.ins = objects;

        google = managers.AddComponent<GoogleManager>();
        google.alertDataSetting = new GameObject("AlertDataSetting");
        gemLabel = Child(managers, "Gems").AddComponent<UILabel>();
        google.stateText3 = gemLabel.gameObject;
        EVNENIADataManager.instance.filePath = Application.persistentDataPath + "/veldeza_infor.gd";
    }

    public static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>A button whose click calls target.method(args), as an NGUI button wired in the scene.</summary>
    public static GameObject Button(MonoBehaviour target, string method, params object[] args)
    {
        var go = new GameObject(method + "Button");
        var call = new EventDelegate(target, method);
        for (int i = 0; i < args.Length; i++) call.parameters[i].value = args[i];
        go.AddComponent<UIButton>().onClick.Add(call);
        return go;
    }
}
