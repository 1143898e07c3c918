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

    // S4: the first tap on the title asks the server for the time: hot-time gems in a window, then the
    // player's mail with its item, once.
    [Fact]
    public void FirstTapFetchesServerTimeMailAndHotTimeGems()
    {
        EngineHost.Settings["Server.Now"] = "2026-12-18 07:30";
        ServerFile("mail.json", "[{\"mailId\":\"m1\",\"uid\":\"" + Player + "\",\"message\":\"Gift\",\"item\":{\"type\":\"jewelry\",\"value\":25},\"received\":false}]");
        Boot();
        TapTitle();
        Assert.Equal(35, Main.Jewelry);
        Assert.StartsWith("Gift\n25", Notice.text);
        Assert.Equal("35", Gems.text);
        Assert.True((bool)JsonNode.Parse(File.ReadAllText(Path.Combine(ServerFolder, "mail.json")))[0]["received"]);
        var save = Saved();
        Assert.Equal(35, (int)save["jewelry"]);
        Assert.Equal(new[] { 18, 7 }, save["hotTime"].AsArray().Take(2).Select(n => (int)n));
        NoErrors();
    }

    // S4: hot-time gems come once a day in each window (6-8, 13-15, 19-21 o'clock), never outside them.
    [Theory]
    [InlineData(18, 6, "2026-12-18 08:10", 0)]
    [InlineData(17, 7, "2026-12-18 07:10", 10)]
    [InlineData(18, 7, "2026-12-18 13:30", 10)]
    [InlineData(0, 0, "2026-12-18 10:00", 0)]
    public void HotTimeGemsComeOncePerWindow(int paidDay, int paidHour, string now, int gems)
    {
        EngineHost.Settings["Server.Now"] = now;
        Boot();
        Main.hotTime[0] = paidDay;
        Main.hotTime[1] = paidHour;
        TapTitle();
        Assert.Equal(gems, Main.Jewelry);
    }

    // S5: a server coupon gives its item once; entered again it is refused as used.
    [Fact]
    public void ServerCouponGivesItsItemOnce()
    {
        ServerFile("coupons.json", "{\"GEMS50\":{\"item\":{\"type\":\"jewelry\",\"value\":50},\"usedBy\":[]}}");
        Boot();
        English();
        GameObject input = Go("CouponInput", Menu), back = Go("CouponBg", Menu);
        GameObject enter = Button(Buttons, "Cupon_Input", input, input, back);
        input.AddComponent<UIInput>().value = "GEMS50";
        Click(enter);
        Assert.Equal(50, Main.Jewelry);
        Assert.Contains("50", Notice.text);
        Assert.False(input.activeSelf);
        Assert.Equal(50, (int)Saved()["jewelry"]);
        Assert.Equal(50, (int)Backup(Player)["jewelry"]);

        input.SetActive(true);
        Click(enter);
        Assert.Equal("A coupon has already been used.", Notice.text);
        Assert.Equal(50, Main.Jewelry);
        NoErrors();
    }

    // S5: the game's own codes are kept locally; an unknown code is refused; server codes need a sign-in.
    [Theory]
    [InlineData("COUPON_CODE_3", true, "Coupon has been entered.")]
    [InlineData("UNKNOWN", true, "A coupon has already been used.")]
    [InlineData("GEMS50", false, "Login is required.")]
    public void CouponCodesFollowTheirKind(string code, bool signIn, string popup)
    {
        ServerFile("coupons.json", "{\"GEMS50\":{\"item\":{\"type\":\"jewelry\",\"value\":50},\"usedBy\":[]}}");
        Boot(signIn);
        English();
        GameObject input = Go("CouponInput", Menu);
        input.AddComponent<UIInput>().value = code;
        Click(Button(Buttons, "Cupon_Input", input, input, Go("CouponBg", Menu)));
        Assert.Equal(popup, Notice.text);
        Assert.Equal(0, Main.Jewelry);
        Assert.Equal(code == "COUPON_CODE_3", (bool)Saved()["localCoupon"][2]);
    }

    // S6: the free-reward panel's yes plays a rewarded video; its end pays the first tier's gems.
    [Fact]
    public void FreeRewardVideoPaysGemsWhenItEnds()
    {
        Boot();
        TapTitle();
        Click(Button(Buttons, "FreeReward_Button"));
        GameObject panel = Menu.transform.GetChild(2).gameObject;
        Assert.True(panel.activeSelf);
        Click(Button(Buttons, "FreeReward_Button_Yes"));
        Assert.Equal(0, Main.Jewelry);
        EngineHost.Step(61);
        Assert.Equal(4, Main.Jewelry);
        Assert.Equal(1, Buttons.movie_count);
        Assert.False(panel.activeSelf);
        Assert.True(Main.movie_State);
        Assert.Equal(4, (int)Saved()["jewelry"]);
        NoErrors();
    }

    // S6: with no video to show the player is told so; a skip ticket pays at once without a video.
    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 4)]
    public void FreeRewardWithoutAVideo(bool ticket, int gems)
    {
        EngineHost.Settings["Ads.Fail"] = "true";
        Boot();
        TapTitle();
        Main.movie_skip_count = ticket ? 1 : 0;
        Click(Button(Buttons, "FreeReward_Button"));
        Click(Button(Buttons, "FreeReward_Button_Yes"), 62);
        Assert.Equal(gems, Main.Jewelry);
        Assert.Equal(!ticket, AlertAdmob.activeSelf);
        Assert.Equal(0, Main.movie_skip_count);
    }

    // S6 and S12: at the end of a run the curtain offers the run's gems for a video; yes pays them after the
    // video, no or the back key does not; either way Main is loaded again.
    [Theory]
    [InlineData("YesPlusAd", 3)]
    [InlineData("CancelPlusAd", 0)]
    [InlineData("back", 0)]
    public void EndOfRunGemOffer(string answer, int gems)
    {
        Boot();
        TapTitle();
        AdMob.isGameDoing = true;   // set by GameStateManager.GameStart for the run
        Rewind.advertisementWindow.AddComponent<PlusAdvertiseCtl>();
        Rewind.SetCloseCurtain();
        EngineHost.RunSeconds(1f);
        Assert.True(Rewind.advertisementWindow.activeSelf);
        Assert.Equal("3", Rewind.tmpJewrlyText.text);
        if (answer == "back") EngineHost.PressKey(KeyCode.Escape);
        else EngineHost.Click(Button(Rewind, answer));
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "Main", 300));
        Assert.Equal(gems, (int)Saved()["jewelry"]);
    }

    // S7: every third exit from the shop shows an interstitial (none once ads are removed); the counter
    // lives in PlayerPrefs.
    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 0)]
    public void EveryThirdShopExitShowsAnInterstitial(bool noAds, int shown)
    {
        Boot();
        TapTitle();
        Buttons.noInterstitialAd = noAds;
        GameObject shop = Go("Shop", Menu), bar = Go("Bar", Menu);
        bar.AddComponent<UIScrollBar>();
        GameObject exit = Button(Buttons, "Shop_UiExit", bar, shop);
        for (int i = 0; i < 3; i++)
        {
            shop.SetActive(true);
            Click(exit);
            Assert.False(shop.activeSelf);
        }
        Assert.Equal(shown, EngineHost.Log.Count(l => l.StartsWith("AdMob: showing interstitial")));
        Assert.Equal(0, PlayerPrefs.GetInt("AdTime"));
        EngineHost.Step(70);
        Click(exit);
        Assert.Equal(1, PlayerPrefs.GetInt("AdTime"));
        NoErrors();
    }

    // S7: restart from the pause menu backs up, shows an interstitial and reloads Main when it closes;
    // with ads removed it reloads at once.
    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 0)]
    public void RestartShowsAnInterstitialThenReloadsMain(bool noAds, int shown)
    {
        Boot();
        TapTitle();
        Buttons.noInterstitialAd = noAds;
        Main.Jewelry = 9;
        Click(Button(Options, "Option_Button", Pause));
        Assert.True(Pause.activeSelf);
        Click(Button(Options, "Restart_Button"), 1);
        Assert.True(RestartPopup.activeSelf);
        Assert.Equal(9, (int)Backup(Player)["jewelry"]);
        Assert.Equal(shown, EngineHost.Log.Count(l => l.StartsWith("AdMob: showing interstitial")));
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "Main", 100));
    }
}
