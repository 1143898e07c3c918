using UnityEngine;
using Xunit;

// R5 automatic life events on contact.
public class RunLifeEventTests : RunWorld
{
    [Fact]
    public void BabyWalkingThroughTheDoorGrowsIntoAChild()
    {
        StartRun();
        InteractionObject door = Interaction(70000, 100f, choice: false);
        Assert.True(EngineHost.RunUntil(() => door.isEnter, 60));
        EngineHost.Step();

        Assert.Equal("Child", state.playerAgeState);
        Assert.True(player.playerObjects[6].gameObject.activeSelf);
        Assert.False(player.playerObjects[0].gameObject.activeSelf);
        Assert.True(door.childObjects[1].gameObject.activeSelf);
        Assert.True(MiddleStatusController.instance.statusObjects[0].activeSelf);
        Assert.Same(door, rewind.stack.Peek().interaction);
        Assert.Equal("Baby", rewind.stack.Peek().playerAgeState);
    }

    [Fact]
    public void StudentDoorDressesThePersonalityAndOpensTheSchoolCoinsTheChildhoodEarned()
    {
        GameObject school = map.stages[2].tilePattern[0].gameObject;
        var populator = school.AddComponent<SchoolTileManager>();
        populator.friendObject = new[] { Node(prefabs, "friendA"), Node(prefabs, "friendB"), Node(prefabs, "friendC") };
        populator.schoolTileObject = new GameObject[0];
        for (int i = 0; i < 2; i++) Node(school, "friendPlace").AddComponent<FriendObject>();
        var patterns = new StudentCoinPattern[8];
        for (int i = 0; i < 8; i++)
        {
            patterns[i] = Add<StudentCoinPattern>("coins" + i, school);
            patterns[i].coin = ItemPrefab(IndexManager.아이템_독서);
            Node(patterns[i].gameObject, "place").AddComponent<ItemPosition>();
        }
        mainButtons.char_num = 2;
        StartRun();
        state.childTileBoot = 3;
        state.childTileCoin = 9;
        InteractionObject door = Interaction(70001, 100f, choice: false);
        Assert.True(EngineHost.RunUntil(() => door.isEnter, 60));
        EngineHost.Step();

        Assert.Equal("Student", state.playerAgeState);
        Assert.True(player.playerObjects[9].gameObject.activeSelf);
        Assert.True(MiddleStatusController.instance.statusObjects[2].activeSelf);
        patterns = map.GetComponentsInChildren<StudentCoinPattern>(true);
        bool[] shown = System.Array.ConvertAll(patterns, p => p.gameObject.activeSelf);
        Assert.Equal(new[] { false, true, false, true, false, true, true, true }, shown);
        Assert.All(map.GetComponentsInChildren<FriendObject>(), place => Assert.Equal(1, place.transform.childCount));
    }

    [Fact]
    public void BusRideCarriesTheMapToItsStopAndChargesTheFare()
    {
        StartRun();
        var city = Node(map.gameObject, "cityTile").AddComponent<ProposeTileManager>();
        for (int i = 0; i < 9; i++) Node(city.gameObject, "place" + i).AddComponent<AdultObjectPosition>();
        city.objects = new InteractionObject[6];
        for (int i = 0; i < 6; i++) city.objects[i] = EventPrefab(60110 + i);
        city.busstationObject = EventPrefab(60120);
        city.marriedObjectTreeAndBike = new[] { Node(prefabs, "tree"), Node(prefabs, "bike") };
        state.playerAgeState = "Adult";
        state.playerJobName = "Clerk";
        state.money = 100;
        InteractionObject bus = Interaction(60065, 100f, choice: false, states: 4);
        Assert.True(EngineHost.RunUntil(() => bus.isEnter, 60));
        EngineHost.Step();

        Assert.Equal(90, state.money);
        Assert.All(player.playerObjects, look => Assert.False(look.gameObject.activeSelf));
        Assert.Same(GameUISectionRoot.instance.transform, bus.transform.parent);
        Assert.True(bus.childObjects[1].gameObject.activeSelf);
        Assert.True(EngineHost.RunUntil(() => bus.transform.parent == map.transform, 900));

        Assert.Equal(-20822f, map.transform.localPosition.x, 0);
        Assert.True(bus.childObjects[0].gameObject.activeSelf);
        Assert.True(Look.gameObject.activeSelf);
        Assert.Equal(GameStateManager.mapSpeedX_1, game.entireMapSpeed.x);
        Assert.Equal(3, state.isPetalsState);
    }

