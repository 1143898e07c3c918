using UnityEngine;
using Xunit;

// R11: the HUD bars follow the life's hp and happiness frame by frame.
public class HudTests : World
{
    [Fact]
    public void HpAndHappinessBarsFollowThePlayerStateEachFrame()
    {
        var state = Make<PlayerStateManager>();
        var hp = Make<UI2DSprite>("Hp");
        hp.gameObject.AddComponent<HpControll>();
        var happy = Make<UI2DSprite>("Happy");
        happy.gameObject.AddComponent<HappyControll>();

        state.playerHp = 0.7f;
        state.playerHappy = 0.4f;
        EngineHost.Step();
        Assert.Equal(0.7f, hp.fillAmount, 3);
        Assert.Equal(0.4f, happy.fillAmount, 3);

        state.playerHp = 0.25f;
        EngineHost.Step();
        Assert.Equal(0.25f, hp.fillAmount, 3);
    }
}
