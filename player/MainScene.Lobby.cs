// The lobby's, options' and services' buttons of the scene Main, each on the panel where its job shows it and wired as the
// scene wires them (a UIButton whose onClick calls the handler with the arguments the code expects; an achievement's hint
// and the run's touch section on press and release), the back key's components, the achievement hints and the ends of the
// achievements that the code checks. Built after the rest of Main, before it wakes.
using System.Linq;
using UnityEngine;
using static SceneKit;

public partial class MainScene
{
    /// <summary>Achievement entry → the end that the code checks (PlayerObjects.EventTrigger.cs, PlayerObjects.ChoiceTrigger.cs/.Marriage.cs, Die_Manager, Items, the ad managers); the others keep 5.</summary>
    static readonly (int entry, int end)[] AchievementEnds = { (0, 1), (1, 2), (2, 5), (3, 10), (4, 20), (5, 50), (6, 100), (7, 200),
        (19, 4), (20, 4), (21, 2), (22, 2), (23, 8), (24, 5), (25, 5), (26, 5), (30, 50), (31, 10), (32, 30), (33, 50), (40, 4), (45, 5) };

    GameObject ItemTab;   // the shop's item tab, beside the gem tab

    void BuildLobbyButtons()
    {
        BuildBackKeys();
        BuildLobbyBar();
        BuildAchievementsAndGallery();
        BuildShopButtons();
        BuildPopupButtons();
        BuildOptionButtons();
    }

    /// <summary>A child button under parent whose click calls target.method with args.</summary>
    static GameObject Button(string name, GameObject parent, MonoBehaviour target, string method, params object[] args) =>
        Wire(Go(name, parent), target, method, args);

    static GameObject Child(GameObject parent, params int[] path)
    {
        Transform t = parent.transform;
        foreach (int i in path) t = t.GetChild(i);
        return t.gameObject;
    }

    /// <summary>Press and release on go call target.press(pressArgs) and target.release(), as NGUI's UIEventTrigger does.</summary>
    static void Trigger(GameObject go, MonoBehaviour target, string press, string release, params object[] pressArgs)
    {
        UIEventTrigger t = go.AddComponent<UIEventTrigger>();
        t.onPress.Add(Call(target, press, pressArgs));
        t.onRelease.Add(Call(target, release));
    }

    // The back key: in the lobby it asks to quit (in a run, to leave it) unless a panel is open (the question itself is
    // answered by its buttons); the shop, the coupon input, the achievements and gallery and the baby room close on it, and
    // so does each popup (SetUpBack). Made parents first, so that a panel sees its popup still open in the frame the popup closes.
    void BuildBackKeys()
    {
        GameObject couponInput = Child(Shop, 3), couponPopup = Child(Shop, 5), caption = Child(AcGallery, 0, 3, 0);
        GameObject[] popups = { CharPanel, SharePanel, Child(Lobby, 2), Server.pauseObject, Daily.window, LobbyAd.purchaseAlert,
            Server.marathonManager.marathon, Server.NoticePopupObject, Google.alertSave, Google.alertLoad, Google.alertAdmob,
            Google.alertDataSetting, Google.reviewPopup, Market.newPurchaseCtl.purchaseObj, Market.newPurchaseCtl.purchaseFailObj,
            Market.newPurchaseCtl.purchaseSuccessObj, Market.informationObj, caption };

        UserInputBackkey lobby = Lobby.AddComponent<UserInputBackkey>();
        lobby.type = 6;
        lobby.homeExitObj = popups.Concat(new[] { Shop, AcGallery, BabyRoom, Gdpr.window, Rewind.advertisementWindow, Options.exitPanel }).ToArray();
        lobby.exitPanel = lobby.gameDoingExit = Options.exitPanel;
        Options.exitPanel.AddComponent<ExitPanel>();
        UserInputBackkey shop = Shop.AddComponent<UserInputBackkey>();
        shop.type = 5;
        shop.shopObj = new[] { Child(Content, 2), Child(Content, 6), Child(Content, 8), couponInput };
        shop.DragPanel = Child(Shop, 2);
        shop.shopUI = Shop;
        UserInputBackkey coupon = couponInput.AddComponent<UserInputBackkey>();
        coupon.type = 4;
        coupon.couponObj = new[] { couponInput, couponPopup };
        UserInputBackkey gallery = AcGallery.AddComponent<UserInputBackkey>();
        gallery.type = 1;
        gallery.gallary_bgObj = caption;
        UserInputBackkey room = BabyRoom.AddComponent<UserInputBackkey>();
        room.type = 2;
        room.homeObj = new GameObject[0];
        foreach (GameObject p in popups) p.AddComponent<SetUpBack>();
    }

