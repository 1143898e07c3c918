/*
 * Checks how the adult job is chosen: by a roulette when the school years leave several jobs open,
 * directly at the gate when only one is open, and through Game.JungDDa, which turns five subject
 * counts and purchases into nine job flags. The run tests use StartRun and Meet and read the
 * resulting Life, Game and Player state.
 */
using UnityEngine;
using Xunit;
using static Kit;

// Adult job selection.
public class RunJobTests : RunWorld
{
    [Fact]
    public void TheSchoolCoinsOfAStudentWhoNeverJumpsSpinARouletteAndTheChoiceButtonTakesTheJobShown()
    {
        StartRun();
        Meet(70001);                          // a childhood of few drawings and bulbs: books, balls and stethoscopes
        // The limit is 60 * 30 = 1800 frames; the school coins must bring the book, doctor and
        // soccer counts to at least 9 each.
        Assert.True(EngineHost.RunUntil(() => Game.start_job_sellect, 60 * 30), Errors());
        Assert.True(Life.studentTileBook >= 9 && Life.studentTileDoctor >= 9 && Life.studentTileSoccer >= 9);
        // The roulette is child 7 of the player's look, and while it shows the map stands at speed
        // 0.
        GameObject roulette = Look.transform.GetChild(7).gameObject;
        Assert.True(roulette.activeSelf);
        Assert.Equal(0f, Game.entireMapSpeed.x);

        // After 1.2 seconds of spinning, the click takes "Universe" with a wage of 48, sets the
        // age to Adult and restores the speed; look 15 shows a frame later.
        EngineHost.RunSeconds(1.2f);
        EngineHost.Click(ChoiceButton);
        EngineHost.Step();

        Assert.False(roulette.activeSelf);
        Assert.Equal("Universe", Life.playerJobName);
        Assert.Equal(48, Life.moneyIncreasement);
        Assert.Equal("Adult", Life.playerAgeState);
        Assert.Equal(GameStateManager.mapSpeedX_1, Game.entireMapSpeed.x);
        EngineHost.Step();
        Assert.True(Player.playerObjects[15].gameObject.activeSelf);
    }

    [Fact]
    public void OneUnlockedJobIsTakenAtTheGateWithoutRoulette()
    {
        // A drawing count of 10 is set before the run, so the gate gives Artist at a wage of 8
        // without starting the roulette.
        Life.studentTileDrawing = 10;
        StartRun();
        Meet(70004);
        Assert.False(Game.start_job_sellect);
        Assert.Equal("Artist", Life.playerJobName);
        Assert.Equal(8, Life.moneyIncreasement);
        Assert.Equal("Adult", Life.playerAgeState);
        Assert.True(Player.playerObjects[16].gameObject.activeSelf);
        Assert.NotEqual(0f, Game.entireMapSpeed.x);
    }

    [Fact]
    public void JobUnlocksFollowTheStudiedSubjectsAndThePurchases()
    {
        // Five counts of 8 open only the first of the nine flags; with purchases 32 and 21 set,
        // the counts 6, 1, 2, 9 and 3 open flags 4, 6 and 8 but not 7.
        Assert.Equal(new[] { true, false, false, false, false, false, false, false, false }, Game.JungDDa(new[] { 8, 8, 8, 8, 8 }));
        Menu.buy_State_2[32] = true;
        Menu.buy_State_2[21] = true;
        bool[] jobs = Game.JungDDa(new[] { 6, 1, 2, 9, 3 });
        Assert.True(jobs[4] && jobs[6] && jobs[8]);
        Assert.False(jobs[7]);
    }
}
