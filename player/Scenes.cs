// The host's part of the start: the build list the code names and, for each scene, the objects that the code starts from
// or looks up by name, wired as the scene would wire them, with blank placeholder art. Only what start-up, the first tap,
// Start and the run's Jump touch is built.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    public const string Intro = "Intro", Middle = "MiddleMainScene", Main = "Main", Loading = "Loading";

    /// <summary>The build list: 0 sign-in and loading bar, 1 MiddleMainScene, 2 Main, 3 Loading; loaded hears each scene's name as it is built.</summary>
    public static void Register(System.Action<string> loaded = null)
    {
        string[] names = { Intro, Middle, Main, Loading };
        System.Action[] builds = { BuildIntro, BuildMiddle, BuildMain, BuildLoading };
        for (int i = 0; i < names.Length; i++)
        {
            string name = names[i];
            System.Action build = builds[i];
            EngineHost.RegisterScene(i, name, () => { loaded?.Invoke(name); build(); });
        }
    }

    // ---- helpers: roots are built switched off and woken together, so every Awake sees its references set ----
    static readonly List<GameObject> roots = new List<GameObject>();

    static GameObject Root(string name, float scale = 1f)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.transform.localScale = new Vector3(scale, scale, scale);
        roots.Add(go);
        return go;
    }

    static void Wake()
    {
        GameObject[] all = roots.ToArray();
        roots.Clear();
        foreach (GameObject go in all) go.SetActive(true);
    }

    static GameObject Obj(GameObject parent, string name, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        if (!active) go.SetActive(false);
        return go;
    }

    static T Add<T>(GameObject parent, string name, bool active = true) where T : Component => Obj(parent, name, active).AddComponent<T>();

    static GameObject[] Objs(GameObject parent, string name, int count, bool active = true)
    {
        var list = new GameObject[count];
        for (int i = 0; i < count; i++) list[i] = Obj(parent, name + i, active);
        return list;
    }

    static UILabel Label(GameObject parent, string name, string text = "")
    {
        UILabel label = Add<UILabel>(parent, name);
        label.text = text;
        return label;
    }

    static Sprite Blank(string name) => new Sprite { name = name };

    static Sprite[] Blanks(string name, int count)
    {
        var list = new Sprite[count];
        for (int i = 0; i < count; i++) list[i] = Blank(name + i);
        return list;
    }

    /// <summary>A button: a sprite with a collider whose UIButton.onClick calls method on target.</summary>
    static GameObject Button(GameObject parent, string name, MonoBehaviour target, string method, bool active = true)
    {
        GameObject go = Obj(parent, name, active);
        go.AddComponent<UI2DSprite>();
        go.AddComponent<BoxCollider>();
        EventDelegate.Add(go.AddComponent<UIButton>().onClick, new EventDelegate(target, method));
        return go;
    }

    // ---- scene 0: sign-in and the loading bar to scene 1 ----
    public static void BuildIntro()
    {
        Root("ServerDataWithLogin").AddComponent<ServerDataWithLogin>();
        GameObject ui = Root("UI Root", UiScale);
        Add<VeldezaLoadingCtl>(ui, "LoadingBar").slider = Add<UI2DSprite>(ui, "Slider");
        Wake();
    }

    // ---- scene 1: loads Main ----
    public static void BuildMiddle()
    {
        Root("MiddleGameScene").AddComponent<MiddleGameScene>();
        Wake();
    }

    // ---- scene 3: a loading bar over a random background ----
    public static void BuildLoading()
    {
        GameObject ui = Root("UI Root", UiScale);
        Add<VeldezaLoadingCtl>(ui, "LoadingBar").slider = Add<UI2DSprite>(ui, "Slider");
        GameObject bg = Obj(ui, "Background");
        bg.AddComponent<UI2DSprite>();
        bg.AddComponent<NewLoadingBgCtl>().sprs = Blanks("loading_bg_", 3);
        Wake();
    }

    /// <summary>NGUI's UI Root scales the screen's 720 pixels of height to 2 world units.</summary>
    public const float UiScale = 2f / 720f;

    // ---- scene 2: title, lobby and the run ----
    public static void BuildMain()
    {
        GameObject ui = Root("UI Root", UiScale);
        GameObject managers = Root("Managers");

        // Title
        Add<UI2DSprite>(ui, "Title_Logo").gameObject.AddComponent<TweenAlpha>();
        Add<UI2DSprite>(ui, "Tap_Start").gameObject.AddComponent<TweenAlpha>();

        // The lobby panel: MainMenuManager's parent, whose children the lobby reaches by index.
        GameObject lobby = Obj(ui, "Lobby");
        GameObject manager = Obj(lobby, "MainManager");
        var menu = manager.AddComponent<MainMenuManager>();
        var buttons = manager.AddComponent<MainButtonManager>();
        Obj(lobby, "LobbyMenu", false);                                     // 1: shown on the first tap
        Obj(lobby, "Panel2");                                               // 2
        GameObject achievement = Obj(lobby, "Achievement", false);          // 3
        Objs(lobby, "Panel", 3);                                            // 4-6
        Obj(lobby, "Curtain", false);                                       // 7
        GameObject babyRoom = Obj(lobby, "BabyRoom");                      // 8
        GameObject wallpapers = Obj(Obj(Obj(babyRoom, "Room"), "Wall"), "Wallpapers"); // 8/0/0/0
        Objs(wallpapers, "Wallpaper", 11, false);

        // Achievements: each entry's child 3/2 holds "count/goal"; the goals are the scene's (placeholders here).
        GameObject list = Obj(achievement, "List");
        menu.list_obj = new GameObject[48];
        for (int i = 0; i < menu.list_obj.Length; i++)
        {
            GameObject entry = Obj(list, "Achievement" + i);
            Objs(entry, "Part", 3);
            GameObject gauge = Obj(entry, "Gauge");
            Add<UI2DSprite>(gauge, "Fill");
            Obj(gauge, "Done", false);
            Label(gauge, "Count", "0/1");
            menu.list_obj[i] = entry;
        }
        menu.icon = Obj(ui, "AchievementIcons");
        Objs(menu.icon, "Icon", 48, false);
        menu.list_Ga_Obj = Objs(Obj(ui, "Gallery", false), "Photo", 53);
        menu.buy_State_1 = new bool[89];
        menu.buy_State_2 = new bool[59];

        // Lobby UI shown on the first tap
        GameObject lobbyUI = Obj(ui, "LobbyUI", false);
        buttons.lobyUI = lobbyUI;
        buttons.uiStartButton = Button(lobbyUI, "Start", buttons, nameof(MainButtonManager.Start_Button));
        buttons.promotionIcon = Obj(lobbyUI, "Promotion");
        buttons.blackShareBlind = Obj(lobbyUI, "BlackShareBlind", false);
        buttons.languageObjet = Obj(lobbyUI, "Language", false);
        buttons.startDoneObj = new GameObject[0];
        buttons.bottomObj = Obj(ui, "Bottom").transform;
        buttons.topObj = Obj(ui, "Top").transform;
        buttons.penguinObj = Obj(babyRoom, "Penguin", false);
        buttons.gold_title = Add<Title_Ctl>(lobbyUI, "Title");
        Obj(buttons.gold_title.gameObject, "Gold", false);
        GameObject shop = Obj(ui, "Shop", false);
        buttons.allGrid = Obj(shop, "All");
        buttons.charGrid = Obj(shop, "Char");
        buttons.jobGrid = Obj(shop, "Job");
        buttons.placeGrid = Obj(shop, "Place");
        buttons.etcGrid = Obj(shop, "Etc");

        GameObject reward = Obj(lobbyUI, "FreeReward");
        menu.movie_button_spr = Blanks("movie_button_", 3);
        menu.text_Num = Blanks("text_num_", 10);
        menu.rewardIcon = Add<UI2DSprite>(reward, "Icon");
        menu.rewardNumberTextSprite = Add<UI2DSprite>(reward, "Number");
        menu.freeRewardLabel = Label(reward, "Count");
        menu.rewardSlider = Add<UISlider>(reward, "Gauge");
        menu.gaugeBarBackground = Obj(reward, "GaugeBackground", false);
        menu.freeRewardText = Obj(reward, "Text");
        menu.rewardTimeText = Label(reward, "Time");
        menu.uILabelShareReward = Label(lobbyUI, "ShareReward");

        menu.babyRoom_bg = Add<UI2DSprite>(babyRoom, "Background").gameObject;
        menu.babyRoom_spr = Blanks("baby_room_", 6);
        menu.babyRoom_Obj = Objs(babyRoom, "Decor", 4, false);

        GameObject ad = Obj(ui, "LobyAdvertisement", false);
        var lobyAd = ad.AddComponent<LobyAdCtl>();
        lobyAd.targets = Objs(ad, "Banner", 2, false);
        menu.lobyAdvertisement = ad;
        buttons.lobyAdCtl = lobyAd;

        // The pause button: shown in the lobby and during the run.
        GameObject pause = Obj(ui, "Pause");
        pause.AddComponent<UI2DSprite>().enabled = false;
        pause.AddComponent<BoxCollider>().enabled = false;
        pause.AddComponent<UIButton>();
        var option = pause.AddComponent<OptionButtonManager>();
        option.gameDoingPauseImage = Blank("pause_game");
        GameObject options = Obj(ui, "Options", false);
        option.musicSlider = Add<UISlider>(options, "Music");
        option.soundSlider = Add<UISlider>(options, "Sound");
        option.vibrateSpr = Obj(options, "Vibrate", false);
        menu.uiPause = pause;

        // Babies of the lobby room: the first is always there, the others are bought.
        GameObject room = Obj(babyRoom, "Babies");
        GameObject[] babies = Objs(room, "Baby", 12);
        for (int i = 1; i < babies.Length; i++) babies[i].SetActive(false);

        // Popups
        GameObject process = Obj(ui, "ProcessPopup", false);
        GameObject notice = Obj(ui, "NoticePopup", false);
        Label(notice, "Text");
        GameObject review = Obj(ui, "ReviewPopup", false);

        // Managers
        var server = Add<ServerManager>(managers, "ServerManager");
        server.ProcessPopupObj = process;
        server.processInitial = process.AddComponent<SimpleLanguageCtl>();
        server.processInitial.labels = new[] { Label(process, "Text") };
        server.NoticePopupObject = notice;
        server.pauseObject = options;
        server.babys = babies;
        server.marathonManager = Add<MarathonManager>(managers, "MarathonManager");
        server.languageManager = Add<LanguageManager>(managers, "LanguageManager");
        server.languageManager.textObjs = new UILabel[0];
        var google = Add<GoogleManager>(managers, "GoogleManager", false);
        google.userId = Label(google.gameObject, "UserId");
        google.reviewPopup = review;
        server.googleCtl = google;
        menu.policePopupManager = Add<PolicePopupManager>(managers, "PolicePopupManager");
        Add<InAppPurchaser>(managers, "InAppPurchaser").j_text = Label(lobbyUI, "Jewelry").gameObject;
        Add<TestLiveOps>(managers, "TestLiveOps");
        Add<GoogleAdMobManager>(managers, "GoogleAdMobManager");
        var goals = Add<GoalContentManager>(managers, "GoalContentManager");
        goals.dailyMissionClearTime = new string[15];
        goals.dailyMissionisAble = new bool[15];
        var market = Add<NewMarketDataManager>(managers, "NewMarketDataManager");
        market.newMarketDatas = new NewMarketData[6];
        for (int i = 0; i < market.newMarketDatas.Length; i++) market.newMarketDatas[i] = new NewMarketData();
        Add<GameStateManager>(managers, "GameStateManager");
        var state = Add<PlayerStateManager>(managers, "PlayerStateManager");
        state.timeScaleTouch = Obj(ui, "TimeScaleTouch", false);
        Add<RewindManager>(managers, "RewindManager");
        Add<ChoiceSprManager>(managers, "ChoiceSprManager").jumpSpr = Blanks("jump_", 7);
        Add<MoreMountains.NiceVibrations.NiceVibrationsDemoManager>(managers, "NiceVibrations");
        var cloud = Add<CloudEffectManager>(managers, "CloudEffectManager");
        cloud.cloudEffect = Add<UI2DSprite>(ui, "Cloud", false).gameObject;

        // The run: the map that scrolls, the ground, the player and the game buttons.
        GameObject map = Obj(ui, "Map");
        var mapObject = map.AddComponent<MapObject>();
        var pattern = map.AddComponent<NewMapPatternManager>();
        var prefabs = new GameObject("Prefabs");                            // templates, as prefabs are: never woken
        prefabs.SetActive(false);
        GameObject stage = Obj(prefabs, "BabyStage");
        var babyStage = stage.AddComponent<MapPatternStage>();
        babyStage.tilePattern = new[] { Tile(stage, "BabyTile0"), Tile(stage, "BabyTile1") };
        pattern.stages = new[] { babyStage };

        GameObject ground = Obj(ui, "Ground");
        ground.transform.localPosition = new Vector3(0f, -118.3f, 0f);
        ground.AddComponent<BoxCollider2D>().size = new Vector2(4000f, 20f);
        ground.AddComponent<JumpStateCtl>();

        var mover = Add<PlayerMoveCtl>(ui, "PlayerRoot", false);
        GameObject player = Obj(mover.gameObject, "Player");
        player.tag = "Player";
        player.transform.localPosition = new Vector3(-400f, -68.3f, 0f);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>().size = new Vector2(80f, 80f);
        mover.playerObject = player.AddComponent<PlayerObjectManager>();
        GameObject baby = Obj(player, "Baby");
        var looks = baby.AddComponent<PlayerObjects>();
        looks.stateAnimations = new UI2DSpriteAnimation[3];
        for (int i = 0; i < looks.stateAnimations.Length; i++)
        {
            var anim = Add<UI2DSpriteAnimation>(baby, "State" + i);
            anim.gameObject.AddComponent<UI2DSprite>();
            anim.frames = Blanks("baby_state" + i + "_", 2);
            looks.stateAnimations[i] = anim;
        }

        GameObject gameUI = Obj(ui, "GameUI");
        GameObject jump = Obj(gameUI, "Jump", false);
        jump.AddComponent<UI2DSprite>();
        jump.AddComponent<BoxCollider>();
        Add<UI2DSprite>(jump, "Label");
        EventDelegate.Add(jump.AddComponent<UIButton>().onClick, new EventDelegate(jump.AddComponent<JumpButtonManager>(), nameof(JumpButtonManager.ActJump)));

        var choice = Add<ChoiceBaby>(ui, "ChoiceBaby");
        choice.lobbyBabys = babies;
        choice.Player = mover;
        choice.map = mapObject;
        choice.rewardObj = reward;
        choice.gameButtons = new[] { jump };
        buttons.choiceBaby = choice;

        Wake();
    }

    /// <summary>A tile pattern of one blank tile.</summary>
    static TileManager Tile(GameObject stage, string name)
    {
        var tiles = Add<TileManager>(stage, name);
        GameObject tile = Obj(tiles.gameObject, "Tile");
        tile.AddComponent<UI2DSprite>().width = 1280;
        tiles.tiles = new[] { tile.AddComponent<Tiles>() };
        tiles.tileSprites = Blanks(name + "_", 1);
        return tiles;
    }
}
