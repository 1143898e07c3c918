using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// The map pieces and the PlayerObjects rewind methods.
public class MapAndTextTests : RunWorld
{
    // In the rewind, meeting the pregnancy (60000, kept without the player's own part) stops the map and
    // shows the text of the personality, family-skill level and happiness; a tap closes it and the rewind goes on.
    [Fact]
    public void RewindShowsTheLabelThatRewindActionPicksForANonInteractiveEvent()
    {
        EngineHost.Settings["SystemLanguage"] = "Korean";
        StartRun();
        InteractionObject pregnancy = Ahead(60000, 2000f);
        InteractionObject earlier = Map.GetComponentsInChildren<InteractionObject>().First(o => o.interactionID == 60001);
        pregnancy.isRewindObject = earlier.isRewindObject = true;   // met during the run and kept for the rewind
        EngineHost.Step();
        PlayerStateManager.playerCharacterType = CharacterType.Inside;
        Skills.familySkillLevel = 5;
        Life.playerHappy = 0.2f;
        Rewind.stack.Push(new RewindStateStruct(0, 2, earlier, "Child", 0.6f, 1));
        Rewind.stack.Push(new RewindStateStruct(0, 1, pregnancy, "Adult", 0.2f, 1));

        Rewind.Rewind();
        EngineHost.Step();
        Assert.False(Rewind.RewindLabel.gameObject.activeSelf);
        pregnancy.transform.position = Player.transform.position;
        EngineHost.Step(2);

        Assert.True(Rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(FileText("0_C_TEXT", "내향_임신했을때_스킬중_행복하_한국"), Rewind.RewindLabel.text);
        Assert.Equal(1, pregnancy.state);
        Assert.Equal(0f, GameStateManager.Instance.entireMapSpeed.x);
        Assert.Single(Rewind.stack);

        EngineHost.Tap();
        EngineHost.Step();
        Assert.False(Rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(GameStateManager.mapSpeedX_Rewind, GameStateManager.Instance.entireMapSpeed.x);

        // An earlier event without a text of its own only takes back its state and the age of that time.
        earlier.transform.position = Player.transform.position;
        EngineHost.Step(2);
        Assert.Equal(2, earlier.state);
        Assert.Equal("Child", PlayerStateManager.Instance.playerAgeState);
        Assert.False(Rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(GameStateManager.mapSpeedX_Rewind, GameStateManager.Instance.entireMapSpeed.x);
        Assert.Empty(Rewind.stack);
    }

    // The map is built from each stage's patterns: its basic tile (GetMapTile()), the bought or chosen
    // variant (GetMapTile(i)), and at the old-age end the stage's last pattern (GetOldTileGameEnd), each placed
    // after the previous stage's basic tile.
    [Fact]
    public void MapBuilderPicksEachStagesTileByPattern()
    {
        Ready();
        Map.stages = new[] { Main.Stage("BabyP", 6, 100, 1), Main.Stage("ChildP", 1, 200, 1), Main.Stage("SchoolP", 3, 300, 1), Main.Stage("StudentP", 1, 400, 1), Main.Stage("BridgeP", 9, 500, 1) };
        Map.oldMapStages = new[] { Main.Stage("Old0P", 4, 10, 1), Main.Stage("Old1P", 4, 20, 1), Main.Stage("Old2P", 4, 30, 1) };
        Map.deadMapStage = Main.Stage("DeadP", 3, 40, 1);
        Game.mapKind = 3;
        Menu.buy_State_2[34] = true; // Seoul

        StartRun(0f);                         // ChoiceBaby builds the map (NewMapPatternManager.InitSetting)
        Transform[] built = System.Array.ConvertAll(Map.GetComponentsInChildren<TileManager>(), t => t.transform);
        Assert.Equal(new[] { "BabyP3(Clone)", "ChildP0(Clone)", "SchoolP2(Clone)", "StudentP0(Clone)", "BridgeP2(Clone)" },
            System.Array.ConvertAll(built, t => t.name));
        Assert.Equal(new[] { -80f, 20f, 220f, 520f, 920f }, System.Array.ConvertAll(built, t => t.localPosition.x));

        Life.oldHouseType = 1;
        Player.playerAppearance = 32;
        Map.CreateOldMapTileEnding();
        built = System.Array.ConvertAll(Map.GetComponentsInChildren<TileManager>(), t => t.transform);
        Assert.Equal("Old1P3(Clone)", built[5].name);
        Assert.Equal("DeadP1(Clone)", built[6].name);
        Assert.Equal(built[5].localPosition.x + 20f, built[6].localPosition.x);
    }
}
