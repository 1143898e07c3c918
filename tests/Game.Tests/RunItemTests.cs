/*
 * Checks coins and gems picked up during a run. Wages sets the age to Adult, steps two frames so
 * that the job tile exists, and scrolls the tile's StartItem mark the given distance ahead,
 * returning its CoinPatternManager. The coin test expects five coins that pay moneyIncreasement
 * each, and the gem test also scrolls the OverItem mark and expects coin laying to stop. The piano
 * test checks the child's coin counter going from 8 to 9 and the effect it shows under TopUIRoot.
 */
using UnityEngine;
using Xunit;
using static Kit;

// Coins and gems.
public class RunItemTests : RunWorld
{
    /// <summary>The young job tile's wage coins: its StartItem mark brought distance units ahead, and its pattern.</summary>
    CoinPatternManager Wages(float distance)
    {
        Life.playerAgeState = "Adult";
        EngineHost.Step(2);
        CoinPatternManager pattern = Map.GetComponentInChildren<CoinPatternManager>();
        Scroll(pattern.transform.parent.Find("StartItem"), distance);
        return pattern;
    }

    [Fact]
    public void CoinsLaidAfterTheStartMarkPayTheJobsWageEach()
    {
        StartRun();
        Life.playerJobName = "Doctor";
        Life.moneyIncreasement = 40;
        CoinPatternManager pattern = Wages(100f);

        EngineHost.RunSeconds(1f);
        Assert.True(pattern.isCoinCreated);
        Assert.True(pattern.GetComponentsInChildren<Items>().Length >= 2);
        // After one second, one to four coins have paid 40 each, so money lies between 40 and 160.
        Assert.InRange(Life.money, 40, 4 * 40);
        Assert.True(CoinEffectPool.instance.poolGameObjects.Exists(o => o.activeSelf));
        EngineHost.RunSeconds(2f);

        // Five coins at 40 make 200, both in money and in the accumulated total, and no Items are
        // left under the pattern.
        Assert.Equal(5 * 40, Life.money);
        Assert.Equal(5 * 40, ClearDieManager.Instance.money_accumulate);
        Assert.Empty(pattern.GetComponentsInChildren<Items>());
        Assert.True(Game.noCoin_Ac41);
    }

    [Fact]
    public void GemsAddJewelsAndNothingIsLaidAfterTheStopMark()
    {
        StartRun();
        Life.playerJobName = "Clerk";
        CoinPatternManager pattern = Wages(60f);
        Assert.True(EngineHost.RunUntil(() => pattern.isCoinCreated, 60));
        Scroll(pattern.transform.parent.Find("OverItem"), 40f);
        EngineHost.RunSeconds(1f);
        Assert.True(pattern.isCoinStop);
        // Passing true also counts inactive Items, so one or two coins are expected to remain
        // after the stop.
        Assert.InRange(pattern.GetComponentsInChildren<Items>(true).Length, 1, 2);

        // The gem must add exactly one jewel within 60 frames, set tmpJewerly to 1, deactivate
        // itself and leave a cash effect active.
        GameObject gem = ItemAhead(IndexManager.아이템_보석, 150f).gameObject;
        int jewels = Menu.Jewelry;
        Assert.True(EngineHost.RunUntil(() => Menu.Jewelry == jewels + 1, 60));
        Assert.Equal(1, NewVariableManager.instance.tmpJewerly);
        Assert.False(gem.activeSelf);
        Assert.True(CashEffectPool.instance.poolGameObjects.Exists(o => o.activeSelf));
    }

    // The child's ninth piano item (20001) shows its effect at the player's top object (TopPlayer).
    [Fact]
    public void TheChildsNinthPianoItemShowsItsEffectAtThePlayer()
    {
        StartRun();
        Meet(70000);
        Life.childTileCoin = 8;
        Items piano = ItemAhead(IndexManager.아이템_전구);
        // Errors() is the failure message, so any logged error shows up if the item is never
        // eaten.
        Assert.True(EngineHost.RunUntil(() => piano.isEat, 120), Errors());
        EngineHost.Step();

        Assert.Equal(9, Life.childTileCoin);
        Assert.Single(TopUIRoot.instance.GetComponentsInChildren<Transform>(), t => t.name == "font3(Clone)");
        NoErrors();
    }
}
