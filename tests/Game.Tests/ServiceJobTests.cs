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

    GameObject JewelryShop()
    {
        GameObject shop = Go("JewelryShop", Menu);
        GameObject grid = Go("Grid", Go("List", shop));
        for (int i = 1; i < 6; i++) Go("Part" + i, shop);
        GameObject confirm = Go("Confirm", shop, false);
        Kids(Go("Box", confirm), 4)[2].AddComponent<UILabel>();
        Go("J_60_Money", grid);
        return shop;
    }

    // S8: a gem pack bought in the shop, paid for at the store: the gems, no more interstitials, saved and
    // backed up.
    [Fact]
    public void GemPackPaidAtTheStoreGivesItsGems()
    {
        UnityEngine.Purchasing.UnityPurchasing.PaymentHandler = id => true;
        Boot();
        TapTitle();
        GameObject shop = JewelryShop(), confirm = shop.transform.GetChild(6).gameObject;
        Click(Button(Buttons, "Jewelry_Price_Button", GameObject.Find("J_60_Money")));
        Assert.True(confirm.activeSelf);
        Click(Button(Buttons, "Jewelry_In_Button_Yes", confirm, Gems.gameObject));
        Assert.False(confirm.activeSelf);
        Assert.Equal(60, Main.Jewelry);
        Assert.Equal("60", Gems.text);
        Assert.True(Buttons.noInterstitialAd);
        Assert.Equal(60, (int)Saved()["jewelry"]);
        Assert.Equal(60, (int)Backup(Player)["jewelry"]);
        NoErrors();
    }

    // S8: the store refuses an unpaid purchase (the default) and nothing is granted; a paid police pack from
    // the lobby banner grants its gems, job and skip tickets.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LobbyBannerPackFollowsThePayment(bool paid)
    {
        if (paid) UnityEngine.Purchasing.UnityPurchasing.PaymentHandler = id => id == "package_police";
        Boot();
        Main.isFireWork = true;   // the fireman pack is owned, so the banner offers the police pack
        TapTitle();
        Click(Button(LobbyAd, "OpenPurchaseAlert"));
        Assert.StartsWith("루비 150개, 경찰관", LobbyAd.uILabel.text);
        Click(Button(LobbyAd, "PurchasePackage"));
        Assert.False(LobbyAd.purchaseAlert.activeSelf);
        Assert.False(Server.purchaseProcessPopup.gameObject.activeSelf);
        Assert.Equal(paid ? 150 : 0, Main.Jewelry);
        Assert.Equal(paid ? 1 : 0, Main.police_buy);
        Assert.Equal(paid ? 20 : 0, Main.movie_skip_count);
        Assert.Equal(paid, Main.buy_State_2[24]);
        Assert.Equal(paid, Buttons.noInterstitialAd);
    }

    // S9: in an EU region the consent window opens three seconds after the title tap; accepting closes it
    // and saves the agreement.
    [Fact]
    public void ConsentWindowInTheEuSavesTheAgreement()
    {
        EngineHost.Settings["Locale.Region"] = "DE";
        Boot();
        TapTitle();
        Assert.False(Gdpr.window.activeSelf);
        EngineHost.RunSeconds(3f);
        Assert.True(Gdpr.window.activeSelf);
        Click(Button(Gdpr, "CheckAccept"));
        Assert.True(Gdpr.checkButtonObj.activeSelf);
        EngineHost.RunSeconds(1f);
        Assert.False(Gdpr.window.activeSelf);
        Assert.True((bool)Saved()["isGPGRAgree"]);
        NoErrors();
    }

    // S9: no window outside the listed regions, nor once the player has agreed.
    [Theory]
    [InlineData("US", false)]
    [InlineData("FR", true)]
    public void ConsentWindowNotShown(string region, bool agreed)
    {
        EngineHost.Settings["Locale.Region"] = region;
        Boot();
        Buttons.isGPGRAgree = agreed;
        TapTitle();
        EngineHost.RunSeconds(7f);
        Assert.False(Gdpr.window.activeSelf);
    }

    // S10: signing in from the options moves the player to the Play Games account, and the next press
    // syncs the achievements earned in the game to it.
    [Fact]
    public void SignInFromOptionsThenSyncAchievements()
    {
        Boot(signIn: false);
        English();
        Pause.SetActive(true);
        Click(Button(Options, "ShowRewardUI"));
        Assert.True(Social.localUser.authenticated);
        Assert.Equal("USER ID : " + Player, Server.userId.text);
        Assert.NotNull(Backup(Player));

        Main.list_state[0] = true;
        Social.ReportProgress(GPGSIds.achievement_1, 0, null);   // known to Play Games, not yet earned there
        Click(Button(Options, "ShowRewardUI"));
        UnityEngine.SocialPlatforms.IAchievement[] list = null;
        Social.LoadAchievements(a => list = a);
        Assert.True(list.Single(a => a.id == GPGSIds.achievement_1).completed);
        NoErrors();
    }

    // S10: a refused sign-in keeps the device id; signed in, the cloud load finds no saved game; signed out,
    // it is refused.
    [Fact]
    public void PlayGamesRefusedSignInCloudAndSignOut()
    {
        Boot(signIn: false);
        English();
        EngineHost.Settings["PlayGames.SignIn"] = "fail";
        Click(Button(Options, "ShowRewardUI"));
        Assert.False(Social.localUser.authenticated);
        Assert.Equal("Login is required.", Notice.text);
        Assert.Equal("USER ID : " + Device, Server.userId.text);

        EngineHost.Settings.Remove("PlayGames.SignIn");
        Click(Button(Options, "ShowRewardUI"));
        Click(Button(Server, "CallDataFromGoogleDrive"));
        Assert.Equal("No data.", Notice.text);

        Click(Button(Options, "GameLogout"));
        Assert.False(Social.localUser.authenticated);
        Click(Button(Server, "CallDataFromGoogleDrive"));
        Assert.Equal("Google login failed.", Notice.text);
    }

    // S11: the start registers the player with LiveOps and its notice pops up; background and foreground
    // end and resume the session. Offline, nothing is sent.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LiveOpsNoticeAtStart(bool online)
    {
        if (!online) EngineHost.Settings["InternetReachability"] = "NotReachable";
        Boot(signIn: online);
        Assert.Equal(online, EngineHost.Log.Contains("IGAWorks: setUserId " + Player));
        Assert.Equal(online, EngineHost.Log.Contains("IGAWorks: LiveOps.showPopUp notice"));
        EngineHost.ApplicationPause(true);
        EngineHost.ApplicationPause(false);
        Assert.Equal(new[] { "IGAWorks: endSession", "IGAWorks: startSession", "IGAWorks: LiveOps.resume" },
            EngineHost.Log.Where(l => l.StartsWith("IGAWorks:")).TakeLast(3));
    }

    // S12: the back key closes the popup on top, but not a panel whose sub-panel is open.
    [Fact]
    public void BackKeyClosesThePopup()
    {
        Boot();
        SetUpBack popup = Go("Popup", Menu).AddComponent<SetUpBack>();
        SetUpBack panel = Go("Panel", Menu).AddComponent<SetUpBack>();
        panel.id = 1;
        panel.a = Go("SubPanel", Menu);
        panel.b = Go("Other", Menu, false);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(2);
        Assert.False(popup.gameObject.activeSelf);
        Assert.True(panel.gameObject.activeSelf);
        NoErrors();
    }

    // S12: in the lobby the back key closes the coupon input (clearing it) and otherwise asks to quit.
    [Fact]
    public void BackKeyInTheLobby()
    {
        Boot();
        UserInputBackkey lobby = Go("Lobby", Menu).AddComponent<UserInputBackkey>();
        GameObject input = Go("CouponInput", Menu), back = Go("CouponBg", Menu);
        lobby.type = 6;
        lobby.homeExitObj = new[] { input };
        lobby.exitPanel = Options.exitPanel;
        input.AddComponent<UIInput>().value = "ABC";
        UserInputBackkey coupon = input.AddComponent<UserInputBackkey>();
        coupon.type = 4;
        coupon.couponObj = new[] { input, back };
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(2);
        Assert.False(input.activeSelf);
        Assert.False(back.activeSelf);
        Assert.Equal("", input.GetComponent<UIInput>().value);
        Assert.False(Options.exitPanel.activeSelf);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(2);
        Assert.True(Options.exitPanel.activeSelf);
        NoErrors();
    }
}
