/*
 * Each test sets the player's job and the server's day string, then ends the life with
 * Rewind.Rewind() and checks Goals' clear-time and availability arrays; the first test also
 * relaunches and opens the lobby window. The second test depends on its order of calls: an unmet
 * condition, a clear, a refused second clear on the same day, then a clear once serverTime
 * changes.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// The end of a life (RewindManager.Rewind) clears the day's mission, saves it, and the mission window shows it.
public class DailyMissionTests : RunWorld
{
    /// <summary>
    /// Only the job is set here, so a caller must set Server.serverTime first; the tests then
    /// expect that same string as the stored clear time.
    /// </summary>
    void EndLife(string job)
    {
        Life.playerJobName = job;
        Rewind.Rewind();
    }

    [Fact]
    public void EndOfALifeClearsTheMissionAndTheWindowShowsItAfterAReload()
    {
        StartRun();
        Server.serverTime = "1218";
        EndLife("Police");
        // The clear notice shows as soon as the rewind call returns, and three seconds of frames
        // are enough for it to be hidden again.
        Assert.True(Rewind.dailyCtl.gameObject.activeSelf);
        EngineHost.RunSeconds(3f);
        Assert.False(Rewind.dailyCtl.gameObject.activeSelf);

        // After a fresh start the window can only know of the clear through the saved data.
        Relaunch();
        Ready();
        EnterLobby();
        Click("Lobby/LobyUI/DailyButton");
        DailyItem[] items = Daily.itemsParent.GetComponentsInChildren<DailyItem>();
        Assert.True(Daily.window.activeSelf);
        Assert.Equal("완료된 미션", items[0].uiLabel.text);
        Assert.Same(Daily.isDoneSprite, items[0].uI2DSprite.sprite2D);
        // Clearing mission 0 made mission 1 available, so slot 1 shows its purpose with the
        // in-progress sprite, while slot 2, not yet available, shows "?".
        Assert.Equal(Goals.goalContentDatas[1].purpose, items[1].uiLabel.text);
        Assert.Same(Daily.isProcessSprite, items[1].uI2DSprite.sprite2D);
        Assert.Equal("?", items[2].uiLabel.text);
    }

    [Fact]
    public void OnlyAMetConditionClearsAndOnlyOneMissionADay()
    {
        StartRun();
        Server.serverTime = "1218";
        EndLife("Artist");                    // mission 0 asks for a police officer
        Assert.Equal("", Goals.dailyMissionClearTime[0]);
        Assert.False(Rewind.dailyCtl.gameObject.activeSelf);

        EndLife("Police");
        Assert.Equal("1218", Goals.dailyMissionClearTime[0]);
        Assert.True(Goals.dailyMissionisAble[1]);

        EndLife("Universe");                  // mission 1, but one was cleared today
        Assert.Equal("", Goals.dailyMissionClearTime[1]);

        Server.serverTime = "1219";           // the server's next day
        EndLife("Universe");
        Assert.Equal("1219", Goals.dailyMissionClearTime[1]);
        Assert.Equal("1218", Goals.dailyMissionClearTime[0]);
    }
}
