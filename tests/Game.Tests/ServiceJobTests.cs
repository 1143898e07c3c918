// The start-up and service jobs (the data init with its branches, and the rest), each run from the handler, message or
// callback that the scene or the host calls, on the stand-in engine and the stand-in server.
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Kit;

public class ServiceJobTests : LobbyWorld
{
    public ServiceJobTests() => Korean();

    // A first start takes the system's language.
    static void Korean() => EngineHost.Settings["SystemLanguage"] = "Korean";

    /// <summary>The player has chosen English: saved locally and on the server.</summary>
    void English()
    {
        Buttons.veldeza_language = 1;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        Server.UserDataBackup();
        EngineHost.Step();
    }

    /// <summary>The shop's coupon input (its first item) opened and code typed in; the popup's enter button.</summary>
    GameObject CouponInput(string code)
    {
        if (!Shop.activeSelf) OpenShop();
        Press(Item(0));
        Ui("Lobby/Shop/CouponInput").GetComponent<UIInput>().value = code;
        return Ui("Lobby/Shop/CouponPopup/Enter");
    }

    // With no save on the device, a new one is made and backed up when the server has none; later the
    // server's copy is restored, whether the current JSON or the earlier version's key/value text.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FirstStartRestoresTheServerCopyOrMakesOne(bool oldCopy)
    {
        Ready();
        Assert.Equal(4, Saved().isUserType);
        Assert.Equal(0, (int)Backup(PlayerId)["jewelry"]);

        Menu.Jewelry = 77;
        GameStateManager.Instance.clearCount = 2;
        if (oldCopy)
        {
            Google._IDtoken = PlayerId;
            Server.SaveData(1);   // the earlier version's backup
        }
        else Server.UserDataBackup();
        EngineHost.Step(2);
        File.Delete(SavePath);
        Relaunch();
        Korean();
        Ready();
        Assert.Equal(77, Menu.Jewelry);
        Assert.Equal(2, GameStateManager.Instance.clearCount);
        Assert.Equal(77, Saved().jewelry);
        Assert.Equal(77, (int)Backup(PlayerId)["jewelry"]);
        Assert.False(Server.ProcessPopupObj.activeSelf);
        NoErrors();
    }

    // A device that holds only a save of an earlier version (the key/value text of userData.gd or the
    // JSON of newUser.gd) has it moved into the current save and backed up.
    [Theory]
    [InlineData("userData.gd", 1)]
    [InlineData("newUser.gd", 2)]
    public void FirstStartMigratesALegacySlot(string slot, int userType)
    {
        if (slot == "userData.gd")
        {
            Ready();
            Menu.Jewelry = 57;
            GameStateManager.Instance.clearCount = 3;
            Menu.localCoupon[1] = Menu.buy_State_1[24] = Menu.buy_State_2[24] = true;
            Server.BackUpUserDataOffLine();   // the earlier version's own save
            File.Delete(SavePath);
            Directory.Delete(ServerFolder, true);
            Relaunch();
        Korean();
        }
        else
        {
            int[] bought = new int[25];
            bought[24] = 1;
            WriteSlot(slot, JsonUtility.ToJson(new OldLifeData { jewelry = 57, gameClearCount = 3, coupon = new[] { 0, 1, 0, 0 }, buyStatePurchase = bought, buyStateOn = bought }));
        }
        Ready(signIn: false);

        var save = Saved();
        Assert.Equal(userType, save.isUserType);
        Assert.Equal(57, save.jewelry);
        Assert.Equal(3, save.gameClearCount);
        Assert.True(save.localCoupon[1]);
        Assert.True(save.buyState2[24]);
        Assert.Equal(57, (int)Backup(DeviceId)["jewelry"]);
        NoErrors();
    }

    // The pause menu's save alert backs the state up to the server and says so.
    [Fact]
    public void SavingFromThePauseMenuBacksTheStateUp()
    {
        Ready();
        English();
        EnterLobby();
        Menu.Jewelry = 33;
        Click("PauseButton");
        Click("Services/Pause/Save", 2);
        Assert.True(Google.alertSave.activeSelf);
        Click("Services/GoogleManager/AlertSave/Yes", 2);
        Assert.False(Google.alertSave.activeSelf);
        Assert.Equal("Data Saved Success", Notice.text);
        Assert.Equal(33, (int)Backup(PlayerId)["jewelry"]);
        Assert.False(Server.ProcessPopupObj.activeSelf);
        NoErrors();
    }