    // The lobby's bar (LobyUI, shown on the first tap) and the lobby's own buttons: achievements, shop, personality test,
    // free reward, daily missions, marathon, the side menu; the share button, the baby-room/home button and the banner.
    void BuildLobbyBar()
    {
        ItemTab = Go("ItemTab", Go("Top", Content));   // Content child 9
        Go("On", ItemTab); Go("Off", ItemTab, false);
        Button("AchievementButton", LobbyUI, Buttons, "Achievement_Button");
        Button("ShopButton", LobbyUI, Buttons, "Market_Button", Shop, ItemTab, GemTab);
        Button("CharTestButton", LobbyUI, Buttons, "Character_Button", CharPanel);
        Wire(Button("FreeRewardButton", LobbyUI, Buttons, "FreeReward_Button"), Buttons, "LoadAdvertisement");
        Button("DailyButton", LobbyUI, Daily, "OpenDailyWindow");
        Button("MarathonButton", LobbyUI, Server.marathonManager, "OnMarathon");
        var slide = Add<SlideMenuManager>("MenuButton", LobbyUI);
        Wire(slide.gameObject, slide, "ShowSideMenu");
        slide.slideMenuObject = Options.slideMenu;
        slide.objs = new[] { Server.pauseObject, Shop, AcGallery, CharPanel };
        Options.slideMenu.SetActive(false);
        Button("Close", Options.slideMenu, slide, "CloseSideMenu");
        Wire(Buttons.ShareMenuOffCtl.gameObject, Buttons, "Share_Button", SharePanel);
        Wire(Buttons.gallaryTarget.gameObject, Buttons, "Gallary_Button", BabyRoom, AcGallery);
        Button("Home", BabyRoom, Buttons, "Home_Button", AcGallery, BabyRoom);
        Wire(Buttons.uiStartButton, LobbyAd, "StartGame");
        Button("Buy", Menu.policePopupManager.gameObject, Buttons, "PurchasePolice", Menu.policePopupManager.gameObject);
        foreach (GameObject banner in LobbyAd.targets) Wire(banner, LobbyAd, "OpenPurchaseAlert");
        Button("Yes", LobbyAd.purchaseAlert, LobbyAd, "PurchasePackage");
        Button("No", LobbyAd.purchaseAlert, LobbyAd, "ClosePurchaseAlert");

        GameObject freeReward = Child(Lobby, 2);
        Button("Yes", freeReward, Buttons, "FreeReward_Button_Yes");
        Button("Close", freeReward, Buttons, "FreeReward_Button_Close");
        Button("Close", Daily.window, Daily, "CloseDailyWindow");
        Button("Close", Server.marathonManager.marathon, Server, "OffPopup", Server.marathonManager.marathon);
        Button("Yes", SharePanel, Buttons, "Share_Yes", SharePanel);
        Button("No", SharePanel, Buttons, "Share_No", SharePanel);

        // The personality test: start page, the questions with their answer labels, the result.
        GameObject start = Child(CharPanel, 0), questions = Child(CharPanel, 1), list = Child(questions, 2);
        Button("Begin", start, Buttons, "Char_Test_Start", start, questions);
        Button("Exit", start, Buttons, "Char_Test_Exit", CharPanel);
        for (int i = 1; i <= 5; i++) Wire(Child(list, i), Buttons, "List_Sellect_Button", list, Child(list, i));
        Button("Next", questions, Buttons, "Char_next_list", questions);
        Button("End", Child(CharPanel, 2), Buttons, "Char_Test_End", CharPanel);
    }

