// The start-up and service jobs S2 (its branches) to S12, each run from the handler, message or
// callback that the scene or the host calls, on the stand-in engine and the stand-in server.
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ServiceJobTests : LobbyWorld
{
    // S2: with no save on the device, a new one is made and backed up when the server has none; later the
    // server's copy is restored, whether the current JSON or the earlier version's key/value text.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FirstStartRestoresTheServerCopyOrMakesOne(bool oldCopy)
    {
        Boot();
        Assert.Equal(4, (int)Saved()["isUserType"]);
        Assert.Equal(0, (int)Backup(Player)["jewelry"]);

        Main.Jewelry = 77;
        GameStateManager.Instance.clearCount = 2;
        if (oldCopy)
        {
            Google._IDtoken = Player;
            Server.SaveData(1);   // the earlier version's backup
        }
        else Server.UserDataBackup();
        EngineHost.Step(2);
        File.Delete(SavePath);
        Relaunch();
        Boot(frames: 6);
        Assert.Equal(77, Main.Jewelry);
        Assert.Equal(2, GameStateManager.Instance.clearCount);
        Assert.Equal(77, (int)Saved()["jewelry"]);
        Assert.Equal(77, (int)Backup(Player)["jewelry"]);
        Assert.False(Server.ProcessPopupObj.activeSelf);
        NoErrors();
    }

    // S2: a device that holds only a save of an earlier version (the key/value text of userData.gd or the
    // JSON of newUser.gd) has it moved into the current save and backed up.
    [Theory]
    [InlineData("userData.gd", 1)]
    [InlineData("newUser.gd", 2)]
    public void FirstStartMigratesALegacySlot(string slot, int userType)
    {
        if (slot == "userData.gd")
        {
            Boot();
            Main.Jewelry = 57;
            GameStateManager.Instance.clearCount = 3;
            Main.localCoupon[1] = Main.buy_State_1[24] = Main.buy_State_2[24] = true;
            Server.BackUpUserDataOffLine();   // the earlier version's own save
            File.Delete(SavePath);
            Directory.Delete(ServerFolder, true);
            Relaunch();
        }
        else
        {
            int[] bought = new int[25];
            bought[24] = 1;
            WriteSlot(slot, JsonUtility.ToJson(new OldLifeData { jewelry = 57, gameClearCount = 3, coupon = new[] { 0, 1, 0, 0 }, buyStatePurchase = bought, buyStateOn = bought }));
        }
        Boot(signIn: false);

        var save = Saved();
        Assert.Equal(userType, (int)save["isUserType"]);
        Assert.Equal(57, (int)save["jewelry"]);
        Assert.Equal(3, (int)save["gameClearCount"]);
        Assert.True((bool)save["localCoupon"][1]);
        Assert.True((bool)save["buyState2"][24]);
        Assert.Equal(57, (int)Backup(Device)["jewelry"]);
        NoErrors();
    }

    // S3: the pause menu's save alert backs the state up to the server and says so.
    [Fact]
    public void SavingFromThePauseMenuBacksTheStateUp()
    {
        Boot();
        English();
        Main.Jewelry = 33;
        Pause.SetActive(true);
        Click(Button(Options, "SaveServerData"));
        Assert.True(Google.alertSave.activeSelf);
        Click(Button(Server, "UserDataBackup"));   // the alert's yes
        Assert.Equal("Data Saved Success", Notice.text);
        Assert.Equal(33, (int)Backup(Player)["jewelry"]);
        Assert.False(Server.ProcessPopupObj.activeSelf);
        NoErrors();
    }

    // S3 and S2 from the pause menu: no network stops a backup; the load alert restores the server copy,
    // and when the server has none it says so and backs the device's state up instead.
    [Fact]
    public void PauseMenuBackupAndLoadFollowTheServer()
    {
        Boot();
        English();
        Pause.SetActive(true);
        Main.Jewelry = 12;
        EngineHost.Settings["InternetReachability"] = "NotReachable";
        Click(Button(Server, "UserDataBackup"));
        Assert.Equal("Please check your internet connection.", Notice.text);
        Assert.Equal(0, (int)Backup(Player)["jewelry"]);

        EngineHost.Settings["InternetReachability"] = "ReachableViaLocalAreaNetwork";
        Click(Button(Server, "UserDataRestore"));   // the load alert's yes
        Assert.Equal("Data loading completed", Notice.text);
        Assert.Equal(0, Main.Jewelry);

        File.Delete(Path.Combine(ServerFolder, "users", Player + ".json"));
        Main.Jewelry = 12;
        Click(Button(Server, "UserDataRestore"), 1);
        Assert.Equal("No data on server", Notice.text);
        EngineHost.Step();
        Assert.Equal("Data Saved Success", Notice.text);
        Assert.Equal(12, (int)Backup(Player)["jewelry"]);
        NoErrors();
    }
}