    // From the pause menu: no network stops a backup; the load alert restores the server copy,
    // and when the server has none it says so and backs the device's state up instead.
    [Fact]
    public void PauseMenuBackupAndLoadFollowTheServer()
    {
        Ready();
        English();
        EnterLobby();
        Click("PauseButton");
        Menu.Jewelry = 12;
        EngineHost.Settings["InternetReachability"] = "NotReachable";
        Click("Services/Pause/Save");
        Click("Services/GoogleManager/AlertSave/Yes", 2);
        Assert.Equal("Please check your internet connection.", Notice.text);
        Assert.Equal(0, (int)Backup(PlayerId)["jewelry"]);

        EngineHost.Settings["InternetReachability"] = "ReachableViaLocalAreaNetwork";
        Click("Services/Pause/Load");
        Click("Services/GoogleManager/AlertLoad/Yes", 2);
        Assert.Equal("Data loading completed", Notice.text);
        Assert.Equal(0, Menu.Jewelry);

        File.Delete(Path.Combine(ServerFolder, "users", PlayerId + ".json"));
        Menu.Jewelry = 12;
        Click("Services/Pause/Load");
        Click("Services/GoogleManager/AlertLoad/Yes");
        Assert.Equal("No data on server", Notice.text);
        EngineHost.Step();
        Assert.Equal("Data Saved Success", Notice.text);
        Assert.Equal(12, (int)Backup(PlayerId)["jewelry"]);
        NoErrors();
    }

    // The first tap on the title asks the server for the time: hot-time gems in a window, then the
    // player's mail with its item, once.
    [Fact]
    public void FirstTapFetchesServerTimeMailAndHotTimeGems()
    {
        EngineHost.Settings["Server.Now"] = "2026-12-18 07:30";
        ServerFile("mail.json", "[{\"mailId\":\"m1\",\"uid\":\"" + PlayerId + "\",\"message\":\"Gift\",\"item\":{\"type\":\"jewelry\",\"value\":25},\"received\":false}]");
        Ready();
        EnterLobby();
        Assert.Equal(35, Menu.Jewelry);
        Assert.StartsWith("Gift\n25", Notice.text);
        Assert.Equal("35", Gems.text);
        Assert.True((bool)JsonNode.Parse(File.ReadAllText(Path.Combine(ServerFolder, "mail.json")))[0]["received"]);
        var save = Saved();
        Assert.Equal(35, save.jewelry);
        Assert.Equal(new[] { 18, 7 }, save.hotTime.Take(2));
        NoErrors();
    }

    // Hot-time gems come once a day in each window (6-8, 13-15, 19-21 o'clock), never outside them.
    [Theory]
    [InlineData(18, 6, "2026-12-18 08:10", 0)]
    [InlineData(17, 7, "2026-12-18 07:10", 10)]
    [InlineData(18, 7, "2026-12-18 13:30", 10)]
    [InlineData(0, 0, "2026-12-18 10:00", 0)]
    public void HotTimeGemsComeOncePerWindow(int paidDay, int paidHour, string now, int gems)
    {
        EngineHost.Settings["Server.Now"] = now;
        Ready();
        Menu.hotTime[0] = paidDay;
        Menu.hotTime[1] = paidHour;
        EnterLobby();
        Assert.Equal(gems, Menu.Jewelry);
    }

    // A server coupon gives its item once; entered again it is refused as used.
    [Fact]
    public void ServerCouponGivesItsItemOnce()
    {
        ServerFile("coupons.json", "{\"GEMS50\":{\"item\":{\"type\":\"jewelry\",\"value\":50},\"usedBy\":[]}}");
        Ready();
        English();
        EnterLobby();
        GameObject input = Ui("Lobby/Shop/CouponInput");
        Press(CouponInput("GEMS50"), 2);
        Assert.Equal(50, Menu.Jewelry);
        Assert.Contains("50", Notice.text);
        Assert.False(input.activeSelf);
        Assert.Equal(50, Saved().jewelry);
        Assert.Equal(50, (int)Backup(PlayerId)["jewelry"]);

        Press(CouponInput("GEMS50"), 2);
        Assert.Equal("A coupon has already been used.", Notice.text);
        Assert.Equal(50, Menu.Jewelry);
        NoErrors();
    }

