// Test helpers of the game-class, map/text and language tests: the few objects of the Main scene that
// those jobs touch, wired as the scene wires them (the scene files are not in the repository).
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

static class Scene
{
    public static readonly string[] Personalities = { "기본", "외향", "내향", "분석", "감정" };
    public static readonly string[] Languages = { "Korean", "English", "Japanese", "ChineseSimplified", "ChineseTraditional", "Portuguese", "Spanish" };
    public static readonly string[] PersonalityFiles = { "A", "B", "C", "E", "D" }; // Analyst is E, Emotion is D

    /// <summary>The string of key in the data file Resources/file.json.</summary>
    public static string FileText(string file, string key) =>
        JsonDocument.Parse(File.ReadAllText(Path.Combine(EngineHost.ResourcesFolder, file + ".json"))).RootElement.GetProperty(key).GetString();

    /// <summary>RewindManager.LoadTextFromJson, which Rewind() runs first, for the personality character.</summary>
    public static void LoadRewindTexts(int character)
    {
        PlayerStateManager.playerCharacterType = character;
        typeof(RewindManager).GetMethod("LoadTextFromJson", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Add<RewindManager>("RewindManager"), null);
    }

    /// <summary>A UIButton on go whose onClick calls target.method with args, as the scene's buttons do.</summary>
    public static GameObject Button(GameObject go, MonoBehaviour target, string method, params object[] args)
    {
        var d = new EventDelegate(target, method);
        for (int i = 0; i < args.Length; i++) d.parameters[i].value = args[i];
        (go.GetComponent<UIButton>() ?? go.AddComponent<UIButton>()).onClick.Add(d);
        return go;
    }

    public static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(string name, GameObject parent = null) where T : Component => Go(name, parent).AddComponent<T>();

    /// <summary>n children named prefix0..prefix(n-1) under parent.</summary>
    public static GameObject[] Children(GameObject parent, int n, string prefix = "c")
    {
        var list = new GameObject[n];
        for (int i = 0; i < n; i++) list[i] = Go(prefix + i, parent);
        return list;
    }

    /// <summary>The life's state holders of the Main scene: PlayerStateManager, PlayerSkillManager, GameStateManager,
    /// UpdownEffect and the unhappiness cloud.</summary>
    public static void Core()
    {
        Add<PlayerStateManager>("PlayerStateManager");
        Add<PlayerSkillManager>("PlayerSkillManager");
        Add<GameStateManager>("GameStateManager");
        Add<UpdownEffect>("UpdownEffect");
        var cloud = Go("Cloud", active: false);
        cloud.AddComponent<UI2DSprite>();
        Add<CloudEffectManager>("CloudEffectManager").cloudEffect = cloud;
    }

    /// <summary>A player: a PlayerObjectManager whose child appearances (PlayerObjects) have two blank state
    /// animations, set up as a run's start does (PlayerSetting).</summary>
    public static PlayerObjectManager Player(int appearances = 1)
    {
        var player = Add<PlayerObjectManager>("Player");
        player.gameObject.AddComponent<UI2DSprite>();
        player.gameObject.AddComponent<UI2DSpriteAnimation>();
        for (int i = 0; i < appearances; i++)
        {
            var look = Add<PlayerObjects>("Look" + i, player.gameObject);
            look.stateAnimations = new UI2DSpriteAnimation[2];
            for (int s = 0; s < 2; s++)
            {
                look.stateAnimations[s] = Add<UI2DSpriteAnimation>("State" + s, look.gameObject);
                look.stateAnimations[s].gameObject.AddComponent<UI2DSprite>();
                look.stateAnimations[s].frames = new[] { new Sprite { name = "frame" } };
            }
        }
        player.PlayerSetting();
        return player;
    }

