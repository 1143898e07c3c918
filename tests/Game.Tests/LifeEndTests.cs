using UnityEngine;
using Xunit;

// R12-R15: early death, the old-age ending, the rewind of the life with its texts, the end of the run and the restart.
public class LifeEndTests : LifeWorld
{
    [Fact]
    public void HappinessAtZeroEndsTheLifeAndSavesTheRunsJewels()
    {
        BuildRun();
        EngineHost.Step();
        life.playerAgeState = "Adult";
        menu.Jewelry = 5;
        menu.jewelryCount = 2;
        life.playerHappy = 0.02f;

        UpdownEffect.ins.HappyDecreatment(0.05f);
        UpdownEffect.ins.OccurEffect(60037);
        Assert.True(death.transform.GetChild(0).gameObject.activeSelf);
        EngineHost.RunSeconds(1.2f);

        Assert.True(death.transform.GetChild(4).gameObject.activeSelf, Errors());
        Assert.False(game.isGameStart);
        Assert.Equal(0f, game.entireMapSpeed.x);
        Assert.Equal(1, menu.list_data[26]);
        Assert.Equal(25, menu.Jewelry);
        Assert.Equal(25, Saved().jewelry);
    }

    [Fact]
    public void HappinessBackBeforeTheFadeCancelsTheDeathAndOldAgeIsNotEndedByIt()
    {
        BuildRun();
        EngineHost.Step();
        life.playerAgeState = "Middle";
        life.playerHappy = 0f;
        UpdownEffect.ins.OccurEffect(60037);
        EngineHost.RunSeconds(0.5f);
        UpdownEffect.ins.HappyIncreament(0.1f);
        UpdownEffect.ins.OccurEffect(60037);
        EngineHost.RunSeconds(1.5f);
        Assert.False(death.die);
        Assert.False(death.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(death.transform.GetChild(4).gameObject.activeSelf);
        Assert.True(game.isGameStart);

        life.playerAgeState = "Old";
        life.playerHappy = 0f;
        UpdownEffect.ins.OccurEffect(60037);
        EngineHost.RunSeconds(1.5f);
        Assert.False(death.die);
        Assert.True(game.isGameStart);
    }

    // The funeral tile: eight markers, the funeral (60107) and the three wreaths by fame.
    (DeadTileManager, InteractionObject) BuildFuneral()
    {
        DeadTileManager tile = Add<DeadTileManager>(map, "DeadTile");
        for (int i = 0; i < 8; i++) Add<AdultObjectPosition>(tile.gameObject, "Marker" + i);
        tile.jomoonObject = new[] { Go("WreathPoor", null, false), Go("WreathPlain", null, false), Go("WreathGrand", null, false) };
        tile.friendObjects = new GameObject[5];
        InteractionObject funeral = Interaction(60107, 150, 3, false, tile.gameObject);
        return (tile, funeral);
    }

    [Fact]
    public void TheFuneralEndsAnOldLifeWithItsJobCardAndUnlocksItInTheGallery()
    {
        BuildRun();
        var (tile, funeral) = BuildFuneral();
        ending.common_eng[3] = "Doctor to the end";
        ending.job = "Doctor";
        life.playerAgeState = "Old";
        life.playerJobName = "Doctor";
        life.fame = 30;

        Assert.True(EngineHost.RunUntil(() => tile.isEnd, 600), Errors());

        GameObject card = ending.ga_Obj.transform.GetChild(31).gameObject;
        Assert.True(ending.ga_Obj.activeSelf);
        Assert.True(card.activeSelf);
        Assert.Equal("Doctor to the end", card.GetComponentInChildren<UILabel>().text);
        Assert.True(menu.ga_State[31]);
        Assert.Single(tile.GetComponentsInChildren<AdultObjectPosition>()[7].GetComponentsInChildren<Transform>(), t => t.name == "WreathGrand(Clone)");
        Assert.Equal(2, funeral.state);

        EngineHost.Click(card);
        EngineHost.RunSeconds(1.5f);
        Assert.False(card.activeSelf);
        Assert.True(ending.ga_Obj.transform.GetChild(7).gameObject.activeSelf);
    }

    [Fact]
    public void TheRewindStopsAtTheEventThePlayerPlayedWithItsTextUntilATap()
    {
        BuildRun();
        InteractionObject dog = Interaction(60002, 150, 4);
        life.playerAgeState = "Child";
        Assert.True(Choose(dog), Errors());
        Assert.True(EngineHost.RunUntil(() => dog.state == 3, 300));
        EngineHost.RunSeconds(1f);

        rewind.Rewind();
        Assert.True(EngineHost.RunUntil(() => rewind.RewindLabel.gameObject.activeSelf, 600), Errors());
        Assert.NotEmpty(TextManager.Ins.기본_강아지_행복상_한국);
        Assert.Equal(TextManager.Ins.기본_강아지_행복상_한국, rewind.RewindLabel.text);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(game.IsPausedDuringRewind);

        EngineHost.Tap();
        EngineHost.Step(2);
        Assert.False(rewind.RewindLabel.gameObject.activeSelf);
        Assert.False(game.IsPausedDuringRewind);
        Assert.Equal(3f, Time.timeScale);
        Assert.Equal(GameStateManager.mapSpeedX_Rewind, game.entireMapSpeed.x);
    }

    [Fact]
    public void TheRewindTellsAChoiceThePlayerMadeAndPassesTheOnesHeLeft()
    {
        BuildRun();
        InteractionObject parents = Interaction(60000, 150);
        InteractionObject hobby = Interaction(60005, 450);
        life.playerHappy = 0.7f;
        PlayerSkillManager.instance.familySkillLevel = 2;
        Assert.True(Choose(parents), Errors());
        Assert.Equal(5, player.playerAppearance);
        EngineHost.RunSeconds(2.5f);

        rewind.Rewind();
        Assert.True(EngineHost.RunUntil(() => rewind.RewindLabel.gameObject.activeSelf, 600), Errors());
        Assert.Equal(TextManager.Ins.기본_임신했을때_스킬하_행복상_한국, rewind.RewindLabel.text);
        Assert.Equal(0, player.playerAppearance);
        Assert.Empty(rewind.stack);
        Assert.Equal(0, hobby.state);
    }

    [Fact]
    public void TheRewindsLastGateClosesTheCurtainAndReloadsMain()
    {
        EngineHost.Settings["InternetReachability"] = "NotReachable";
        int reloads = 0;
        EngineHost.RegisterScene(2, "Main", () => reloads++);
        BuildRun();
        Interaction(70007, -200, 2, false);
        EngineHost.Step();

        rewind.Rewind();
        Assert.True(EngineHost.RunUntil(() => rewind.curtain.activeSelf, 300), Errors());
        Assert.False(rewind.touchPress.activeSelf);
        Assert.Equal(0f, game.entireMapSpeed.x);
        Assert.True(EngineHost.RunUntil(() => reloads == 1, 600), Errors());
        Assert.True(player == null);
        Assert.True(SoundManager.Instance.loadState);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void OnlineWithAnAdReadyTheCurtainOffersTheRunsJewelsForAnAd()
    {
        BuildRun();
        Interaction(70007, -200, 2, false);
        EngineHost.Step(2);

        rewind.Rewind();
        Assert.True(EngineHost.RunUntil(() => rewind.advertisementWindow.activeSelf, 600), Errors());
        Assert.Equal("3", rewind.tmpJewrlyText.text);
    }
}