    // The game's own codes are kept locally; an unknown or empty code is refused; server codes need a sign-in.
    [Theory]
    [InlineData("COUPON_CODE_3", true, "Coupon has been entered.")]
    [InlineData("UNKNOWN", true, "A coupon has already been used.")]
    [InlineData("", true, "A coupon has already been used.")]
    [InlineData("GEMS50", false, "Login is required.")]
    public void CouponCodesFollowTheirKind(string code, bool signIn, string popup)
    {
        ServerFile("coupons.json", "{\"GEMS50\":{\"item\":{\"type\":\"jewelry\",\"value\":50},\"usedBy\":[]}}");
        Ready(signIn);
        English();
        EnterLobby();
        Press(CouponInput(code), 2);
        Assert.Equal(popup, Notice.text);
        Assert.Equal(0, Menu.Jewelry);
        Assert.Equal(code == "COUPON_CODE_3", Saved().localCoupon[2]);
    }

    // The free-reward panel's yes plays a rewarded video; its end pays the first tier's gems.
    [Fact]
    public void FreeRewardVideoPaysGemsWhenItEnds()
    {
        Ready();
        EnterLobby();
        Click("Lobby/LobyUI/FreeRewardButton", 2);
        GameObject panel = Lobby.transform.GetChild(2).gameObject;
        Assert.True(panel.activeSelf);
        Click("Lobby/FreeRewardPopup/Yes", 2);
        Assert.Equal(0, Menu.Jewelry);
        EngineHost.Step(61);
        Assert.Equal(4, Menu.Jewelry);
        Assert.Equal(1, Buttons.movie_count);
        Assert.False(panel.activeSelf);
        Assert.True(Menu.movie_State);
        Assert.Equal(4, Saved().jewelry);
        NoErrors();
    }

