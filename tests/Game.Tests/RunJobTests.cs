using UnityEngine;
using Xunit;

// R6 adult job selection.
public class RunJobTests : RunWorld
{
    InteractionObject AdultGate()
    {
        StartRun();
        InteractionObject gate = Interaction(70004, 100f, choice: false);
        Assert.True(EngineHost.RunUntil(() => gate.isEnter, 60));
        return gate;
    }

    [Fact]
    public void TwoUnlockedJobsSpinARouletteAndTheChoiceButtonTakesTheJobShown()
    {
        state.studentTileDoctor = 9;
        state.studentTileBook = 9;
        AdultGate();
        EngineHost.Step();
        GameObject roulette = Look.transform.GetChild(7).gameObject;
        Assert.True(roulette.activeSelf);
        Assert.Equal(0f, game.entireMapSpeed.x);

        EngineHost.RunSeconds(1.2f);
        EngineHost.Click(choiceButton);
        EngineHost.Step();

        Assert.False(roulette.activeSelf);
        Assert.Equal("Universe", state.playerJobName);
        Assert.Equal(48, state.moneyIncreasement);
        Assert.Equal("Adult", state.playerAgeState);
        Assert.Equal(GameStateManager.mapSpeedX_1, game.entireMapSpeed.x);
        EngineHost.Step();
        Assert.True(player.playerObjects[15].gameObject.activeSelf);
    }

    [Fact]
    public void OneUnlockedJobIsTakenAtTheGateWithoutRoulette()
    {
        state.studentTileDrawing = 10;
        AdultGate();
        EngineHost.Step();
        Assert.False(game.start_job_sellect);
        Assert.Equal("Artist", state.playerJobName);
        Assert.Equal(8, state.moneyIncreasement);
        Assert.Equal("Adult", state.playerAgeState);
        Assert.True(player.playerObjects[16].gameObject.activeSelf);
        Assert.NotEqual(0f, game.entireMapSpeed.x);
    }

    [Fact]
    public void JobUnlocksFollowTheStudiedSubjectsAndThePurchases()
    {
        Assert.Equal(new[] { true, false, false, false, false, false, false, false, false }, game.JungDDa(new[] { 8, 8, 8, 8, 8 }));
        menu.buy_State_2[32] = true;
        menu.buy_State_2[21] = true;
        bool[] jobs = game.JungDDa(new[] { 6, 1, 2, 9, 3 });
        Assert.True(jobs[4] && jobs[6] && jobs[8]);
        Assert.False(jobs[7]);
    }
}
