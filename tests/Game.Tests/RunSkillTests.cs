using UnityEngine;
using Xunit;

// R9 skills with cooldown.
public class RunSkillTests : RunWorld
{
    GameObject hobbyButton, friendButton, familyButton;
    UI2DSprite coolTime;
    ActiveSkill hobby;

    /// <summary>The skill bar of the run's HUD: hobby, friend and family buttons, the cooldown sprite and the effects' managers.</summary>
    void SkillBar()
    {
        var bar = Node(uiRoot, "Skills");
        hobby = Add<ActiveSkill>("Hobby", bar);
        for (int i = 0; i < 4; i++) SkillIcon<IndividualSkill>(hobby.gameObject);
        hobbyButton = hobby.gameObject;
        Button(hobbyButton, hobby, "UseActiveSkill");
        var friend = Add<FreindSkill>("Friend", bar);
        for (int i = 0; i < 2; i++) SkillIcon<IndividualFriendSkill>(friend.gameObject);
        friendButton = friend.gameObject;
        Button(friendButton, friend, "UseFriendSkill");
        var family = Add<FamliySkill>("Family", bar);
        for (int i = 0; i < 2; i++) SkillIcon<IndividualFriendSkill>(family.gameObject);
        familyButton = family.gameObject;
        Button(familyButton, family, "UseFamliySkill");
        coolTime = Add<UI2DSprite>("CoolTime", bar);
        coolTime.gameObject.AddComponent<SkillCooltime>();

        var hobbies = Add<HobbySkillManager>("HobbyEffects", uiRoot);
        hobbies.playerObject = player.gameObject;
        hobbies.activeSKillObjects = new GameObject[4];
        for (int i = 0; i < 4; i++) hobbies.activeSKillObjects[i] = Node(prefabs, "hobbyEffect" + i);
        var friends = Add<FriendSkillManager>("FriendCalls", uiRoot);
        friends.friendSkils = new GameObject[12];
        for (int i = 0; i < 12; i++) friends.friendSkils[i] = Node(prefabs, "friendCall" + i);
        Add<FamliySkillManager>("FamilyCalls", uiRoot).famliySkils = new[] { Node(prefabs, "familyCall") };
        EngineHost.Step();
    }

    static void SkillIcon<T>(GameObject parent) where T : Component
    {
        var icon = Add<T>("Icon", parent).gameObject;
        Add<UI2DSprite>("Off", icon);
        Add<UI2DSprite>("Ready", icon);
    }

    [Fact]
    public void HobbySkillCheersUpLevelsUpAndWaitsForItsCooldown()
    {
        StartRun();
        SkillBar();
        skills.isActiveSkill = true;
        skills.playerHobby = 2;
        state.playerHappy = 0.5f;
        EngineHost.Step();
        Assert.True(hobby.transform.GetChild(2).gameObject.activeSelf);

        EngineHost.Click(hobbyButton);
        EngineHost.Step();
        Assert.Equal(0.58f, state.playerHappy, 3);
        Assert.Equal(1, skills.activeSkillLevel);
        Assert.StartsWith("hobbyEffect3", Look.transform.GetChild(Look.transform.childCount - 1).name);
        Assert.True(coolTime.fillAmount > 0.9f);
        Assert.False(hobby.transform.GetChild(2).GetChild(1).gameObject.activeSelf);

        EngineHost.RunSeconds(2f);
        EngineHost.Click(hobbyButton);
        Assert.Equal(1, skills.activeSkillLevel);
        Assert.InRange(coolTime.fillAmount, 0.4f, 0.7f);

        EngineHost.RunSeconds(3.2f);
        Assert.Equal(0f, coolTime.fillAmount);
        Assert.True(hobby.transform.GetChild(2).GetChild(1).gameObject.activeSelf);
        EngineHost.Click(hobbyButton);
        Assert.Equal(2, skills.activeSkillLevel);
    }

    [Fact]
    public void FriendAndFamilyCallsShareTheCooldownAndNoSkillWorksWhileSkillsAreBlocked()
    {
        StartRun();
        SkillBar();
        skills.isFreindSkill = true;
        skills.isFamilySkill = true;
        state.friendData.Add(4);
        state.playerHappy = 0.5f;

        EngineHost.Click(friendButton);
        Assert.Equal(1f, state.fame);
        Assert.Equal(1, state.friendCount);
        Assert.Equal(1, FriendSkillManager.instance.transform.childCount);
        EngineHost.Click(familyButton);
        Assert.Equal(0, state.familyCount);

        EngineHost.RunSeconds(5.2f);
        EngineHost.Click(familyButton);
        Assert.Equal(1, state.familyCount);
        Assert.Equal(2f, state.fame);
        Assert.Equal(0.5f + 0.08f + 0.12f, state.playerHappy, 3);

        EngineHost.RunSeconds(5.2f);
        skills.isActiveSkill = true;
        skills.activeSkillLevel = 7;
        player.isSkillAble = false;
        EngineHost.Click(hobbyButton);
        EngineHost.Click(friendButton);
        Assert.False(skills.isUseActiveSkill);
        player.isSkillAble = true;
        EngineHost.Click(hobbyButton);
        Assert.Equal(7, skills.activeSkillLevel);
    }
}
