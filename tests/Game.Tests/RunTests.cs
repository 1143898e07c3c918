using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;
using static SceneKit;

// Hobby choice, pause and fast-forward, the life-clear achievements, companions.
public class RunTests : RunWorld
{
    // Companions.
    [Fact]
    public void WalkingTheDogBringsItAlongAsACompanion()
    {
        // Gate 70000 is met first. Event 60002 is then brought 150 units ahead, so Choose waits
        // until the player walks into its box.
        StartRun();
        Meet(70000);
        InteractionObject dog = Ahead(60002, 150);
        Life.playerHappy = 0.5f;

        // The choice drives the dog event to state 3. The dog then becomes the first sub-object,
        // counter 30 reaches 1, and happiness goes from 0.5 to 0.54.
        Assert.True(Choose(), Errors());
        Assert.True(EngineHost.RunUntil(() => dog.state == 3, 300), Errors());

        SubObject companion = UnityEngine.Object.FindObjectOfType<SubObjectManager>().subObjects[0];
        Assert.True(companion.gameObject.activeSelf);
        Assert.True(Life.isDogWith);
        Assert.Equal(1, Menu.list_data[30]);
        Assert.Equal(0.54f, Life.playerHappy, 3);
    }

    static double Reported(string id)
    {
        double progress = 0;
        // The callback stores the percent for that id, and DefaultIfEmpty gives 0 when no
        // achievement has it. The return value is whatever the callback has set by the time
        // LoadAchievements returns.
        Social.LoadAchievements(all => progress = all.Where(a => a.id == id).Select(a => a.percentCompleted).DefaultIfEmpty(0).First());
        return progress;
    }

    // The life-clear achievements.
    [Fact]
    public void TheEndOfARichLifeReportsTheMiserAchievementWithItsToast()
    {
        StartRun();
        // GrowOld(0.1f) leaves health at 0.1 before the last bridge's gate. Money 6000, happiness
        // 0.9 and the three no-play flags are then set for the end of life to read.
        GrowOld(0.1f);
        Life.money = 6000;
        Life.playerHappy = 0.9f;
        Game.noJump_Ac36 = Game.noChoice_Ac37 = Game.noCoin_Ac41 = true;
        Meet(60103);
        Ahead(60110, 150);

        Assert.True(EngineHost.RunUntil(() => Menu.list_state[27], 300), Errors());
        EngineHost.RunSeconds(1f);            // the toast shows its text once it has opened
        Assert.Equal(100, Reported("ACHIEVEMENT_ID_27"));
        Assert.Equal("Miser", Popups.GetComponentInChildren<PopUpUiCtl>().GetComponentInChildren<UILabel>().text);
        Assert.True(Player.isPlayermapEnd);
        Assert.False(Options.GetComponent<UIButton>().enabled);
        Assert.Equal(2, Menu.jewelryCount);
        Assert.Equal(1, Game.clearCount);
    }

    // The life-clear achievements.
    [Fact]
    public void AQuietLifeEarnsTheNoJumpNoChoiceNoCoinAchievementsWithoutJewels()
    {
        StartRun();
        // Unlike the previous test, the no-jump, no-choice and no-coin flags are not set by hand,
        // yet achievements 36, 37 and 41 still come out earned. Money is 2222, happiness 0.5, and
        // all three skill levels are 5.
        GrowOld(0.1f);
        Meet(60103);
        Life.money = 2222;
        Life.playerHappy = 0.5f;
        PlayerSkillManager skills = PlayerSkillManager.instance;
        skills.activeSkillLevel = skills.friendSkillLevel = skills.familySkillLevel = 5;
        Ahead(60110, 150);

        // Each listed achievement must be both flagged in the menu and reported to Social at 100.
        Assert.True(EngineHost.RunUntil(() => Game.clearCount == 1, 300), Errors());
        foreach (int i in new[] { 36, 37, 41, 42, 0 })
        {
            Assert.True(Menu.list_state[i], "achievement " + i);
            Assert.Equal(100, Reported("ACHIEVEMENT_ID_" + i));
        }
        // With 2222 money, achievement 27 stays unearned. Achievement 1 has its counter at 1 but
        // no flag, and the jewel count is 1.
        Assert.False(Menu.list_state[27]);
        Assert.False(Menu.list_state[1]);
        Assert.Equal(1, Menu.list_data[1]);
        Assert.Equal(1, Menu.jewelryCount);
    }

