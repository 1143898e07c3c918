using System.Linq;
using UnityEngine;
using Xunit;
using static SceneKit;

// P1-P2: the older map prototype (ScenesManager, VariableManager, TileMove, MapPatternManager) and its character
// (Character, Player, Baby, LifeEvent, EventObject, ButtonManager).
public class PrototypeTests : World
{
    GameObject uiRoot, prefabs;
    VariableManager vars;
    ScenesManager scenes;
    readonly Sprite firstSprite = new Sprite(), secondSprite = new Sprite();

    // The prototype's scene: shared variables, UI Root, the map pattern (8 tiles, then 4), an event on the third tile, the menu templates.
    void BuildPrototype()
    {
        prefabs = Go("Prefabs", null, false);
        vars = Make<VariableManager>("Variables");
        uiRoot = Go("UI Root");
        GameObject tile = Go("Tile", prefabs);
        tile.AddComponent<UI2DSprite>();
        tile.AddComponent<TileMove>();
        EventObjectManager events = Go("Event", prefabs).AddComponent<EventObjectManager>();
        events.position = new Vector2(10, 20);
        events.eventObjectType = 1;
        events.tmpA = new[] { EventSprite(events.gameObject, 1, 4), EventSprite(events.gameObject, 2, 3) };

        MapPatternManager pattern = Make<MapPatternManager>("Pattern");
        pattern.tileType = tile;
        pattern.lenghIndexCounts = new[] { 8, 4 };
        pattern.spriteResources = new[] { firstSprite, secondSprite };
        pattern.eventObjects = new[] { events.gameObject };
        pattern.eventIndexes = new[] { 2 };

        GameObject title = Go("Title_Logo", uiRoot);
        title.AddComponent<UI2DSprite>();
        TweenAlpha fade = title.AddComponent<TweenAlpha>();
        fade.from = 0; fade.to = 1; fade.tweenFactor = 1; fade.enabled = false;
        GameObject jump = Go("Menu_Jump", prefabs);
        jump.AddComponent<UIButton>();
        GameObject letter = Go("Letter_Intro", prefabs);
        letter.AddComponent<UI2DSprite>();
        scenes = Add<ScenesManager>("Scenes", uiRoot);
        scenes.mapPatternManager = pattern;
        scenes.sceneEssentialObject = new[] { title, jump, letter };
    }

    static GameObject EventSprite(GameObject parent, int type, int frames)
    {
        GameObject go = Go("Sprite" + type, parent);
        go.AddComponent<UI2DSprite>();
        go.AddComponent<EventObject>().eventType = type;
        go.AddComponent<ResourceManager>().skillResource = Enumerable.Range(0, frames).Select(_ => new Sprite()).ToArray();
        return go;
    }

    [Fact]
    public void TheFirstTilesAreLaidAtStartAndTheFirstTapBuildsTheMenuOnce()
    {
        BuildPrototype();
        EngineHost.Step();
        TileMove[] tiles = scenes.GetComponentsInChildren<TileMove>();
        Assert.Equal(new float[] { -320, -160, 0, 160, 320, 480, 640, 800 }, tiles.Select(t => t.transform.localPosition.x));
        Assert.All(tiles, t => Assert.Same(firstSprite, t.GetComponent<UI2DSprite>().sprite2D));
        Transform onThird = tiles[2].transform.Find("Event(Clone)");
        Assert.Equal(new Vector3(10, 20, 0), onThird.localPosition);
        Assert.Equal(1, vars.mapStep);

        EngineHost.Tap();
        EngineHost.Step(2);
        GameObject jump = GameObject.Find("UI Root/Menu_Jump");
        Assert.Equal(new Vector3(262, -145, 0), jump.transform.localPosition);
        Assert.Same(scenes.gameObject, jump.GetComponent<UIButton>().tweenTarget);
        Assert.NotNull(GameObject.Find("UI Root/Letter_Intro(Clone)"));
        Assert.Equal(2, vars.sceneState);
        EngineHost.RunSeconds(1.2f);
        Assert.Equal(0f, GameObject.Find("UI Root/Title_Logo").GetComponent<UI2DSprite>().alpha);

        EngineHost.Tap();
        EngineHost.Step(2);
        Assert.Single(uiRoot.GetComponentsInChildren<UIButton>());
    }

    [Fact]
    public void TheScrollRemovesPassedTilesAndTheMapStepsAfterItsPatternLength()
    {
        BuildPrototype();
        EngineHost.Step();
        vars.SetMapSpeed(3000);
        EngineHost.Step(160);
        Assert.Equal(7, scenes.GetComponentsInChildren<TileMove>().Length);
        Assert.Equal(9, vars.entireCount);
        Assert.Equal(1, vars.mapStep);

        EngineHost.Step(241);
        Assert.Equal(4, scenes.GetComponentsInChildren<TileMove>().Length);
        Assert.Equal(2, vars.mapStep);
        Assert.Equal(0, vars.indexCounter);

        vars.SetMapSpeed(3007);
        EngineHost.Step(100);
        Assert.Equal(4, scenes.GetComponentsInChildren<TileMove>().Length);
    }

    Character manager;
    RuntimeAnimatorController[] looks;

