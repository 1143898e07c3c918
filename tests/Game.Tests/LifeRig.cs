// Shared builders for the run's tests (R10-R17): the Main scene's managers that a run reads, with blank placeholder art,
// the player (PlayerObjectManager and its looks) and InteractionObjects named by their id, wired as the scene wires them.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public abstract class LifeWorld : World
{
    protected GameObject uiRoot, map, choiceButton;
    /// <summary>Holds prefabs: active objects under an inactive holder, so they sleep as assets do while their copies run.</summary>
    protected GameObject prefabs;
    protected GameStateManager game;
    protected PlayerStateManager life;
    protected MainMenuManager menu;
    protected MainButtonManager buttons;
    protected RewindManager rewind;
    protected PlayerObjectManager player;
    protected OptionButtonManager options;
    protected PopUpManager popups;
    protected Die_Manager death;
    protected ClearDieManager ending;

    protected LifeWorld()
    {
        // The save's path is taken from the first world's data folder and kept in a static: each test has its own folder.
        typeof(EVNENIADataManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        PlayerStateManager.playerCharacterType = 0;
        Time.timeScale = 1f;
    }

    protected static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (!active) go.SetActive(false);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    protected static T Add<T>(GameObject parent, string name, bool active = true) where T : Component => Go(name, parent, active).AddComponent<T>();

    protected static UI2DSpriteAnimation Anim(GameObject parent, string name, int frames, bool loop = true, bool active = true)
    {
        GameObject go = Go(name, parent, active);
        go.AddComponent<UI2DSprite>();
        UI2DSpriteAnimation a = go.AddComponent<UI2DSpriteAnimation>();
        a.frames = new Sprite[frames];
        a.framesPerSecond = 10;
        a.loop = loop;
        return a;
    }

    /// <summary>The run's managers, the player with its looks, and the scrolling map, a run already started (Start_Button done).</summary>
    protected void BuildRun()
    {
        prefabs = Go("Prefabs", null, false);
        uiRoot = Go("UI Root");
        uiRoot.transform.localScale = Vector3.one / 360f;   // NGUI's root: positions and boxes below are in pixels
        Add<TweenAlpha>(uiRoot, "Title_Logo").enabled = false;
        Add<TweenAlpha>(uiRoot, "Tap_Start").enabled = false;

        // The lobby: MainMenuManager and MainButtonManager share one object whose parent holds the lobby's panels. Its Start asks
        // ServerManager for the lobby's data init (S2), which is not built here: that call stops (logged) at its first line.
        GameObject lobby = Go("Lobby", uiRoot);
        GameObject managers = Go("Managers", lobby, false);
        for (int i = 1; i < 9; i++) Go("Panel" + i, lobby);
        GameObject walls = Go("0", Go("0", Go("0", lobby.transform.GetChild(8).gameObject)));
        for (int i = 0; i < 11; i++) Go("Wall" + i, walls);
        buttons = managers.AddComponent<MainButtonManager>();
        buttons.veldeza_language = 1;
        buttons.allGrid = Go("All", lobby); buttons.charGrid = Go("Char", lobby); buttons.jobGrid = Go("Job", lobby);
        buttons.placeGrid = Go("Place", lobby); buttons.etcGrid = Go("Etc", lobby);
        menu = managers.AddComponent<MainMenuManager>();
        menu.list_obj = new GameObject[50];
        for (int i = 0; i < menu.list_obj.Length; i++)
        {
            GameObject entry = Go("Achievement" + i);
            for (int c = 0; c < 4; c++) Go("Part" + c, entry);
            GameObject bar = entry.transform.GetChild(3).gameObject;
            Go("Fill", bar); Go("Done", bar);
            Add<UILabel>(bar, "Count").text = "0/5";
            menu.list_obj[i] = entry;
        }
        menu.list_Ga_Obj = new GameObject[60];
        for (int i = 0; i < menu.list_Ga_Obj.Length; i++) menu.list_Ga_Obj[i] = Go("Gallery" + i, null, false);
        menu.icon = Go("Icons", lobby);
        for (int i = 0; i < 50; i++) Go("Icon" + i, menu.icon);
        menu.rewardIcon = Add<UI2DSprite>(lobby, "RewardIcon");
        menu.rewardNumberTextSprite = Add<UI2DSprite>(lobby, "RewardNumber");
        menu.freeRewardLabel = Add<UILabel>(lobby, "RewardLabel");
        menu.freeRewardText = Go("RewardText", lobby);
        menu.gaugeBarBackground = Go("RewardGauge", lobby);
        menu.movie_button_spr = new Sprite[3];
        menu.text_Num = new Sprite[10];
        menu.mainStart = true;  // the title was tapped
        managers.SetActive(true);
        menu.buy_State_1 = new bool[12];
        menu.buy_State_2 = new bool[60];
        menu.startstate = true; // Start_Button

        // The server side of the save (S3), the market and the daily missions that the save reads; the ads. GoogleAdMobManager's
        // ad set-up online stops (logged) where it reads the boot scene's ServerDataWithLogin, which is not built here.
        GameObject services = Go("Services");
        ServerManager server = services.AddComponent<ServerManager>();
        server.RestartPopupObject = Go("RestartPopup", services, false);
        services.AddComponent<NewMarketDataManager>().newMarketDatas = new NewMarketData[0];
        GoalContentManager goals = services.AddComponent<GoalContentManager>();
        goals.dailyMissionClearTime = new string[15];
        goals.dailyMissionisAble = new bool[15];
        services.AddComponent<GoogleAdMobManager>();
        services.AddComponent<MoreMountains.NiceVibrations.NiceVibrationsDemoManager>();
        services.AddComponent<NewVariableManager>();
        services.AddComponent<UnityAdManager>();

        GameObject run = Go("Run", uiRoot);
        game = run.AddComponent<GameStateManager>();
        life = run.AddComponent<PlayerStateManager>();
        life.timeScaleTouch = Go("TouchSection", uiRoot);
        run.AddComponent<PlayerSkillManager>();
        run.AddComponent<JumpStateCtl>();
        run.AddComponent<ChoiceSprManager>().choiceSpr = new Sprite[7];
        run.AddComponent<TopUIRoot>();
        run.AddComponent<MiddleStatusController>();
        CloudEffectManager cloud = run.AddComponent<CloudEffectManager>();
        cloud.cloudEffect = Add<UI2DSprite>(run, "Cloud").gameObject;
        UpdownEffect updown = run.AddComponent<UpdownEffect>();
        run.AddComponent<ResourceManager>().skillResource = new Sprite[40];
        updown.updownPrefabs = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            GameObject effect = Go("Updown" + i, run, false);
            effect.AddComponent<UI2DSprite>();
            effect.AddComponent<UpdownEffectDestroyer>();
            updown.updownPrefabs[i] = effect;
        }
        run.AddComponent<FontEffectManager>().fontEffects = new[] { Go("Font0", run, false), Go("Font1", run, false), Go("Font2", run, false) };
        run.AddComponent<HearEffectManager>().targetObject = Go("Heart", run, false);
        popups = Add<PopUpManager>(uiRoot, "PopUps");
        popups.target = popups.transform;
        GameObject popup = Go("PopUp", prefabs);
        popup.AddComponent<UI2DSpriteAnimation>().enabled = false;
        popup.AddComponent<PopUpUiCtl>();
        Add<UILabel>(popup, "Title");
        popups.popup_Ui = popup;

        ChoiceButtonManager choice = Add<ChoiceButtonManager>(uiRoot, "ChoiceButton");
        choice.gameObject.AddComponent<UI2DSprite>();
        choiceButton = choice.gameObject;
        choiceButton.AddComponent<UIButton>().onClick.Add(new EventDelegate(choice, "ActChoice"));
        Add<UI2DSprite>(choice.gameObject, "ChoiceLabel");

        GameObject optionsGo = Go("Options", uiRoot, false);
        optionsGo.AddComponent<UI2DSprite>();
        optionsGo.AddComponent<UIButton>();
        options = optionsGo.AddComponent<OptionButtonManager>();
        options.musicSlider = Add<UISlider>(optionsGo, "Music");
        options.soundSlider = Add<UISlider>(optionsGo, "Sound");
        options.vibrateSpr = Go("Vibrate", optionsGo);
        options.slideMenu = Go("SlideMenu", optionsGo);
        options.black = Go("Black", optionsGo, false);
        options.b = Go("B", optionsGo, false);
        options.objs = new GameObject[0];
        options.gameDoingPauseUI = Go("GamePause", uiRoot, false);
        options.gameDoingPauseUI.AddComponent<PauseTimeScaler>();
        optionsGo.SetActive(true);

        SubObjectManager companions = Add<SubObjectManager>(uiRoot, "SubObjects");
        companions.subObjects = new SubObject[16];
        for (int i = 0; i < 16; i++)
        {
            SubObject sub = Add<SubObject>(companions.gameObject, "Sub" + i, false);
            sub.frameRate = 6;
            sub.childObjects = new[] { Anim(sub.gameObject, "Frames", 4) };
            companions.subObjects[i] = sub;
        }

        // The rewind: its label, black bars, skill buttons (asleep: not part of these jobs) and the closing curtain.
        rewind = Add<RewindManager>(uiRoot, "Rewind");
        rewind.RewindLabel = Add<UILabel>(uiRoot, "RewindLabel");
        rewind.RewindLabel.gameObject.SetActive(false);
        rewind.BlackCanvas = Go("BlackCanvas", uiRoot, false);
        rewind.blackTop = Go("BlackTop", uiRoot, false);
        rewind.blackBottom = Go("BlackBottom", uiRoot, false);
        rewind.buttons = new[] { Go("JumpButton", uiRoot), Go("ChoiceButtonFrame", uiRoot) };
        rewind.ownerDeadObj = Go("OwnerDead", uiRoot, false);
        rewind.fadeBlack = Go("FadeBlack", uiRoot, false);
        rewind.activeSkill = Add<ActiveSkill>(uiRoot, "ActiveSkill", false);
        rewind.friendSkill = Add<FreindSkill>(uiRoot, "FriendSkill", false);
        rewind.familySkill = Add<FamliySkill>(uiRoot, "FamilySkill", false);
        UI2DSpriteAnimation curtain = Anim(uiRoot, "Curtain", 8, false, false);
        rewind.curtain = curtain.gameObject;
        rewind.op = options;
        rewind.touchPress = life.timeScaleTouch;
        rewind.advertisementWindow = Go("PlusAd", uiRoot, false);
        rewind.tmpJewrlyText = Add<UILabel>(rewind.advertisementWindow, "Jewels");

        BuildDeath();
        // The ending screen: a card per ending (job by house, hobby, friends, family, fame, happiness), each a button that fades.
        ending = Add<ClearDieManager>(uiRoot, "Ending");
        ending.ga_Obj = Go("EndingCards", uiRoot, false);
        ending.ga_Obj.AddComponent<TweenAlpha>().enabled = false;
        for (int i = 0; i < 53; i++)
        {
            GameObject card = Go("Card" + i, ending.ga_Obj, false);
            card.AddComponent<UIButton>();
            card.AddComponent<TweenAlpha>().enabled = false;
            Add<UILabel>(card, "Text");
        }
        map = Go("Map", uiRoot);
        map.AddComponent<MapObject>();

        // The player: a body whose children are its looks (one PlayerObjects each, with its state animations).
        GameObject body = Go("Player", uiRoot);
        Rigidbody2D rb = body.AddComponent<Rigidbody2D>();
        rb.gravityScale = 0;
        body.AddComponent<TweenPosition>().enabled = false;
        player = body.AddComponent<PlayerObjectManager>();
        for (int i = 0; i < 40; i++)
        {
            GameObject look = Go("Look" + i, body);
            look.AddComponent<BoxCollider2D>().size = new Vector2(50, 100);
            PlayerObjects p = look.AddComponent<PlayerObjects>();
            p.stateAnimations = new UI2DSpriteAnimation[21];
            for (int s = 0; s < 21; s++) p.stateAnimations[s] = Anim(look, "State" + s, 6, false);
        }
        player.PlayerSetting();   // ChoiceBaby.GameStartChoiceBaby
        game.GameStart();         // Start_Button
    }

    /// <summary>An InteractionObject named by its id, as the map's tiles hold them: one animated child per state and a choice mark last.</summary>
    protected InteractionObject Interaction(int id, float x, int states = 3, bool choice = true, GameObject parent = null, int frames = 6)
    {
        GameObject go = Go(id + "_Event", parent ?? map);
        go.transform.localPosition = new Vector3(x, 0, 0);
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(50, 100);
        for (int s = 0; s < states; s++) Anim(go, "State" + s, frames, false);
        Add<UI2DSprite>(go, choice ? "Choice" : "Mark");
        return go.AddComponent<InteractionObject>();
    }

    /// <summary>Runs until the player stands in target's box, then presses the choice button; false if it never got there.</summary>
    protected bool Choose(InteractionObject target)
    {
        if (!EngineHost.RunUntil(() => Body.isTriggerEnter, 300)) return false;
        EngineHost.Click(choiceButton);
        EngineHost.Step(3);
        return true;
    }

    // The death screens: black, three smokers' screens, the end by unhappiness (animated), the death on duty; the fade before them.
    void BuildDeath()
    {
        death = Add<Die_Manager>(uiRoot, "Die");
        Go("Black", death.gameObject, false);
        for (int i = 1; i <= 3; i++)
        {
            GameObject smoker = Go("Smoker" + i, death.gameObject, false);
            smoker.AddComponent<TweenAlpha>();
            smoker.AddComponent<BoxCollider>().enabled = false;
        }
        Anim(death.gameObject, "Suicide", 20, false, false).gameObject.AddComponent<BoxCollider>().enabled = false;
        Go("OnDuty", death.gameObject, false).AddComponent<TweenAlpha>();
        death.fade = Go("Fade", uiRoot);
        death.fade.AddComponent<UI2DSprite>();
        TweenAlpha fade = death.fade.AddComponent<TweenAlpha>();
        fade.from = 0; fade.to = 1; fade.enabled = false;
    }

    protected PlayerObjects Body => player.GetComponentInChildren<PlayerObjects>();

    /// <summary>The data saved on the device (veldeza_infor.gd), as the next start reads it.</summary>
    protected static VELDEZADataClass Saved()
    {
        string path = EVNENIADataManager.instance.filePath;
        Assert.True(File.Exists(path), "nothing saved at " + path);
        using FileStream file = File.OpenRead(path);
        return JsonUtility.FromJson<VELDEZADataClass>((string)new BinaryFormatter().Deserialize(file));
    }

    protected string Errors() => string.Join("\n", EngineHost.Log);
}
