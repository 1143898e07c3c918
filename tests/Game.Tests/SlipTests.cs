using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// Slips of the first commit in the run, the ending and the lobby (issue 8).
public class SlipTests : World
{
    static Sprite[] Sprites(int n) => Enumerable.Range(0, n).Select(_ => new Sprite()).ToArray();

    /// <summary>UpdownEffect with its three arrow prefabs and the art it picks from, under a TopUIRoot.</summary>
    static (UpdownEffect, TopUIRoot) Effects()
    {
        var root = Make<TopUIRoot>();
        var fx = new GameObject("Updown");
        fx.AddComponent<ResourceManager>().skillResource = Sprites(12);
        var updown = fx.AddComponent<UpdownEffect>();
        updown.updownPrefabs = Enumerable.Range(0, 3).Select(i =>
        {
            var arrow = new GameObject("Arrow" + i);
            arrow.SetActive(false);
            arrow.AddComponent<UI2DSprite>();
            arrow.AddComponent<UpdownEffectDestroyer>();
            return arrow;
        }).ToArray();
        EngineHost.Step();
        return (updown, root);
    }

    static int[] Arrows(TopUIRoot root) =>
        root.GetComponentsInChildren<UpdownEffectDestroyer>().Select(d => d.id).ToArray();

    [Fact]
    public void WorkerEventShowsTheWorkersResult()
    {
        var state = Make<PlayerStateManager>();
        state.playerHappy = 0.5f;
        Make<Die_Manager>();
        var (updown, root) = Effects();

        state.isWorkerSuccess = 1;            // InteractionObject 60048, success
        updown.OccurEffect(60048);
        Assert.Equal(new[] { 0, 0 }, Arrows(root));

        state.isWorkerSuccess = 2;
        updown.OccurEffect(60048);
        Assert.Equal(new[] { 0, 0, 1, 1 }, Arrows(root));
    }

    [Fact]
    public void FatMiddleAgedSmokerDiesOnceAsFat()
    {
        var rig = new SaveRig();
        rig.player.playerHappy = 0.5f;
        rig.player.playerAgeState = "Middle";
        rig.player.aduleTabaco = 6;
        rig.objects.playerActiveState = 5;    // fat
        var die = Make<Die_Manager>();
        for (int i = 0; i < 6; i++)
        {
            var screen = Child(die.gameObject, "Screen" + i);
            screen.SetActive(false);
            screen.AddComponent<TweenAlpha>().enabled = false;
            screen.AddComponent<UI2DSpriteAnimation>();
            screen.AddComponent<BoxCollider>();
        }
        die.fade = Make<UI2DSprite>("Fade").gameObject;
        die.fade.AddComponent<TweenAlpha>().enabled = false;
        var (updown, _) = Effects();

        updown.OccurEffect(20010);            // the seventh cigarette
        EngineHost.RunSeconds(1.5f);

        Assert.True(die.transform.GetChild(2).gameObject.activeSelf);     // the fat smoker's death
        Assert.False(die.transform.GetChild(3).gameObject.activeSelf);    // not the thin one's
        Assert.Equal(1, rig.menu.list_data[25]);                           // one death counted for the chain-smoker achievement
    }

    [Fact]
    public void PolicePopupAsksTheStoreForThePolicePack()
    {
        var rig = new SaveRig();
        var shop = Make<InAppPurchaser>();
        rig.server.purchaseProcessPopup = new GameObject("Purchasing").AddComponent<PurchaseProcessDoingCtl>();
        rig.server.purchaseProcessPopup.gameObject.SetActive(false);
        shop.initProductList();
        var asked = new List<string>();
        UnityPurchasing.PaymentHandler = id => { asked.Add(id); return false; };
        try
        {
            var popup = Make<PolicePopupManager>("PolicePopup");
            EngineHost.Click(SaveRig.Button(rig.buttons, "PurchasePolice", popup.gameObject));
        }
        finally { UnityPurchasing.PaymentHandler = null; }
        Assert.Equal(new[] { "package_police" }, asked);
    }

    [Fact]
    public void SkillLevelIconsKeepTheirLastSpritePastLevelSeven()
    {
        var skills = Make<PlayerSkillManager>();
        var icons = new MonoBehaviour[] { Make<UI2DSprite>("Active").gameObject.AddComponent<ActiveSkillLevel>(),
            Make<UI2DSprite>("Friend").gameObject.AddComponent<FriendSkillLevel>(), Make<UI2DSprite>("Family").gameObject.AddComponent<FamilySkillLevel>() };
        var sprites = Sprites(8);
        ((ActiveSkillLevel)icons[0]).levelSprites = sprites;
        ((FriendSkillLevel)icons[1]).levelSprites = sprites;
        ((FamilySkillLevel)icons[2]).levelSprites = sprites;

        skills.activeSkillLevel = skills.friendSkillLevel = skills.familySkillLevel = 7;
        EngineHost.Step();
        skills.activeSkillLevel = skills.friendSkillLevel = skills.familySkillLevel = 8;   // levels go on past 7
        EngineHost.Step(3);

        Assert.All(icons, icon => Assert.Same(sprites[7], icon.GetComponent<UI2DSprite>().sprite2D));
        Assert.DoesNotContain(EngineHost.Log, line => line.Contains("IndexOutOfRange"));
    }

    [Fact]
    public void FuneralFameIsCountedInWholeThirds()
    {
        var state = Make<PlayerStateManager>();
        Make<ClearDieManager>().ga_Obj = new GameObject("Ending");
        state.fame = 23;
        Make<DeadTileManager>().CommonStart();
        Assert.Equal(7f, state.fame);          // the ending's fame page compares whole numbers (4 to 7: the middle one)

        state.fame = 23;
        var funeral = Make<UI2DSprite>("Funeral");
        var pick = funeral.gameObject.AddComponent<DeadSpriteController>();
        pick.joMoonGakSprite = Sprites(3);
        EngineHost.Step();
        Assert.Same(pick.joMoonGakSprite[1], funeral.sprite2D);
    }

    [Fact]
    public void LobbyBannerStopsRotatingWhenTheGameStarts()
    {
        new SaveRig();
        var banners = Make<LobyAdCtl>();
        banners.targets = new[] { new GameObject("Firework"), new GameObject("Police") };
        EngineHost.Step();
        Assert.Single(banners.targets, t => t.activeSelf);

        banners.StartGame();
        EngineHost.RunSeconds(6f);
        Assert.DoesNotContain(banners.targets, t => t.activeSelf);
    }
}