    /// <summary>The lobby after the title tap, offline (no sign-in scene): MainMenuManager and MainButtonManager
    /// on one object under "UI Root" (47 achievement rows, 53 gallery slots, 58 shop items), ServerManager with
    /// its popups and GoogleManager, the market, the daily missions and the store (InAppPurchaser, initialized
    /// as MainMenuCall does). Its first frame runs ServerManager.InitSetting, which loads a local save.</summary>
    public static MainMenuManager Lobby(int language = 0)
    {
        EngineHost.Settings["InternetReachability"] = "NotReachable";
        EngineHost.Settings["SystemLanguage"] = Languages[language]; // a first start takes the system's language
        var root = Go("UI Root");
        Go("Title_Logo", root);
        Go("Tap_Start", root);
        var lobbyGo = Go("MainMenu", root, active: false);
        Children(root, 5, "Panel");
        Children(Go("0", Go("0", Go("0", Go("BabyRoom", root)))), 11, "Decor"); // child 8: the baby room's decor
        root = Go("Lobby parts");
        var menu = lobbyGo.AddComponent<MainMenuManager>();
        var buttons = lobbyGo.AddComponent<MainButtonManager>();
        buttons.veldeza_language = language;
        menu.mainStart = true;
        menu.list_obj = Children(Go("Achievements", root), 47, "Ac");
        foreach (GameObject row in menu.list_obj)
        {
            GameObject[] parts = Children(row, 4);
            Children(parts[3], 3)[2].AddComponent<UILabel>().text = "0/5";
        }
        menu.list_Ga_Obj = Children(Go("Gallery", root), 53, "Ga");
        menu.ga_str_text = new string[53];
        menu.icon = Go("Icons", root);
        Children(menu.icon, 48, "Icon");
        menu.buy_State_1 = new bool[58];
        menu.buy_State_2 = new bool[58];
        menu.num_list = new int[58];
        menu.spr_list = new Sprite[58];
        menu.shop_text_list = new string[58];
        menu.text02_list = new string[25];
        menu.movie_button_spr = new Sprite[3];
        menu.text_Num = new Sprite[10];
        menu.rewardIcon = Add<UI2DSprite>("RewardIcon", root);
        menu.rewardNumberTextSprite = Add<UI2DSprite>("RewardNumber", root);
        menu.freeRewardLabel = Add<UILabel>("FreeRewardLabel", root);
        menu.freeRewardText = Go("FreeRewardText", root);
        menu.gaugeBarBackground = Go("Gauge", root);
        menu.rewardSlider = Add<UISlider>("RewardSlider", root);
        menu.rewardTimeText = Add<UILabel>("RewardTime", root);
        buttons.allGrid = Go("AllGrid", root);
        buttons.charGrid = Go("CharGrid", root);
        buttons.jobGrid = Go("JobGrid", root);
        buttons.placeGrid = Go("PlaceGrid", root);
        buttons.etcGrid = Go("EtcGrid", root);
        buttons.penguinObj = Go("Penguin", root);
        buttons.gold_title = Add<Title_Ctl>("GoldTitle", root);

        var server = Add<ServerManager>("ServerManager");
        server.ProcessPopupObj = Go("Process", root, active: false);
        server.NoticePopupObject = Go("Notice", root, active: false);
        Add<UILabel>("Text", server.NoticePopupObject);
        server.pauseObject = Go("Pause", root, active: false);
        server.purchaseProcessPopup = Go("PurchaseProcess", root, active: false).AddComponent<PurchaseProcessDoingCtl>();
        server.googleCtl = Go("Google", root, active: false).AddComponent<GoogleManager>();
        server.googleCtl.userId = Add<UILabel>("UserId", root);

        var market = Add<NewMarketDataManager>("NewMarketDataManager");
        market.newMarketDatas = new NewMarketData[6];
        for (int i = 0; i < 6; i++) market.newMarketDatas[i] = new NewMarketData();
        var goals = Add<GoalContentManager>("GoalContentManager");
        goals.dailyMissionClearTime = new string[15];
        goals.dailyMissionisAble = new bool[15];
        var store = Add<InAppPurchaser>("InAppPurchaser");
        store.j_text = Add<UILabel>("Jewelry", root).gameObject;
        lobbyGo.SetActive(true);
        store.initProductList();
        return menu;
    }

    /// <summary>RewindManager with the objects Rewind() switches (skill buttons, black canvas, label) and the
    /// companions' SubObjectManager; the player gets the body and box it meets events with.</summary>
    public static RewindManager Rewinder(PlayerObjectManager player)
    {
        var body = player.gameObject.AddComponent<Rigidbody2D>();
        body.gravityScale = 0f;
        player.GetComponentInChildren<PlayerObjects>().gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1f, 1f);
        Add<SubObjectManager>("SubObjectManager").subObjects = new SubObject[0];
        Add<JumpStateCtl>("JumpStateCtl");
        var ui = Go("Rewind UI");
        var rewind = Add<RewindManager>("RewindManager");
        rewind.RewindLabel = Add<UILabel>("RewindLabel", ui);
        rewind.RewindLabel.gameObject.SetActive(false);
        rewind.buttons = Children(ui, 2, "Button");
        rewind.ownerDeadObj = Go("OwnerDead", ui, active: false);
        rewind.fadeBlack = Go("FadeBlack", ui, active: false);
        rewind.activeSkill = Go("ActiveSkill", ui, active: false).AddComponent<ActiveSkill>();
        rewind.friendSkill = Go("FriendSkill", ui, active: false).AddComponent<FreindSkill>();
        rewind.familySkill = Go("FamilySkill", ui, active: false).AddComponent<FamliySkill>();
        rewind.BlackCanvas = Go("BlackCanvas", ui, active: false);
        rewind.blackTop = Go("BlackTop", ui, active: false);
        rewind.blackBottom = Go("BlackBottom", ui, active: false);
        return rewind;
    }

    /// <summary>An event object of the map, named after its id as the map's are (InteractionObject reads the id
    /// from the name), with a trigger box and three state animations, met during the run and kept for the rewind
    /// (isRewindObject) far ahead of the player.</summary>
    public static InteractionObject Event(int id)
    {
        var ev = Add<InteractionObject>(id + "_event");
        ev.transform.position = new Vector3(50f, 0f, 0f);
        var box = ev.gameObject.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        for (int i = 0; i < 3; i++)
        {
            var state = Add<UI2DSprite>("State" + i, ev.gameObject);
            state.gameObject.AddComponent<UI2DSpriteAnimation>().frames = new[] { new Sprite { name = "frame" } };
        }
        ev.isRewindObject = true;
        return ev;
    }
}
