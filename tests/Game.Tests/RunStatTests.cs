/*
 * Checks how items and events change the life's health, money and happiness, and when those values
 * end the run. Each run is set up with RunWorld's StartRun, Grown, Meet, ItemAhead and Scroll.
 * Each test brings an item or gate ahead by scrolling the map, then runs the engine until a life
 * value or Die.die changes, with a limit as the failure guard. The tests cover a cigarette's
 * costs, an unhappiness death called off by cheering up, how often a called-off death counts, and
 * deaths from a seventh cigarette, with debt held at -200.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// Stat changes and death checks.
public class RunStatTests : RunWorld
{
    /// <summary>
    /// Shared setup: a grown clerk with happiness 0.5 and 100 money, so an item's effect reads as a
    /// difference from round values.
    /// </summary>
    void Adult()
    {
        StartRun();
        Grown("Clerk");
        Life.playerHappy = 0.5f;
        Life.money = 100;
    }

    [Fact]
    public void ACigaretteCostsHealthAndMoneyButCheersUpWithArrowsShown()
    {
        Adult();
        ItemAhead(IndexManager.아이템_담배);
        // Arrows already under the top UI are taken first, so the later Except counts only the
        // three the cigarette adds.
        var arrows = TopUIRoot.instance.GetComponentsInChildren<UpdownEffectDestroyer>();
        Assert.True(EngineHost.RunUntil(() => Life.aduleTabaco == 1, 60));

        // Measured from Adult's values: money goes from 100 to 90 and happiness from 0.5 to 0.528.
        Assert.Equal(0.96f, Life.playerHp, 3);
        Assert.Equal(90, Life.money);
        Assert.Equal(0.528f, Life.playerHappy, 3);
        Assert.Equal(3, TopUIRoot.instance.GetComponentsInChildren<UpdownEffectDestroyer>().Except(arrows).Count());
        Assert.False(Die.die);
    }

    [Fact]
    public void UnhappinessAtZeroStartsDyingAndCheeringUpCallsItOffButAStudentOrAnOldLifeNeverEndsThatWay()
    {
        StartRun();
        Meet(70001);
        // Reading lowers happiness from 0.09 to 0.08; that is still above zero, so no death
        // starts.
        Life.playerHappy = 0.09f;
        ItemAhead(IndexManager.아이템_독서, 60f);
        Assert.True(EngineHost.RunUntil(() => Life.studentTileBook == 1, 60));
        Assert.Equal(0.08f, Life.playerHappy, 3);
        Assert.False(Die.die);

        Grown("Clerk");
        Meet(60078);
        Meet(60079);                            // the middle-aged bachelor's overtime
        // At 0.02, the clock item takes happiness to exactly 0. That starts dying, shown by the
        // death kind and Die's first child.
        Life.playerHappy = 0.02f;
        ItemAhead(IndexManager.아이템_시계);
        Assert.True(EngineHost.RunUntil(() => Die.die, 60));
        Assert.Equal(0f, Life.playerHappy);
        Assert.Equal("자살", Die.kind_die);
        Assert.True(Die.transform.GetChild(0).gameObject.activeSelf);

        // The rugby item is placed 60 units ahead, not ItemAhead's default 20. Taken while dying,
        // it calls the death off and leaves happiness back at 0.02.
        ItemAhead(IndexManager.아이템_럭비, 60f);
        Assert.True(EngineHost.RunUntil(() => !Die.die, 30));
        Assert.False(Die.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(0.02f, Life.playerHappy, 3);
        EngineHost.RunSeconds(1.5f);
        // Child 4 of Die, which the next test waits on when a death is taken, is still off 1.5
        // seconds later, and the run goes on.
        Assert.False(Die.transform.GetChild(4).gameObject.activeSelf);
        Assert.True(Game.isGameStart);

        Assert.True(EngineHost.RunUntil(() => Life.playerAgeState == "Middle", 300));    // the middle-age gate passed
        // The age state and happiness are set directly, and event 60037's effect is applied
        // without walking to it, so only the old-age rule decides the outcome.
        Life.playerAgeState = "Old";          // nor is an old life ended by unhappiness
        Life.playerHappy = 0f;
        UpdownEffect.ins.OccurEffect(60037);
        EngineHost.RunSeconds(1.5f);
        Assert.False(Die.die);
        Assert.True(Game.isGameStart);
    }

    // An end of life called off by cheering up and then taken counts once (achievement 26's counter).
    [Fact]
    public void AnEndOfLifeCalledOffAndThenTakenCountsOnce()
    {
        StartRun();
        Grown("Clerk");
        Meet(60078);
        Meet(60079);
        Life.playerHappy = 0.02f;
        ItemAhead(IndexManager.아이템_시계);
        Assert.True(EngineHost.RunUntil(() => Die.die, 60));
        ItemAhead(IndexManager.아이템_럭비, 60f);
        Assert.True(EngineHost.RunUntil(() => !Die.die, 30));

        // After the earlier call-off, this zero happiness lets the death go through; the limit of
        // 600 covers its whole sequence.
        Life.playerHappy = 0f;                 // unhappy again at the next event's effect
        UpdownEffect.ins.OccurEffect(60037);
        Assert.True(EngineHost.RunUntil(() => Die.transform.GetChild(4).gameObject.activeSelf, 600), Errors());
        // One more step runs before the counter is read.
        EngineHost.Step();
        Assert.Equal(1, Menu.list_data[26]);
    }

    /// <summary>The job tile's coin patterns ahead of the player, nearest first.</summary>
    AdultCoinPattern[] PatternsAhead()
    {
        // Two steps let patterns laid in the last frame start, as in Ahead. Sorting by x puts the
        // nearest pattern at index 0.
        EngineHost.Step(2);
        return Map.GetComponentsInChildren<AdultCoinPattern>().Where(p => p.transform.position.x > Player.transform.position.x).OrderBy(p => p.transform.position.x).ToArray();
    }

    // The job tiles offer enough cigarettes: a clerk who takes all their items, kept cheerful, smokes his seventh in middle age.
    [Fact]
    public void AClerkWhoTakesWhatTheJobTilesOfferSmokesHimselfToDeath()
    {
        Adult();
        Life.playerHappy = 1f;
        AdultCoinPattern[] young = PatternsAhead();
        // The second pattern's last item marks the end of the young-adult stretch. The loop waits
        // until it is 0.3 units behind the player, with a limit of 60 * 25 = 1500.
        Transform last = young[1].GetComponentsInChildren<ItemPosition>().Last().transform;
        Scroll(young[0].transform, 100f);
        Assert.True(EngineHost.RunUntil(() => last.position.x < Player.transform.position.x - 0.3f, 60 * 25), Errors());
        // Taking every item in those patterns gives one to six cigarettes, which is still short of
        // the seventh.
        Assert.InRange(Life.aduleTabaco, 1, 6);
        Assert.False(Die.die);

        Meet(60078);
        Meet(60079);
        Meet(60085);                           // the middle-aged job tile
        Life.playerHappy = 1f;
        // Happiness is reset to 1 so that unhappiness cannot end the life first. The middle-aged
        // patterns then bring the seventh cigarette, and the death kind carries the middle-aged
        // prefix.
        Scroll(PatternsAhead()[0].transform, 100f);
        Assert.True(EngineHost.RunUntil(() => Die.die, 60 * 25), Errors());
        Assert.StartsWith("담배중년", Die.kind_die);
        Assert.Equal(7, Life.aduleTabaco);
        NoErrors();
    }

    [Fact]
    public void TheSeventhCigaretteKillsAYoungAdultAndDebtStopsAtTwoHundred()
    {
        Adult();
        // Six are already smoked, so the next is the seventh. At 10 money per cigarette, -195
        // would reach -205, but it is held at -200.
        Life.aduleTabaco = 6;
        Life.money = -195;
        ItemAhead(IndexManager.아이템_담배);
        Assert.True(EngineHost.RunUntil(() => Die.die, 60));
        Assert.Equal("담배청년", Die.kind_die);
        Assert.Equal(-200, Life.money);
    }
}
