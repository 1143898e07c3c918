using UnityEngine;
using Xunit;
using static SceneKit;

// R7 coins and gems.
public class RunItemTests : RunWorld
{
    /// <summary>A tile whose coin pattern starts at a mark on the road and lays coins at three places after it.</summary>
    CoinPatternManager CoinTile(float distance, GameObject coin)
    {
        var tile = Go("coinTile", Map.gameObject);
        tile.AddComponent<TileManager>().tiles = new Tiles[0];
        GameObject start = OnRoad("StartItem", distance);
        start.tag = "StartItem";
        start.transform.SetParent(tile.transform, true);
        var pattern = Go("pattern", tile).AddComponent<CoinPatternManager>();
        pattern.coin = coin;
        for (int i = 0; i < 3; i++)
            Go("place" + i, pattern.gameObject).AddComponent<ItemPosition>().transform.position = start.transform.position + new Vector3(0.5f + 0.3f * i, 0f, 0f);
        return pattern;
    }

    [Fact]
    public void CoinsLaidAfterTheStartMarkPayTheJobsWageEach()
    {
        StartRun();
        Life.playerAgeState = "Adult";
        Life.playerJobName = "Doctor";
        Life.moneyIncreasement = 40;
        CoinPatternManager pattern = CoinTile(100f, ItemPrefab(IndexManager.아이템_돈));

        EngineHost.RunSeconds(0.6f);
        Assert.True(pattern.isCoinCreated);
        Assert.Equal(3, pattern.GetComponentsInChildren<Items>().Length);
        EngineHost.RunSeconds(2f);

        Assert.Equal(120, Life.money);
        Assert.Equal(120, ClearDieManager.Instance.money_accumulate);
        Assert.Empty(pattern.GetComponentsInChildren<Items>());
        Assert.True(CoinEffectPool.instance.poolGameObjects.Exists(o => o.activeSelf));
        Assert.True(Game.noCoin_Ac41);
    }

    [Fact]
    public void GemsAddJewelsAndNothingIsPickedUpAfterTheStopMarkOrDuringRewind()
    {
        StartRun();
        GameObject gem = ItemOnRoad(IndexManager.아이템_보석, 150f).gameObject;
        int jewels = Menu.Jewelry;
        Assert.True(EngineHost.RunUntil(() => Menu.Jewelry == jewels + 1, 40));
        Assert.Equal(1, NewVariableManager.instance.tmpJewerly);
        Assert.False(gem.activeSelf);
        Assert.True(CashEffectPool.instance.poolGameObjects.Exists(o => o.activeSelf));

        CoinPatternManager pattern = CoinTile(100f, ItemPrefab(IndexManager.아이템_돈));
        GameObject stop = OnRoad("OverItem", 140f);
        stop.tag = "OverItem";
        stop.transform.SetParent(pattern.transform.parent, true);
        EngineHost.RunSeconds(1f);
        Assert.Single(pattern.GetComponentsInChildren<Items>(true));

        Game.IsRewind = true;
        ItemOnRoad(IndexManager.아이템_보석, 100f);
        EngineHost.RunSeconds(0.6f);
        Assert.Equal(jewels + 1, Menu.Jewelry);
    }
}
