using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

// Loading the save back: the local save after sign-in, an older save, the cloud save, the lobby texts.
public class LoadSlipTests : LobbyWorld
{
    [Fact]
    public void SignInLoadsTheLocalSaveEvenWhenTheMarketHasGrown()
    {
        Ready();
        Market.newMarketDatas = new[] { new NewMarketData(), new NewMarketData() };   // an older version with two market items
        Menu.Jewelry = 42;
        Market.newMarketDatas[1].isSoldout = true;
        Goals.dailyMissionClearTime[0] = "1217";
        Buttons.isGPGRAgree = true;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();

        Menu.Jewelry = 0;                     // a newer version with four market items starts
        Market.newMarketDatas = new[] { new NewMarketData(), new NewMarketData(), new NewMarketData(), new NewMarketData() };
        Goals.dailyMissionClearTime = new string[15];
        Buttons.isGPGRAgree = false;
        Server.LoadUserData();                // as PlayCloudDataManager.Login does after sign-in

        Assert.Equal("42", Google.stateText3.GetComponent<UILabel>().text);
        Assert.True(Market.newMarketDatas[1].isSoldout);
        Assert.False(Market.newMarketDatas[3].isSoldout);
        Assert.Equal("1217", Goals.dailyMissionClearTime[0]);
        Assert.True(Buttons.isGPGRAgree);
    }

    // A save from before the pet market, without its lists, loads whole.
    [Fact]
    public void ASaveFromBeforeTheMarketLoadsWhole()
    {
        Ready();
        Buttons.isGPGRAgree = true;
        var data = new VELDEZADataClass();
        data.SettingValues();
        JsonObject json = JsonNode.Parse(JsonUtility.ToJson(data)).AsObject();
        json.Remove("newMarketDataSold");
        json.Remove("newMarketDataUse");
        EVNENIADataManager.instance.SaveJsontoLocal(json.ToJsonString());

        Buttons.isGPGRAgree = false;
        Menu.isGameReady = false;
        Server.LoadUserData();
        Assert.True(Buttons.isGPGRAgree);
        Assert.True(Menu.isGameReady);
    }

    [Fact]
    public void ACloudSaveReadsBack()
    {
        Ready();                              // signed in to Play Games, saved games enabled
        var cloud = PlayCloudDataManager.Instance;

        Menu.Jewelry = 77;
        var data = new VELDEZADataClass();
        data.SettingValues();
        cloud.SaveToCloud(JsonUtility.ToJson(data));
        Assert.True(EngineHost.RunUntil(() => !cloud.isProcessing, 60));

        Menu.Jewelry = 0;
        cloud.LoadFromCloud(_ => { });
        Assert.True(EngineHost.RunUntil(() => !cloud.isProcessing, 60));
        Assert.Equal(77, Menu.Jewelry);
        Assert.Equal("77", Google.stateText3.GetComponent<UILabel>().text);
    }

    [Fact]
    public void LobbyTextsFollowTheLanguage()
    {
        UILabel[] texts = Server.languageManager.textObjs;
        Server.languageManager.SettingMainMenuLangauge(1);     // as ServerManager does after a restore
        Assert.Equal("[en] main menu 0", texts[0].text);
        Assert.Equal("[en] main menu 1", texts[1].text);
    }
}
