using UnityEngine;
using Xunit;

// R3 jump and landing.
public class RunJumpTests : RunWorld
{
    [Fact]
    public void JumpButtonLiftsTheBabyWhichLandsBackToWalking()
    {
        StartRun();
        float groundY = player.transform.localPosition.y;

        EngineHost.Click(jumpButton);
        Assert.Equal(2, player.playerActiveState);
        EngineHost.RunSeconds(0.3f);
        Assert.True(player.transform.localPosition.y > groundY + 60f);
        Assert.True(Look.stateAnimations[2].gameObject.activeSelf);

        Assert.True(EngineHost.RunUntil(() => player.playerActiveState == 1, 120));
        Assert.Equal(groundY, player.transform.localPosition.y, 0);
        Assert.True(Look.stateAnimations[1].gameObject.activeSelf);
        Assert.False(JumpStateCtl.Instance.jumpcut);
        Assert.Equal(1, game.jumpCount);
    }

    [Fact]
    public void NoJumpWhileWalkingInOrInTheAirAndPetalsTakeItsPlace()
    {
        EngineHost.Step();
        EngineHost.Click(startButton);
        EngineHost.RunSeconds(1f);
        EngineHost.Click(jumpButton);
        Assert.Equal(0, game.jumpCount);

        EngineHost.RunSeconds(4.2f);
        EngineHost.Click(jumpButton);
        EngineHost.RunSeconds(0.2f);
        EngineHost.Click(jumpButton);
        Assert.Equal(1, game.jumpCount);
        EngineHost.RunUntil(() => player.playerActiveState == 1, 120);

        state.isPetalsState = 1;
        EngineHost.Click(jumpButton);
        Assert.Equal(1, game.jumpCount);
        Transform petal = PetalSkillManager.instance.transform.GetChild(0);
        EngineHost.RunSeconds(1f);
        Assert.Same(map.transform, petal.parent);
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, petal.GetComponent<Rigidbody2D>().constraints);
        Assert.Equal(1, game.flower_Ac38);
    }
}
