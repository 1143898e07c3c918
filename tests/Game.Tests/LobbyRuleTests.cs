/*
 * Tests the lobby's rules through the scene LobbyWorld builds. Each test sets the managers' public
 * fields (Menu, Buttons, Market) directly, presses objects by their UI Root path, and moves the
 * clock with EngineHost.Step or RunSeconds. It then checks active flags, labels, sprites and the
 * save. Most tests start with Ready then EnterLobby, and any field a screen reads must be set
 * before the click or frame that opens it. Switch finds an item's on/off toggle in the shop's
 * "All" grid.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// The rules, branches and error paths the lobby jobs rest on.
public class LobbyRuleTests : LobbyWorld
{
    [Fact]
    public void TapWaitsForTheDataAndTheLobbyFrameShowsWallpapersAndTheRewardCountdown()
    {
        // One frame before Ready: while the data loads the process popup is up, and the tap below
        // must not set mainStart.
        EngineHost.Step();
        Assert.True(Server.ProcessPopupObj.activeSelf);
        EnterLobby();
        Assert.False(Menu.mainStart);
        // Ready waits until the popup goes off, so the second tap is the one that enters the
        // lobby.
        Ready();
        EnterLobby();
        Assert.True(Buttons.lobyUI.activeSelf);

        // Owning item 3 turns on wallpaper child 3 and leaves child 4 off; the movie flag starts a
        // 30-second reward wait.
        Menu.buy_State_1[3] = true;
        Buttons.movie_count = 2;
        Menu.movie_State = true;
        EngineHost.RunSeconds(4.5f);
        Assert.True(Walls.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(Walls.transform.GetChild(4).gameObject.activeSelf);
        Assert.True(Menu.gaugeBarBackground.activeSelf);
        // At 4.5 s of 30 there are 25.5 s left, shown as "00:25", and the slider is 4.5/30 = 0.15
        // to two places.
        Assert.Equal("00:25", Menu.rewardTimeText.text);
        Assert.Equal(4.5f / 30f, Menu.rewardSlider.value, 2);
        // 4.5 + 25.6 = 30.1 s passes the 30-second wait, so the countdown ends and the gauge
        // hides; the number sprite is expected at index 2, the movie_count set above.
        EngineHost.RunSeconds(25.6f);
        Assert.False(Menu.movie_State);
        Assert.False(Menu.gaugeBarBackground.activeSelf);
        Assert.Same(Menu.text_Num[2], Menu.rewardNumberTextSprite.sprite2D);
    }

    [Fact]
    public void ReachedAchievementsLightTheirIconsToastsQueueAndHintsFollowTheLanguage()
    {
        Ready();
        EnterLobby();
        // Both counts are set before the gallery opens, because opening is when achievement 4 is
        // checked and its icon lit while icon 5 stays dark.
        Menu.list_data[4] = 20;
        Buttons.fireArchievementData[1] = 7;
        Click("Lobby/GalleryButton");
        Assert.True(Menu.list_state[4]);
        Assert.True(Menu.icon.transform.GetChild(4).gameObject.activeSelf);
        Assert.False(Menu.icon.transform.GetChild(5).gameObject.activeSelf);
        Click("Lobby/LobyUI/AchievementButton");
        ArchievementCtl fire = Buttons.firearchievement[1];
        // A count of 7 against a goal of 5 prints "7/5", and the fill stops at 1 instead of 1.4.
        Assert.Equal("7/5", fire.archievementText.text);
        Assert.Equal(1f, fire.archievementImg.fillAmount);
        Assert.True(fire.successobj.activeSelf && !fire.failObj.activeSelf);

        // Two toasts queue: at 1 s only the first shows, at 4 s the second has replaced it, and by
        // 7.1 s both are gone with list_str empty.
        Popups.PopUpCreate("first");
        Popups.PopUpCreate("second");
        EngineHost.RunSeconds(1);
        // Reads the label on child 0 of every PopUpUiCtl under Popups, fresh on each call.
        UILabel[] shown() => Popups.GetComponentsInChildren<PopUpUiCtl>().Select(p => p.transform.GetChild(0).GetComponent<UILabel>()).ToArray();
        Assert.Equal(new[] { "first" }, shown().Select(l => l.text));
        EngineHost.RunSeconds(3);
        Assert.Equal(new[] { "second" }, shown().Select(l => l.text));
        EngineHost.RunSeconds(3.1f);
        Assert.Empty(shown());
        Assert.Empty(Popups.list_str);

        Buttons.veldeza_language = 0;   // the hint in the language chosen now
        // A press-down on Ac4 shows its hint; the expected text is built from the same language
        // file, title then value at index 4.
        EngineHost.Press(Ui("Lobby/AcGallery/Achievements/Ac4"), true);
        ARCHIEVEMENTText korean = JsonUtility.FromJson<ARCHIEVEMENTText>(Resources.Load<TextAsset>("0_ARCHIEVEMENTText").text);
        Assert.Equal(korean.title[4] + "\n" + korean.value[4], Ui("Lobby/AcGallery/Hints/Hint/Text").GetComponent<UILabel>().text);
    }

    [Fact]
    public void FireEndingsUnlockTheirPhotosAndExitResetsTheGallery()
    {
        Ready();
        EnterLobby();
        // One fire ending unlocks photo 51: it gets successSpr[1] and an enabled button, while
        // photo 50 stays disabled.
        Buttons.fireEndCount[1] = 1;
        Click("Lobby/LobyUI/AchievementButton");
        Click("Lobby/AcGallery/GalleryTab");
        GameObject photo = Menu.list_Ga_Obj[51];
        Assert.Same(Buttons.successSpr[1], photo.GetComponent<UI2DSprite>().sprite2D);
        Assert.True(photo.GetComponent<UIButton>().enabled);
        Assert.False(Menu.list_Ga_Obj[50].GetComponent<UIButton>().enabled);
        // The press opens the viewer (child 3 of AcGallery's child 0) captioned with
        // ga_str_text[51]; Yes shows photo 51 under the viewer's child 1.
        Press(photo);
        Transform viewer = AcGallery.transform.GetChild(0).GetChild(3);
        Assert.Equal(Menu.ga_str_text[51], viewer.GetChild(0).GetChild(2).GetComponent<UILabel>().text);
        Click("Lobby/AcGallery/Gallery/Viewer/Caption/Yes");
        Assert.True(viewer.GetChild(1).GetChild(51).gameObject.activeSelf);

        // The scrollbar is moved off 0 first so that the reset on exit can be seen.
        AcGallery.transform.GetChild(2).GetComponent<UIScrollBar>().value = 0.6f;
        Click("Lobby/AcGallery/Exit");
        Assert.False(AcGallery.activeSelf);
        Assert.Equal(0f, AcGallery.transform.GetChild(2).GetComponent<UIScrollBar>().value);
    }

    [Fact]
    public void TooFewGemsBuyNothingAndOwnedItemsSwitchOnAndOff()
    {
        Ready();
        EnterLobby();
        // 20 gems are below item 35's price, so the buy popup (Content child 2) shows the too-few
        // message and no gems are taken.
        Menu.Jewelry = 20;
        OpenShop();
        Transform buy = Content.transform.GetChild(2);
        Press(Item(35));
        Click("Lobby/Shop/Content/BuyPopup/Ask/Yes");
        Assert.Equal(20, Menu.Jewelry);
        Assert.True(buy.GetChild(1).gameObject.activeSelf);
        Assert.Equal("There is not enough gems.", buy.GetChild(1).GetChild(0).GetComponent<UILabel>().text);
        Click("Lobby/Shop/Content/BuyPopup/TooFew");
        Assert.False(Menu.buy_State_1[35]);
        Assert.True(Item(35).transform.GetChild(1).gameObject.activeSelf);

        // Items 35, 36 and 50 are owned and 35 is in use before the Place tab (tab 3) opens, so
        // grid 3 draws those states and grid 0 hides.
        Menu.buy_State_1[35] = Menu.buy_State_1[36] = Menu.buy_State_1[50] = true;
        Menu.buy_State_2[35] = true;
        Transform tabs = Content.transform.GetChild(3), place = Grids.transform.GetChild(3);
        Click("Lobby/Shop/Content/Tabs/Place");
        Assert.True(place.gameObject.activeSelf && !Grids.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(tabs.GetChild(3).GetChild(0).gameObject.activeSelf);
        Assert.Equal("43", place.GetChild(0).GetChild(1).GetChild(0).GetComponent<UILabel>().text);
        Assert.True(place.GetChild(2).GetChild(2).gameObject.activeSelf);
        Assert.False(place.GetChild(0).GetChild(2).gameObject.activeSelf);
        // Pressing the owned item 36 shows the worn popup (Content child 8) with its shop text and
        // charges nothing; the count stays 20.
        OpenShop();
        GameObject worn = Content.transform.GetChild(8).gameObject;
        Press(Item(36));
        Assert.True(worn.activeSelf);
        Assert.Equal(Menu.shop_text_list[36], worn.GetComponentInChildren<UILabel>().text);
        Assert.Equal(20, Menu.Jewelry);

        // Turning 36 on turns 35 off, and only 36's marker shows; a second press turns 36 off
        // again.
        GameObject switch36 = Switch(36), switch50 = Switch(50);
        Press(switch36);
        Assert.True(Menu.buy_State_2[36]);
        Assert.False(Menu.buy_State_2[35]);
        Assert.True(Item(36).transform.GetChild(2).GetChild(1).gameObject.activeSelf);
        Assert.False(Item(35).transform.GetChild(2).GetChild(1).gameObject.activeSelf);
        Press(switch36);
        Assert.False(Menu.buy_State_2[36]);
        // Item 50's switch sets the baby room background to babyRoom_spr[2], and a second press
        // sets it back to babyRoom_spr[0].
        Press(switch50);
        Assert.Same(Menu.babyRoom_spr[2], Menu.babyRoom_bg.GetComponent<UI2DSprite>().sprite2D);
        Press(switch50);
        Assert.Same(Menu.babyRoom_spr[0], Menu.babyRoom_bg.GetComponent<UI2DSprite>().sprite2D);
    }

    /// <summary>
    /// Child 2 of item k in the "All" grid is its on/off toggle.
    /// </summary>
    GameObject Switch(int k) => Item(k).transform.GetChild(2).gameObject;

    [Fact]
    public void MarketRefusesTooFewGemsShowsSoldOutAndSwitchesPets()
    {
        Ready();
        EnterLobby();
        // 120 gems are short of the retriever's 150, so the fail object shows, nothing is taken,
        // and it is not sold out.
        Menu.Jewelry = 120;
        Click("Services/Shelf/retriever");
        Click("Services/Purchase/Buy/Yes");
        Assert.True(Market.newPurchaseCtl.purchaseFailObj.activeSelf);
        Assert.Equal(120, Menu.Jewelry);
        Assert.False(Market.newMarketDatas[1].isSoldout);

        Menu.Jewelry = 1000;
        // Shop item 46 is in use before the pets are bought, so the pet purchases below can be
        // seen to turn it off.
        Menu.buy_State_2[46] = true;
        foreach (int pet in new[] { 0, 1, 3 })
        {
            Press(MarketItems[pet].gameObject);
            Click("Services/Purchase/Buy/Yes");
        }
        // Pets 0, 1 and 3 cost 100 + 150 + 250, leaving 1000 - 500 = 500 gems, and only pets 1 and
        // 3 are left in use.
        Assert.Equal(1000 - 100 - 150 - 250, Menu.Jewelry);
        Assert.False(Menu.buy_State_2[46]);
        Assert.Equal(new[] { false, true, false, true, false, false }, Market.newMarketDatas.Select(d => d.isUsing));
        // The husky is already sold, so tapping it shows the information object and not the
        // purchase popup.
        Click("Services/Shelf/husky");
        Assert.True(Market.informationObj.activeSelf);
        Assert.False(Market.newPurchaseCtl.purchaseObj.activeSelf);

        Click("Services/SoldOutInfo/Ok");
        // The husky's Off button puts pet 0 in use and takes pet 1 out, leaving pet 3 on.
        Click("Services/Shelf/husky/Off");
        Assert.Equal(new[] { true, false, false, true, false, false }, Market.newMarketDatas.Select(d => d.isUsing));
        Assert.True(MarketItems[0].onObj.activeSelf && MarketItems[1].offObj.activeSelf);
        Click("Services/Shelf/husky/On");                 // and off again
        Assert.False(Market.newMarketDatas[0].isUsing);
        Assert.True(MarketItems[0].offObj.activeSelf);
        Press(MarketItems[3].onObj);
        Assert.True(Market.newMarketDatas[3].isUsing);
        // list_state[7] is set before the success Ok so that closing it shows the penguin and the
        // gold title's first child.
        Menu.list_state[7] = true;
        Click("Services/Purchase/Success/Ok");
        Assert.True(Buttons.penguinObj.activeSelf);
        Assert.True(Buttons.gold_title.transform.GetChild(0).gameObject.activeSelf);

        // The reverse case: turning shop item 46 on takes pet 0 out of use and shows its off
        // object.
        Menu.buy_State_1[46] = true;
        OpenShop();
        Press(Switch(46));
        Assert.True(Menu.buy_State_2[46]);
        Assert.False(Market.newMarketDatas[0].isUsing);
        Assert.True(MarketItems[0].offObj.activeSelf);
    }

    [Fact]
    public void PersonalityTestNeedsThirtyGemsAnAnswerEachPageAndEmotionWins()
    {
        Ready();
        EnterLobby();
        // 29 gems is one short of the 30 the test needs, so Begin opens no questions and charges
        // nothing.
        Menu.Jewelry = 29;
        Transform questions = CharPanel.transform.GetChild(1);
        Click("Lobby/LobyUI/CharTestButton");
        Click("Lobby/CharTest/Start/Begin");
        Assert.False(questions.gameObject.activeSelf);
        Assert.Equal(29, Menu.Jewelry);

        Menu.Jewelry = 30;
        Click("Lobby/CharTest/Start/Begin");
        // Next with no answer chosen leaves page_count at 1.
        Click("Lobby/CharTest/Questions/Next");
        Assert.Equal(1, Menu.page_count);
        // The answers 4, 4, 1, 1, 1 give char_num 4; End writes the save that Saved reads back.
        int[] answers = { 4, 4, 1, 1, 1 };
        foreach (int a in answers)
        {
            Click("Lobby/CharTest/Questions/List/Answer" + a);
            Click("Lobby/CharTest/Questions/Next");
        }
        Assert.Equal(4, Buttons.char_num);
        Click("Lobby/CharTest/Result/End");
        Assert.Equal(0, Saved().charNum);
    }

    [Fact]
    public void ShareOpensTheLanguagesPageAndNoClosesWithoutGems()
    {
        // The system language is set before Ready so the language is picked at start-up.
        EngineHost.Settings["SystemLanguage"] = "Japanese";
        Ready();
        EnterLobby();
        GameObject panel = SharePanel;
        int gems = Menu.Jewelry;
        Click("Lobby/ShareMenu");
        // No closes the panel; 6 seconds later no gems were given and no page was opened.
        Click("Lobby/ShareMenu/SharePanel/No");
        Assert.False(panel.activeSelf);
        EngineHost.RunSeconds(6);
        Assert.Equal(gems, Menu.Jewelry);
        Assert.Empty(EngineHost.OpenedUrls);
        Click("Lobby/ShareMenu");
        // Yes opens exactly one share page, and after 5.1 s the notice shows the Japanese thanks.
        Click("Lobby/ShareMenu/SharePanel/Yes");
        Assert.StartsWith("https://microblog.example/intent/tweet", EngineHost.OpenedUrls.Single());
        EngineHost.RunSeconds(5.1f);
        Assert.Equal("共有ありがとうございます。 あなたは宝石10個を受けました。", Notice.text);
    }

    [Fact]
    public void LoadAsksASecondMuteUnmutesAndExitQuits()
    {
        Ready();
        EnterLobby();
        Click("PauseButton");
        // Load asks for confirmation first; No closes the alert.
        Click("Services/Pause/Load");
        Assert.True(GoogleManager.instance.alertLoad.activeSelf);
        Click("Services/GoogleManager/AlertLoad/No");
        Assert.False(GoogleManager.instance.alertLoad.activeSelf);
        // Two presses of Mute leave music and sound both unmuted and the checkbox off.
        Click("Services/Pause/Mute");
        Click("Services/Pause/Mute");
        Assert.False(SoundManager.GetMusicMuted() || SoundManager.GetSoundMuted());
        Assert.False(Options.checkingBox.activeSelf);
        Click("Services/Pause/Quit");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void LinksFollowTheLanguageAndTheStore()
    {
        // With Korean chosen, the pause menu's two links open in order (the community page, then
        // the store page), and opening them sets the ad manager's background flag.
        EngineHost.Settings["SystemLanguage"] = "Korean";
        Ready();
        EnterLobby();
        Assert.False(GoogleManager.instance.reviewPopup.activeSelf);
        Click("PauseButton");
        Click("Services/Pause/NaverLink");
        Click("Services/Pause/MoreGames");
        Assert.Equal(2, EngineHost.OpenedUrls.Count);
        Assert.StartsWith("http://cafe.naver.com/", EngineHost.OpenedUrls[0]);   // the Korean community page
        Assert.Equal("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", EngineHost.OpenedUrls[1]);
        Assert.True(GoogleAdMobManager.Instance.isAdgoingBackground);
    }

    [Fact]
    public void MissionTextsFollowTheLanguage()
    {
        Ready();
        EnterLobby();
        GameObject open = Ui("Lobby/LobyUI/DailyButton");
        Press(open);
        // The first press uses the default language; after language 6 the mission label shows the
        // Spanish text, and language 9 leaves that text in place.
        Buttons.veldeza_language = 6;
        Press(open);
        Assert.Equal("[es] daily mission 0", Daily.itemsParent.GetComponentInChildren<DailyItem>().uiLabel.text);
        Buttons.veldeza_language = 9;
        Press(open);
        Assert.Equal("[es] daily mission 0", Daily.itemsParent.GetComponentInChildren<DailyItem>().uiLabel.text);
    }

    [Fact]
    public void BabiesSortByHeightPetsInUseShowAndBabiesLeaveWhenTheRunStarts()
    {
        // Pet 2 is marked in use before Ready, so the lobby shows only goldPig of the three dogs.
        Market.newMarketDatas[2].isUsing = true;
        Ready();
        EnterLobby();
        Click("Lobby/GalleryButton");
        EngineHost.RunSeconds(0.8f);
        Transform[] babies = Enumerable.Range(0, 3).Select(i => Babies.transform.GetChild(i)).ToArray();
        // The tweens are stopped so that the set positions hold for the next frame.
        foreach (Transform b in babies) b.GetComponent<TweenPosition>().enabled = false;
        babies[0].localPosition = new Vector3(0, 0, 0);
        babies[1].localPosition = new Vector3(0, -50, 0);
        babies[2].localPosition = new Vector3(0, 20, 0);
        EngineHost.Step();
        // Heights 0, -50 and 20 give depths -8, -7 and -9: the lowest baby is drawn in front and
        // the highest behind.
        Assert.Equal(new[] { -8, -7, -9 }, babies.Select(b => b.GetComponent<UI2DSprite>().depth));
        Assert.Equal(new[] { false, false, true }, new[] { Dogs.husky, Dogs.retriever, Dogs.goldPig }.Select(d => d.activeSelf));
        // Setting babystate hides every baby on the next frame.
        Menu.babystate = true;
        EngineHost.Step();
        Assert.All(babies, b => Assert.False(b.gameObject.activeSelf));
    }

    [Fact]
    public void ALanguageChangeRefreshesScreensOnTheirNextOpeningAndUnknownOnesFallBack()
    {
        Ready();
        EnterLobby();
        PauseLanguageUI pause = PauseTexts;
        SingleTextManager single = SingleText;
        GameObject[] screens = { pause.gameObject, single.gameObject, CharPanel, AcGallery };
        // Turning each screen off and on makes it refresh on its next opening.
        void Reopen() { foreach (GameObject s in screens) { s.SetActive(false); s.SetActive(true); } }

        Reopen();
        Assert.Equal(new[] { "[en] pause 0", "[en] pause individual 0", "en" }, new[] { pause.textObj[0].text, pause.individualObj[0].text, single.text.text });
        // Language 5 gives the "[pt]" texts, including the char test questions and the gallery
        // captions.
        Buttons.veldeza_language = 5;
        Reopen();
        Assert.Equal(new[] { "[pt] pause 0", "pt", "[pt] char test question 0" }, new[] { pause.textObj[0].text, single.text.text, Menu.text01_list[0] });
        Assert.StartsWith("[pt]", Menu.ga_str_text[0]);
        // Language 9 has no texts of its own: the pause and char test texts fall back to "[ko]"
        // and the single text shows "NONE".
        Buttons.veldeza_language = 9;
        Reopen();
        Assert.Equal(new[] { "[ko] pause 0", "NONE", "[ko] char test question 0" }, new[] { pause.textObj[0].text, single.text.text, Menu.text01_list[0] });
    }
}
