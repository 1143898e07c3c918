// The tests' world of a run: the run's objects of MainScene named as the tests use them, and the run's steps: the map
// scrolled on to the scene's own events, doors and items, and the choice button pressed in an event's box.
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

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

    /// <summary>The scene's next map object of that id (an event or a door on the map's stages) that the player has not met,
    /// brought distance units ahead of the player by scrolling the map on, as walking there does.</summary>
    protected InteractionObject Ahead(int id, float distance = 100f)
    {
        EngineHost.Step(2);                 // the stages laid in the last frame start
        InteractionObject next = Map.GetComponentsInChildren<InteractionObject>()
            .Where(o => o.name.StartsWith(id + "_") && !o.isEnter && o.transform.position.x > Player.transform.position.x)
            .OrderBy(o => o.transform.position.x).FirstOrDefault();
        Assert.True(next != null, "no " + id + " ahead on the map");
        Scroll(next.transform, distance);
        return next;
    }

    /// <summary>Scrolls the map on until target stands distance units ahead of the player.</summary>
    protected void Scroll(Transform target, float distance) =>
        Map.transform.position += new Vector3(Player.transform.position.x + distance * MainScene.UiScale - target.position.x, 0f, 0f);

    /// <summary>The scene's next automatic event or door of that id, met: runs until the player enters it, and a frame more.</summary>
    protected InteractionObject Meet(int id)
    {
        InteractionObject gate = Ahead(id);
        Assert.True(EngineHost.RunUntil(() => gate.isEnter, 60), Errors());
        EngineHost.Step();
        return gate;
    }

    /// <summary>The scene's next item of that type that a coin pattern laid on the map, brought distance units ahead (the
    /// items laid before it left behind).</summary>
    protected Items ItemAhead(int type, float distance = 20f)
    {
        EngineHost.Step(2);
        Items next = Map.GetComponentsInChildren<Items>(true)
            .Where(i => i.ownType == type && !i.isEat && i.transform.position.x > Player.transform.position.x)
            .OrderBy(i => i.transform.position.x).FirstOrDefault();
        Assert.True(next != null, "no item " + type + " ahead on the map");
        Scroll(next.transform, distance);
        return next;
    }

    /// <summary>Runs until the player stands in an event's box, then presses the choice button; false if it never got there.</summary>
    protected bool Choose()
    {
        if (!EngineHost.RunUntil(() => Look.isTriggerEnter, 300)) return false;
        EngineHost.Click(ChoiceButton);
        EngineHost.Step(3);
        return true;
    }

    /// <summary>The life grown up into that job (the map lays the job's tile and the city on).</summary>
    protected void Grown(string job)
    {
        Life.playerAgeState = "Adult";
        Life.playerJobName = job;
    }

    /// <summary>The grown-up life of a young clerk without a wife, walked on to its old age (the newlyweds' gate, the
    /// bachelor's flat, the middle age, the last bridge's gate), with that much health left.</summary>
    protected void GrowOld(float hp = 1f)
    {
        Grown("Clerk");
        Meet(60078);
        Meet(60079);
        Meet(60085);
        Life.playerHp = hp;
        Meet(60102);
    }
}
