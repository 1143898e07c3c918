using UnityEngine;
using Xunit;

// R1 start a run, R2 map scroll and extension per life stage.
public class RunStartTests : RunWorld
{
    [Fact]
    public void StartButtonLeavesTheLobbyAndTheBabyWalksIntoTheScrollingMap()
    {
        EngineHost.Step();
        EngineHost.Click(startButton);

        Assert.False(lobbyUI.activeSelf);
        Assert.True(player.gameObject.activeInHierarchy);
        Assert.True(player.playerObjects[0].gameObject.activeSelf);
        Assert.Equal(2, game.gameState);
        Assert.True(jumpButton.activeSelf && choiceButton.activeSelf);
        Assert.Equal(6, map.transform.childCount); // the nursery and five stages
        float firstTile = map.transform.GetChild(1).position.x;

        EngineHost.RunSeconds(5.2f);
        Assert.Equal(-163f, player.transform.localPosition.x, 1);
        Assert.True(map.transform.GetChild(1).position.x < firstTile - 4f);
        Assert.Equal(new Vector3(0f, -152f, 0f), mainButtons.bottomObj.localPosition);
        Assert.Equal(new Vector3(0f, 166f, 0f), mainButtons.topObj.localPosition);
    }

    [Fact]
    public void TheRichBabyBoughtInTheLobbyStartsInItsOwnLookWithFiveHundredCoins()
    {
        choiceBaby.lobbyBabys[0].SetActive(false);
        choiceBaby.lobbyBabys[7].SetActive(true);
        StartRun();

        Assert.Equal((int)PLAYER_APPEARANCE.LOBBY_BABY_6, player.playerAppearance);
        Assert.True(player.playerObjects[(int)PLAYER_APPEARANCE.LOBBY_BABY_6].gameObject.activeSelf);
        Assert.False(player.playerObjects[0].gameObject.activeSelf);
        Assert.Equal(500, state.money);
        Assert.Equal(500, ClearDieManager.Instance.money_accumulate);
    }

    [Fact]
    public void MapShowsOnlyTheTilesInViewAndGrowsTheJobStageWhenTheLifeReachesAdulthood()
    {
        StartRun();
        TileManager baby = map.transform.GetChild(1).GetComponent<TileManager>();
        TileManager school = map.transform.GetChild(3).GetComponent<TileManager>();
        TileManager bridge = map.transform.GetChild(5).GetComponent<TileManager>();
        Assert.False(baby.tiles[0].gameObject.activeSelf);
        Assert.True(school.tiles[0].gameObject.activeSelf);
        Assert.False(bridge.tiles[1].gameObject.activeSelf);

        state.studentTileDoctor = 9;
        InteractionObject gate = Interaction(70004, 100f, choice: false);
        Assert.True(EngineHost.RunUntil(() => gate.isEnter, 60));
        EngineHost.Step();

        Assert.Equal("Adult", state.playerAgeState);
        Assert.Equal(9, map.transform.childCount); // the nursery, five stages, the gate, the job stage, the city
        Transform job = map.transform.GetChild(7);
        Assert.StartsWith("job1_0", job.name);
        Assert.Equal(bridge.transform.localPosition.x + 800f, job.localPosition.x, 1);
        Assert.StartsWith("city_0", map.transform.GetChild(8).name);
    }
}
