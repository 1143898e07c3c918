using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;
using static Kit;

// Issues 5 and 7: the data files that the language screens, the daily missions and the rewind read.
public class LanguageDataTests : RunWorld
{
    static readonly string[] Languages = { "Korean", "English", "Japanese", "ChineseSimplified", "ChineseTraditional", "Portuguese", "Spanish" };
    static readonly string[] Personalities = { "기본", "외향", "내향", "분석", "감정" };
    static readonly string[] PersonalityFiles = { "A", "B", "C", "E", "D" }; // Analyst is E, Emotion is D

    // Each screen fills its texts from its language's file when it is opened (OnEnable).
    void OpenScreens()
    {
        foreach (GameObject screen in new[] { AcGallery, AcGallery.transform.GetChild(1).gameObject, Shop, CharPanel, Server.pauseObject })
            screen.SetActive(true);
    }

    UILabel[] AchievementLabels(int index) => Menu.list_obj.Select(row => row.GetComponentsInChildren<UILabel>()[index]).ToArray();

    /// <summary>RewindManager.LoadTextFromJson, which Rewind() runs first, for the personality character.</summary>
    void LoadRewindTexts(int character)
    {
        PlayerStateManager.playerCharacterType = character;
        typeof(RewindManager).GetMethod("LoadTextFromJson", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Rewind, null);
    }

    // The rewind loads the texts of the life's personality, and every text of that personality is filled from its file.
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
        EngineHost.Settings["SystemLanguage"] = Languages[language];   // a first start takes the system's language
        Ready();
        OpenScreens();
        Goals.SettingData();
        for (int character = 0; character < 5; character++)
        {
            LoadRewindTexts(character);
            JsonElement file = JsonDocument.Parse(File.ReadAllText(Path.Combine(EngineHost.ResourcesFolder, language + "_" + PersonalityFiles[character] + "_TEXT.json"))).RootElement;
            FieldInfo[] fields = System.Array.FindAll(typeof(TextManager).GetFields(), f => f.Name.StartsWith(Personalities[character] + "_"));
            Assert.Equal(185, fields.Length);
            foreach (FieldInfo field in fields)
                Assert.Equal(file.GetProperty(field.Name).GetString(), (string)field.GetValue(TextManager.Ins));
        }

        Assert.DoesNotContain(EngineHost.Log, line => line.StartsWith("Error") || line.StartsWith("ERROR"));
        UILabel[] labels = AchievementLabels(0).Concat(AchievementLabels(2)).Concat(CharPanel.GetComponent<CharTestLanguageUI>().charTextLabel)
            .Concat(PauseTexts.textObj).Concat(PauseTexts.individualObj).ToArray();
        Assert.All(labels, l => Assert.False(string.IsNullOrEmpty(l.text)));
        Assert.All(Menu.ga_str_text.Concat(Menu.shop_text_list).Concat(Menu.text01_list).Concat(Menu.text02_list).Concat(Menu.result_text),
            t => Assert.False(string.IsNullOrEmpty(t)));
        Assert.True(Goals.isSetting);
        Assert.Equal(Enumerable.Range(0, 15), Goals.goalContentDatas.Select(g => g.index));
        Assert.All(Goals.goalContentDatas, g => Assert.False(string.IsNullOrEmpty(g.purpose)));
    }

    // The screens show the Portuguese files' texts (the first achievement's title is the
    // one its unlock toast shows), and the rewind of an event the player took part in (the clerk's water-bottle
    // man, 60086) shows the Portuguese text of the life's personality.
    [Fact]
    public void ScreensAndTheRewindShowTheTextsOfTheChosenLanguage()
    {
        EngineHost.Settings["SystemLanguage"] = "Portuguese";
        StartRun();
        OpenScreens();
        Grown("Clerk");
        Meet(60078);
        Meet(60079);
        InteractionObject waterMan = Ahead(60086, 2000f);
        waterMan.isPlayerInteractive = true;
        waterMan.isRewindObject = true;                   // met during the run and kept for the rewind
        EngineHost.Step();
        PlayerStateManager.playerCharacterType = CharacterType.Emotion;
        Life.playerHappy = 0.6f;
        Rewind.stack.Push(new RewindStateStruct(0, 2, waterMan, "Adult", 0.6f, 1));

        JsonElement pause = JsonDocument.Parse(File.ReadAllText(Path.Combine(EngineHost.ResourcesFolder, "5_PAUSETEXT.json"))).RootElement;
        Assert.Equal(pause.GetProperty("text")[3].GetString(), PauseTexts.textObj[3].text);
        Assert.Equal(pause.GetProperty("individualText")[9].GetString(), PauseTexts.individualObj[9].text);
        Assert.Equal("Eu devo adquirir um novo hobby?", AchievementLabels(0)[0].text);

        Rewind.Rewind();
        EngineHost.Step();
        waterMan.transform.position = Player.transform.position;
        EngineHost.Step();
        Assert.True(Rewind.RewindLabel.gameObject.activeSelf);
        Assert.Equal(FileText("5_D_TEXT", "감정_회사원_물통아저씨_행복상_한국"), Rewind.RewindLabel.text);
        Assert.StartsWith("[pt]", Rewind.RewindLabel.text);
        Assert.Equal(2, waterMan.state);
        Assert.Equal(0f, Time.timeScale);
    }
}
