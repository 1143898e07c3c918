/*
 * Each test drives one slice of a run, the ending or the lobby from RunWorld: it readies the world
 * with Ready, StartRun or EnterLobby, writes game state straight into shared statics such as Life,
 * Skills and Player, and fires one event, click or call. It then advances the engine with
 * EngineHost.Step or RunSeconds where timing matters, and checks active objects, sprites, counters
 * or the engine log. Tests set every static value they depend on rather than relying on what an
 * earlier test left behind.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static Kit;
using static SceneKit;

// Slips of the first commit in the run, the ending and the lobby.
public class SlipTests : RunWorld
{
    /// <summary>
    /// Collects the id of every UpdownEffectDestroyer under TopUIRoot. Arrows from earlier effects
    /// are still there, so later asserts compare the full running list.
    /// </summary>
    static int[] Arrows() => TopUIRoot.instance.GetComponentsInChildren<UpdownEffectDestroyer>().Select(d => d.id).ToArray();

    [Fact]
    public void WorkerEventShowsTheWorkersResult()
    {
        Ready();
        Life.playerHappy = 0.5f;

        // The success flag is set before each OccurEffect call, and the arrows that call creates
        // follow it: with 1 it adds two arrows with id 0.
        Life.isWorkerSuccess = 1;             // InteractionObject 60048, success
        UpdownEffect.ins.OccurEffect(60048);
        Assert.Equal(new[] { 0, 0 }, Arrows());

        // The second call appends two arrows with id 1 after the first two, so the expected array
        // holds all four.
        Life.isWorkerSuccess = 2;
        UpdownEffect.ins.OccurEffect(60048);
        Assert.Equal(new[] { 0, 0, 1, 1 }, Arrows());
    }

    [Fact]
    public void FatMiddleAgedSmokerDiesOnceAsFat()
    {
        StartRun();
        Life.playerHappy = 0.5f;
        Life.playerAgeState = "Middle";
        Life.aduleTabaco = 6;
        Player.playerActiveState = 5;         // fat

        UpdownEffect.ins.OccurEffect(20010);  // the seventh cigarette
        // Gives the time-driven steps 1.5 seconds to run before the death screen children are
        // checked.
        EngineHost.RunSeconds(1.5f);

        Assert.True(Die.transform.GetChild(2).gameObject.activeSelf);     // the fat smoker's death
        Assert.False(Die.transform.GetChild(3).gameObject.activeSelf);    // not the thin one's
        // Exactly 1, not 2, is what shows the death was handled only once.
        Assert.Equal(1, Menu.list_data[25]);                               // one death counted for the chain-smoker achievement
    }

    [Fact]
    public void PolicePopupAsksTheStoreForThePolicePack()
    {
        Ready();
        EnterLobby();                         // MainMenuCall readies the store
        var asked = new List<string>();
        // Replaces the store's payment step with a recorder, so the test sees every product id the
        // button asks for.
        UnityPurchasing.PaymentHandler = id => { asked.Add(id); return false; };
        Click("Lobby/Manager/PolicePopup/Buy");
        Assert.Equal(new[] { "package_police" }, asked);
    }

    [Fact]
    public void SkillLevelIconsKeepTheirLastSpritePastLevelSeven()
    {
        Ready();
        // Stepping once at level 7 first lets the icons reach their last sprite before the level
        // moves past it.
        Skills.activeSkillLevel = Skills.friendSkillLevel = Skills.familySkillLevel = 7;
        EngineHost.Step();
        Skills.activeSkillLevel = Skills.friendSkillLevel = Skills.familySkillLevel = 8;   // levels go on past 7
        // Three more frames at level 8 give each icon a chance to look up a sprite beyond the last
        // one.
        EngineHost.Step(3);

        Assert.All(new[] { Main.HobbyLevel, Main.FriendLevel, Main.FamilyLevel }, icon => Assert.EndsWith("Level7", icon.sprite2D.name));
        Assert.DoesNotContain(EngineHost.Log, line => line.Contains("IndexOutOfRange"));
    }

    [Fact]
    public void FuneralFameIsCountedInWholeThirds()
    {
        Ready();
        DeadTileManager tile = Map.deadMapStage.tilePattern[0].GetComponent<DeadTileManager>();
        Life.fame = 23;
        tile.CommonStart();
        // 23 fame gives 7 whole thirds (23 / 3 = 7, remainder 2), so the fraction is dropped.
        Assert.Equal(7f, Life.fame);          // the ending's fame page compares whole numbers (4 to 7: the middle one)

        // Fame is put back to 23 because CommonStart left 7, and the sprite pick below must start
        // from the raw value.
        Life.fame = 23;
        var funeral = Add<UI2DSprite>("Funeral", UiRoot);
        var pick = funeral.gameObject.AddComponent<DeadSpriteController>();
        pick.joMoonGakSprite = Sprites("wreath", 3);
        EngineHost.Step();
        Assert.Same(pick.joMoonGakSprite[1], funeral.sprite2D);
    }

    [Fact]
    public void LobbyBannerStopsRotatingWhenTheGameStarts()
    {
        Ready();
        EnterLobby();
        // In the lobby exactly one banner target is shown at a time.
        Assert.Single(LobbyAd.targets, t => t.activeSelf);

        LobbyAd.StartGame();
        // Six seconds is long enough for a still-rotating banner to show another target, so none
        // may be active.
        EngineHost.RunSeconds(6f);
        Assert.DoesNotContain(LobbyAd.targets, t => t.activeSelf);
    }
}