    // With no video to show the player is told so; a skip ticket pays at once without a video.
    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 4)]
    public void FreeRewardWithoutAVideo(bool ticket, int gems)
    {
        EngineHost.Settings["Ads.Fail"] = "true";
        Ready();
        EnterLobby();
        Menu.movie_skip_count = ticket ? 1 : 0;
        Click("Lobby/LobyUI/FreeRewardButton", 2);
        Click("Lobby/FreeRewardPopup/Yes", 62);
        Assert.Equal(gems, Menu.Jewelry);
        Assert.Equal(!ticket, Google.alertAdmob.activeSelf);
        Assert.Equal(0, Menu.movie_skip_count);
    }

    // At the end of a run the curtain offers the run's gems for a video; yes pays them after the
    // video, no or the back key does not; either way Main is loaded again.
    [Theory]
    [InlineData("YesPlusAd", 3)]
    [InlineData("CancelPlusAd", 0)]
    [InlineData("back", 0)]
    public void EndOfRunGemOffer(string answer, int gems)
    {
        Ready();
        EnterLobby();
        AdMob.isGameDoing = true;   // set by GameStateManager.GameStart for the run
        Rewind.SetCloseCurtain();
        EngineHost.RunSeconds(1f);
        Assert.True(Rewind.advertisementWindow.activeSelf);
        Assert.Equal("3", Rewind.tmpJewrlyText.text);
        if (answer == "back") EngineHost.PressKey(KeyCode.Escape);
        else EngineHost.Click(Rewind.advertisementWindow.transform.Find(answer == "YesPlusAd" ? "Yes" : "No").gameObject);
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "Main", 300));
        Assert.Equal(gems, Saved().jewelry);
    }

    // Every third exit from the shop shows an interstitial (none once ads are removed); the counter
    // lives in PlayerPrefs.
    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 0)]
    public void EveryThirdShopExitShowsAnInterstitial(bool noAds, int shown)
    {
        Ready();
        EnterLobby();
        Buttons.noInterstitialAd = noAds;
        GameObject exit = Ui("Lobby/Shop/Exit");
        for (int i = 0; i < 3; i++)
        {
            OpenShop();
            Press(exit, 2);
            Assert.False(Shop.activeSelf);
        }
        Assert.Equal(shown, EngineHost.Log.Count(l => l.StartsWith("AdMob: showing interstitial")));
        Assert.Equal(0, PlayerPrefs.GetInt("AdTime"));
        EngineHost.Step(70);
        OpenShop();
        Press(exit, 2);
        Assert.Equal(1, PlayerPrefs.GetInt("AdTime"));
        NoErrors();
    }

    // Restart from the pause menu backs up, shows an interstitial and reloads Main when it closes, past
    // the title; with ads removed it reloads at once.
    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 0)]
    public void RestartShowsAnInterstitialThenReloadsMain(bool noAds, int shown)
    {
        Ready();
        EnterLobby();
        Buttons.noInterstitialAd = noAds;
        Menu.Jewelry = 9;
        Click("PauseButton", 2);
        Assert.True(Server.pauseObject.activeSelf);
        Click("Services/Pause/Restart");
        Assert.True(Server.RestartPopupObject.activeSelf);
        Assert.Equal(9, (int)Backup(PlayerId)["jewelry"]);
        Assert.Equal(shown, EngineHost.Log.Count(l => l.StartsWith("AdMob: showing interstitial")));
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "Main", 100));
        Assert.True(SoundManager.Instance.loadState);
        Assert.True(Menu == null);
    }

    // The gem shop's packs are bought at the store: unpaid (the default) nothing is granted; paid, each pack
    // gives its gems (the fireman and police packs their job too, and no more interstitials), saved and backed up.
    [Fact]
    public void GemPacksAreGrantedOnlyWhenTheStoreAnswersPaid()
    {
        Ready();
        English();
        EnterLobby();
        OpenShop();
        Click("Lobby/Shop/Content/GemTab");
        Transform[] prices = Content.transform.GetChild(5).GetChild(0).Cast<Transform>().ToArray();
        GameObject confirm = Content.transform.GetChild(6).gameObject;
        void Buy(Transform price)
        {
            Press(price.gameObject);
            Assert.True(confirm.activeSelf);
            Press(confirm.transform.GetChild(0).GetChild(1).gameObject, 2);
            Assert.False(confirm.activeSelf);
        }

        foreach (Transform price in prices) Buy(price);
        Assert.Equal(0, Menu.Jewelry);
        Assert.Equal(0, Menu.police_buy);
        Assert.False(Menu.isFireWork || Menu.buy_State_2[24] || Menu.buy_State_2[21] || Buttons.noInterstitialAd);
        Assert.False(Server.purchaseProcessPopup.gameObject.activeSelf);

        UnityEngine.Purchasing.UnityPurchasing.PaymentHandler = id => true;
        int[] expected = { 10, 70, 220, 820, 970, 1120 };
        for (int i = 0; i < prices.Length; i++)
        {
            Buy(prices[i]);
            Assert.Equal(expected[i], Menu.Jewelry);
            Assert.Equal(expected[i].ToString(), Gems.text);
        }
        Assert.StartsWith("Purchase 150 Gems + Fireman", confirm.transform.GetChild(0).GetChild(2).GetComponent<UILabel>().text);
        Assert.Equal(1, Menu.police_buy);
        Assert.True(Menu.isFireWork && Menu.buy_State_2[24] && Menu.buy_State_2[21] && Buttons.noInterstitialAd);
        Assert.Equal(40, Menu.movie_skip_count);
        Assert.False(prices[4].GetComponent<UIButton>().enabled);
        Assert.True(prices[4].GetChild(3).gameObject.activeSelf);
        Assert.Equal(1120, Saved().jewelry);
        Assert.Equal(1120, (int)Backup(PlayerId)["jewelry"]);
        NoErrors();
    }

    // The store refuses an unpaid purchase (the default) and nothing is granted; a paid police pack from
    // the lobby banner grants its gems, job and skip tickets.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LobbyBannerPackFollowsThePayment(bool paid)
    {
        if (paid) UnityEngine.Purchasing.UnityPurchasing.PaymentHandler = id => id == "package_police";
        Ready();
        Menu.isFireWork = true;   // the fireman pack is owned, so the banner offers the police pack
        EnterLobby();
        Press(LobbyAd.targets.First(t => t.activeInHierarchy), 2);
        Assert.StartsWith("루비 150개, 경찰관", LobbyAd.uILabel.text);
        Click("Lobby/PurchaseAlert/Yes", 2);
        Assert.False(LobbyAd.purchaseAlert.activeSelf);
        Assert.False(Server.purchaseProcessPopup.gameObject.activeSelf);
        Assert.Equal(paid ? 150 : 0, Menu.Jewelry);
        Assert.Equal(paid ? 1 : 0, Menu.police_buy);
        Assert.Equal(paid ? 20 : 0, Menu.movie_skip_count);
        Assert.Equal(paid, Menu.buy_State_2[24]);
        Assert.Equal(paid, Buttons.noInterstitialAd);
    }

    // In an EU region the consent window opens three seconds after the title tap; accepting closes it
    // and saves the agreement.
    [Fact]
    public void ConsentWindowInTheEuSavesTheAgreement()
    {
        EngineHost.Settings["Locale.Region"] = "DE";
        Ready();
        EnterLobby();
        Assert.False(Gdpr.window.activeSelf);
        EngineHost.RunSeconds(3f);
        Assert.True(Gdpr.window.activeSelf);
        Click("Services/GDPRWindow/Window/Accept", 2);
        Click("Services/GDPRWindow/Window/Accept", 2);   // ticked and unticked within the second: no agreement
        EngineHost.RunSeconds(1f);
        Assert.True(Gdpr.window.activeSelf);
        Assert.False(Buttons.isGPGRAgree);
        Click("Services/GDPRWindow/Window/Accept", 2);
        Assert.True(Gdpr.checkButtonObj.activeSelf);
        EngineHost.RunSeconds(1f);
        Assert.False(Gdpr.window.activeSelf);
        Assert.True(Saved().isGPGRAgree);
        NoErrors();
    }

    // No window outside the listed regions, nor once the player has agreed.
    [Theory]
    [InlineData("US", false)]
    [InlineData("FR", true)]
    public void ConsentWindowNotShown(string region, bool agreed)
    {
        EngineHost.Settings["Locale.Region"] = region;
        Ready();
        Buttons.isGPGRAgree = agreed;
        EnterLobby();
        EngineHost.RunSeconds(7f);
        Assert.False(Gdpr.window.activeSelf);
    }

    // Signing in from the options moves the player to the Play Games account; the next press syncs the
    // achievements earned in the game to every achievement Play Games lists; the cloud save is listed and loaded back.
    [Fact]
    public void SignInFromOptionsSyncsAchievementsAndSavesToTheCloud()
    {
        Ready(signIn: false);
        English();
        EnterLobby();
        Click("PauseButton");
        Click("Services/Pause/SignIn", 2);
        Assert.True(Social.localUser.authenticated);
        Assert.Equal("USER ID : " + PlayerId, Server.userId.text);
        Assert.NotNull(Backup(PlayerId));

        Menu.list_state[0] = true;
        Click("Services/Pause/SignIn", 2);
        UnityEngine.SocialPlatforms.IAchievement[] list = null;
        Social.LoadAchievements(a => list = a);
        Assert.Equal(typeof(GPGSIds).GetFields().Length, list.Length);
        Assert.True(list.Single(a => a.id == GPGSIds.achievement_1).completed);
        Assert.False(list.Single(a => a.id == GPGSIds.achievement_6).completed);

        Menu.Jewelry = 42;
        Click("Services/Pause/CloudSave", 2);
        Click("Services/Pause/CloudList", 2);
        Assert.Contains("Data Count is :1", EngineHost.Log);
        Menu.Jewelry = 0;
        Click("Services/Pause/CloudLoad", 2);
        Assert.Equal(42, Menu.Jewelry);
        Assert.Equal(42, Saved().jewelry);
        NoErrors();
    }

    // A refused sign-in keeps the device id; signed in, the cloud load finds no saved game; signed out,
    // it is refused.
    [Fact]
    public void PlayGamesRefusedSignInCloudAndSignOut()
    {
        Ready(signIn: false);
        English();
        EnterLobby();
        Click("PauseButton");
        EngineHost.Settings["PlayGames.SignIn"] = "fail";
        Click("Services/Pause/SignIn", 2);
        Assert.False(Social.localUser.authenticated);
        Assert.Equal("Login is required.", Notice.text);
        Assert.Equal("USER ID : " + DeviceId, Server.userId.text);

        EngineHost.Settings.Remove("PlayGames.SignIn");
        Click("Services/Pause/SignIn", 2);
        Click("Services/Pause/CloudLoad", 2);
        Assert.Equal("No data.", Notice.text);

        Click("Services/Pause/SignOut", 2);
        Assert.False(Social.localUser.authenticated);
        Click("Services/Pause/CloudLoad", 2);
        Assert.Equal("Google login failed.", Notice.text);
    }

    // The start registers the player with LiveOps and its notice pops up; background and foreground
    // end and resume the session. Offline, nothing is sent.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LiveOpsNoticeAtStart(bool online)
    {
        if (!online) EngineHost.Settings["InternetReachability"] = "NotReachable";
        StartUp(signIn: online);
        EngineHost.Step(2);
        Assert.Equal(online, EngineHost.Log.Contains("IGAWorks: setUserId " + PlayerId));
        Assert.Equal(online, EngineHost.Log.Contains("IGAWorks: LiveOps.showPopUp notice"));
        EngineHost.ApplicationPause(true);
        EngineHost.ApplicationPause(false);
        Assert.Equal(new[] { "IGAWorks: endSession", "IGAWorks: startSession", "IGAWorks: LiveOps.resume" },
            EngineHost.Log.Where(l => l.StartsWith("IGAWorks:")).TakeLast(3));
    }

    // The back key in the lobby asks to quit, unless a popup is open (it closes that first); the exit question's no
    // closes it, its yes quits; in the shop it closes the coupon input (clearing it), then the shop (saved), before asking.
    [Fact]
    public void BackKeyInTheLobbyAndTheShop()
    {
        Ready();
        EnterLobby();
        void Back() { EngineHost.PressKey(KeyCode.Escape); EngineHost.Step(2); }
        Click("Lobby/ShareMenu");
        Back();
        Assert.False(SharePanel.activeSelf);
        Assert.False(Options.exitPanel.activeSelf);
        Back();
        Assert.True(Options.exitPanel.activeSelf);
        Click("PauseButton/ExitPanel/No");
        Assert.False(Options.exitPanel.activeSelf);

        GameObject input = Ui("Lobby/Shop/CouponInput");
        CouponInput("ABC");   // typed, not entered
        Back();
        Assert.False(input.activeSelf || Ui("Lobby/Shop/CouponPopup").activeSelf);
        Assert.Equal("", input.GetComponent<UIInput>().value);
        Assert.True(Shop.activeSelf);
        Menu.Jewelry = 7;
        Back();
        Assert.False(Shop.activeSelf);
        Assert.Equal(7, Saved().jewelry);
        Assert.False(Options.exitPanel.activeSelf);
        Back();
        Assert.True(Options.exitPanel.activeSelf);
        Back();
        Assert.True(Options.exitPanel.activeSelf);
        Click("PauseButton/ExitPanel/Yes");
        Assert.True(EngineHost.QuitRequested);
        NoErrors();
    }

    // The gallery closes on the back key only once its caption is closed.
    [Fact]
    public void BackKeyClosesTheGalleryCaptionFirst()
    {
        Ready();
        EnterLobby();
        Menu.ga_State[2] = true;
        Click("Lobby/LobyUI/AchievementButton");
        Click("Lobby/AcGallery/GalleryTab");
        Click("Lobby/AcGallery/Gallery/Photos/Photo2");
        GameObject caption = Ui("Lobby/AcGallery/Gallery/Viewer/Caption");
        Assert.True(caption.activeSelf);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(2);
        Assert.False(caption.activeSelf);
        Assert.True(AcGallery.activeSelf);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(2);
        Assert.False(AcGallery.activeSelf);
        Assert.False(Options.exitPanel.activeSelf);
    }
}
