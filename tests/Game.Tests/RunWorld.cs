// The run's part of the Main scene on top of the lobby, built as the scene wires it (blank art): the run's managers and
// effects, the death and ending screens, the companions, the map with its stage tiles, the player with all its
// appearances, the ground it lands on, the game buttons and the skill bar.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

public abstract class RunWorld : LobbyWorld
{
    protected GameObject JumpButton, ChoiceButton, Ground, HobbyButton, FriendButton, FamilyButton;
    protected PlayerSkillManager Skills;
    protected PlayerObjectManager Player;
    protected NewMapPatternManager Map;
    protected Die_Manager Die;
    protected ClearDieManager Ending;
    protected ActiveSkill Hobby;
    protected UI2DSprite CoolTime;

    /// <summary>The lobby's start (unless it is ready), a tap on the title, Start, and the baby walking in for that long.</summary>
    protected void StartRun(float walk = 5.2f)
    {
        if (!ready) Ready();
        EnterLobby();
        EngineHost.Click(Buttons.uiStartButton);
        EngineHost.RunSeconds(walk);
    }

    /// <summary>The appearance the player shows now.</summary>
    protected PlayerObjects Look => Player.playerObjects[Player.playerAppearance];

    /// <summary>The map's local position distance units ahead of the player, at the player's height.</summary>
    protected Vector3 Road(float distance) => new Vector3(Player.transform.localPosition.x - Map.transform.localPosition.x + distance, -68.3f, 0f);

    /// <summary>A map object with a trigger box, distance units ahead of the player on the scrolling map.</summary>
    protected GameObject OnRoad(string name, float distance)
    {
        var go = Go(name, Map.gameObject);
        go.transform.localPosition = Road(distance);
        var box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(40f, 60f);
        return go;
    }

    /// <summary>An item prefab (Items with its trigger box) of that type.</summary>
    protected GameObject ItemPrefab(int type)
    {
        var item = Go("item" + type, Prefabs);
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
        item.transform.SetParent(Map.transform, false);
        item.transform.localPosition = Road(distance);
        return item.GetComponent<Items>();
    }

    /// <summary>An event object as the map's tiles hold it: named by its id, its state sprites, a choice mark last.</summary>
    protected InteractionObject Interaction(int id, float distance, int states = 3, bool choice = true) => EventObject(OnRoad(id + "_event", distance), choice, states);

    /// <summary>An automatic event (no choice) on the road ahead, met: runs until the player enters it, and a frame more.</summary>
    protected InteractionObject Meet(int id, int states = 3)
    {
        InteractionObject gate = Interaction(id, 100f, states, choice: false);
        Assert.True(EngineHost.RunUntil(() => gate.isEnter, 60));
        EngineHost.Step();
        return gate;
    }

    /// <summary>An event prefab: the same object, off the map, for the tiles' populators to copy.</summary>
    protected InteractionObject EventPrefab(int id, int states = 3)
    {
        var go = Go(id + "_event", Prefabs);
        var box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(40f, 60f);
        return EventObject(go, true, states);
    }

    static InteractionObject EventObject(GameObject go, bool choice, int states)
    {
        for (int i = 0; i < states; i++) Anim("State" + i, go);
        Add<UI2DSprite>("Choice", go);
        var interaction = go.AddComponent<InteractionObject>();
        interaction.isChoiceActive = choice;
        return interaction;
    }

    /// <summary>Runs until the player stands in an event's box, then presses the choice button; false if it never got there.</summary>
    protected bool Choose()
    {
        if (!EngineHost.RunUntil(() => Look.isTriggerEnter, 300)) return false;
        EngineHost.Click(ChoiceButton);
        EngineHost.Step(3);
        return true;
    }

