using System.Linq;
using UnityEngine;
using Xunit;

// Start a run, map scroll and extension per life stage.
public class RunStartTests : RunWorld
{
    [Fact]
    public void StartButtonLeavesTheLobbyAndTheBabyWalksIntoTheScrollingMap()
    {
        // With no walk time, the first asserts see the state the Start click itself left.
        StartRun(0f);

        Assert.False(LobbyUI.activeSelf);
        Assert.True(Player.gameObject.activeInHierarchy);
        Assert.True(Player.playerObjects[0].gameObject.activeSelf);
        Assert.Equal(2, Game.gameState);
        Assert.True(JumpButton.activeSelf && ChoiceButton.activeSelf);
        Assert.Equal(6, Map.transform.childCount); // the nursery and five stages
        float firstTile = Map.transform.GetChild(1).position.x;

        // 5.2 seconds is StartRun's default walk. By then the player stands at local x -163, and
        // the map's first stage has moved more than 4 units to the left.
        EngineHost.RunSeconds(5.2f);
        Assert.Equal(-163f, Player.transform.localPosition.x, 1);
        Assert.True(Map.transform.GetChild(1).position.x < firstTile - 4f);
        Assert.Equal(new Vector3(0f, -152f, 0f), Buttons.bottomObj.localPosition);
        Assert.Equal(new Vector3(0f, 166f, 0f), Buttons.topObj.localPosition);
    }

    [Fact]
    public void TheRichBabyBoughtInTheLobbyStartsInItsOwnLookWithFiveHundredCoins()
    {
        Ready();
        // Swapping the active lobby baby from slot 0 to slot 7 before the start is what selects
        // the bought look.
        Server.babys[0].SetActive(false);
        Server.babys[7].SetActive(true);
        StartRun();

        Assert.Equal((int)PLAYER_APPEARANCE.LOBBY_BABY_6, Player.playerAppearance);
        Assert.True(Player.playerObjects[(int)PLAYER_APPEARANCE.LOBBY_BABY_6].gameObject.activeSelf);
        Assert.False(Player.playerObjects[0].gameObject.activeSelf);
        Assert.Equal(500, Life.money);
        Assert.Equal(500, ClearDieManager.Instance.money_accumulate);
    }

    [Fact]
    public void MapShowsOnlyTheTilesInViewAndGrowsTheJobStageWhenTheLifeReachesAdulthood()
    {
        StartRun();
        TileManager baby = Map.transform.GetChild(1).GetComponent<TileManager>();
        TileManager school = Map.transform.GetChild(3).GetComponent<TileManager>();
        TileManager bridge = Map.transform.GetChild(5).GetComponent<TileManager>();
        // Right after the start, only baby-stage tiles near the view are on: tile 2 is active,
        // tiles 0 and 9 are not, and the school stage's first tile is off.
        Assert.False(baby.tiles[0].gameObject.activeSelf);
        Assert.True(baby.tiles[2].gameObject.activeSelf);
        Assert.False(baby.tiles[9].gameObject.activeSelf);
        Assert.False(school.tiles[0].gameObject.activeSelf);

        // With studentTileDoctor at 9, meeting gate 70004 makes the life adult.
        Life.studentTileDoctor = 9;
        Meet(70004);

        Assert.Equal("Adult", Life.playerAgeState);
        // Children 0 to 5 are the stages present from the start, so every child from index 6 on
        // was added at adulthood, in map order.
        string[] built = Enumerable.Range(6, Map.transform.childCount - 6).Select(i => Map.transform.GetChild(i).name).ToArray();
        Assert.Equal(new[] { "job1_0(Clone)", "city_0(Clone)", "flower_0(Clone)", "propose_0(Clone)", "newlywed_0(Clone)" }, built);
        // The first added stage is placed 1200 local units past child 5, the last original stage.
        Assert.Equal(bridge.transform.localPosition.x + 1200f, Map.transform.GetChild(6).localPosition.x, 1);
    }
}
