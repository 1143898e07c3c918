/*
 * Checks the jump button. A jump must lift the player more than 60 units within 0.3 seconds and
 * land back at the starting height in the walking state. Clicks must be ignored before walking
 * starts, while the player is in the air, and while petals are active. playerActiveState 2 goes
 * with stateAnimations[2] and 1 with stateAnimations[1].
 */
using UnityEngine;
using Xunit;

// Jump and landing.
public class RunJumpTests : RunWorld
{
    [Fact]
    public void JumpButtonLiftsTheBabyWhichLandsBackToWalking()
    {
        StartRun();
        float groundY = Player.transform.localPosition.y;

        EngineHost.Click(JumpButton);
        Assert.Equal(2, Player.playerActiveState);
        EngineHost.RunSeconds(0.3f);
        Assert.True(Player.transform.localPosition.y > groundY + 60f);
        Assert.True(Look.stateAnimations[2].gameObject.activeSelf);

        Assert.True(EngineHost.RunUntil(() => Player.playerActiveState == 1, 120));
        Assert.Equal(groundY, Player.transform.localPosition.y, 0);
        Assert.True(Look.stateAnimations[1].gameObject.activeSelf);
        Assert.False(JumpStateCtl.Instance.jumpcut);
        Assert.Equal(1, Game.jumpCount);
    }

    [Fact]
    public void NoJumpWhileWalkingInOrInTheAirAndPetalsTakeItsPlace()
    {
        // The click right after the start must not count as a jump; after 4.2 seconds one click
        // does, and a second click 0.2 seconds later, in the air, adds nothing.
        StartRun(1f);
        EngineHost.Click(JumpButton);
        Assert.Equal(0, Game.jumpCount);

        EngineHost.RunSeconds(4.2f);
        EngineHost.Click(JumpButton);
        EngineHost.RunSeconds(0.2f);
        EngineHost.Click(JumpButton);
        Assert.Equal(1, Game.jumpCount);
        EngineHost.RunUntil(() => Player.playerActiveState == 1, 120);

        // With isPetalsState 1 the click sends a petal instead of jumping: within a second the
        // petal moves under the map, freezes and counts once for flower_Ac38.
        Life.isPetalsState = 1;
        EngineHost.Click(JumpButton);
        Assert.Equal(1, Game.jumpCount);
        Transform petal = PetalSkillManager.instance.transform.GetChild(0);
        EngineHost.RunSeconds(1f);
        Assert.Same(Map.transform, petal.parent);
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, petal.GetComponent<Rigidbody2D>().constraints);
        Assert.Equal(1, Game.flower_Ac38);
    }
}