    static readonly int[] Hobbies = { 60008, 60005, 60007, 60006 };   // dance, game, exercise, fishing

    // The students' hobby tile (four slots, filled at its Start from the four hobby prefabs), reached by a student.
    ChoiceHobbyManager HobbyTile()
    {
        // Gate 70001 brings a student to the tile, and the tile's singleton instance is returned.
        Meet(70001);
        return ChoiceHobbyManager.instance;
    }

    /// <summary>
    /// Maps an offer to the hobby number the life stores: Hobbies index 0 gives 1, 1 gives 2, 2
    /// gives 3. Any other index, including -1 for an id not in the list, gives 4.
    /// </summary>
    static int HobbyOf(InteractionObject o) => System.Array.IndexOf(Hobbies, o.interactionID) switch { 0 => 1, 1 => 2, 2 => 3, _ => 4 };

    // Hobby choice.
    [Fact]
    public void ChoosingTheHobbyInReachTakesItAndClosesTheOtherOffers()
    {
        StartRun();
        ChoiceHobbyManager tile = HobbyTile();
        InteractionObject[] offered = tile.GetComponentsInChildren<InteractionObject>();
        // Before the new-hobby achievement, only three of the four hobbies are offered, and
        // fishing is the one left out.
        Assert.Equal(3, offered.Length);
        Assert.DoesNotContain(offered, o => o.interactionID == Hobbies[3]);

        // The first offer is brought 120 units ahead, so it is the box Choose finds the player in.
        Ahead(offered[0].interactionID, 120);
        Assert.True(Choose(), Errors());
        Assert.Equal(HobbyOf(offered[0]), Life.playerHobby);
        Assert.Equal(Life.playerHobby, PlayerSkillManager.instance.playerHobby);
        Assert.True(PlayerSkillManager.instance.isActiveSkill);
        Assert.Equal(1, Menu.list_data[19]);
        // A step after the choice, the last child of every offer is off, not only of the one
        // taken.
        EngineHost.Step();
        Assert.All(offered, o => Assert.False(o.transform.GetChild(o.transform.childCount - 1).gameObject.activeSelf));

        // Once the look's skill flag clears, the map speed is back at mapSpeedX_1 and jumping is
        // allowed again.
        Assert.True(EngineHost.RunUntil(() => !Look.isGetSkill, 300));
        Assert.Equal(GameStateManager.mapSpeedX_1, Game.entireMapSpeed.x);
        Assert.True(Player.isJumpAble);
    }

    // Hobby choice.
    [Fact]
    public void AfterTheNewHobbyAchievementAllFourAreOfferedAndAFourthNewOneMakesTheTalented()
    {
        Ready();
        // With achievement 0 already earned, the tile offers all four hobbies. Counter 19 at 3
        // means one more new hobby reaches four and earns achievement 19, with its jewel and
        // popup.
        Menu.list_state[0] = true;
        Menu.list_data[19] = 3;
        StartRun();
        ChoiceHobbyManager tile = HobbyTile();
        InteractionObject[] offered = tile.GetComponentsInChildren<InteractionObject>();
        Assert.Equal(4, offered.Length);

        Ahead(offered[0].interactionID, 120);
        Assert.True(Choose(), Errors());
        Assert.True(Menu.list_state[19]);
        Assert.Equal(1, Menu.jewelryCount);
        Assert.Equal("Talented in everything", Popups.list_str[0]);
        EngineHost.Step();
        Assert.All(offered, o => Assert.False(o.isChoiceActive));
    }

    // Pause during a run.
    [Fact]
    public void ThePauseButtonFreezesTheRunUntilThePauseScreenCloses()
    {
        StartRun();
        // Five steps let the run move before the pause, so the map's x is read mid-run.
        EngineHost.Step(5);

        EngineHost.Click(Options.gameObject);
        EngineHost.Step();
        Assert.True(Options.gameDoingPauseUI.activeSelf);
        Assert.True(Options.isGamePause);
        // While paused, the game state is 5 and the player's body keeps only the rotation freeze;
        // 30 steps leave the map where it was.
        Assert.Equal(5, Game.gameState);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, Player.GetComponent<Rigidbody2D>().constraints);
        float x = Map.transform.position.x;
        EngineHost.Step(30);
        Assert.Equal(x, Map.transform.position.x);

