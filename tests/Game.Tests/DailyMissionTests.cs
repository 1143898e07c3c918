using System.Linq;
using UnityEngine;
using Xunit;

// L10: the end of a life (RewindManager.Rewind) clears the day's mission, saves it, and the mission window shows it.
public class DailyMissionTests : World
{
    readonly SaveRig rig;
    readonly RewindManager rewind;

    public DailyMissionTests()
    {
        rig = new SaveRig();
        rewind = Make<RewindManager>();
        var hidden = new GameObject("Hidden"); hidden.SetActive(false);
        rewind.buttons = new GameObject[0];
        rewind.ownerDeadObj = Child(hidden, "OwnerDead");
        rewind.activeSkill = Child(hidden, "Active").AddComponent<ActiveSkill>();
        rewind.friendSkill = Child(hidden, "Friend").AddComponent<FreindSkill>();
        rewind.familySkill = Child(hidden, "Family").AddComponent<FamliySkill>();
        rewind.BlackCanvas = new GameObject("BlackCanvas"); rewind.blackTop = new GameObject("Top"); rewind.blackBottom = new GameObject("Bottom");
        var popup = new GameObject("DailyComplete"); popup.SetActive(false);
        popup.AddComponent<UI2DSpriteAnimation>().frames = new Sprite[4];
        rewind.dailyCtl = popup.AddComponent<AcPopupTextCtl>();
        rewind.dailyCtl.uILabel = Child(popup, "Text").AddComponent<UILabel>();
        Make<SubObjectManager>().subObjects = new SubObject[0];
        Make<JumpStateCtl>();
        Make<CloudEffectManager>().cloudEffect = Make<UI2DSprite>("Cloud").gameObject;
        EngineHost.Step();
    }

    void EndLife(string job)
    {
        rig.player.playerJobName = job;
        rewind.Rewind();
    }

    [Fact]
    public void EndOfALifeClearsTheMissionAndTheWindowShowsItAfterAReload()
    {
        rig.server.serverTime = "1218";
        EndLife("Police");
        Assert.True(rewind.dailyCtl.gameObject.activeSelf);
        EngineHost.RunSeconds(3f);
        Assert.False(rewind.dailyCtl.gameObject.activeSelf);

        rig.goals.dailyMissionClearTime = new string[15];
        rig.goals.dailyMissionisAble = new bool[15];
        EVNENIADataManager.instance.LoadVELDEZADataFromLocal();

        var ctl = Make<DailyMissionCtl>();
        ctl.window = new GameObject("Window"); ctl.window.SetActive(false);
        ctl.itemsParent = new GameObject("Items");
        ctl.emptySprite = new Sprite(); ctl.isProcessSprite = new Sprite(); ctl.isDoneSprite = new Sprite();
        var items = Enumerable.Range(0, 3).Select(i =>
        {
            var item = Child(ctl.itemsParent, "Item" + i).AddComponent<DailyItem>();
            Child(item.gameObject, "Icon").AddComponent<UI2DSprite>();
            Child(item.gameObject, "Text").AddComponent<UILabel>();
            return item;
        }).ToArray();
        EngineHost.Click(SaveRig.Button(ctl, "OpenDailyWindow"));

        Assert.True(ctl.window.activeSelf);
        Assert.Equal("완료된 미션", items[0].uiLabel.text);
        Assert.Same(ctl.isDoneSprite, items[0].uI2DSprite.sprite2D);
        Assert.Equal(rig.goals.goalContentDatas[1].purpose, items[1].uiLabel.text);
        Assert.Same(ctl.isProcessSprite, items[1].uI2DSprite.sprite2D);
        Assert.Equal("?", items[2].uiLabel.text);
    }

    [Fact]
    public void OnlyAMetConditionClearsAndOnlyOneMissionADay()
    {
        rig.server.serverTime = "1218";
        EndLife("Artist");                    // mission 0 asks for a police officer
        Assert.Null(rig.goals.dailyMissionClearTime[0]);
        Assert.False(rewind.dailyCtl.gameObject.activeSelf);

        EndLife("Police");
        Assert.Equal("1218", rig.goals.dailyMissionClearTime[0]);
        Assert.True(rig.goals.dailyMissionisAble[1]);

        EndLife("Universe");                  // mission 1, but one was cleared today
        Assert.Null(rig.goals.dailyMissionClearTime[1]);

        rig.server.serverTime = "1219";       // the server's next day
        EndLife("Universe");
        Assert.Equal("1219", rig.goals.dailyMissionClearTime[1]);
        Assert.Equal("1218", rig.goals.dailyMissionClearTime[0]);
    }
}
