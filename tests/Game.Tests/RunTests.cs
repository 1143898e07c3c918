using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// R10, R11, R16, R17: hobby choice, pause and fast-forward, the life-clear achievements, companions.
public class RunTests : LifeWorld
{
    [Fact]
    public void WalkingTheDogBringsItAlongAsACompanion()
    {
        BuildRun();
        InteractionObject dog = Interaction(60002, 150, 4);
        life.playerAgeState = "Child";
        life.playerHappy = 0.5f;

        Assert.True(Choose(dog), Errors());
        Assert.True(EngineHost.RunUntil(() => dog.state == 3, 300), Errors());

        SubObject companion = UnityEngine.Object.FindObjectOfType<SubObjectManager>().subObjects[0];
        Assert.True(companion.gameObject.activeSelf);
        Assert.True(life.isDogWith);
        Assert.Equal(1, menu.list_data[30]);
        Assert.Equal(0.54f, life.playerHappy, 3);
    }

    // A signed-in player whose achievements Play Games records.
    void SignIn()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool ok) => Assert.True(ok));
    }

    static double Reported(string id)
    {
        double progress = 0;
        Social.LoadAchievements(all => progress = all.Where(a => a.id == id).Select(a => a.percentCompleted).DefaultIfEmpty(0).First());
        return progress;
    }

    [Fact]
    public void TheEndOfARichLifeReportsTheMiserAchievementWithItsToast()
    {
        SignIn();
        BuildRun();
        life.playerAgeState = "Old";
        life.money = 6000;
        life.playerHappy = 0.9f;
        game.noJump_Ac36 = game.noChoice_Ac37 = game.noCoin_Ac41 = true;
        Interaction(60110, 150, 2, false);

        Assert.True(EngineHost.RunUntil(() => menu.list_state[27], 300), Errors());
        EngineHost.Step(2);
        Assert.Equal(100, Reported("ACHIEVEMENT_ID_27"));
        Assert.Equal("Miser", popups.GetComponentInChildren<PopUpUiCtl>().GetComponentInChildren<UILabel>().text);
        Assert.True(player.isPlayermapEnd);
        Assert.False(options.GetComponent<UIButton>().enabled);
        Assert.Equal(2, menu.jewelryCount);
        Assert.Equal(1, game.clearCount);
    }

    [Fact]
    public void AQuietLifeEarnsTheNoJumpNoChoiceNoCoinAchievementsWithoutJewels()
    {
        SignIn();
        BuildRun();
        life.money = 2222;
        life.playerHappy = 0.5f;
        PlayerSkillManager skills = PlayerSkillManager.instance;
        skills.activeSkillLevel = skills.friendSkillLevel = skills.familySkillLevel = 5;
        Interaction(60110, 150, 2, false);

        Assert.True(EngineHost.RunUntil(() => game.clearCount == 1, 300), Errors());
        foreach (int i in new[] { 36, 37, 41, 42, 0 })
        {
            Assert.True(menu.list_state[i], "achievement " + i);
            Assert.Equal(100, Reported("ACHIEVEMENT_ID_" + i));
        }
        Assert.False(menu.list_state[27]);
        Assert.False(menu.list_state[1]);
        Assert.Equal(1, menu.list_data[1]);
        Assert.Equal(1, menu.jewelryCount);
    }

    static readonly int[] Hobbies = { 60008, 60005, 60007, 60006 };   // dance, game, exercise, fishing

    // The hobby tile: four slots, filled at its Start from the four hobby prefabs.
    ChoiceHobbyManager BuildHobbyTile()
    {
        ChoiceHobbyManager tile = Add<ChoiceHobbyManager>(map, "HobbyTile");
        for (int i = 0; i < 4; i++) Add<EVNENIAPosition>(tile.gameObject, "Slot" + i).transform.localPosition = new Vector3(100 + 150 * i, 0, 0);
        tile.choiceHobbyObject = Hobbies.Select(id => Interaction(id, 0, 2, true, prefabs).gameObject).ToArray();
        return tile;
    }

    static int HobbyOf(InteractionObject o) => System.Array.IndexOf(Hobbies, o.interactionID) switch { 0 => 1, 1 => 2, 2 => 3, _ => 4 };

    [Fact]
    public void ChoosingTheHobbyInReachTakesItAndClosesTheOtherOffers()
    {
        BuildRun();
        life.playerAgeState = "Student";
        ChoiceHobbyManager tile = BuildHobbyTile();
        EngineHost.Step();
        InteractionObject[] offered = tile.GetComponentsInChildren<InteractionObject>();
        Assert.Equal(3, offered.Length);
        Assert.DoesNotContain(offered, o => o.interactionID == Hobbies[3]);

        Assert.True(Choose(offered[0]), Errors());
        Assert.Equal(HobbyOf(offered[0]), life.playerHobby);
        Assert.Equal(life.playerHobby, PlayerSkillManager.instance.playerHobby);
        Assert.True(PlayerSkillManager.instance.isActiveSkill);
        Assert.Equal(1, menu.list_data[19]);
        EngineHost.Step();
        Assert.All(offered, o => Assert.False(o.transform.GetChild(o.transform.childCount - 1).gameObject.activeSelf));

        Assert.True(EngineHost.RunUntil(() => !Body.isGetSkill, 300));
        Assert.Equal(GameStateManager.mapSpeedX_1, game.entireMapSpeed.x);
        Assert.True(player.isJumpAble);
    }

    [Fact]
    public void AfterTheNewHobbyAchievementAllFourAreOfferedAndAFourthNewOneMakesTheTalented()
    {
        BuildRun();
        menu.list_state[0] = true;
        menu.list_data[19] = 3;
        ChoiceHobbyManager tile = BuildHobbyTile();
        EngineHost.Step();
        InteractionObject[] offered = tile.GetComponentsInChildren<InteractionObject>();
        Assert.Equal(4, offered.Length);

        Assert.True(Choose(offered[0]), Errors());
        Assert.True(menu.list_state[19]);
        Assert.Equal(1, menu.jewelryCount);
        Assert.Equal("Talented in everything", popups.list_str[0]);
        EngineHost.Step();
        Assert.All(offered, o => Assert.False(o.isChoiceActive));
    }

    [Fact]
    public void ThePauseButtonFreezesTheRunUntilThePauseScreenCloses()
    {
        BuildRun();
        var click = new EventDelegate(options, "Option_Button");
        click.parameters[0] = new EventDelegate.Parameter { value = Go("OptionPanel", uiRoot, false) };
        options.GetComponent<UIButton>().onClick.Add(click);
        EngineHost.Step(5);

        EngineHost.Click(options.gameObject);
        EngineHost.Step();
        Assert.True(options.gameDoingPauseUI.activeSelf);
        Assert.True(options.isGamePause);
        Assert.Equal(5, game.gameState);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, player.GetComponent<Rigidbody2D>().constraints);
        float x = map.transform.position.x;
        EngineHost.Step(30);
        Assert.Equal(x, map.transform.position.x);

        options.OffActiveGameDoingPause();
        EngineHost.Step(2);
        Assert.False(options.isGamePause);
        Assert.Equal(2, game.gameState);
        Assert.True(map.transform.position.x < x);
    }

    [Fact]
    public void HoldingTheScreenFastForwardsWithTheCouponButNotDuringTheRewind()
    {
        BuildRun();
        TouchPressCtl touch = life.timeScaleTouch.AddComponent<TouchPressCtl>();
        menu.localCoupon[0] = true;
        EngineHost.Step();

        touch.OnPressedTouchSection();
        EngineHost.Step();
        Assert.Equal(2f, Time.timeScale);
        touch.OnUpTouchSection();
        EngineHost.Step();
        Assert.Equal(1f, Time.timeScale);

        rewind.Rewind();
        touch.OnPressedTouchSection();
        EngineHost.Step();
        Assert.Equal(0, player.playStyle);
        Assert.Equal(3f, Time.timeScale);
    }

    [Fact]
    public void TheMoneyAndGemCountersCatchUpWithTheirValues()
    {
        BuildRun();
        UILabel money = Add<UILabel>(uiRoot, "Money");
        money.gameObject.AddComponent<MoneyControll>();
        UILabel gems = Add<UILabel>(uiRoot, "Gems");
        gems.gameObject.AddComponent<CashControll>();
        EngineHost.Step();

        life.money = 120;
        menu.Jewelry = 35;
        EngineHost.Step(10);
        Assert.Equal("120", money.text);
        Assert.Equal("35", gems.text);
        Assert.Equal(24, money.fontSize);
    }
}
