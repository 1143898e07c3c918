// The tests' world of a run: the run's objects of MainScene named as the tests use them, and the run's steps and the
// objects a test lays on the road (items, events, the funeral tile).
using UnityEngine;
using Xunit;
using static Kit;
using static SceneKit;

public abstract class RunWorld : LobbyWorld
{
    protected GameObject JumpButton => Main.JumpButton; protected GameObject ChoiceButton => Main.ChoiceButton;
    protected GameObject HobbyButton => Main.HobbyButton; protected GameObject FriendButton => Main.FriendButton; protected GameObject FamilyButton => Main.FamilyButton;
    protected PlayerSkillManager Skills => Main.Skills; protected PlayerObjectManager Player => Main.Player; protected NewMapPatternManager Map => Main.Map;
    protected Die_Manager Die => Main.Die; protected ClearDieManager Ending => Main.Ending; protected ActiveSkill Hobby => Main.Hobby; protected UI2DSprite CoolTime => Main.CoolTime;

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
}
