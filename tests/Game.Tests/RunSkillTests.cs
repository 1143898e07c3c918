/*
 * Checks the hobby, friend and family skill buttons and the cooldown they share. A click raises
 * happiness or fame and starts CoolTime, a click while it runs is refused, and a click works again
 * once fillAmount is back to 0. Flags such as Skills.isActiveSkill and Player.isSkillAble are
 * written directly to set up each case.
 */
using UnityEngine;
using Xunit;

// Skills with cooldown.
public class RunSkillTests : RunWorld
{
    // The hobby skill works, is refused while the cooldown runs, and works again after it.
    [Fact]
    public void HobbySkillCheersUpLevelsUpAndWaitsForItsCooldown()
    {
        StartRun();
        Skills.isActiveSkill = true;
        Skills.playerHobby = 2;
        Life.playerHappy = 0.5f;
        EngineHost.Step();
        Assert.True(Hobby.transform.GetChild(2).gameObject.activeSelf);

        EngineHost.Click(HobbyButton);
        EngineHost.Step();
        // Happiness goes from 0.5 to 0.58, the level becomes 1 and fillAmount starts above 0.9.
        Assert.Equal(0.58f, Life.playerHappy, 3);
        Assert.Equal(1, Skills.activeSkillLevel);
        Assert.StartsWith("hobbyEffect3", Look.transform.GetChild(Look.transform.childCount - 1).name);
        Assert.True(CoolTime.fillAmount > 0.9f);
        Assert.False(Hobby.transform.GetChild(2).GetChild(1).gameObject.activeSelf);

        // Two seconds in, the click is refused and fillAmount is between 0.4 and 0.7; at 5.2
        // seconds in total it is 0 and a click raises the level to 2.
        EngineHost.RunSeconds(2f);
        EngineHost.Click(HobbyButton);
        Assert.Equal(1, Skills.activeSkillLevel);
        Assert.Equal(1, Life.activeCount);
        Assert.InRange(CoolTime.fillAmount, 0.4f, 0.7f);

        EngineHost.RunSeconds(3.2f);
        Assert.Equal(0f, CoolTime.fillAmount);
        Assert.True(Hobby.transform.GetChild(2).GetChild(1).gameObject.activeSelf);
        EngineHost.Click(HobbyButton);
        Assert.Equal(2, Skills.activeSkillLevel);
        Assert.Equal(2, Life.activeCount);
    }

    [Fact]
    public void FriendAndFamilyCallsShareTheCooldownAndNoSkillWorksWhileSkillsAreBlocked()
    {
        StartRun();
        Skills.isFreindSkill = true;
        Skills.isFamilySkill = true;
        Life.friendData.Add(4);
        Life.playerHappy = 0.5f;

        EngineHost.Click(FriendButton);
        Assert.Equal(1f, Life.fame);
        Assert.Equal(1, Life.friendCount);
        Assert.Equal(1, FriendSkillManager.instance.transform.childCount);
        // The family click right after the friend click is refused by the shared cooldown, so
        // familyCount stays 0.
        EngineHost.Click(FamilyButton);
        Assert.Equal(0, Life.familyCount);

        EngineHost.RunSeconds(5.2f);
        float happy = Life.playerHappy;
        // After the cooldown the family call adds one to the family, one to fame (1 to 2) and 0.12
        // to happiness.
        EngineHost.Click(FamilyButton);
        Assert.Equal(1, Life.familyCount);
        Assert.Equal(2f, Life.fame);
        Assert.Equal(happy + 0.12f, Life.playerHappy, 3);

        EngineHost.RunSeconds(5.2f);
        Skills.isActiveSkill = true;
        Skills.activeSkillLevel = 7;
        // With isSkillAble false, neither the hobby nor the friend click sets isUseActiveSkill;
        // once it is true again, the test expects the level to stay at 7.
        Player.isSkillAble = false;
        EngineHost.Click(HobbyButton);
        EngineHost.Click(FriendButton);
        Assert.False(Skills.isUseActiveSkill);
        Player.isSkillAble = true;
        EngineHost.Click(HobbyButton);
        Assert.Equal(7, Skills.activeSkillLevel);
    }
}
