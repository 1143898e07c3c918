/*
 * Boots the game through Host.Boot and reads the host's printed lines to check the scene order,
 * sign-in outcome, user id and the managers that exist once Main is ready. The save test boots
 * twice on the same DataFolder: the first boot must write the save file and the second must load
 * values changed in between, online or offline.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

// The start from scene 0 to a ready Main, as player/ runs it, and the save it creates or loads (with its coupons).
public class StartTests : World
{
    /// <summary>
    /// Gathers every line the host prints, so tests can find scene and save messages after Boot
    /// returns.
    /// </summary>
    readonly List<string> printed = new List<string>();

    public StartTests() { Host.Out = printed.Add; }

    [Theory]
    [InlineData(true, "local-player")]
    [InlineData(false, "device-local-0001")]
    public void BootSignsInLoadsTheScenesInOrderAndStartsMain(bool signIn, string user)
    {
        // A failed sign-in leads to the device id "device-local-0001" instead of the player id.
        if (!signIn) EngineHost.Settings["PlayGames.SignIn"] = "fail";

        Assert.True(Host.Boot());

        // Substring(21) drops the 21-character prefix "[host] scene loaded: ", leaving only scene
        // names.
        Assert.Equal(new[] { "Intro", "MiddleMainScene", "Main" }, printed.FindAll(l => l.StartsWith("[host] scene loaded: ")).ConvertAll(l => l.Substring(21)));
        Assert.Equal(signIn, ServerDataWithLogin.instance.evneniaNewisLogin);
        Assert.Equal(user, GoogleManager.instance.userId.text);
        Assert.Equal(user, ServerManager.instance.deviceID);
        Assert.NotNull(GameStateManager.Instance);
        Assert.NotNull(RewindManager.Ins);
        Assert.True(GoogleManager.instance.gameObject.activeSelf);
        Assert.True(MainMenuManager.Instance.isGameReady);
        Assert.False(ServerManager.instance.ProcessPopupObj.activeSelf);
    }

    [Theory]
    [InlineData(true, true)]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void FirstStartCreatesTheSaveAndTheNextStartLoadsIt(bool signIn, bool onlineAgain)
    {
        // Three cases are run: signed in and online, no sign-in and online, and signed in with the
        // second start offline.
        if (!signIn) EngineHost.Settings["PlayGames.SignIn"] = "fail";
        Assert.True(Host.Boot());
        Assert.True(File.Exists(Path.Combine(DataFolder, "veldeza_infor.gd")));
        Assert.Contains(printed, l => l.StartsWith("[host] save created: "));
        // The file holds a BinaryFormatter-serialized JSON string; its userId is "noId" when
        // sign-in failed.
        using (FileStream f = File.OpenRead(Path.Combine(DataFolder, "veldeza_infor.gd")))   // the first save is the signed-in user's
            Assert.Equal(signIn ? "local-player" : "noId", JsonUtility.FromJson<VELDEZADataClass>((string)new BinaryFormatter().Deserialize(f)).userId);
        // Non-default values are written and saved so the second boot can prove they were loaded
        // and not recreated.
        MainMenuManager.Instance.Jewelry = 120;
        MainMenuManager.Instance.localCoupon[2] = true;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();

        // Resetting with the same DataFolder keeps the save file for the second boot; the settings
        // below are applied again for it.
        EngineHost.Reset(DataFolder);
        if (!signIn) EngineHost.Settings["PlayGames.SignIn"] = "fail";
        if (!onlineAgain) EngineHost.Settings["InternetReachability"] = "NotReachable";
        Assert.True(Host.Boot());

        Assert.Contains(printed, l => l.StartsWith("[host] save loaded: "));
        Assert.Equal(120, MainMenuManager.Instance.Jewelry);
        Assert.True(SoundManager.GetCoupon(2));   // coupons are read back where they were written
    }
}
