using UnityEngine;
using Xunit;

// Issue 4: the game's own classes that every run and the lobby lean on.
public class GameClassTests : World
{
    // R9: the hobby skill button works, is refused while the cooldown runs, and works again after it.
    [Fact]
    public void HobbySkillCanBeUsedAgainAfterItsCooldown()
    {
        Scene.Core();
        PlayerObjectManager player = Scene.Player();
        PlayerSkillManager.instance.isActiveSkill = true;
        PlayerSkillManager.instance.playerHobby = 2; // soccer
        PlayerStateManager.Instance.playerHappy = 0.5f;
        var hobby = Scene.Add<HobbySkillManager>("HobbySkillManager");
        hobby.playerObject = player.gameObject;
        hobby.activeSKillObjects = Scene.Children(Scene.Go("Effects", active: false), 4, "Effect");

        var button = Scene.Add<ActiveSkill>("ActiveSkill");
        var overlays = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            var slot = Scene.Go("Skill" + i, button.gameObject);
            slot.AddComponent<IndividualSkill>();
            Scene.Add<UI2DSprite>("Icon", slot);
            overlays[i] = Scene.Add<UI2DSprite>("Ready", slot).gameObject;
        }
        var fill = Scene.Add<UI2DSprite>("Cooltime", button.gameObject);
        fill.gameObject.AddComponent<SkillCooltime>();
        Scene.Button(button.gameObject, button, "UseActiveSkill");
        EngineHost.Step(2);

        int Effects() => player.GetComponentsInChildren<Transform>().Length;
        int before = Effects();
        EngineHost.Click(button.gameObject);
        EngineHost.Step();
        Assert.Equal(before + 1, Effects());
        Assert.Equal(0.58f, PlayerStateManager.Instance.playerHappy, 3);
        Assert.False(overlays[2].activeSelf);
        Assert.True(fill.fillAmount > 0.9f);

        EngineHost.RunSeconds(2f);
        EngineHost.Click(button.gameObject);
        Assert.Equal(before + 1, Effects());
        Assert.Equal(1, PlayerStateManager.Instance.activeCount);

        Assert.True(EngineHost.RunUntil(() => overlays[2].activeSelf, 10 * 60));
        Assert.Equal(0f, fill.fillAmount);
        EngineHost.Click(button.gameObject);
        Assert.Equal(before + 2, Effects());
        Assert.Equal(2, PlayerStateManager.Instance.activeCount);
        Assert.Equal(2, PlayerSkillManager.instance.activeSkillLevel);
    }
}
