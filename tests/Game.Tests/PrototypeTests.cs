using System.Linq;
using UnityEngine;
using Xunit;

// P1-P2: the older map prototype (ScenesManager, VariableManager, TileMove, MapPatternManager) and its character
// (Character, Player, Baby, LifeEvent, EventObject, ButtonManager).
public class PrototypeTests : LifeWorld
{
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
        scenes = Add<ScenesManager>(uiRoot, "Scenes");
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
}
