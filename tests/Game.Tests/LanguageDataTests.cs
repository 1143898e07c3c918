using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

// Issue 7: the data files that the language screens, the daily missions and the rewind read.
public class LanguageDataTests : World
{
    sealed class Screens
    {
        public UILabel[] achievementTitles, achievementValues, charLabels, pauseTexts, pauseIndividual;
        public ShopLanguageUI shop;
    }

    static UILabel[] Labels(GameObject parent, int n) => Scene.Children(parent, n, "Label").Select(g => g.AddComponent<UILabel>()).ToArray();

    // L2, L3, L4, L6, L8: each screen fills its texts from its language's file when it is opened (OnEnable).
    static Screens OpenScreens()
    {
        var s = new Screens();
        GameObject ui = Scene.Go("Screens", active: false);
        var achievements = Scene.Go("Achievements", ui).AddComponent<AchievementLanguageCtl>();
        achievements.textObj = Scene.Children(achievements.gameObject, 48, "Row");
        UILabel[][] rows = achievements.textObj.Select(row => Labels(row, 3)).ToArray();
        s.achievementTitles = rows.Select(r => r[0]).ToArray();
        s.achievementValues = rows.Select(r => r[2]).ToArray();
        Scene.Go("Gallery", ui).AddComponent<GallaryLanguageCtl>();
        s.shop = Scene.Go("Shop", ui).AddComponent<ShopLanguageUI>();
        UILabel[] shopLabels = Labels(s.shop.gameObject, 3);
        (s.shop.extraLabel, s.shop.shopPurchased, s.shop.shopPurchaseFail) = (shopLabels[0], shopLabels[1], shopLabels[2]);
        var charTest = Scene.Go("CharTest", ui).AddComponent<CharTestLanguageUI>();
        s.charLabels = charTest.charTextLabel = Labels(charTest.gameObject, 2);
        var pause = Scene.Go("Pause", ui).AddComponent<PauseLanguageUI>();
        s.pauseTexts = pause.textObj = Labels(pause.gameObject, 20);
        s.pauseIndividual = pause.individualObj = Labels(pause.gameObject, 10);
        ui.SetActive(true);
        return s;
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    public void EveryScreenAndTheRewindLoadTheirFileInEachLanguage(int language)
    {
        Scene.Core();
        MainMenuManager menu = Scene.Lobby(language);
        Screens s = OpenScreens();
        var goals = GoalContentManager.instance;
        goals.SettingData();
        for (int character = 0; character < 5; character++)
        {
            Scene.LoadRewindTexts(character);
            string key = Scene.Personalities[character] + "_장례식_평판상_행복상_한국";
            Assert.Equal(Scene.FileText(language + "_" + Scene.PersonalityFiles[character] + "_TEXT", key), typeof(TextManager).GetField(key).GetValue(TextManager.Ins));
        }

        Assert.DoesNotContain(EngineHost.Log, line => line.StartsWith("Error") || line.StartsWith("ERROR"));
        UILabel[] labels = s.achievementTitles.Concat(s.achievementValues).Concat(s.charLabels).Concat(s.pauseTexts).Concat(s.pauseIndividual).ToArray();
        Assert.All(labels, l => Assert.False(string.IsNullOrEmpty(l.text)));
        Assert.All(menu.ga_str_text.Concat(menu.shop_text_list).Concat(menu.text01_list).Concat(menu.text02_list).Concat(menu.result_text),
            t => Assert.False(string.IsNullOrEmpty(t)));
        Assert.True(goals.isSetting);
        Assert.Equal(Enumerable.Range(0, 15), goals.goalContentDatas.Select(g => g.index));
        Assert.All(goals.goalContentDatas, g => Assert.False(string.IsNullOrEmpty(g.purpose)));
    }

    // L13 and R14 in Portuguese: the screens show the Portuguese files' texts (the first achievement's title is the
    // one its unlock toast shows), and the rewind of an event the player took part in (the clerk's water-bottle
    // man, 60086) shows the Portuguese text of the life's personality.
    [Fact]
    public void ScreensAndTheRewindShowTheTextsOfTheChosenLanguage()
    {
        Scene.Core();
        Scene.Lobby(language: 5);
        Screens s = OpenScreens();
        PlayerObjectManager player = Scene.Player();
        RewindManager rewind = Scene.Rewinder(player);
        InteractionObject waterMan = Scene.Event(60086);
        waterMan.isPlayerInteractive = true;
        EngineHost.Step();
        PlayerStateManager.playerCharacterType = CharacterType.Emotion;
        PlayerStateManager.Instance.playerHappy = 0.6f;
        rewind.stack.Push(new RewindStateStruct(0, 2, waterMan, "Adult", 0.6f, 1));

        JsonElement pause = JsonDocument.Parse(File.ReadAllText(Path.Combine(EngineHost.ResourcesFolder, "5_PAUSETEXT.json"))).RootElement;
        Assert.Equal(pause.GetProperty("text")[3].GetString(), s.pauseTexts[3].text);
        Assert.Equal(pause.GetProperty("individualText")[9].GetString(), s.pauseIndividual[9].text);
        Assert.Equal("Eu devo adquirir um novo hobby?", s.achievementTitles[0].text);

        rewind.Rewind();
        EngineHost.Step();
        waterMan.transform.position = player.transform.position;
        EngineHost.Step();
        Assert.True(rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(Scene.FileText("5_D_TEXT", "감정_회사원_물통아저씨_행복상_한국"), rewind.RewindLabel.text);
        Assert.StartsWith("[pt]", rewind.RewindLabel.text);
        Assert.Equal(2, waterMan.state);
        Assert.Equal(0f, Time.timeScale);
    }
}
