/*
 * Drives the prototype scene frame by frame through EngineHost and checks its tiles, menu, scroll
 * counters, baby character and event object frames. BuildPrototype builds the scene, caches its
 * variables and map holder in fields, and steps one frame; every test calls it first. The
 * character tests go through BuildCharacter, which also caches the scene's Character in manager.
 * Cases are set up by writing public fields directly (map speed, nowState, state, positions) and
 * then stepping frames so that the scene's own updates react.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// P1-P2: the older map prototype (ScenesManager, VariableManager, TileMove, MapPatternManager) and its character
// (Character, Player, Baby, LifeEvent, EventObject, ButtonManager).
public class PrototypeTests : World
{
    /// <summary>
    /// These three fields stay null until BuildPrototype runs, so a test that reads them must call
    /// it first.
    /// </summary>
    PrototypeScene scene;
    VariableManager vars;
    ScenesManager scenes;

    // The prototype's scene as the start builds it (Scenes.BuildPrototype), after its first frame.
    void BuildPrototype()
    {
        scene = Scenes.BuildPrototype();
        vars = scene.Vars;
        scenes = scene.Map;
        // One frame lets the scene's start code run, so the first tiles and mapStep 1 exist before
        // any assertion.
        EngineHost.Step();
    }

    /// <summary>
    /// Eight tiles 160 apart, from -320 to 800, are expected in the order GetComponentsInChildren
    /// returns them, so tiles[2] is the one at x 0 that carries the event clone.
    /// </summary>
    [Fact]
    public void TheFirstTilesAreLaidAtStartAndTheFirstTapBuildsTheMenuOnce()
    {
        BuildPrototype();
        TileMove[] tiles = scenes.GetComponentsInChildren<TileMove>();
        Assert.Equal(new float[] { -320, -160, 0, 160, 320, 480, 640, 800 }, tiles.Select(t => t.transform.localPosition.x));
        Assert.All(tiles, t => Assert.Same(scene.Pattern.spriteResources[0], t.GetComponent<UI2DSprite>().sprite2D));
        Transform onThird = tiles[2].transform.Find("Event(Clone)");
        Assert.Equal(new Vector3(10, 20, 0), onThird.localPosition);
        Assert.Equal(1, vars.mapStep);

        // The first tap and two frames build Menu_Jump with the map as its tween target, show the
        // intro letter and move sceneState to 2; the logo's alpha reaches 0 within 1.2 seconds.
        EngineHost.Tap();
        EngineHost.Step(2);
        GameObject jump = GameObject.Find("UI Root/Menu_Jump");
        Assert.Equal(new Vector3(262, -145, 0), jump.transform.localPosition);
        Assert.Same(scenes.gameObject, jump.GetComponent<UIButton>().tweenTarget);
        Assert.NotNull(GameObject.Find("UI Root/Letter_Intro(Clone)"));
        Assert.Equal(2, vars.sceneState);
        EngineHost.RunSeconds(1.2f);
        Assert.Equal(0f, GameObject.Find("UI Root/Title_Logo").GetComponent<UI2DSprite>().alpha);

        // Assert.Single checks that a second tap does not build a second Menu_Jump.
        EngineHost.Tap();
        EngineHost.Step(2);
        Assert.Single(scene.UiRoot.GetComponentsInChildren<UIButton>(), b => b.name == "Menu_Jump");
    }

    /// <summary>
    /// At speed 3000, 160 frames leave 7 tiles with entireCount at 9 while mapStep is still 1; 241
    /// more frames leave 4 tiles, with mapStep at 2 and indexCounter back to 0.
    /// </summary>
    [Fact]
    public void TheScrollRemovesPassedTilesAndTheMapStepsAfterItsPatternLength()
    {
        BuildPrototype();
        vars.SetMapSpeed(3000);
        EngineHost.Step(160);
        Assert.Equal(7, scenes.GetComponentsInChildren<TileMove>().Length);
        Assert.Equal(9, vars.entireCount);
        Assert.Equal(1, vars.mapStep);

        EngineHost.Step(241);
        Assert.Equal(4, scenes.GetComponentsInChildren<TileMove>().Length);
        Assert.Equal(2, vars.mapStep);
        Assert.Equal(0, vars.indexCounter);

        // At speed 3007 the tile count is expected to stay at 4 over 100 frames.
        vars.SetMapSpeed(3007);
        EngineHost.Step(100);
        Assert.Equal(4, scenes.GetComponentsInChildren<TileMove>().Length);
    }

    /// <summary>
    /// Set only by BuildCharacter; it stays null in tests that use BuildPrototype alone.
    /// </summary>
    Character manager;

    // The baby that the scene's Player makes at start, on the ground at the nurse.
    GameObject BuildCharacter()
    {
        BuildPrototype();
        manager = scene.Manager;
        return scene.Player.nowCharacter;
    }

    [Fact]
    public void ThePrototypesBabyIsMadeAtStartAndTakesALifeEventWhenTheChoiceIsPressed()
    {
        GameObject baby = BuildCharacter();
        Assert.Equal("Player_Character", baby.name);
        Assert.Same(scene.UiRoot.transform, baby.transform.parent);
        Assert.Equal(-270f, baby.transform.localPosition.x);
        LifeEvent nurse = scene.Nurse;
        EngineHost.Step(5);
        Assert.True(nurse.GetComponent<Animator>().GetBool("state"));

        // The nurse is destroyed by the click; Unity's overloaded == makes a destroyed object
        // equal null, so the test uses == and not Assert.Null.
        EngineHost.Click(scene.Choice);
        EngineHost.Step(3);
        Assert.True(nurse == null);
        // Controller index 2 and myAnimationNumber 2 are expected to agree after the event.
        Assert.Same(manager.characterTypeAnimator[2], baby.GetComponent<Animator>().runtimeAnimatorController);
        Assert.Equal(2, baby.GetComponent<Baby>().myAnimationNumber);
        Assert.True(baby.GetComponent<TweenAlpha>().enabled);
        Assert.False(manager.check);
    }

    [Fact]
    public void TheBabyJumpsAndLandsAndAChoicePressedAwayFromAnEventLapses()
    {
        GameObject baby = BuildCharacter();
        EngineHost.RunSeconds(1f);
        float floor = baby.transform.position.y;
        Animator anim = baby.GetComponent<Animator>();

        // Writing nowState directly starts the jump; the Animator's integer "state" reads 2 while
        // jumping and 1 once nowState is back to "Walk", which must happen within 120 frames.
        manager.characterInfo.nowState = "Jump";
        EngineHost.Step(3);
        Assert.Equal(2, anim.GetInteger("state"));
        Assert.True(baby.transform.position.y > floor);
        Assert.True(EngineHost.RunUntil(() => manager.characterInfo.nowState == "Walk", 120));
        EngineHost.Step();
        Assert.Equal(1, anim.GetInteger("state"));

        // With the baby moved to x -110, two frames later sceneState is 2 and mapSpeedX is -2.
        baby.transform.localPosition = new Vector3(-110, baby.transform.localPosition.y, 0);
        EngineHost.Step(2);
        Assert.Equal(2, vars.sceneState);
        Assert.Equal(-2f, vars.mapSpeedX);

        // A click away from the nurse sets check only briefly: it is false again within 0.4
        // seconds and the nurse is left in place.
        EngineHost.Click(scene.Choice);                               // away from the nurse
        Assert.True(manager.check);
        EngineHost.RunSeconds(0.4f);
        Assert.False(manager.check);
        Assert.True(scene.Nurse != null);
    }

    [Fact]
    public void AnEventObjectPlaysItsFramesWhileItsStateShowsIt()
    {
        BuildPrototype();
        // The event object sits on the third tile, and tmpA holds its two frame-playing children,
        // each with its own Sprite array.
        EventObjectManager events = scenes.GetComponentsInChildren<TileMove>()[2].GetComponentInChildren<EventObjectManager>();
        UI2DSprite first = events.tmpA[0].GetComponent<UI2DSprite>(), second = events.tmpA[1].GetComponent<UI2DSprite>();
        Sprite[] firstFrames = events.tmpA[0].GetComponent<ResourceManager>().skillResource;
        Sprite[] secondFrames = events.tmpA[1].GetComponent<ResourceManager>().skillResource;

        // After one second only the first child is animating, on its fourth frame, and the second
        // shows no sprite.
        EngineHost.RunSeconds(1f);
        Assert.Same(firstFrames[3], first.sprite2D);
        Assert.Null(second.sprite2D);

        // Setting state to 1 switches playback: within 60 frames the second child starts, and 0.35
        // seconds later the first child's sprite is cleared.
        events.state = 1;
        Assert.True(EngineHost.RunUntil(() => second.sprite2D != null, 60));
        Assert.Same(secondFrames[0], second.sprite2D);     // it starts at its first frame
        EngineHost.RunSeconds(0.35f);
        Assert.Null(first.sprite2D);
        Assert.Contains(second.sprite2D, secondFrames);
    }
}