    /// <summary>The funeral tile on the road: eight markers, the funeral (60107) distance ahead and the three wreaths by fame.</summary>
    protected (DeadTileManager, InteractionObject) Funeral(float distance)
    {
        DeadTileManager tile = Add<DeadTileManager>("DeadTile", Map.gameObject);
        tile.transform.localPosition = Road(0);
        for (int i = 0; i < 8; i++) Add<AdultObjectPosition>("Marker" + i, tile.gameObject);
        tile.jomoonObject = new[] { Go("WreathPoor", Prefabs), Go("WreathPlain", Prefabs), Go("WreathGrand", Prefabs) };
        tile.friendObjects = new GameObject[5];
        InteractionObject funeral = Interaction(60107, distance, 3, false);
        funeral.transform.SetParent(tile.transform, true);
        return (tile, funeral);
    }

    /// <summary>A stage prefab: patterns (named name + index) of tiles of that width side by side.</summary>
    protected MapPatternStage Stage(string name, int patterns, int width = 400, int tiles = 2)
    {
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
                tile.transform.localPosition = new Vector3(width * t, 0f, 0f);
                pattern.tiles[t] = tile;
            }
            pattern.tileSprites = Sprites(name, 1);
            stage.tilePattern[p] = pattern;
        }
        return stage;
    }

    protected override void BuildRun()
    {
        GameObject run = Go("Run", UiRoot);
        Skills = run.AddComponent<PlayerSkillManager>();
        var sprites = run.AddComponent<ChoiceSprManager>();
        sprites.choiceSpr = Sprites("choice", 7);
        sprites.jumpSpr = Sprites("jump", 7);
        Add<TopUIRoot>("TopUIRoot", UiRoot);
        Add<GameUISectionRoot>("GameUISection", UiRoot);
        var status = Add<MiddleStatusController>("MiddleStatus", UiRoot);
        status.statusObjects = new[] { Go("child", status.gameObject), Go("student", status.gameObject), Go("adult", status.gameObject) };
        var cloud = Add<CloudEffectManager>("Cloud", UiRoot);
        cloud.cloudEffect = Add<UI2DSprite>("CloudEffect", cloud.gameObject).gameObject;
        Add<FontEffectManager>("FontEffects", UiRoot).fontEffects = Enumerable.Range(0, 23).Select(i => Anim("font" + i, Prefabs).gameObject).ToArray();
        Add<HearEffectManager>("HeartEffect", UiRoot).targetObject = Go("Heart", UiRoot, false);

        var updown = Go("Updown", UiRoot);
        updown.AddComponent<ResourceManager>().skillResource = Sprites("updown", 40);
        updown.AddComponent<UpdownEffect>().updownPrefabs = Enumerable.Range(0, 6).Select(i =>
        {
            GameObject arrow = Add<UI2DSprite>("updown" + i, Prefabs).gameObject;
            arrow.AddComponent<UpdownEffectDestroyer>();
            return arrow;
        }).ToArray();

        var coins = Go("CoinEffects", UiRoot);
        coins.AddComponent<CoinEffectManager>();
        coins.AddComponent<CoinEffectPool>().poolGameObjects = Pool(coins, "coin");
        coins.AddComponent<CashEffectPool>().poolGameObjects = Pool(coins, "cash");

        BuildDeathAndEnding();
        var companions = Add<SubObjectManager>("SubObjects", UiRoot);
        companions.subObjects = Enumerable.Range(0, 16).Select(i =>
        {
            SubObject sub = Add<SubObject>("Sub" + i, companions.gameObject, false);
            sub.frameRate = 6;
            sub.childObjects = new[] { Anim("Frames", sub.gameObject) };
            return sub;
        }).ToArray();
        BuildMap();
        BuildPlayer();
        BuildButtons();
    }

    // The death screens: 0 black, 1-3 the smokers', 4 the end by unhappiness (animated), 5 the death on duty; the fade
    // before them. The ending: a card per ending (job by house, hobby, friends, family, fame, happiness), each a button that fades.
    void BuildDeathAndEnding()
    {
        Die = Add<Die_Manager>("Die", UiRoot);
        for (int i = 0; i < 6; i++)
        {
            var screen = Go("DieScreen" + i, Die.gameObject, false);
            screen.AddComponent<TweenAlpha>().enabled = false;
            screen.AddComponent<BoxCollider>().enabled = false;
        }
        Die.transform.GetChild(4).gameObject.AddComponent<UI2DSpriteAnimation>().frames = Sprites("die", 20);
        Die.fade = Add<UI2DSprite>("Fade", UiRoot).gameObject;
        TweenAlpha fade = Die.fade.AddComponent<TweenAlpha>();
        fade.from = 0; fade.to = 1; fade.enabled = false;

        Ending = Add<ClearDieManager>("Ending", UiRoot);
        Ending.ga_Obj = Go("EndingCards", UiRoot, false);
        Ending.ga_Obj.AddComponent<TweenAlpha>().enabled = false;
        for (int i = 0; i < 53; i++)
        {
            GameObject card = Go("Card" + i, Ending.ga_Obj, false);
            card.AddComponent<UIButton>();
            card.AddComponent<TweenAlpha>().enabled = false;
            Label("Text", card);
        }
    }

    // The map: the nursery the run starts in, and the stage prefabs it builds from (two baby patterns, the child's, three
    // school, the student's, nine bridges, a job stage a job, nine city patterns, three of each old house).
    void BuildMap()
    {
        Map = MapObj.AddComponent<NewMapPatternManager>();
        var nursery = Add<BabyDepth>("Nursery", MapObj);
        nursery.babyobj = new[] { Add<UI2DSprite>("baby0", nursery.gameObject).gameObject, Add<UI2DSprite>("baby1", nursery.gameObject).gameObject };
        nursery.etcs = new GameObject[0];
        Map.stages = new[] { Stage("baby_", 2), Stage("child_", 1), Stage("school_", 3), Stage("school2_", 1), Stage("bridge_", 9) };
        Map.adultStages = Enumerable.Range(0, 9).Select(i => Stage("job" + i + "_", 1)).ToArray();
        Map.stages2 = new[] { Stage("city_", 9) };
        Map.oldMapStages = new[] { Stage("old0_", 3), Stage("old1_", 3), Stage("old2_", 3) };
    }

    // The player (switched on by ChoiceBaby) with its 58 appearances of 21 state animations and a job icon (child 7), the
    // ground, the petals that replace a jump, and ChoiceBaby, which picks the lobby baby to play.
    void BuildPlayer()
    {
        var body = Go("Player", UiRoot, false);
        body.tag = "Player";
        body.transform.localPosition = new Vector3(-400f, -68.3f, 0f);
        body.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        body.AddComponent<BoxCollider2D>().size = new Vector2(40f, 60f);
        Player = body.AddComponent<PlayerObjectManager>();
        var move = body.AddComponent<PlayerMoveCtl>();
        move.playerObject = Player;
        for (int i = 0; i < 58; i++)
        {
            var look = Add<PlayerObjects>("Appearance" + i, body);
            look.tag = "Character";
            var box = look.gameObject.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            box.size = new Vector2(40f, 60f);
            var animations = new List<UI2DSpriteAnimation>();
            for (int s = 0; s < 22; s++)
            {
                var anim = Anim(s == 7 ? "JobIcon" : "State" + s, look.gameObject);
                if (s == 7) anim.gameObject.SetActive(false); else animations.Add(anim);
            }
            look.stateAnimations = animations.ToArray();
        }

        Ground = Go("Ground", UiRoot);
        Ground.tag = "Ground";
        Ground.transform.localPosition = new Vector3(0f, -148.3f, 0f);
        Ground.AddComponent<BoxCollider2D>().size = new Vector2(4000f, 100f);
        Ground.AddComponent<JumpStateCtl>();

        var petals = Add<PetalSkillManager>("Petals", UiRoot);
        petals.petalObject = Go("Petal", Prefabs);
        petals.petalObject.AddComponent<Rigidbody2D>();
        petals.petalObject.AddComponent<BoxCollider2D>().isTrigger = true;
        petals.petalObject.AddComponent<PetalFlowerObject>();
        petals.music_Icon_petal00 = Go("Horn0", Prefabs);
        petals.music_Icon_petal01 = Go("Horn1", Prefabs);
        petals.heart_petal = Go("Heart", Prefabs);

        var choice = Add<ChoiceBaby>("ChoiceBaby", LobbyUI);
        choice.lobbyBabys = Server.babys;
        choice.Player = move;
        choice.player = body;
        choice.map = MapObj.GetComponent<MapObject>();
        choice.rewardObj = Go("Reward", LobbyUI);
        Buttons.choiceBaby = choice;
    }

    // The game buttons (Jump, Choice; shown by ChoiceBaby, hidden by the rewind) and the skill bar: hobby, friend and family
    // buttons, the shared cooldown and the managers of their effects.
    void BuildButtons()
    {
        var buttons = Go("GameButtons", UiRoot);
        JumpButton = Add<UI2DSprite>("JumpButton", buttons).gameObject;
        Add<UI2DSprite>("Label", JumpButton);
        Wire(JumpButton, JumpButton.AddComponent<JumpButtonManager>(), "ActJump");
        ChoiceButton = Add<UI2DSprite>("ChoiceButton", buttons).gameObject;
        Add<UI2DSprite>("Label", ChoiceButton);
        Wire(ChoiceButton, ChoiceButton.AddComponent<ChoiceButtonManager>(), "ActChoice");
        JumpButton.SetActive(false);
        ChoiceButton.SetActive(false);
        Buttons.choiceBaby.gameButtons = Rewind.buttons = new[] { JumpButton, ChoiceButton };

        var bar = Go("Skills", UiRoot);
        Rewind.activeSkill = Hobby = Add<ActiveSkill>("Hobby", bar);
        for (int i = 0; i < 4; i++) SkillIcon<IndividualSkill>(Hobby.gameObject);
        HobbyButton = Wire(Hobby.gameObject, Hobby, "UseActiveSkill");
        var friend = Rewind.friendSkill = Add<FreindSkill>("Friend", bar);
        for (int i = 0; i < 2; i++) SkillIcon<IndividualFriendSkill>(friend.gameObject);
        FriendButton = Wire(friend.gameObject, friend, "UseFriendSkill");
        var family = Rewind.familySkill = Add<FamliySkill>("Family", bar);
        for (int i = 0; i < 2; i++) SkillIcon<IndividualFriendSkill>(family.gameObject);
        FamilyButton = Wire(family.gameObject, family, "UseFamliySkill");
        CoolTime = Add<UI2DSprite>("CoolTime", bar);
        CoolTime.gameObject.AddComponent<SkillCooltime>();

        var hobbies = Add<HobbySkillManager>("HobbyEffects", UiRoot);
        hobbies.playerObject = Player.gameObject;
        hobbies.activeSKillObjects = Enumerable.Range(0, 4).Select(i => Go("hobbyEffect" + i, Prefabs)).ToArray();
        Add<FriendSkillManager>("FriendCalls", UiRoot).friendSkils = Enumerable.Range(0, 12).Select(i => Go("friendCall" + i, Prefabs)).ToArray();
        Add<FamliySkillManager>("FamilyCalls", UiRoot).famliySkils = new[] { Go("familyCall", Prefabs) };
    }

    static void SkillIcon<T>(GameObject parent) where T : Component
    {
        var icon = Add<T>("Icon", parent).gameObject;
        Add<UI2DSprite>("Off", icon);
        Add<UI2DSprite>("Ready", icon);
    }

    static List<GameObject> Pool(GameObject parent, string name) => Enumerable.Range(0, 6).Select(i =>
    {
        var anim = Anim(name + i, parent, loop: false, active: false);
        anim.gameObject.AddComponent<CoinEffect>();
        return anim.gameObject;
    }).ToList();
}
