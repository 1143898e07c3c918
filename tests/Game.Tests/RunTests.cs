using UnityEngine;
using Xunit;

// R10, R11, R16, R17: hobby choice, pause and fast-forward, the life-clear achievements, companions.
public class RunTests : LifeWorld
{
    [Fact]
    public void WalkingTheDogBringsItAlongAsACompanion()
    {
        BuildRun();
        InteractionObject dog = Interaction(60002, 150, 4);
        life.playerAgeState = "Child";
        life.playerHappy = 0.5f;

        Assert.True(Choose(dog), Errors());
        Assert.True(EngineHost.RunUntil(() => dog.state == 3, 300), Errors());

        SubObject companion = UnityEngine.Object.FindObjectOfType<SubObjectManager>().subObjects[0];
        Assert.True(companion.gameObject.activeSelf);
        Assert.True(life.isDogWith);
        Assert.Equal(1, menu.list_data[30]);
        Assert.Equal(0.54f, life.playerHappy, 3);
    }
}
