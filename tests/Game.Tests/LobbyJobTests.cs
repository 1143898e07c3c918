/*
 * Each test reaches one lobby feature through clicks on scene paths, presses and frame runs, then
 * checks the labels, sprites and active flags that feature sets. Where a test needs a starting
 * state, it writes fields such as gems, achievement counters or daily-mission arrays before the
 * first click. Purchases and settings are read back through Saved() or a relaunch. The child
 * indexes used to find objects follow the scene's layout, so moving a child breaks these lookups.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Kit;

// The lobby jobs, each reached through the scene's own buttons, taps and messages.
public class LobbyJobTests : LobbyWorld
{
    [Fact]
    public void TapOnTitleOpensTheLobby()
    {
        Ready();
        Assert.False(Buttons.lobyUI.activeSelf);
        EnterLobby();
        Assert.True(Menu.mainStart);
        Assert.True(Buttons.lobyUI.activeSelf);
        Assert.True(Menu.uiPause.GetComponent<UI2DSprite>().enabled);
        // Before any share the reward label reads "10"; after a share it reads "-".
        Assert.Equal("10", Menu.uILabelShareReward.text);
        Assert.True(Lobby.transform.GetChild(1).gameObject.activeSelf);
        EngineHost.RunSeconds(1);
        // Within one second of entering the lobby the title's alpha tween reaches zero.
        Assert.Equal(0f, Title.GetComponent<TweenAlpha>().value, 3);
    }

    [Fact]
    public void AchievementButtonShowsEachAchievementsProgress()
    {
        Ready();
        EnterLobby();
        // Entry 4 shows 8 of its 20, so its label is "8/20" and its fill is 8 / 20 = 0.4.
        Menu.list_data[4] = 8;   // 8 of 20
        // Entry 9 is at 7 against a target of 5, so its label is capped at "5/5" and the row shows
        // its done child 1 instead of child 0.
        Menu.list_data[9] = 7;   // past its 5
        Click("Lobby/LobyUI/AchievementButton");
        GameObject list = AcGallery.transform.GetChild(1).gameObject;
        // activeInHierarchy is checked because the list sits inside AcGallery and is only visible
        // when every parent is active too.
        Assert.True(list.activeInHierarchy);
        Assert.False(AcGallery.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal("8/20", Count(4).text);
        Assert.Equal(0.4f, Count(4).transform.parent.GetChild(0).GetComponent<UI2DSprite>().fillAmount, 3);
        Assert.Equal("5/5", Count(9).text);
        Assert.Equal(new[] { "0/10", "0/30", "0/50" }, new[] { 31, 32, 33 }.Select(i => Count(i).text));   // the ad views the code counts to
        Assert.True(Menu.list_obj[9].transform.GetChild(1).gameObject.activeSelf);
        Assert.False(Menu.list_obj[9].transform.GetChild(0).gameObject.activeSelf);
        // The title comes from language file 1, the same language index that gives the "[en]"
        // texts in these tests.
        string title = JsonUtility.FromJson<ARCHIEVEMENTText>(Resources.Load<TextAsset>("1_ARCHIEVEMENTText").text).title[4];
        Assert.Equal(title, Menu.list_obj[4].GetComponentsInChildren<UILabel>()[0].text);
        Assert.Equal("0/1", Buttons.firearchievement[0].archievementText.text);

        GameObject hint = Ui("Lobby/AcGallery/Hints/Hint"), entry = Ui("Lobby/AcGallery/Achievements/Ac4");
        // Holding the entry shows its hint, which gives the title and the value text on two lines;
        // releasing the entry hides the hint again.
        EngineHost.Press(entry, true);                  // held: its hint, title and how
        EngineHost.RunSeconds(0.5f);
        Assert.True(hint.activeSelf && hint.GetComponentInChildren<UILabel>().gameObject.activeSelf);
        Assert.Equal(title + "\n" + JsonUtility.FromJson<ARCHIEVEMENTText>(Resources.Load<TextAsset>("1_ARCHIEVEMENTText").text).value[4], hint.GetComponentInChildren<UILabel>().text);
        EngineHost.Press(entry, false);
        Assert.False(hint.activeSelf);
    }

    /// <summary>
    /// The progress label of row i sits at child 2 of the row's child 3.
    /// </summary>
    UILabel Count(int i) => Menu.list_obj[i].transform.GetChild(3).GetChild(2).GetComponent<UILabel>();

    [Fact]
    public void GalleryShowsUnlockedEndingsAndPlaysTheirFilm()
    {
        Ready();
        EnterLobby();
        // The gallery state is set before the tab opens, so photo 2 shows its sprite while photo
        // 3, still locked, has its button disabled.
        Menu.ga_State[2] = true;
        Click("Lobby/LobyUI/AchievementButton");
        Click("Lobby/AcGallery/GalleryTab");
        GameObject photo = Menu.list_Ga_Obj[2];
        Assert.True(photo.activeInHierarchy);
        Assert.Same(Menu.spr_Gallary[2], photo.transform.GetChild(0).GetComponent<UI2DSprite>().sprite2D);
        Assert.False(Menu.list_Ga_Obj[3].GetComponent<UIButton>().enabled);

        Press(photo);
        Transform viewer = AcGallery.transform.GetChild(0).GetChild(3);
        Assert.True(viewer.GetChild(0).gameObject.activeSelf);
        Assert.Equal("[en]\r\n gallery 2", viewer.GetChild(0).GetChild(2).GetComponent<UILabel>().text);

        // Accepting the caption hides it and plays the film at 7 frames a second; a press on the
        // film closes it.
        Click("Lobby/AcGallery/Gallery/Viewer/Caption/Yes");
        GameObject film = viewer.GetChild(1).GetChild(2).gameObject;
        Assert.True(film.activeSelf);
        Assert.False(viewer.GetChild(0).gameObject.activeSelf);
        Assert.Equal(7, film.GetComponent<UI2DSpriteAnimation>().framesPerSecond);
        Press(film);
        Assert.False(film.activeSelf);
        Click("Lobby/AcGallery/Exit");
        Assert.False(AcGallery.activeSelf);
    }

    [Fact]
    public void BuyingAShopItemWithGemsMarksItOwnedAndSavesIt()
    {
        Ready();
        EnterLobby();
        Menu.Jewelry = 100;
        OpenShop();
        Assert.Equal("100", Gems.text);
        GameObject item = Item(5);
        // Item 5 costs 15 gems, so the purchase below takes 100 down to 85.
        Assert.Equal("15", item.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text);

        Press(item);
        Transform buy = Content.transform.GetChild(2);
        Assert.True(buy.gameObject.activeSelf);
        Assert.Equal("[en] shop 5", buy.GetChild(0).GetChild(2).GetComponent<UILabel>().text);
        Click("Lobby/Shop/Content/BuyPopup/Ask/Yes");
        Assert.Equal(85, Menu.Jewelry);
        Assert.Equal("85", Gems.text);
        Click("Lobby/Shop/Content/BuyPopup/Bought");
        Assert.False(buy.gameObject.activeSelf);
        // Child 2 of the item is its owned mark, shown once the bought popup is closed.
        Assert.True(item.transform.GetChild(2).gameObject.activeSelf);
        Assert.True(Menu.buy_State_2[5]);

        Click("Lobby/Shop/Exit");
        Assert.False(Shop.activeSelf);
        // The save is read only after leaving the shop, and its buyState1 entry 5 holds the
        // purchase made from slot 5.
        VELDEZADataClass saved = Saved();
        Assert.Equal(85, saved.jewelry);
        Assert.True(saved.buyState1[5]);
    }

    [Fact]
    public void BuyingAPetInTheMarketShowsItSoldOutAndInUse()
    {
        Ready();
        EnterLobby();
        Menu.Jewelry = 500;
        Click("Services/Shelf/husky");
        Assert.True(Market.newPurchaseCtl.purchaseObj.activeSelf);
        Assert.Equal("en husky", Market.purchaseText.text);
        Click("Services/Purchase/Buy/Yes");
        // The husky takes 500 down to 400, so it costs 100 gems.
        Assert.Equal(400, Menu.Jewelry);
        Assert.Equal("400", Market.jewrlyText.text);
        Assert.True(Market.newPurchaseCtl.purchaseSuccessObj.activeSelf);
        // Market item 0 is now both sold out and in use, while item 1 is left as it was.
        Assert.True(MarketItems[0].soldOutObj.activeSelf);
        Assert.True(MarketItems[0].onObj.activeSelf);
        Assert.False(MarketItems[1].soldOutObj.activeSelf);
        Click("Services/Purchase/Success/Ok");
        Assert.False(Market.newPurchaseCtl.purchaseSuccessObj.activeSelf);

        // The market flags are read from the save after the shop has been opened and closed.
        OpenShop();
        Click("Lobby/Shop/Exit");
        Assert.True(Saved().newMarketDataSold[0]);
        Assert.True(Saved().newMarketDataUse[0]);
    }

    [Fact]
    public void PersonalityTestCostsThirtyGemsAndSavesTheResult()
    {
        Ready();
        EnterLobby();
        Menu.Jewelry = 40;
        Click("Lobby/LobyUI/CharTestButton");
        Transform start = CharPanel.transform.GetChild(0), questions = CharPanel.transform.GetChild(1);
        Assert.True(CharPanel.activeSelf);
        // The start page shows the current 40 gems, and Begin takes 30 of them, leaving 10.
        Assert.Equal("40", start.GetChild(1).GetChild(4).GetChild(0).GetComponent<UILabel>().text);
        Click("Lobby/CharTest/Start/Begin");
        Assert.Equal(10, Menu.Jewelry);
        Transform list = questions.GetChild(2);
        Assert.Equal("[en] char test question 0", list.GetChild(0).GetComponent<UILabel>().text);
        // Each of the five pages is answered with its first answer before Next, and that set of
        // answers leads to result 1 and its background.
        for (int page = 0; page < 5; page++)
        {
            Assert.Equal("[en] char test answer " + page + "-1", list.GetChild(2).GetComponent<UILabel>().text);
            Click("Lobby/CharTest/Questions/List/Answer1");
            Click("Lobby/CharTest/Questions/Next");
        }
        Transform result = CharPanel.transform.GetChild(2);
        Assert.True(result.gameObject.activeSelf);
        Assert.Equal("[en] char test result 1", result.GetChild(0).GetComponent<UILabel>().text);
        Assert.Same(Menu.result_bg[1], result.GetComponent<UI2DSprite>().sprite2D);
        Click("Lobby/CharTest/Result/End");
        Assert.False(CharPanel.activeSelf);
        // The saved charNum and the saved jewels are read after the panel closes at End.
        Assert.Equal(4, Saved().charNum);
        Assert.Equal(10, Saved().jewelry);
    }

    [Fact]
    public void SharingGivesTenGemsOnce()
    {
        Ready();
        EnterLobby();
        GameObject panel = SharePanel;
        int gems = Menu.Jewelry;
        Click("Lobby/ShareMenu");
        Assert.True(panel.activeSelf);
        Assert.Equal("Share this post with 10 gems.", panel.GetComponent<MenuShareLanguageUI>().label.text);
        Click("Lobby/ShareMenu/SharePanel/Yes");
        // The share link is only opened, not followed, so the test checks that the URL was handed
        // on and that the blind covers the lobby meanwhile.
        Assert.Contains("https://social.example/sharer/sharer.php?u=https://social.example/gamestudio/videos/1002", EngineHost.OpenedUrls);
        Assert.True(Buttons.blackShareBlind.activeSelf);
        // The reward comes about five seconds after the share: ten gems, the "-" label, a
        // thank-you notice, the blind hidden and the reward flag saved.
        EngineHost.RunSeconds(5.1f);
        Assert.Equal(gems + 10, Menu.Jewelry);
        Assert.Equal("-", Menu.uILabelShareReward.text);
        Assert.Equal("Thank you for sharing. You got ten jewels.", Notice.text);
        Assert.False(Buttons.blackShareBlind.activeSelf);
        Assert.True(Saved().facebookReward);

        // A second share runs the same clicks and waits, and the gem count stays at its first
        // reward.
        Click("Lobby/ShareMenu");
        Click("Lobby/ShareMenu/SharePanel/Yes");
        EngineHost.RunSeconds(5.1f);
        Assert.Equal(gems + 10, Menu.Jewelry);
    }

    [Fact]
    public void OptionsMuteSoundAndKeepTheSettings()
    {
        Ready();
        EnterLobby();
        GameObject panel = Server.pauseObject;
        Click("PauseButton");
        Assert.True(panel.activeSelf);
        Assert.Equal("local-player", Options.uILabel.text);
        Assert.False(Options.checkingBox.activeSelf);
        // Opening options in the lobby leaves timeScale at 1.
        Assert.Equal(1f, Time.timeScale);
        Click("Services/Pause/Mute");
        Assert.True(Options.checkingBox.activeSelf);
        Assert.True(SoundManager.GetMusicMuted() && SoundManager.GetSoundMuted());
        // Writing the slider's value stands in for a drag, and the volume follows it.
        Ui("Services/Pause/Music").GetComponent<UISlider>().value = 0.3f;   // dragged
        Assert.Equal(0.3f, SoundManager.GetMusicVolume(), 3);
        Ui("Services/Pause/Sound").GetComponent<UISlider>().value = 0.6f;
        Assert.Equal(0.6f, SoundManager.GetSoundVolume(), 3);
        Click("Services/Pause/Vibrate");
        // The vibrate toggle is kept in PlayerPrefs as the int 1.
        Assert.Equal(1, PlayerPrefs.GetInt("VIBRATE"));
        Click("Services/Pause/Close");
        Assert.False(panel.activeSelf);

        // StartUp is used rather than Ready so the check runs on the first music a fresh start
        // plays.
        Relaunch();                           // the settings are kept, and the next start's music plays with them
        StartUp();
        Assert.True(SoundManager.GetMusicMuted() && SoundManager.GetSoundMuted());
        // The music source is the AudioSource that is playing, and it must have both the saved
        // volume and the mute.
        AudioSource music = System.Array.Find(SoundManager.Instance.GetComponents<AudioSource>(), a => a.isPlaying);
        Assert.Equal(0.3f, music.volume, 3);
        Assert.True(music.mute);
    }

    [Fact]
    public void ReviewButtonOpensTheStorePageAndStopsAsking()
    {
        // clearCount is set to 1 before the lobby loads, so the review popup shows as soon as the
        // lobby is entered.
        Game.clearCount = 1;
        Ready();
        EnterLobby();
        GameObject review = GoogleManager.instance.reviewPopup;
        Assert.True(review.activeSelf);
        Click("Services/GoogleManager/Review/Yes");
        Assert.Contains(EngineHost.OpenedUrls, url => url.StartsWith("https://play.google.com/store/apps/details?id="));   // the game's store page
        Assert.False(review.activeSelf);
        // Accepting the review hides the popup and sets reviewCount to 2.
        Assert.Equal(2, Game.reviewCount);
        Click("PauseButton");
        Click("Services/Pause/FaceLink");
        Assert.Contains(EngineHost.OpenedUrls, url => url.StartsWith("https://www.facebook.com/"));   // the maker's page
    }

    [Fact]
    public void DailyMissionWindowShowsEachMissionsState()
    {
        Ready();
        EnterLobby();
        // Mission 1 is written in as available and cleared, while mission 0 is left uncleared.
        Goals.dailyMissionisAble[1] = true;
        Goals.dailyMissionClearTime[1] = "1218";
        Click("Lobby/LobyUI/DailyButton");
        Assert.True(Daily.window.activeSelf);
        DailyItem[] slots = Daily.itemsParent.GetComponentsInChildren<DailyItem>();
        // Slot 0 shows its mission text with the in-progress sprite, slot 1 the fixed cleared
        // label with the done sprite, and slot 2, not available, "?" with the empty sprite.
        Assert.Equal("[en] daily mission 0", slots[0].uiLabel.text);
        Assert.Same(Daily.isProcessSprite, slots[0].uI2DSprite.sprite2D);
        Assert.Equal("완료된 미션", slots[1].uiLabel.text);
        Assert.Same(Daily.isDoneSprite, slots[1].uI2DSprite.sprite2D);
        Assert.Equal("?", slots[2].uiLabel.text);
        Assert.Same(Daily.emptySprite, slots[2].uI2DSprite.sprite2D);
        Click("Lobby/DailyMission/Window/Close");
        Assert.False(Daily.window.activeSelf);
    }

    [Fact]
    public void MarathonTakesTheServerDayAndOpens()
    {
        // The marathon keeps the month and day of the server's time as four digits, so the
        // Server.Now setting leads to "1218" after three frames.
        EngineHost.Settings["Server.Now"] = "2026-12-18T10:00:00";
        Ready();
        EnterLobby();
        EngineHost.Step(3);
        Assert.Equal("1218", Server.marathonManager.localServerTime);
        Click("Lobby/LobyUI/MarathonButton");
        Assert.True(Server.marathonManager.marathon.activeSelf);
    }

    [Fact]
    public void BabyRoomOpensBehindTheCurtainAndABabyReactsToATap()
    {
        Ready();
        EnterLobby();
        Click("Lobby/GalleryButton");
        // Lobby child 7 is the curtain; the room switch happens behind it while it is still up.
        GameObject curtain = Lobby.transform.GetChild(7).gameObject;
        Assert.True(curtain.activeSelf);
        EngineHost.RunSeconds(0.8f);
        // After 0.8 seconds the baby room is open, the walls' grandparent and the start button are
        // hidden, and the gallery button shows the home sprite; the curtain is gone by 1.4
        // seconds.
        Assert.True(BabyRoom.activeSelf);
        Assert.False(Walls.transform.parent.parent.gameObject.activeSelf);
        Assert.False(Buttons.uiStartButton.activeSelf);
        Assert.Same(Buttons.homeSpr, Buttons.gallaryTarget.sprite2D);
        EngineHost.RunSeconds(0.6f);
        Assert.False(curtain.activeSelf);

        GameObject baby = Babies.transform.GetChild(0).gameObject;
        Vector3 at = baby.transform.localPosition;
        // Ten frames with no input move the baby, showing its position tween runs on its own.
        EngineHost.Step(10);
        Assert.NotEqual(at, baby.transform.localPosition);
        Press(baby);
        // A tap stops the tween and the collider, so the baby can neither move nor be tapped again
        // while exactly one of its first two children shows as the reaction.
        Assert.False(baby.GetComponent<TweenPosition>().enabled);
        Assert.False(baby.GetComponent<BoxCollider>().enabled);
        GameObject reaction = Enumerable.Range(0, 2).Select(i => baby.transform.GetChild(i).gameObject).Single(g => g.activeSelf);
        // After 1.5 seconds the reaction is hidden and the tween and collider are back on.
        EngineHost.RunSeconds(1.5f);
        Assert.False(reaction.activeSelf);
        Assert.True(baby.GetComponent<TweenPosition>().enabled);
        Assert.True(baby.GetComponent<BoxCollider>().enabled);

        // Home closes the room after 0.8 seconds and brings the start button back.
        Click("Lobby/BabyRoom/Home");
        EngineHost.RunSeconds(0.8f);
        Assert.False(BabyRoom.activeSelf);
        Assert.True(Buttons.uiStartButton.activeSelf);
    }

    [Fact]
    public void ScreensShowTheSystemLanguageOnFirstStart()
    {
        EngineHost.Settings["SystemLanguage"] = "Japanese";
        Ready();
        // On a first start with a Japanese system the language index becomes 2, and that same
        // index is saved as LIGlanguage.
        Assert.Equal(2, Buttons.veldeza_language);
        EnterLobby();
        Assert.Equal(new[] { "[ja] main menu 0", "[ja] main menu 1" }, Server.languageManager.textObjs.Select(l => l.text));
        SingleTextManager single = SingleText;
        single.gameObject.SetActive(true);
        Assert.Equal("ja", single.text.text);
        OpenShop();
        Assert.Equal("[ja] shop 7", Menu.shop_text_list[7]);
        // The bought popup's fixed text is in Japanese too, not just the "[ja]" texts loaded from
        // the data files.
        Assert.Equal("購入しました。", Content.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<UILabel>().text);
        Assert.Equal(2, Saved().LIGlanguage);
    }
}