        // Resuming returns to state 2, and the map moves on to the left.
        Click("RunPause/Resume", 2);
        Assert.False(Options.isGamePause);
        Assert.Equal(2, Game.gameState);
        Assert.True(Map.transform.position.x < x);
    }

    // Fast-forward during a run.
    [Fact]
    public void HoldingTheScreenFastForwardsWithTheCouponButNotDuringTheRewind()
    {
        StartRun();
        TouchPressCtl touch = Life.timeScaleTouch.GetComponent<TouchPressCtl>();
        // The coupon is set and one step is run before the first press.
        Menu.localCoupon[0] = true;
        EngineHost.Step();

        touch.OnPressedTouchSection();
        EngineHost.Step();
        // Holding doubles the time scale, and releasing restores 1.
        Assert.Equal(2f, Time.timeScale);
        touch.OnUpTouchSection();
        EngineHost.Step();
        Assert.Equal(1f, Time.timeScale);

        // Once the rewind starts, a press leaves the scale at 3, not the coupon's 2, with the
        // player's play style at 0.
        Rewind.Rewind();
        touch.OnPressedTouchSection();
        EngineHost.Step();
        Assert.Equal(0, Player.playStyle);
        Assert.Equal(3f, Time.timeScale);
    }

    // The HUD during a run: its bars and counters follow the life's values, the skill icons its levels.
    [Fact]
    public void TheHudShowsTheLifesValuesAndTheSkillLevels()
    {
        StartRun();
        Grown("Clerk");
        Life.playerHappy = 0.5f;
        Life.money = 100;
        // The gem count is taken before the jewel item, so the cash label can be checked as
        // exactly one more.
        int gems = Menu.Jewelry;
        ItemAhead(IndexManager.아이템_담배);
        Assert.True(EngineHost.RunUntil(() => Life.aduleTabaco == 1, 60), Errors());
        ItemAhead(IndexManager.아이템_보석);
        Assert.True(EngineHost.RunUntil(() => Menu.Jewelry == gems + 1, 60), Errors());
        // Ten steps let the HUD redraw before its labels and bar fill amounts are compared with
        // the life's values.
        EngineHost.Step(10);

        Assert.True(Life.money < 100 && Life.playerHp < 1f);
        Assert.Equal(Life.money.ToString(), Main.MoneyLabel.text);
        Assert.Equal(24, Main.MoneyLabel.fontSize);
        Assert.Equal((gems + 1).ToString(), Main.CashLabel.text);
        Assert.Equal(Life.playerHp, Main.HpBar.fillAmount, 3);
        Assert.Equal(Life.playerHappy, Main.HappyBar.fillAmount, 3);
        float happy = Life.playerHappy;

        // With the skill marked active and hobby 2 set, clicking the hobby button raises
        // happiness. The hobby icon then shows level 1, and the friend icon stays at 0.
        Skills.isActiveSkill = true;
        Skills.playerHobby = 2;
        EngineHost.Click(HobbyButton);
        EngineHost.Step();
        Assert.Equal("hobbyLevel1", Main.HobbyLevel.sprite2D.name);
        Assert.Equal("friendLevel0", Main.FriendLevel.sprite2D.name);
        Assert.True(Life.playerHappy > happy);
        Assert.Equal(Life.playerHappy, Main.HappyBar.fillAmount, 3);
    }

    // The skins: the house husband wears the one of the job he had (a singer's from the market's entry 5), a clerk none without entry 4.
    [Fact]
    public void TheHouseHusbandWearsTheSkinOfHisFormerJob()
    {
        Ready();
        // Market entry 5 in use is what gives the Singer job its skin frames.
        Market.newMarketDatas[5].isUsing = true;
        StartRun();
        // Look 30's walk animation is read once for each former job.
        UI2DSpriteAnimation walk = Player.playerObjects[30].stateAnimations[1];
        foreach ((string job, string frame) in new[] { ("Clerk", "look30_State1_0"), ("Singer", "look30_State1_skin_0") })
        {
            ClearDieManager.Instance.job = job;
            Player.playerAppearance = 30;
            EngineHost.Step(2);
            Assert.Equal(frame, walk.frames[0].name);
            // Switching back to look 0 and stepping makes the next pass set look 30 afresh for the
            // new job.
            Player.playerAppearance = 0;
            EngineHost.Step(2);
        }
        // After both passes, the sprite on screen is the animation's first frame.
        Assert.Same(walk.frames[0], walk.GetComponent<UI2DSprite>().sprite2D);
    }
}
