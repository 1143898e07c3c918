// The run's part of the Main scene, built as the scene wires it (blank art): the managers, the lobby
// objects the start button touches, the map with its stage tiles, the player with all its appearances,
// the ground it lands on and the run's buttons. Tests of the run jobs derive from RunWorld.
// ServerManager (the lobby's data init, S2) is not built: MainMenuManager.Start logs its absence once.
using System.Collections.Generic;
using UnityEngine;

public abstract class RunWorld : World
{
    protected const float UiScale = 1f / 360f;
    protected GameObject uiRoot, prefabs, startButton, jumpButton, choiceButton, ground, lobbyUI;
    protected GameStateManager game;
    protected PlayerStateManager state;
    protected PlayerSkillManager skills;
    protected MainMenuManager menu;
    protected MainButtonManager mainButtons;
    protected RewindManager rewind;
    protected Die_Manager die;
    protected PlayerObjectManager player;
    protected NewMapPatternManager map;
    protected ChoiceBaby choiceBaby;

    protected RunWorld()
    {
        prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        new GameObject("Login").AddComponent<ServerDataWithLogin>();
        uiRoot = new GameObject("UI Root");
        uiRoot.transform.localScale = Vector3.one * UiScale;
        Node(uiRoot, "Title_Logo");
        Node(uiRoot, "Tap_Start");

        var managers = Node(uiRoot, "Managers");
        game = managers.AddComponent<GameStateManager>();
        game.spr_job_kind = new Sprite[7];
        string[] icons = { "spr00_DoctorIcon_0", "spr01_UniversityIcon_0", "spr02_ArtistIcon_0", "spr03_SoccerPlayerIcon_0", "spr04_MusicianIcon_0", "spr05_PoliceOfficerIcon_0", "spr06_fireWorker" };
        for (int i = 0; i < 7; i++) game.spr_job_kind[i] = new Sprite { name = icons[i] };
        state = managers.AddComponent<PlayerStateManager>();
        state.timeScaleTouch = Node(uiRoot, "TimeScaleTouch");
        state.timeScaleTouch.SetActive(false);
        skills = managers.AddComponent<PlayerSkillManager>();
        managers.AddComponent<NewVariableManager>();
        managers.AddComponent<ClearDieManager>();
        managers.AddComponent<GoogleAdMobManager>();
        managers.AddComponent<MoreMountains.NiceVibrations.NiceVibrationsDemoManager>();
        var sprites = managers.AddComponent<ChoiceSprManager>();
        sprites.choiceSpr = Sprites(7, "choice");
        sprites.jumpSpr = Sprites(7, "jump");
        Add<TopUIRoot>("TopUIRoot", uiRoot);
        var popups = Add<PopUpManager>("PopUps", uiRoot);
        popups.popup_Ui = Node(prefabs, "AchievementPopup");
        popups.target = popups.transform;
        Add<GameUISectionRoot>("GameUISection", uiRoot);
        var status = Add<MiddleStatusController>("MiddleStatus", uiRoot);
        status.statusObjects = new[] { Node(status.gameObject, "child"), Node(status.gameObject, "student"), Node(status.gameObject, "adult") };
        var cloud = Add<CloudEffectManager>("Cloud", uiRoot);
        cloud.cloudEffect = Add<UI2DSprite>("CloudEffect", cloud.gameObject).gameObject;
        var fonts = Add<FontEffectManager>("FontEffects", uiRoot);
        fonts.fontEffects = new GameObject[23];
        for (int i = 0; i < fonts.fontEffects.Length; i++) fonts.fontEffects[i] = Animated(prefabs, "font" + i).gameObject;

        BuildLobby();
        BuildEffects();
        BuildMap();
        BuildPlayer();
        BuildButtons();
    }

