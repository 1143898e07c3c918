using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

// Loading the save back (issue 8): the local save after sign-in, an older save, the cloud save, the lobby texts.
public class LoadSlipTests : World
{
    [Fact]
    public void SignInLoadsTheLocalSaveEvenWhenTheMarketHasGrown()
    {
        var rig = new SaveRig(marketItems: 2);
        rig.menu.Jewelry = 42;
        rig.market.newMarketDatas[1].isSoldout = true;
        rig.goals.dailyMissionClearTime[0] = "1217";
        rig.buttons.isGPGRAgree = true;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();

        rig.menu.Jewelry = 0;                 // a newer version with four market items starts
        rig.market.newMarketDatas = new[] { new NewMarketData(), new NewMarketData(), new NewMarketData(), new NewMarketData() };
        rig.goals.dailyMissionClearTime = new string[15];
        rig.buttons.isGPGRAgree = false;
        rig.server.LoadUserData();            // as PlayCloudDataManager.Login does after sign-in

        Assert.Equal("42", rig.gemLabel.text);
        Assert.True(rig.market.newMarketDatas[1].isSoldout);
        Assert.False(rig.market.newMarketDatas[3].isSoldout);
        Assert.Equal("1217", rig.goals.dailyMissionClearTime[0]);
        Assert.True(rig.buttons.isGPGRAgree);
    }

    [Fact]
    public void ACloudSaveReadsBack()
    {
        var rig = new SaveRig();
        Make<InifileParser>();
        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build());
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(_ => { });
        var cloud = PlayCloudDataManager.Instance;

        rig.menu.Jewelry = 77;
        var data = new VELDEZADataClass();
        data.SettingValues();
        cloud.SaveToCloud(JsonUtility.ToJson(data));
        Assert.True(EngineHost.RunUntil(() => !cloud.isProcessing, 60));

        rig.menu.Jewelry = 0;
        cloud.LoadFromCloud(_ => { });
        Assert.True(EngineHost.RunUntil(() => !cloud.isProcessing, 60));
        Assert.Equal(77, rig.menu.Jewelry);
        Assert.Equal("77", rig.gemLabel.text);
    }

    [Fact]
    public void LobbyTextsFollowTheLanguage()
    {
        var texts = Make<LanguageManager>();
        texts.textObjs = new[] { Make<UILabel>("Start"), Make<UILabel>("Shop") };
        texts.SettingMainMenuLangauge(1);     // as ServerManager does after a restore
        Assert.Equal("[en] main menu 0", texts.textObjs[0].text);
        Assert.Equal("[en] main menu 1", texts.textObjs[1].text);
    }
}
