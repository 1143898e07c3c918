using UnityEngine;
using Xunit;

// R7 coins and gems.
public class RunItemTests : RunWorld
{
    /// <summary>A tile whose coin pattern starts at a mark on the road and lays coins at three places after it.</summary>
    CoinPatternManager CoinTile(float distance, GameObject coin)
    {
        var tile = Node(map.gameObject, "coinTile");
        tile.AddComponent<TileManager>().tiles = new Tiles[0];
        GameObject start = OnRoad("StartItem", distance);
        start.tag = "StartItem";
        start.transform.SetParent(tile.transform, true);
        var pattern = Node(tile, "pattern").AddComponent<CoinPatternManager>();
        pattern.coin = coin;
        for (int i = 0; i < 3; i++)
            Node(pattern.gameObject, "place" + i).AddComponent<ItemPosition>().transform.position = start.transform.position + new Vector3(0.5f + 0.3f * i, 0f, 0f);
        return pattern;
    }

    [Fact]
    public void CoinsLaidAfterTheStartMarkPayTheJobsWageEach()
    {
        StartRun();
        state.playerAgeState = "Adult";
        state.playerJobName = "Doctor";
        state.moneyIncreasement = 40;
        CoinPatternManager pattern = CoinTile(100f, ItemPrefab(IndexManager.아이템_돈));

        EngineHost.RunSeconds(0.6f);
        Assert.True(pattern.isCoinCreated);
        Assert.Equal(3, pattern.GetComponentsInChildren<Items>().Length);
        EngineHost.RunSeconds(2f);

        Assert.Equal(120, state.money);
        Assert.Equal(120, ClearDieManager.Instance.money_accumulate);
        Assert.Empty(pattern.GetComponentsInChildren<Items>());
        Assert.True(CoinEffectPool.instance.poolGameObjects.Exists(o => o.activeSelf));
        Assert.True(game.noCoin_Ac41);
    }

    [Fact]
    public void GemsAddJewelsAndNothingIsPickedUpAfterTheStopMarkOrDuringRewind()
    {
        StartRun();
        GameObject gem = ItemOnRoad(IndexManager.아이템_보석, 150f).gameObject;
        int jewels = menu.Jewelry;
        Assert.True(EngineHost.RunUntil(() => menu.Jewelry == jewels + 1, 40));
        Assert.Equal(1, NewVariableManager.instance.tmpJewerly);
        Assert.False(gem.activeSelf);
        Assert.True(CashEffectPool.instance.poolGameObjects.Exists(o => o.activeSelf));

        CoinPatternManager pattern = CoinTile(100f, ItemPrefab(IndexManager.아이템_돈));
        GameObject stop = OnRoad("OverItem", 140f);
        stop.tag = "OverItem";
        stop.transform.SetParent(pattern.transform.parent, true);
        EngineHost.RunSeconds(1f);
        Assert.Single(pattern.GetComponentsInChildren<Items>(true));

        game.IsRewind = true;
        ItemOnRoad(IndexManager.아이템_보석, 100f);
        EngineHost.RunSeconds(0.6f);
        Assert.Equal(jewels + 1, menu.Jewelry);
    }
}
