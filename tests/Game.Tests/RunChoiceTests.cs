/*
 * Checks what a click on the choice button does at interaction objects during a run: a school
 * friend who accepts, one who refuses, an object passed without a click, and a choice the player
 * acts out. Each test clicks, calls SeedNextPercent with 50 and true or false, and then steps;
 * true leads the object to state 1 and false to state 2. Results are read from the shared Life,
 * Skills, Game, Player and Rewind state.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// Choices at events.
public class RunChoiceTests : RunWorld
{
    // The first school friend (60010-60013, SchoolTileManager seats them at random) of a student, reached.
    InteractionObject ReachFriend()
    {
        StartRun();
        Meet(70001);
        EngineHost.Step();
        // SchoolTileManager seats the friends at random, so the id is the first interactionID in
        // 60010-60013 found among its objects; the run then waits up to 60 frames for the trigger
        // contact.
        int id = SchoolTileManager.instance.GetComponentsInChildren<InteractionObject>().Select(o => o.interactionID).First(i => i >= 60010 && i <= 60013);
        InteractionObject friend = Ahead(id, 120f);
        Assert.True(EngineHost.RunUntil(() => Look.isTriggerEnter, 60));
        return friend;
    }

    [Fact]
    public void ChoosingAtAFriendWhoAcceptsMakesAFriendAndFame()
    {
        InteractionObject friend = ReachFriend();
        EngineHost.Click(ChoiceButton);
        SeedNextPercent(50f, true);
        EngineHost.Step();

        // State 1 shows on the first step, while the child objects switch only on the next one.
        Assert.Equal(1, friend.state);
        EngineHost.Step();
        Assert.True(friend.childObjects[1].gameObject.activeSelf);
        Assert.False(friend.childObjects[0].gameObject.activeSelf);
        Assert.False(friend.childObjects[friend.childObjects.Length - 1].gameObject.activeSelf);
        Assert.Equal(1f, Life.fame);
        Assert.True(Skills.isFreindSkill);
        // friendData holds the offset from 60010, so a friend with id 60012 is stored as 2; the
        // friend also becomes the top of the rewind stack.
        Assert.Equal(new[] { friend.interactionID - 60010 }, Life.friendData.ToArray());
        Assert.Same(friend, Rewind.stack.Peek().interaction);
    }

    [Fact]
    public void AFriendWhoRefusesCountsARejectionAndNoClickMeansNoChoice()
    {
        InteractionObject friend = ReachFriend();
        EngineHost.Click(ChoiceButton);
        SeedNextPercent(50f, false);
        EngineHost.Step(2);
        Assert.Equal(2, friend.state);
        Assert.Equal(0f, Life.fame);
        Assert.False(Skills.isFreindSkill);
        Assert.Equal(1, Game.friend_reject_Ac35);

        // An object passed by without a click stays at state 0 and keeps its choice active.
        InteractionObject passedBy = Ahead(60014, 120f);
        EngineHost.RunSeconds(1.5f);
        Assert.Equal(0, passedBy.state);
        Assert.True(passedBy.isChoiceActive);
    }

    [Fact]
    public void AnActedOutChoiceStopsTheRunUntilItsAnimationEnds()
    {
        StartRun();
        Grown("Clerk");
        InteractionObject oldMan = Ahead(60019, 120f);
        Assert.True(EngineHost.RunUntil(() => Look.isTriggerEnter, 60));
        EngineHost.Click(ChoiceButton);
        SeedNextPercent(50f, true);
        EngineHost.Step(2);

        // While the choice plays out, every player look is hidden, the map stands at speed 0 and
        // jumping is off; once isInterActive turns false, the next frame brings back state 0, look
        // 0, speed mapSpeedX_1 and jumping.
        Assert.Equal(1, oldMan.state);
        Assert.All(Player.playerObjects, look => Assert.False(look.gameObject.activeSelf));
        Assert.Equal(0f, Game.entireMapSpeed.x);
        Assert.False(Player.isJumpAble);

        Assert.True(EngineHost.RunUntil(() => !oldMan.isInterActive, 60));
        EngineHost.Step();
        Assert.Equal(0, oldMan.state);
        Assert.True(Player.playerObjects[0].gameObject.activeSelf);
        Assert.Equal(GameStateManager.mapSpeedX_1, Game.entireMapSpeed.x);
        Assert.True(Player.isJumpAble);
    }
}