    [Fact]
    public void MiddleAgeMakesTheSuccessfulClerkABossWithAnAchievementAndSlowlyWearsHimDown()
    {
        StartRun();
        mainButtons.veldeza_language = 1;
        state.playerAgeState = "Adult";
        state.playerJobName = "Clerk";
        state.isClerkBIgSuccess = 1;
        InteractionObject gate = Interaction(60085, 100f, choice: false);
        Assert.True(EngineHost.RunUntil(() => gate.isEnter, 60));
        EngineHost.Step();

        Assert.Equal("Middle", state.playerAgeState);
        Assert.True(player.playerObjects[22].gameObject.activeSelf);
        Assert.Equal(200, state.moneyIncreasement);
        Assert.Equal(8, player.playerActiveState);
        Assert.True(menu.list_state[17]);
        Assert.Equal("From the bottom to the top", PopUpManager.Instance.list_str[0]);
        Assert.Equal(1, menu.jewelryCount);
        EngineHost.RunSeconds(2.1f);
        Assert.Equal(1f - 3 * 0.008f, state.playerHp, 3);
    }

    [Fact]
    public void FireOnTheRoadBurnsAndFlashesTheFiremanUnlessItIsPutOut()
    {
        StartRun();
        state.playerAgeState = "Adult";
        state.playerJobName = "FireWorker";
        player.playerAppearance = 56;
        PlayerObjects fireman = player.playerObjects[56];
        fireman.adultFireSpr = fireman.stateAnimations[1].GetComponent<UI2DSprite>();
        fireman.adultFireSprJump = fireman.stateAnimations[2].GetComponent<UI2DSprite>();
        InteractionObject burning = Interaction(60138, 2000f);
        OnRoad("FIRSTFIRE", 100f).AddComponent<FireTurnOffCheck>().fireObj = burning;

        Assert.True(EngineHost.RunUntil(() => state.playerHp < 1f, 60));
        Assert.Equal(0.92f, state.playerHp, 3);
        Assert.Equal(Color.red, fireman.adultFireSpr.color);
        EngineHost.RunSeconds(0.4f);
        Assert.Equal(Color.white, fireman.adultFireSpr.color);

        burning.state = 1;
        OnRoad("SECONDFIRE", 100f).AddComponent<FireTurnOffCheck>().fireObj = burning;
        EngineHost.RunSeconds(0.6f);
        Assert.Equal(0.92f, state.playerHp, 3);
    }

    [Fact]
    public void OldAgeGateMakesAnOldManWhoseHealthRunsDownUntilHeCanNoLongerJump()
    {
        StartRun();
        state.playerAgeState = "Middle";
        state.oldHouseType = 1;
        InteractionObject gate = Interaction(60102, 100f, choice: false);
        Assert.True(EngineHost.RunUntil(() => gate.isEnter, 60));
        EngineHost.Step();

        Assert.Equal("Old", state.playerAgeState);
        Assert.True(player.playerObjects[32].gameObject.activeSelf);
        Assert.Contains("old1_0", map.transform.GetChild(map.transform.childCount - 1).name);
        EngineHost.RunSeconds(1f);
        Assert.InRange(state.playerHp, 1f - 6 * 0.009f, 1f - 4 * 0.009f); // 0.009 every quarter second

        state.playerHp = 0.01f;
        EngineHost.RunSeconds(1f);
        Assert.False(player.isJumpAble);
        Assert.False(player.isSkillAble);
        Assert.Equal(3, player.playerActiveState);
    }
}