    void BuildLobby()
    {
        var lobby = Node(uiRoot, "Lobby");
        lobbyUI = Node(lobby, "LobbyUI");
        var menuObject = Node(lobby, "MainMenu");
        menuObject.SetActive(false);
        mainButtons = menuObject.AddComponent<MainButtonManager>();
        menu = menuObject.AddComponent<MainMenuManager>();
        menu.list_obj = new GameObject[48];
        for (int i = 0; i < menu.list_obj.Length; i++)
        {
            menu.list_obj[i] = Node(lobby, "Achievement" + i);
            Deep(menu.list_obj[i], 3, 2).AddComponent<UILabel>().text = "0/5";
        }
        menu.list_Ga_Obj = new GameObject[0];
        menu.buy_State_1 = new bool[60];
        menu.buy_State_2 = new bool[60];
        menu.icon = Node(lobby, "AchievementIcons");
        Deep(menu.icon, 47);
        Deep(lobby, 8, 0, 0, 0, 10);
        menu.rewardIcon = Add<UI2DSprite>("RewardIcon", lobby);
        menu.rewardNumberTextSprite = Add<UI2DSprite>("RewardNumber", lobby);
        menu.freeRewardLabel = Add<UILabel>("FreeRewardLabel", lobby);
        menu.freeRewardText = Node(lobby, "FreeRewardText");
        menu.gaugeBarBackground = Node(lobby, "Gauge");
        menu.movie_button_spr = Sprites(3, "movie");
        menu.text_Num = Sprites(10, "num");
        mainButtons.allGrid = Node(lobby, "all");
        mainButtons.charGrid = Node(lobby, "char");
        mainButtons.jobGrid = Node(lobby, "job");
        mainButtons.placeGrid = Node(lobby, "place");
        mainButtons.etcGrid = Node(lobby, "etc");
        mainButtons.startDoneObj = new GameObject[0];
        mainButtons.promotionIcon = Node(lobby, "Promotion");
        mainButtons.blackShareBlind = Node(lobby, "ShareBlind");
        mainButtons.lobyUI = lobbyUI;
        mainButtons.languageObjet = Node(lobby, "Language");
        mainButtons.bottomObj = Node(lobby, "Bottom").transform;
        mainButtons.topObj = Node(lobby, "Top").transform;
        var ad = Node(lobby, "LobbyAd");
        ad.SetActive(false);
        mainButtons.lobyAdCtl = ad.AddComponent<LobyAdCtl>();
        menuObject.SetActive(true);

        var options = Add<OptionButtonManager>("Pause", uiRoot);
        options.gameObject.AddComponent<UI2DSprite>();
        options.gameObject.AddComponent<UIButton>();
        options.musicSlider = Add<UISlider>("Music", options.gameObject);
        options.soundSlider = Add<UISlider>("Sound", options.gameObject);
        options.vibrateSpr = Node(options.gameObject, "Vibrate");
        options.gameDoingPauseImage = new Sprite { name = "pause" };

        rewind = Add<RewindManager>("Rewind", uiRoot);
        rewind.RewindLabel = Add<UILabel>("RewindLabel", rewind.gameObject);
        rewind.op = options;

        startButton = Button("StartButton", lobbyUI, mainButtons, "Start_Button");
    }

    void BuildEffects()
    {
        var updown = Node(uiRoot, "Updown");
        updown.AddComponent<ResourceManager>().skillResource = Sprites(11, "updown");
        var effects = updown.AddComponent<UpdownEffect>();
        effects.updownPrefabs = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            effects.updownPrefabs[i] = Add<UI2DSprite>("updown" + i, prefabs).gameObject;
            effects.updownPrefabs[i].AddComponent<UpdownEffectDestroyer>();
        }

        die = Add<Die_Manager>("Die", uiRoot);
        for (int i = 0; i < 6; i++)
        {
            var screen = Node(die.gameObject, "DieScreen" + i);
            screen.AddComponent<TweenAlpha>().enabled = false;
            screen.AddComponent<BoxCollider>().enabled = false;
            screen.SetActive(false);
        }
        die.transform.GetChild(4).gameObject.AddComponent<UI2DSpriteAnimation>().frames = Sprites(20, "die");
        die.fade = Add<UI2DSprite>("Fade", die.gameObject).gameObject;
        die.fade.AddComponent<TweenAlpha>().enabled = false;

