using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// Automatic life events on contact.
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
        Grown("Clerk");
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

    // The proposal (70006) to a girl of the city, accepted: she comes along, and the newlyweds' house leads on to
    // middle age.
    InteractionObject Married(int id = 0)
    {
        StartRun();
        Grown("Clerk");
        Meet(70006);
        Assert.Equal(9, Player.playerActiveState);
        InteractionObject girl = Map.GetComponentInChildren<ProposeTileManager>().GetComponentsInChildren<InteractionObject>()
            .First(o => id == 0 ? o.interactionID >= 60066 && o.interactionID <= 60072 : o.interactionID == id);
        Ahead(girl.interactionID, 120f);
        SeedNextPercent(Life.marryPercent, true);
        Assert.True(Choose(), Errors());
        return girl;
    }

    [Fact]
    public void AnAcceptedProposalBringsTheWifeAlongAndTheNewlywedsHouseLeadsToMiddleAge()
    {
        InteractionObject girl = Married();

        Assert.True(Life.isMarried);
        Assert.Equal(girl.interactionID - 60065, Life.girlFriendType);
        Assert.Equal(1, girl.state);
        Assert.True(EngineHost.RunUntil(() => SubObjectManager.ins.subObjects.Any(o => o.gameObject.activeSelf), 300), Errors());
        Meet(60078);
        Assert.StartsWith("marriage_0", Map.transform.GetChild(Map.transform.childCount - 1).name);
        SeedNextPercent(Life.percentBaby, false);
        Meet(60081);
        Assert.Equal(0, Life.babyType);
        Assert.Single(Map.GetComponentInChildren<MarriageHouseTileManager>().GetComponentsInChildren<InteractionObject>(),
            o => o.interactionID == girl.interactionID);   // she keeps the house
        Meet(60083);
        Meet(60085);
        Assert.Equal("Middle", Life.playerAgeState);
        Assert.True(Player.playerObjects[22].gameObject.activeSelf);
    }

    // The seventh girl of the city (60072), whom the proposal tile lays once achievements 3 and 16 are reached, counts once in
    // the family, as every other wife does.
    [Fact]
    public void TheSeventhGirlOfTheCityCountsOnceInTheFamily()
    {
        Ready();
        Menu.list_state[3] = Menu.list_state[16] = true;
        Married(IndexManager.상호작용_부인7);
        Assert.True(EngineHost.RunUntil(() => SubObjectManager.ins.subObjects.Any(o => o.gameObject.activeSelf), 300), Errors());
        Assert.Equal(1, Life.familyCount);
    }

    // With a baby on the way the pregnant wife keeps the house and the stairs (60080) become a choice: up them the
    // second floor (60084) leads to the househusband's tile (60118) and his middle age.
    [Fact]
    public void WithABabyOnTheWayTheStairsLeadUpToTheHousehusbandsMiddleAge()
    {
        Married();
        Meet(60078);
        SeedNextPercent(Life.percentBaby, true);
        Meet(60081);
        Assert.NotEqual(0, Life.babyType);
        InteractionObject stairs = Ahead(60080, 120f);
        Assert.True(stairs.isChoiceActive);
        Assert.True(EngineHost.RunUntil(() => stairs.transform.position.x - Player.transform.position.x < 0.02f, 300));
        EngineHost.Step(2);
        EngineHost.Click(ChoiceButton);
        EngineHost.Step(3);
        Assert.True(Life.isSecondFloor);
        Assert.True(EngineHost.RunUntil(() => Life.playerJobName == "Jooboo", 900), Errors());
        Assert.True(EngineHost.RunUntil(() => Life.playerAgeState == "Middle", 900), Errors());
        Assert.Equal(30, Player.playerAppearance);
    }

    [Fact]
    public void MiddleAgeMakesTheSuccessfulClerkABossWithAnAchievementAndSlowlyWearsHimDown()
    {
        StartRun();
        Buttons.veldeza_language = 1;
        Grown("Clerk");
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

    // The fireman's road: the fire he puts out (60138, chosen) leaves its flames harmless; the flames of a fire left
    // burning scorch him, flashing red, and the last of them kills him on duty.
    [Fact]
    public void FlamesOfAFireLeftBurningScorchTheFiremanAndTheLastKillsHimOnDuty()
    {
        StartRun();
        Grown("FireWorker");
        Player.playerAppearance = 56;
        PlayerObjects fireman = Player.playerObjects[56];
        Transform Flame(string name) => Map.GetComponentsInChildren<FireTurnOffCheck>().Last(f => f.name == name).transform;

        Ahead(60138, 120f);
        SeedNextPercent(70f, true);
        Assert.True(Choose(), Errors());
        Assert.True(EngineHost.RunUntil(() => Game.entireMapSpeed.x != 0f, 300));
        Scroll(Flame("FIRSTFIRE"), 100f);
        Assert.False(EngineHost.RunUntil(() => fireman.adultFireSpr.color == Color.red, 36));

        Meet(60078);
        Meet(60079);
        Meet(60085);                           // the middle-aged fireman leaves his next fire burning
        fireman = Player.playerObjects[57];
        Ahead(60138, 400f);
        float hp = Life.playerHp;
        Scroll(Flame("SECONDFIRE"), 100f);
        Assert.True(EngineHost.RunUntil(() => fireman.adultFireSpr.color == Color.red, 60));
        Assert.Equal(hp - 0.08f, Life.playerHp, 3);
        EngineHost.RunSeconds(0.4f);
        Assert.Equal(Color.white, fireman.adultFireSpr.color);

        Scroll(Flame("DIEFIRE"), 100f);
        Assert.True(EngineHost.RunUntil(() => Die.die, 60), Errors());
        Assert.Equal("청년_순직", Die.kind_die);
        Assert.Equal(20, Player.playerActiveState);
    }

    // A death on duty waits for the player (no curtain of its own): a tap on its screen starts the rewind, which hides it
    // and the fade and runs back to the start's gate, the curtain, the gem offer and Main again (the lobby).
    [Fact]
    public void ATapOnTheDeathOnDutyStartsTheRewindThatEndsAsAnyOther()
    {
        int reloads = 0;
        EngineHost.RegisterScene(2, "Main", () => reloads++);
        StartRun();
        Grown("FireWorker");
        Player.playerAppearance = 56;
        Ahead(60138, 400f);                    // the fire left burning
        Scroll(Map.GetComponentsInChildren<FireTurnOffCheck>().Last(f => f.name == "DIEFIRE").transform, 100f);
        GameObject screen = Die.transform.GetChild(5).gameObject;
        Assert.True(EngineHost.RunUntil(() => screen.activeSelf, 120), Errors());
        EngineHost.RunSeconds(11f);
        Assert.False(Game.IsRewind);
        Assert.False(Rewind.curtain.activeSelf);

        EngineHost.Click(screen);
        Assert.True(Game.IsRewind);
        Assert.False(screen.activeSelf);
        Assert.False(Die.fade.activeSelf);
        GameObject offer = Rewind.advertisementWindow;
        Assert.True(EngineHost.RunUntil(() => offer.activeSelf, 60 * 120), Errors());
        Assert.True(Rewind.curtain.activeSelf);
        Press(offer.transform.Find("No").gameObject);
        Assert.True(EngineHost.RunUntil(() => reloads == 1, 600), Errors());
    }

    // The nurse's wheelchair takes an old man without old friends past the beggar's door, and his day's way on (60103)
    // still lays the next one.
    [Fact]
    public void TheNursesWheelchairPassesTheBeggarByAndTheNextDayIsStillLaid()
    {
        StartRun();
        GrowOld(0.5f);
        Meet(60103);
        InteractionObject nurse = Ahead(60125, 150f);
        OldTileForGameManager day = nurse.GetComponentInParent<OldTileForGameManager>();
        Assert.True(Choose(), Errors());

        Assert.Equal(5, Player.playerActiveState);
        Assert.True(day.GetComponentsInChildren<InteractionObject>().Single(o => o.interactionID == 60127).isEnter);
        InteractionObject wayOn = day.GetComponentsInChildren<InteractionObject>().Single(o => o.interactionID == 60103);
        Assert.False(wayOn.isEnter);
        int days = Map.GetComponentsInChildren<OldTileForGameManager>().Length;
        Meet(60103);
        Assert.True(wayOn.isEnter);
        EngineHost.Step(2);
        Assert.Equal(days + 1, Map.GetComponentsInChildren<OldTileForGameManager>().Length);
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
