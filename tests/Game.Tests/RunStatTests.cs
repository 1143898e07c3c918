using UnityEngine;
using Xunit;

// R8 stat changes and death checks.
public class RunStatTests : RunWorld
{
    void Adult()
    {
        StartRun();
        state.playerAgeState = "Adult";
        state.playerJobName = "Clerk";
        state.playerHappy = 0.5f;
        state.money = 100;
    }

    [Fact]
    public void ACigaretteCostsHealthAndMoneyButCheersUpWithArrowsShown()
    {
        Adult();
        ItemOnRoad(IndexManager.아이템_담배, 100f);
        Assert.True(EngineHost.RunUntil(() => state.aduleTabaco == 1, 60));

        Assert.Equal(0.96f, state.playerHp, 3);
        Assert.Equal(90, state.money);
        Assert.Equal(0.528f, state.playerHappy, 3);
        Assert.Equal(3, TopUIRoot.instance.GetComponentsInChildren<UpdownEffectDestroyer>().Length);
        Assert.False(die.die);
    }

    [Fact]
    public void UnhappinessAtZeroStartsDyingAndCheeringUpCallsItOffButAStudentNeverSinksThatLow()
    {
        Adult();
        state.playerHappy = 0.02f;
        ItemOnRoad(IndexManager.아이템_시계, 100f);
        Assert.True(EngineHost.RunUntil(() => die.die, 60));
        Assert.Equal(0f, state.playerHappy);
        Assert.Equal("자살", die.kind_die);
        Assert.True(die.transform.GetChild(0).gameObject.activeSelf);

        ItemOnRoad(IndexManager.아이템_럭비, 60f);
        Assert.True(EngineHost.RunUntil(() => !die.die, 30));
        Assert.False(die.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(0.02f, state.playerHappy, 3);

        state.playerAgeState = "Student";
        state.playerHappy = 0.09f;
        ItemOnRoad(IndexManager.아이템_독서, 60f);
        Assert.True(EngineHost.RunUntil(() => state.studentTileBook == 1, 60));
        Assert.Equal(0.08f, state.playerHappy, 3);
        Assert.False(die.die);
    }

    [Fact]
    public void TheSeventhCigaretteKillsAYoungAdultAndDebtStopsAtTwoHundred()
    {
        Adult();
        state.aduleTabaco = 6;
        state.money = -195;
        ItemOnRoad(IndexManager.아이템_담배, 100f);
        Assert.True(EngineHost.RunUntil(() => die.die, 60));
        Assert.Equal("담배청년", die.kind_die);
        Assert.Equal(-200, state.money);
    }
}
