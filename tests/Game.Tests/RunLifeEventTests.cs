using UnityEngine;
using Xunit;

// R5 automatic life events on contact.
public class RunLifeEventTests : RunWorld
{
    [Fact]
    public void BabyWalkingThroughTheDoorGrowsIntoAChild()
    {
        StartRun();
        InteractionObject door = Meet(70000);

        Assert.Equal("Child", Life.playerAgeState);
        Assert.True(Player.playerObjects[6].gameObject.activeSelf);
        Assert.False(Player.playerObjects[0].gameObject.activeSelf);
        Assert.True(door.childObjects[1].gameObject.activeSelf);
        Assert.True(MiddleStatusController.instance.statusObjects[0].activeSelf);
        Assert.Same(door, Rewind.stack.Peek().interaction);
        Assert.Equal("Baby", Rewind.stack.Peek().playerAgeState);
    }

    [Fact]
    public void StudentDoorDressesThePersonalityAndOpensTheSchoolCoinsTheChildhoodEarned()
    {
        Buttons.char_num = 2;
        StartRun();
        Life.childTileBoot = 3;
        Life.childTileCoin = 9;
        Meet(70001);

        Assert.Equal("Student", Life.playerAgeState);
        Assert.True(Player.playerObjects[9].gameObject.activeSelf);
        Assert.True(MiddleStatusController.instance.statusObjects[2].activeSelf);
        StudentCoinPattern[] patterns = SchoolTileManager.instance.GetComponentsInChildren<StudentCoinPattern>(true);
        bool[] shown = System.Array.ConvertAll(patterns, p => p.gameObject.activeSelf);
        Assert.Equal(new[] { false, true, false, true, false, true, true, true }, shown);
        Assert.All(SchoolTileManager.instance.GetComponentsInChildren<FriendObject>(), place => Assert.Equal(1, place.transform.childCount));
    }

    [Fact]
    public void BusRideCarriesTheMapToItsStopAndChargesTheFare()
    {
        StartRun();
        Life.playerAgeState = "Adult";
        Life.playerJobName = "Clerk";
        Life.money = 100;
        Meet(60077);                        // the car dealer parks the bus of a life without a car
        InteractionObject bus = Meet(60064);

        Assert.Equal(90, Life.money);
        Assert.All(Player.playerObjects, look => Assert.False(look.gameObject.activeSelf));
        Assert.Same(GameUISectionRoot.instance.transform, bus.transform.parent);
        Assert.True(bus.childObjects[1].gameObject.activeSelf);
        Assert.True(EngineHost.RunUntil(() => bus.transform.parent == Map.transform, 900));

        Assert.Equal(-20822f, Map.transform.localPosition.x, 0);
        Assert.True(bus.childObjects[0].gameObject.activeSelf);
        Assert.True(Look.gameObject.activeSelf);
        Assert.Equal(GameStateManager.mapSpeedX_1, Game.entireMapSpeed.x);
        Assert.Equal(3, Life.isPetalsState);
    }

    [Fact]
    public void MiddleAgeMakesTheSuccessfulClerkABossWithAnAchievementAndSlowlyWearsHimDown()
    {
        StartRun();
        Buttons.veldeza_language = 1;
        Life.playerAgeState = "Adult";
        Life.playerJobName = "Clerk";
        Life.isClerkBIgSuccess = 1;
        Meet(60078);
        Meet(60079);
        Meet(60085);

        Assert.Equal("Middle", Life.playerAgeState);
        Assert.True(Player.playerObjects[22].gameObject.activeSelf);
        Assert.Equal(200, Life.moneyIncreasement);
        Assert.Equal(8, Player.playerActiveState);
        Assert.True(Menu.list_state[17]);
        Assert.Equal("From the bottom to the top", PopUpManager.Instance.list_str[0]);
        Assert.Equal(1, Menu.jewelryCount);
        EngineHost.RunSeconds(2.1f);
        Assert.Equal(1f - 3 * 0.008f, Life.playerHp, 3);
    }

    [Fact]
    public void OldAgeGateMakesAnOldManWhoseHealthRunsDownUntilHeCanNoLongerJump()
    {
        StartRun();
        Life.oldHouseType = 1;
        GrowOld();

        Assert.Equal("Old", Life.playerAgeState);
        Assert.True(Player.playerObjects[32].gameObject.activeSelf);
        Assert.Contains("old1_0", Map.transform.GetChild(Map.transform.childCount - 1).name);
        EngineHost.RunSeconds(1f);
        Assert.InRange(Life.playerHp, 1f - 6 * 0.009f, 1f - 4 * 0.009f); // 0.009 every quarter second

        Life.playerHp = 0.01f;
        EngineHost.RunSeconds(1f);
        Assert.False(Player.isJumpAble);
        Assert.False(Player.isSkillAble);
        Assert.Equal(3, Player.playerActiveState);
    }
}