    // The prototype's character: CharacterManager, the Player that makes the baby (tagged Character, falling onto the Ground).
    GameObject BuildCharacter()
    {
        prefabs = Go("Prefabs", null, false);
        vars = Make<VariableManager>("Variables");
        uiRoot = Go("UI Root");
        manager = Make<Character>("CharacterManager");
        looks = new[] { new RuntimeAnimatorController(), new RuntimeAnimatorController(), new RuntimeAnimatorController() };
        manager.characterTypeAnimator = looks;
        GameObject baby = Go("Baby", prefabs);
        baby.tag = "Character";
        baby.AddComponent<UI2DSprite>();
        baby.AddComponent<Animator>().runtimeAnimatorController = looks[0];
        baby.AddComponent<Rigidbody2D>().gravityScale = 50;
        baby.AddComponent<BoxCollider2D>().size = new Vector2(40, 40);
        baby.AddComponent<TweenAlpha>().enabled = false;
        baby.AddComponent<Baby>();
        Player player = Make<Player>("Player");
        player.UI_ROOT = uiRoot;
        player.nowCharacterPrerfab = baby;
        GameObject ground = Go("Ground", uiRoot);
        ground.tag = "Ground";
        ground.transform.localPosition = new Vector3(-270, -105, 0);
        ground.AddComponent<BoxCollider2D>().size = new Vector2(2000, 40);
        EngineHost.Step();
        return player.nowCharacter;
    }

    GameObject ChoiceButton()
    {
        GameObject choice = Go("Menu_Choice", uiRoot);
        choice.AddComponent<ButtonManager>();
        choice.AddComponent<UIButton>().onClick.Add(new EventDelegate(manager, "ChoiceCheck"));
        return choice;
    }

    [Fact]
    public void ThePrototypesBabyIsMadeAtStartAndTakesALifeEventWhenTheChoiceIsPressed()
    {
        GameObject baby = BuildCharacter();
        Assert.Equal("Player_Character", baby.name);
        Assert.Same(uiRoot.transform, baby.transform.parent);
        Assert.Equal(-270f, baby.transform.localPosition.x);
        GameObject choice = ChoiceButton();
        LifeEvent nurse = Add<LifeEvent>("Nurse", uiRoot);
        nurse.transform.localPosition = baby.transform.localPosition;
        nurse.gameObject.AddComponent<UI2DSprite>();
        nurse.gameObject.AddComponent<Animator>();
        BoxCollider2D box = nurse.gameObject.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(60, 60);
        EngineHost.Step(5);
        Assert.True(nurse.GetComponent<Animator>().GetBool("state"));

        EngineHost.Click(choice);
        EngineHost.Step(3);
        Assert.True(nurse == null);
        Assert.Same(looks[2], baby.GetComponent<Animator>().runtimeAnimatorController);
        Assert.Equal(2, baby.GetComponent<Baby>().myAnimationNumber);
        Assert.True(baby.GetComponent<TweenAlpha>().enabled);
        Assert.False(manager.check);
    }

    [Fact]
    public void TheBabyJumpsAndLandsAndAChoicePressedAwayFromAnEventLapses()
    {
        GameObject baby = BuildCharacter();
        GameObject choice = ChoiceButton();
        EngineHost.RunSeconds(1f);
        float floor = baby.transform.position.y;
        Animator anim = baby.GetComponent<Animator>();

        manager.characterInfo.nowState = "Jump";
        EngineHost.Step(3);
        Assert.Equal(2, anim.GetInteger("state"));
        Assert.True(baby.transform.position.y > floor);
        Assert.True(EngineHost.RunUntil(() => manager.characterInfo.nowState == "Walk", 120));
        EngineHost.Step();
        Assert.Equal(1, anim.GetInteger("state"));

        EngineHost.Click(choice);
        Assert.True(manager.check);
        EngineHost.RunSeconds(0.4f);
        Assert.False(manager.check);

        baby.transform.localPosition = new Vector3(-110, baby.transform.localPosition.y, 0);
        EngineHost.Step(2);
        Assert.Equal(2, vars.sceneState);
        Assert.Equal(-2f, vars.mapSpeedX);
    }

    [Fact]
    public void AnEventObjectPlaysItsFramesWhileItsStateShowsIt()
    {
        vars = Make<VariableManager>("Variables");
        EventObjectManager events = Make<EventObjectManager>("Event");
        events.eventObjectType = 1;
        events.tmpA = new[] { EventSprite(events.gameObject, 1, 4), EventSprite(events.gameObject, 2, 3) };
        UI2DSprite first = events.tmpA[0].GetComponent<UI2DSprite>(), second = events.tmpA[1].GetComponent<UI2DSprite>();
        Sprite[] firstFrames = events.tmpA[0].GetComponent<ResourceManager>().skillResource;
        Sprite[] secondFrames = events.tmpA[1].GetComponent<ResourceManager>().skillResource;

        EngineHost.RunSeconds(1f);
        Assert.Same(firstFrames[3], first.sprite2D);
        Assert.Null(second.sprite2D);

        events.state = 1;
        EngineHost.RunSeconds(0.35f);
        Assert.Null(first.sprite2D);
        Assert.Contains(second.sprite2D, secondFrames);
    }
}
