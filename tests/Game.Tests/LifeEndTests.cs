/*
 * Each test starts a run, puts the life into one ending by writing fields on the managers
 * directly, then runs frames or seconds until that ending's UI or state appears. It then checks
 * what was shown, what was counted and what was saved. Errors() is passed as the assertion
 * message, so a failed wait prints the engine log.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// Early death, the old-age ending, the rewind of the life with its texts, the end of the run and the restart.
public class LifeEndTests : RunWorld
{
    // Early death.
    [Fact]
    public void HappinessAtZeroEndsTheLifeAndSavesTheRunsJewels()
    {
        StartRun();
        Life.playerAgeState = "Adult";
        Menu.Jewelry = 5;
        Menu.jewelryCount = 2;
        Life.playerHappy = 0.02f;

        // A drop of 0.05 from 0.02 is what brings happiness to zero; Die's child 0 is shown at
        // once and child 4 only after 1.2 seconds of frames.
        UpdownEffect.ins.HappyDecreatment(0.05f);
        UpdownEffect.ins.OccurEffect(60037);
        Assert.True(Die.transform.GetChild(0).gameObject.activeSelf);
        EngineHost.RunSeconds(1.2f);

        Assert.True(Die.transform.GetChild(4).gameObject.activeSelf, Errors());
        Assert.False(Game.isGameStart);
        Assert.Equal(0f, Game.entireMapSpeed.x);
        // Jewelry goes from 5 to 25 with jewelryCount at 2, and the save holds the same 25, so the
        // run's jewels are both added and written when the life ends.
        Assert.Equal(1, Menu.list_data[26]);
        Assert.Equal(25, Menu.Jewelry);
        Assert.Equal(25, Saved().jewelry);
    }

    // The old-age ending: the death map's trigger stops the map and counts the life clear, the player walks on to the funeral.
    [Fact]
    public void TheFuneralEndsAnOldLifeWithItsJobCardAndUnlocksItInTheGallery()
    {
        StartRun();
        GrowOld();
        Ending.job = "Doctor";
        Life.playerJobName = "Doctor";
        Life.fame = 30;
        Life.playerHp = 0.1f;
        Meet(60103);                          // too weak for another day: the funeral's tile is laid
        DeadTileManager tile = Meet(60110).GetComponentInParent<DeadTileManager>();
        InteractionObject funeral = tile.GetComponentsInChildren<InteractionObject>().Single(o => o.name.StartsWith("60107_"));
        // These hold straight after the meeting, before any frame runs: the clear is already
        // counted, the map is stopped and the player has not yet entered the funeral.
        Assert.Equal(1, Game.clearCount);
        Assert.True(Menu.list_state[0]);
        Assert.Equal(0f, Game.entireMapSpeed.x);
        Assert.False(funeral.isEnter);

        Assert.True(EngineHost.RunUntil(() => tile.isEnd, 900), Errors());
        Assert.False(Player.isPlayermapEnd);

        // Child 31 of the ending screen is this life's job card, and gallery state 31 is set with
        // it.
        GameObject card = Ending.ga_Obj.transform.GetChild(31).gameObject;
        Assert.True(Ending.ga_Obj.activeSelf);
        Assert.True(card.activeSelf);
        Assert.Equal("common_eng 3", card.GetComponentInChildren<UILabel>().text);
        Assert.True(Menu.ga_State[31]);
        // Exactly one grand wreath is cloned under the eighth adult position of the tile, and the
        // funeral object ends in state 2.
        Assert.Single(tile.GetComponentsInChildren<AdultObjectPosition>()[7].GetComponentsInChildren<Transform>(), t => t.name == "WreathGrand(Clone)");
        Assert.Equal(2, funeral.state);

        // Tapping the card hides it within 1.5 seconds and shows the ending screen's child 7
        // instead.
        EngineHost.Click(card);
        EngineHost.RunSeconds(1.5f);
        Assert.False(card.activeSelf);
        Assert.True(Ending.ga_Obj.transform.GetChild(7).gameObject.activeSelf);
    }

    // The rewind of the life with its texts.
    [Fact]
    public void TheRewindStopsAtTheEventThePlayerPlayedWithItsTextUntilATap()
    {
        StartRun();
        Meet(70000);
        // The dog event is placed 150 units ahead, and the wait until its state reaches 3 lets the
        // choice play out before the life is rewound.
        InteractionObject dog = Ahead(60002, 150);
        Assert.True(Choose(), Errors());
        Assert.True(EngineHost.RunUntil(() => dog.state == 3, 300));
        EngineHost.RunSeconds(1f);

        Rewind.Rewind();
        Assert.True(EngineHost.RunUntil(() => Rewind.RewindLabel.gameObject.activeSelf, 600), Errors());
        // Checking that the text is not empty first keeps the next equality from passing when both
        // sides are empty strings.
        Assert.NotEmpty(TextManager.Ins.기본_강아지_행복상_한국);
        Assert.Equal(TextManager.Ins.기본_강아지_행복상_한국, Rewind.RewindLabel.text);
        // The rewind holds the game at timeScale 0 while the label is up, and only a tap lets it
        // go on.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Game.IsPausedDuringRewind);

        EngineHost.Tap();
        EngineHost.Step(2);
        Assert.False(Rewind.RewindLabel.gameObject.activeSelf);
        Assert.False(Game.IsPausedDuringRewind);
        // After the tap the rewind resumes at triple speed with its own map speed.
        Assert.Equal(3f, Time.timeScale);
        Assert.Equal(GameStateManager.mapSpeedX_Rewind, Game.entireMapSpeed.x);
    }

    // The rewind of the life with its texts.
    [Fact]
    public void TheRewindTellsAChoiceThePlayerMade()
    {
        StartRun();
        InteractionObject parents = Ahead(60000, 150);
        // Happiness and family skill level are set before the choice; the test expects one
        // specific rewind text for these two values.
        Life.playerHappy = 0.7f;
        PlayerSkillManager.instance.familySkillLevel = 2;
        Assert.True(Choose(), Errors());
        Assert.Equal(5, Player.playerAppearance);
        EngineHost.RunSeconds(2.5f);

        Rewind.Rewind();
        Assert.True(EngineHost.RunUntil(() => Rewind.RewindLabel.gameObject.activeSelf, 600), Errors());
        Assert.Equal(TextManager.Ins.기본_임신했을때_스킬하_행복상_한국, Rewind.RewindLabel.text);
        // By the time the text shows, the player's appearance is back to 0 and the rewind stack
        // has no entries left.
        Assert.Equal(0, Player.playerAppearance);
        Assert.Empty(Rewind.stack);
    }

    // The end of the run and the restart.
    [Fact]
    public void TheRewindsLastGateClosesTheCurtainAndReloadsMain()
    {
        // Scene 2 is registered under the name Main with a callback that counts loads, so the test
        // can see the restart happen.
        int reloads = 0;
        EngineHost.RegisterScene(2, "Main", () => reloads++);
        StartRun();
        EngineHost.Settings["InternetReachability"] = "NotReachable";
        EngineHost.Step();

        Rewind.Rewind();
        Assert.True(EngineHost.RunUntil(() => Rewind.curtain.activeSelf, 300), Errors());
        Assert.False(Rewind.touchPress.activeSelf);
        Assert.Equal(0f, Game.entireMapSpeed.x);
        Assert.True(EngineHost.RunUntil(() => reloads == 1, 600), Errors());
        // Equality with null is used rather than Assert.Null because a destroyed Unity object
        // compares equal to null through its overloaded operator while the reference itself is
        // still set.
        Assert.True(Player == null);
        Assert.True(SoundManager.Instance.loadState);
        // Once Main is reloaded, timeScale is back to 1 and the sound manager reports its load
        // state.
        Assert.Equal(1f, Time.timeScale);
    }
}