    // Achievements and gallery (Lobby child 3): their tabs and exit; each achievement shows its hint while pressed; each
    // unlocked photo opens its caption (the fire endings', 50-52, through GallaryCtl), whose yes plays the film; a tap on the film closes it.
    void BuildAchievementsAndGallery()
    {
        Button("AchievementTab", AcGallery, Buttons, "Achievement_Button");
        Button("GalleryTab", AcGallery, Buttons, "Gallary_In_Button");
        Button("Exit", AcGallery, Buttons, "UiExit");

        foreach (var (entry, end) in AchievementEnds) Child(Menu.list_obj[entry], 3, 2).GetComponent<UILabel>().text = "0/" + end;
        ACposPopupManager hints = Add<ACposPopupManager>("Hints", AcGallery);
        UI2DSpriteAnimation hint = Anim("Hint", hints.gameObject, loop: false, active: false);
        hints.acPopupTextCtl = hint.gameObject.AddComponent<AcPopupTextCtl>();
        hints.acPopupTextCtl.uILabel = Label("Text", hint.gameObject);
        hints.acPopupTextCtl.uILabel.gameObject.SetActive(false);
        ARCHIEVEMENTText[] texts = Enumerable.Range(0, 7).Select(l => JsonUtility.FromJson<ARCHIEVEMENTText>(Resources.Load<TextAsset>(l + "_ARCHIEVEMENTText").text)).ToArray();
        for (int i = 0; i < Menu.list_obj.Length; i++)
        {
            AC_Str str = Menu.list_obj[i].AddComponent<AC_Str>();
            string[] Of(int l) => new[] { texts[l].title[i], texts[l].value[i] };
            str.korText = Of(0); str.engText = Of(1); str.jpnText = Of(2); str.taiText = Of(3); str.chnText = Of(4); str.porText = Of(5); str.spnText = Of(6);
            Trigger(Menu.list_obj[i], hints, "OnPressPopup", "OnReleasePopup", str);
        }

        Buttons.gallaryCtl = Enumerable.Range(50, 3).Select(i =>
        {
            GallaryCtl c = Menu.list_Ga_Obj[i].AddComponent<GallaryCtl>();
            c.checker = i - 50;
            c.spriteObj = Menu.list_Ga_Obj[i].GetComponent<UI2DSprite>();
            c.button = Menu.list_Ga_Obj[i].GetComponent<UIButton>();
            c.successSpr = Buttons.successSpr[i - 50];
            return c;
        }).ToArray();
        for (int i = 0; i < Menu.list_Ga_Obj.Length; i++)
            Wire(Menu.list_Ga_Obj[i], Buttons, i < 50 ? "Gallary_Click_Photo" : "GallaryClickFireObj", Menu.list_Ga_Obj[i]);
        GameObject caption = Child(AcGallery, 0, 3, 0), films = Child(AcGallery, 0, 3, 1);
        Wire(Child(caption, 0), Buttons, "Gallary_Click_Yes").name = "Yes";
        Wire(Child(caption, 1), Buttons, "Gallary_Click_No").name = "No";
        foreach (Transform film in films.transform) Wire(film.gameObject, Buttons, "Gallary_Yes_Exit");
    }

    // The shop (Lobby child 4): the item and gem tabs, the category tabs, each owned item's switch, the buy popup, the gem
    // packs' popup, the worn-item popup, the coupon input (opened by item 0) and the exit.
    void BuildShopButtons()
    {
        Wire(ItemTab, Buttons, "Shop_Button", ItemTab, GemTab);
        Wire(GemTab, Buttons, "Jewelry_Button", ItemTab, GemTab);
        foreach (Transform tab in Child(Content, 3).transform) Wire(tab.gameObject, Buttons, "Shop_Menu_Button", tab.gameObject);
        Wire(Child(Content, 3, 2), Buttons, "SetJobGridPosition", Buttons.jobGrid);
        foreach (Transform grid in Grids.transform)
            foreach (Transform item in grid) Wire(item.GetChild(2).gameObject, Buttons, "Shop_OnOff_Change", item.GetChild(2).gameObject);

        GameObject buy = Child(Content, 2), tooFew = Child(buy, 1), bought = Child(buy, 2);
        Wire(Child(buy, 0, 0), Buttons, "Shop_In_Yes_Button", Gems.gameObject, tooFew).name = "Yes";
        Wire(Child(buy, 0, 1), Buttons, "Shop_In_No_Button", buy).name = "No";
        Wire(tooFew, Buttons, "Shop_In_Bg_Button", tooFew);
        Wire(bought, Buttons, "Shop_In_Bg_Button", bought);
        GameObject packPopup = Child(Content, 6), worn = Child(Content, 8);
        Wire(Child(packPopup, 0, 0), Buttons, "Jewelry_In_Button_No", packPopup).name = "No";
        Button("Close", worn, Buttons, "Shop_In_No_Button", worn);

        GameObject input = Child(Shop, 3), popup = Child(Shop, 5);
        Button("Enter", popup, Buttons, "Cupon_Input", input, input, popup);
        Button("Close", popup, Buttons, "Cupon_Exit", input, popup);
        Button("Exit", Shop, Buttons, "Shop_UiExit", Child(Shop, 2), Shop);

        for (int i = 0; i < MarketItems.Length; i++)
        {
            MarketObject pet = MarketItems[i];
            Wire(Wire(pet.gameObject, Market, "PurchasePopup", i), Buttons, "MarketPopup", pet.gameObject);
            Wire(pet.onObj, Market, "OnOffChange", i);
            Wire(pet.offObj, Market, "OnOffChange", i);
        }
        NewPurchaseCtl purchase = Market.newPurchaseCtl;
        Button("Yes", purchase.purchaseObj, Market, "PurchaseItem");
        Button("No", purchase.purchaseObj, Market, "ClosePurchasePopup");
        Button("Ok", purchase.purchaseFailObj, Market, "ClosePurchasePopup");
        Button("Ok", purchase.purchaseSuccessObj, Market, "ClosePurchasePopup");
        Button("Ok", Market.informationObj, Server, "OffPopup", Market.informationObj);
    }

