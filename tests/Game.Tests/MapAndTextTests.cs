using System.Reflection;
using UnityEngine;
using Xunit;

// Issue 5: the map pieces, TextManager and the PlayerObjects rewind methods.
public class MapAndTextTests : World
{
    // R14: in the rewind, meeting the pregnancy (60000, kept without the player's own part) stops the map and
    // shows the text of the personality, family-skill level and happiness; a tap closes it and the rewind goes on.
    [Fact]
    public void RewindShowsTheLabelThatRewindActionPicksForANonInteractiveEvent()
    {
        Scene.Core();
        Scene.Lobby(language: 0);
        PlayerObjectManager player = Scene.Player();
        RewindManager rewind = Scene.Rewinder(player);
        InteractionObject pregnancy = Scene.Event(60000);
        InteractionObject earlier = Scene.Event(60017);
        EngineHost.Step();
        PlayerStateManager.playerCharacterType = CharacterType.Inside;
        PlayerSkillManager.instance.familySkillLevel = 5;
        PlayerStateManager.Instance.playerHappy = 0.2f;
        rewind.stack.Push(new RewindStateStruct(0, 2, earlier, "Child", 0.6f, 1));
        rewind.stack.Push(new RewindStateStruct(0, 1, pregnancy, "Adult", 0.2f, 1));

        rewind.Rewind();
        EngineHost.Step();
        Assert.False(rewind.RewindLabel.gameObject.activeSelf);
        pregnancy.transform.position = player.transform.position;
        EngineHost.Step(2);

        Assert.True(rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(Scene.FileText("0_C_TEXT", "내향_임신했을때_스킬중_행복하_한국"), rewind.RewindLabel.text);
        Assert.Equal(1, pregnancy.state);
        Assert.Equal(0f, GameStateManager.Instance.entireMapSpeed.x);
        Assert.Single(rewind.stack);

        EngineHost.Tap();
        EngineHost.Step();
        Assert.False(rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(GameStateManager.mapSpeedX_Rewind, GameStateManager.Instance.entireMapSpeed.x);

        // An earlier event without a text of its own only takes back its state and the age of that time.
        earlier.transform.position = player.transform.position;
        EngineHost.Step(2);
        Assert.Equal(2, earlier.state);
        Assert.Equal("Child", PlayerStateManager.Instance.playerAgeState);
        Assert.False(rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(GameStateManager.mapSpeedX_Rewind, GameStateManager.Instance.entireMapSpeed.x);
        Assert.Empty(rewind.stack);
    }

    // R2: the map is built from each stage's patterns: its basic tile (GetMapTile()), the bought or chosen
    // variant (GetMapTile(i)), and at the old-age end the stage's last pattern (GetOldTileGameEnd), each placed
    // after the previous stage's basic tile.
    [Fact]
    public void MapBuilderPicksEachStagesTileByPattern()
    {
        Scene.Core();
        MainMenuManager menu = Scene.Lobby();
        PlayerObjectManager player = Scene.Player();
        var map = Scene.Add<NewMapPatternManager>("Map");
        GameObject prefabs = Scene.Go("Prefabs", active: false);
        MapPatternStage Stage(string name, int patterns, int width)
        {
            var stage = Scene.Add<MapPatternStage>(name, prefabs);
            stage.tilePattern = new TileManager[patterns];
            for (int p = 0; p < patterns; p++)
            {
                var tile = stage.tilePattern[p] = Scene.Add<TileManager>(name + "P" + p, stage.gameObject);
                tile.tileSprites = new[] { new Sprite { name = "tile" } };
                tile.tiles = new[] { Scene.Add<Tiles>("Tile", tile.gameObject) };
                tile.tiles[0].gameObject.AddComponent<UI2DSprite>().width = width;
            }
            return stage;
        }
        map.stages = new[] { Stage("Baby", 6, 100), Stage("Child", 1, 200), Stage("School", 3, 300), Stage("Student", 1, 400), Stage("Bridge", 9, 500) };
        map.oldMapStages = new[] { Stage("Old0", 4, 10), Stage("Old1", 4, 20), Stage("Old2", 4, 30) };
        map.deadMapStage = Stage("Dead", 3, 40);
        GameStateManager.Instance.mapKind = 3;
        menu.buy_State_2[34] = true; // Seoul

        map.InitSetting();
        Transform[] built = System.Array.ConvertAll(map.GetComponentsInChildren<TileManager>(), t => t.transform);
        Assert.Equal(new[] { "BabyP3(Clone)", "ChildP0(Clone)", "SchoolP2(Clone)", "StudentP0(Clone)", "BridgeP2(Clone)" },
            System.Array.ConvertAll(built, t => t.name));
        Assert.Equal(new[] { -80f, 20f, 220f, 520f, 920f }, System.Array.ConvertAll(built, t => t.localPosition.x));

        PlayerStateManager.Instance.oldHouseType = 1;
        player.playerAppearance = 32;
        map.CreateOldMapTileEnding();
        built = System.Array.ConvertAll(map.GetComponentsInChildren<TileManager>(), t => t.transform);
        Assert.Equal("Old1P3(Clone)", built[5].name);
        Assert.Equal("DeadP1(Clone)", built[6].name);
        Assert.Equal(built[5].localPosition.x + 20f, built[6].localPosition.x);
    }

    // R14: the rewind loads the texts of the life's personality, and every text of that personality is filled
    // from its file.
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void RewindFillsTheTextManagerFromThePersonalitysJson(int character)
    {
        Make<MainButtonManager>().veldeza_language = 0;
        Scene.LoadRewindTexts(character);

        FieldInfo[] fields = System.Array.FindAll(typeof(TextManager).GetFields(), f => f.Name.StartsWith(Scene.Personalities[character] + "_"));
        Assert.Equal(185, fields.Length);
        foreach (FieldInfo field in fields)
            Assert.Equal(Scene.FileText("0_" + Scene.PersonalityFiles[character] + "_TEXT", field.Name), (string)field.GetValue(TextManager.Ins));
    }
}