        var coins = Node(uiRoot, "CoinEffects");
        coins.AddComponent<CoinEffectManager>();
        coins.AddComponent<CoinEffectPool>().poolGameObjects = Pool(coins, "coin");
        coins.AddComponent<CashEffectPool>().poolGameObjects = Pool(coins, "cash");
    }

    void BuildMap()
    {
        var mapObject = Node(uiRoot, "Map");
        mapObject.AddComponent<MapObject>();
        map = mapObject.AddComponent<NewMapPatternManager>();
        var nursery = Node(mapObject, "Nursery").AddComponent<BabyDepth>();
        nursery.babyobj = new[] { Add<UI2DSprite>("baby0", nursery.gameObject).gameObject, Add<UI2DSprite>("baby1", nursery.gameObject).gameObject };
        nursery.etcs = new GameObject[0];
        map.stages = new[] { Stage("baby", 2), Stage("child", 1), Stage("school", 3), Stage("school2", 1), Stage("bridge", 9) };
        map.adultStages = new MapPatternStage[9];
        for (int i = 0; i < 9; i++) map.adultStages[i] = Stage("job" + i, 1);
        map.stages2 = new[] { Stage("city", 9) };
        map.oldMapStages = new[] { Stage("old0", 3), Stage("old1", 3), Stage("old2", 3) };
    }

    void BuildPlayer()
    {
        var playerObject = Node(uiRoot, "Player");
        playerObject.SetActive(false);
        playerObject.tag = "Player";
        playerObject.transform.localPosition = new Vector3(-400f, -68.3f, 0f);
        playerObject.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        playerObject.AddComponent<BoxCollider2D>().size = new Vector2(40f, 60f);
        player = playerObject.AddComponent<PlayerObjectManager>();
        var move = playerObject.AddComponent<PlayerMoveCtl>();
        move.playerObject = player;
        for (int i = 0; i < 58; i++)
        {
            var look = Add<PlayerObjects>("Appearance" + i, playerObject);
            look.tag = "Character";
            var body = look.gameObject.AddComponent<BoxCollider2D>();
            body.isTrigger = true;
            body.size = new Vector2(40f, 60f);
            var animations = new List<UI2DSpriteAnimation>();
            for (int s = 0; s < 22; s++)
            {
                var anim = Animated(look.gameObject, s == 7 ? "JobIcon" : "State" + s);
                if (s == 7) anim.gameObject.SetActive(false); else animations.Add(anim);
            }
            look.stateAnimations = animations.ToArray();
        }

        ground = Node(uiRoot, "Ground");
        ground.tag = "Ground";
        ground.transform.localPosition = new Vector3(0f, -148.3f, 0f);
        ground.AddComponent<BoxCollider2D>().size = new Vector2(4000f, 100f);
        ground.AddComponent<JumpStateCtl>();

        var petals = Add<PetalSkillManager>("Petals", uiRoot);
        petals.petalObject = Node(prefabs, "Petal");
        petals.petalObject.AddComponent<Rigidbody2D>();
        petals.petalObject.AddComponent<BoxCollider2D>().isTrigger = true;
        petals.petalObject.AddComponent<PetalFlowerObject>();
        petals.music_Icon_petal00 = Node(prefabs, "Horn0");
        petals.music_Icon_petal01 = Node(prefabs, "Horn1");
        petals.heart_petal = Node(prefabs, "Heart");

        var babies = Node(lobbyUI, "Babies");
        choiceBaby = babies.AddComponent<ChoiceBaby>();
        choiceBaby.lobbyBabys = new GameObject[12];
        for (int i = 0; i < 12; i++)
        {
            choiceBaby.lobbyBabys[i] = Node(babies, "LobbyBaby" + i);
            choiceBaby.lobbyBabys[i].SetActive(i == 0);
        }
        choiceBaby.Player = move;
        choiceBaby.player = playerObject;
        choiceBaby.rewardObj = Node(lobbyUI, "Reward");
        mainButtons.choiceBaby = choiceBaby;
    }

    void BuildButtons()
    {
        var buttons = Node(uiRoot, "GameButtons");
        jumpButton = Add<UI2DSprite>("JumpButton", buttons).gameObject;
        Add<UI2DSprite>("Label", jumpButton);
        var jump = jumpButton.AddComponent<JumpButtonManager>();
        Button(jumpButton, jump, "ActJump");
        choiceButton = Add<UI2DSprite>("ChoiceButton", buttons).gameObject;
        Add<UI2DSprite>("Label", choiceButton);
        var choice = choiceButton.AddComponent<ChoiceButtonManager>();
        Button(choiceButton, choice, "ActChoice");
        jumpButton.SetActive(false);
        choiceButton.SetActive(false);
        choiceBaby.gameButtons = new[] { jumpButton, choiceButton };
    }

    /// <summary>Clicks the lobby's start button and lets the baby walk in (5 s).</summary>
    protected void StartRun()
    {
        EngineHost.Step();
        EngineHost.Click(startButton);
        EngineHost.RunSeconds(5.2f);
    }

    /// <summary>The map's local position distance units ahead of the player, at the player's height.</summary>
    protected Vector3 Road(float distance) => new Vector3(player.transform.localPosition.x - map.transform.localPosition.x + distance, -68.3f, 0f);

    /// <summary>A map object with a trigger box, distance units ahead of the player on the scrolling map.</summary>
    protected GameObject OnRoad(string name, float distance)
    {
        var go = Node(map.gameObject, name);
        go.transform.localPosition = Road(distance);
        var box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(40f, 60f);
        return go;
    }

    /// <summary>An item prefab (Items with its trigger box) of that type.</summary>
    protected GameObject ItemPrefab(int type)
    {
        var item = Node(prefabs, "item" + type);
        item.AddComponent<UISpriteAnimation>();
        var box = item.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(30f, 30f);
        item.AddComponent<Items>().ownType = type;
        return item;
    }

    /// <summary>An item of that type laid on the road, distance units ahead of the player.</summary>
    protected Items ItemOnRoad(int type, float distance)
    {
        GameObject item = Object.Instantiate(ItemPrefab(type));
        item.transform.SetParent(map.transform, false);
        item.transform.localPosition = Road(distance);
        return item.GetComponent<Items>();
    }

    /// <summary>An event object as the map's tiles hold it: named by its id, its state sprites, a choice mark last.</summary>
    protected InteractionObject Interaction(int id, float distance, bool choice = true, int states = 3) => EventObject(OnRoad(id + "_event", distance), choice, states);

    /// <summary>An event prefab: the same object, off the map, for the tiles' populators to copy.</summary>
    protected InteractionObject EventPrefab(int id, int states = 3)
    {
        var go = Node(prefabs, id + "_event");
        var box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(40f, 60f);
        return EventObject(go, true, states);
    }

    static InteractionObject EventObject(GameObject go, bool choice, int states)
    {
        for (int i = 0; i < states; i++) Animated(go, "State" + i);
        Add<UI2DSprite>("Choice", go);
        var interaction = go.AddComponent<InteractionObject>();
        interaction.isChoiceActive = choice;
        return interaction;
    }

    /// <summary>The appearance the player shows now.</summary>
    protected PlayerObjects Look => player.playerObjects[player.playerAppearance];

    /// <summary>Next Random draw: Percent_Calculation(percent) succeeds when success is true.</summary>
    protected static void SeedNextPercent(float percent, bool success)
    {
        for (int seed = 1; ; seed++)
        {
            Random.InitState(seed);
            if ((Random.Range(0, 101) <= percent) == success) { Random.InitState(seed); return; }
        }
    }

    /// <summary>A new object under parent with the local position, rotation and scale of a scene child (identity).</summary>
    protected static GameObject Node(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    protected static T Add<T>(string name, GameObject parent) where T : Component => Node(parent, name).AddComponent<T>();

    protected static GameObject Button(string name, GameObject parent, MonoBehaviour target, string method)
    {
        var go = Node(parent, name);
        Button(go, target, method);
        return go;
    }

    protected static void Button(GameObject go, MonoBehaviour target, string method)
    {
        EventDelegate.Add(go.AddComponent<UIButton>().onClick, new EventDelegate(target, method));
    }

    /// <summary>The child at each index of path in turn, made (as blank children) where missing.</summary>
    protected static GameObject Deep(GameObject root, params int[] path)
    {
        foreach (int index in path)
        {
            while (root.transform.childCount <= index) Node(root, "child" + root.transform.childCount);
            root = root.transform.GetChild(index).gameObject;
        }
        return root;
    }

    protected static Sprite[] Sprites(int count, string prefix)
    {
        var result = new Sprite[count];
        for (int i = 0; i < count; i++) result[i] = new Sprite { name = prefix + i };
        return result;
    }

    protected static UI2DSpriteAnimation Animated(GameObject parent, string name, int frames = 4)
    {
        var anim = Add<UI2DSpriteAnimation>(name, parent);
        anim.gameObject.AddComponent<UI2DSprite>();
        anim.frames = Sprites(frames, name);
        anim.framesPerSecond = 10;
        return anim;
    }

    List<GameObject> Pool(GameObject parent, string name)
    {
        var pool = new List<GameObject>();
        for (int i = 0; i < 6; i++)
        {
            var go = Node(parent, name + i);
            go.SetActive(false);
            go.AddComponent<UI2DSprite>();
            var anim = go.AddComponent<UI2DSpriteAnimation>();
            anim.frames = Sprites(4, name);
            anim.loop = false;
            go.AddComponent<CoinEffect>();
            pool.Add(go);
        }
        return pool;
    }

    /// <summary>A stage prefab: patterns of two tiles, each 400 wide.</summary>
    MapPatternStage Stage(string name, int patterns)
    {
        var stage = Add<MapPatternStage>(name, prefabs);
        stage.tilePattern = new TileManager[patterns];
        for (int p = 0; p < patterns; p++)
        {
            var tiles = Add<TileManager>(name + "_" + p, stage.gameObject);
            tiles.tiles = new Tiles[2];
            for (int t = 0; t < 2; t++)
            {
                var tile = Add<Tiles>("tile" + t, tiles.gameObject);
                tile.gameObject.AddComponent<UI2DSprite>().width = 400;
                tile.transform.localPosition = new Vector3(400f * t, 0f, 0f);
                tiles.tiles[t] = tile;
            }
            tiles.tileSprites = Sprites(1, name);
            stage.tilePattern[p] = tiles;
        }
        return stage;
    }
}