    // The services' popups: the notice, the Google alerts (save and load ask first; their yes backs up or restores), the
    // review request, the consent window.
    void BuildPopupButtons()
    {
        Button("Ok", Server.NoticePopupObject, Server, "OffPopup", Server.NoticePopupObject);
        Wire(Button("Yes", Google.alertSave, Server, "UserDataBackup"), Server, "OffPopup", Google.alertSave);
        Wire(Button("Yes", Google.alertLoad, Server, "UserDataRestore"), Server, "OffPopup", Google.alertLoad);
        Button("Login", Google.alertLoad, Server, "LoadAskWithLogin");
        foreach (GameObject alert in new[] { Google.alertSave, Google.alertLoad, Google.alertAdmob, Google.alertDataSetting, Google.reviewPopup })
            Button(alert == Google.alertAdmob || alert == Google.alertDataSetting ? "Ok" : "No", alert, Server, "OffPopup", alert);
        Button("Yes", Google.reviewPopup, Options, "Review_Button");
        Button("Accept", Gdpr.window, Gdpr, "CheckAccept");
        Button("Link", Gdpr.window, Gdpr, "CheckMoveLink");
    }

    // Options: the pause button opens the pause panel (Services/Pause), which holds the sound, vibration and volume settings,
    // save and load (server and cloud), Play Games, restart, exit, help, the links and review; the run's pause and the exit question.
    void BuildOptionButtons()
    {
        Wire(Menu.uiPause, Options, "Option_Button", Server.pauseObject);
        GameObject p = Server.pauseObject;
        Button("Close", p, Options, "Option_Exit", p);
        Button("Mute", p, Options, "Sound_Check", Options.checkingBox);
        Button("Vibrate", p, Options, "Vibrate_Check", Options.vibrateSpr);
        Options.musicSlider.onChange.Add(Call(Options, "SetMusicVolume", Options.musicSlider));
        Options.soundSlider.onChange.Add(Call(Options, "SetSoundVolume", Options.soundSlider));
        Button("Save", p, Options, "SaveServerData");
        Button("Load", p, Options, "Load_Button");
        Button("SignIn", p, Options, "ShowRewardUI");
        Button("SignOut", p, Options, "GameLogout");
        Button("CloudSave", p, Options, "SaveCloudData");
        Button("CloudLoad", p, Server, "CallDataFromGoogleDrive");
        Button("CloudList", p, Options, "CallListCloudData");
        Button("Google", p, Options, "Google_Button");
        Button("Restart", p, Options, "Restart_Button");
        Button("Quit", p, Options, "GameExit_Button");
        GameObject help = Go("HelpPanel", p, false);
        Button("Help", p, Options, "Help_Button", help);
        Button("Close", help, Options, "Help_Exit", help);
        Button("Review", p, Options, "Review_Button");
        Button("MoreGames", p, Options, "MoreGames_Button");
        Wire(Options.faceLink.gameObject, Options, "Naver_Button");
        Wire(Options.naverLink.gameObject, Options, "Naver_Button");

        Button("Resume", Options.gameDoingPauseUI, Options, "OffActiveGameDoingPause");
        Button("Restart", Options.gameDoingPauseUI, Options, "Restart_Button");
        Button("Home", Options.gameDoingPauseUI, Options, "MovingToLoadScene");
        Button("Yes", Options.exitPanel, Options, "SetClickYes");
        Button("No", Options.exitPanel, Options, "SetClickNo");
        Trigger(Life.timeScaleTouch, Life.timeScaleTouch.GetComponent<TouchPressCtl>(), "OnPressedTouchSection", "OnUpTouchSection");
    }
}
