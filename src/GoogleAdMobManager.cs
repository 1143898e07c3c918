/*
 * Drives AdMob interstitials and a rewarded video through several InterstitialAd slots, each built
 * from an ad unit constant, loaded with a fresh AdRequest and given handlers that rebuild it after
 * it closes. The shop slot can appear when the app regains focus, and interstitialAd4 sits in
 * front of a scene change: the scene changes at once if that ad is not loaded, or after the ad
 * closes. The reward handler advances three ad-count achievements, grants jewels per watched movie
 * and then saves. The flags isGameDoing and isfreeReward decide whether the focus ad may show and
 * what closing the shop ad does.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;


/// <summary>
/// Marked Serializable so that Unity's serializer can read and write its public fields.
/// </summary>
[Serializable]
public class getGooglePayLoadStructure
{
    public string userId;
    public int itemId;
    public int price;
}

[Serializable]
public class getGooglePayLoadStructure_ACK
{

    public string developerPayLoad;
    public int create_time;
    public int currentTime;

}

public class GoogleAdMobManager : MonoBehaviour
{

    private const string ios_interstitial = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

    private const string ios_entireBanner = "YOUR_IOS_ADMOB_APP_ID";

    /// <summary>
    /// Cache for Instance, filled on first access.
    /// </summary>
    private static GoogleAdMobManager s_instance;


    /// <summary>
    /// Main slot, rebuilt by InitShopAd, InitInterstitialAd, RequestInterstitialAd and its retry
    /// and close handlers, so whichever ran last owns it.
    /// </summary>
    public InterstitialAd interstitialAd;
    /// <summary>
    /// Kept loaded at all times: each close destroys it and requests a new one.
    /// </summary>
    public InterstitialAd interstitialAd3;
    /// <summary>
    /// Shown before a scene change, and its close handler performs that change.
    /// </summary>
    public InterstitialAd interstitialAd4;

    int count;
    int count1;
    private RewardBasedVideoAd rewardBasedVideo;



    //AOS used
    public InterstitialAd iosInterstitialAdShop;
    private InterstitialAd iosInterstitialAdGameEnd;
    private InterstitialAd iosInterstitialAdReward;
    /// <summary>
    /// Loaded only on a first access with ads enabled. Closing it clears isFirstAccess.
    /// </summary>
    public InterstitialAd firstAd;

    private const string IOS_ENTIREBANNER_ID = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
    private const string IOS_TAGBANNER_ID = "YOUR_IOS_TAG_AD_UNIT_ID";
    private const string IOS_APP_ID = "YOUR_IOS_ADMOB_APP_ID";

    /// <summary>
    /// Ad unit used by every slot except the two built from ios_interstitial in InitShopAd and
    /// InitInterstitialAd.
    /// </summary>
    private const string AOS_ENTIREBANNER_ID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";

    /// <summary>
    /// Shared request built by ShopAdInit and SettingAdvertisement. The other loaders build local
    /// requests.
    /// </summary>
    private AdRequest adRequest;

    /// <summary>
    /// When true, closing the shop ad changes scene instead of reloading it, and the focus ad is
    /// suppressed. ShopAdInit resets it to false.
    /// </summary>
    public bool isGameDoing;

    public bool isADLoad;

    int checkFisrt;
    public bool isFirstAd;

    bool firstAdvertisement;

    /// <summary>
    /// While this is active in the hierarchy, regaining focus never shows the shop ad.
    /// </summary>
    public GameObject shopUI;

    bool isFocusAd;
    /// <summary>
    /// Blocks the focus ad for one focus gain, then OnApplicationFocus clears it.
    /// </summary>
    public bool isfreeReward;

    #region[!autoadvertising!]
    public bool isAdgoingBackground;
    #endregion

    /// <summary>
    /// Looks up the scene object with FindObjectOfType only while the cache is null. Returns null
    /// if no such object exists.
    /// </summary>
    public static GoogleAdMobManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(GoogleAdMobManager)) as GoogleAdMobManager;
            }
            return s_instance;
        }
    }

    public void InitShop()
    {

    }

    /// <summary>
    /// Rebuilds the shop interstitial and firstAd. The existing firstAd is destroyed first so that
    /// repeated calls from CloseAdvertisement do not pile up ad objects. firstAd is always created,
    /// but it is loaded only on a first access with interstitials enabled.
    /// </summary>
    void ShopAdInit()
    {
        isGameDoing = false;
        iosInterstitialAdShop = new InterstitialAd(AOS_ENTIREBANNER_ID);
        if (firstAd != null)
            firstAd.Destroy();
        firstAd = new InterstitialAd(AOS_ENTIREBANNER_ID);
        adRequest = new AdRequest.Builder().Build();
        iosInterstitialAdShop.LoadAd(adRequest);
        iosInterstitialAdShop.OnAdLoaded += SuccessOnLoad;
        iosInterstitialAdShop.OnAdFailedToLoad += FailOnLoad;
        iosInterstitialAdShop.OnAdClosed += CloseAdvertisement;
        if (ServerDataWithLogin.instance.isFirstAccess && !MainButtonManager.Instance.noInterstitialAd)
        {
            AdRequest temp = new AdRequest.Builder().Build();
            firstAd.LoadAd(temp);
            firstAd.OnAdClosed += CloseFirstAD;
        }

    }

    void CloseFirstAD(object sender, EventArgs args)
    {
        ServerDataWithLogin.instance.isFirstAccess = false;
    }
    /// <summary>
    /// Without network access the shop ad is never built, and iosInterstitialAdShop stays null,
    /// which OnApplicationFocus checks for.
    /// </summary>
    void Start()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            ShopAdInit();
        }
    }

    /// <summary>
    /// Same load as the shop part of ShopAdInit, but SuccessOnLoad is hooked to OnAdOpening and no
    /// close handler is attached.
    /// </summary>
    void SettingAdvertisement()
    {

        iosInterstitialAdShop = new InterstitialAd(AOS_ENTIREBANNER_ID);

        if (iosInterstitialAdShop != null)
        {
            Debug.Log("iosAdShop != null");
            adRequest = new AdRequest.Builder().Build();
            iosInterstitialAdShop.LoadAd(adRequest);
            iosInterstitialAdShop.OnAdOpening += SuccessOnLoad;
            iosInterstitialAdShop.OnAdFailedToLoad += FailOnLoad;
        }
        else
        {
            Debug.Log("iosAdShop == null");
        }


    }

    void SuccessOnLoad(object sender, EventArgs args)
    {
    }

    void FailOnLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    /// <summary>
    /// Inside a game the close leads to a scene change. Otherwise the shop ad is destroyed and
    /// ShopAdInit builds both the shop ad and firstAd again.
    /// </summary>
    void CloseAdvertisement(object sender, EventArgs args)
    {
        if (isGameDoing)
            OptionButtonManager.Instance.ChangeSceneWithString();
        else
        {
            iosInterstitialAdShop.Destroy();
            iosInterstitialAdShop = null;
            ShopAdInit();
        }

    }

    /// <summary>
    /// Builds the slot only when it is empty, so repeated calls leave a pending ad untouched.
    /// </summary>
    public void InitShopAd()
    {
        if (interstitialAd == null)
        {
            interstitialAd = new InterstitialAd(ios_interstitial);

            AdRequest request = new AdRequest.Builder().Build();
            interstitialAd.LoadAd(request);

            interstitialAd.OnAdLoaded += SuccessLoadInterstitialAd;
            interstitialAd.OnAdFailedToLoad += FailLoadInterstitialAd;
            interstitialAd.OnAdClosed += CloseInterstitialAd;
        }
    }

    /// <summary>
    /// Unconditional rebuild with no failure handler. CloseInterstitialAd calls it after each
    /// close.
    /// </summary>
    public void InitInterstitialAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
        interstitialAd = new InterstitialAd(ios_interstitial);
        interstitialAd.LoadAd(request);
        interstitialAd.OnAdLoaded += SuccessLoadInterstitialAd;
        interstitialAd.OnAdClosed += CloseInterstitialAd;
    }

    public void SuccessLoadInterstitialAd(object sender, EventArgs args)
    {
        Debug.Log("SuccessLoadInterstitialAd");
    }

    public void FailLoadInterstitialAd(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("FailLoadInterstitialAd :: " + args.Message);
    }

    public void CloseInterstitialAd(object sender, EventArgs args)
    {
        Debug.Log("CloseInterstitialAd");
        interstitialAd.Destroy();
        interstitialAd = null;
        InitInterstitialAd();
    }

    /// <summary>
    /// Loads the main slot, slot 3 and slot 4 in that order.
    /// </summary>
    public void RequestAdmob()
    {
        RequestInterstitialAd();
        RequestInterstitialAd3();
        RequestInterstitialAd4();
    }

    /// <summary>
    /// On failure, FailLoadInter_1 schedules a retry. On success, SuccessLoadInter_1 attaches the
    /// close handler.
    /// </summary>
    public void RequestInterstitialAd()
    {
        Debug.Log("RequestInterstitialAd()");
        string adUnitId = string.Empty;
        adUnitId = AOS_ENTIREBANNER_ID;


        interstitialAd = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();
        interstitialAd.LoadAd(request);

        interstitialAd.OnAdFailedToLoad += FailLoadInter_1;
        interstitialAd.OnAdLoaded += SuccessLoadInter_1;
        Debug.Log("HandleOnInterstitialAdClosed");
    }

    /// <summary>
    /// Runs through Invoke by its name string, so renaming it silently stops the retries. It
    /// repeats the request every 30 seconds for as long as loads keep failing.
    /// </summary>
    public void ReTryLoadInter_1()
    {
        string adUnitId = string.Empty;
        adUnitId = AOS_ENTIREBANNER_ID;
        Debug.Log("ReTryLoadInter_1");
        interstitialAd = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();
        interstitialAd.LoadAd(request);

        interstitialAd.OnAdFailedToLoad += FailLoadInter_1;
        interstitialAd.OnAdLoaded += SuccessLoadInter_1;
    }

    public void FailLoadInter_1(object sender, EventArgs args)
    {
        Debug.Log("FailLoadInter_1 :: " + args);

        // Unsubscribes from the failed ad before the retry replaces it, so that ad cannot schedule
        // a second retry.
        interstitialAd.OnAdFailedToLoad -= FailLoadInter_1;
        Invoke("ReTryLoadInter_1", 30f);
    }

    public void SuccessLoadInter_1(object sender, EventArgs args)
    {
        Debug.Log("SuccessLoadInter_1 :: " + args);
        interstitialAd.OnAdClosed += HandleOnInterstitialAdClosed;
        // Removing itself means the close handler is attached only once for each loaded ad.
        interstitialAd.OnAdLoaded -= SuccessLoadInter_1;

    }

    /// <summary>
    /// Failure only unhooks the handler and schedules no retry. ShowIntersAD4 then falls back to
    /// changing scene without an ad.
    /// </summary>
    public void RequestInterstitialAd4()
    {
        string adUnitId = string.Empty;

        adUnitId = AOS_ENTIREBANNER_ID;

        Debug.Log(@"Loading with advertisement");
        interstitialAd4 = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();
        interstitialAd4.LoadAd(request);

        interstitialAd4.OnAdClosed += HandleOnInterstitialAdClosed4;
        interstitialAd4.OnAdFailedToLoad += HandleOnAdFail4;
    }

    public void HandleOnAdFail4(object sender, EventArgs args)
    {
        interstitialAd4.OnAdFailedToLoad -= HandleOnAdFail4;

    }

    /// <summary>
    /// No load handlers. ShowInterstitialAd3 deals with an unloaded ad by requesting again.
    /// </summary>
    public void RequestInterstitialAd3()
    {
        string adUnitId = string.Empty;

        adUnitId = AOS_ENTIREBANNER_ID;

        interstitialAd3 = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();
        interstitialAd3.LoadAd(request);
        interstitialAd3.OnAdClosed += HandleOnInterstitialAdClosed3;
    }

    /// <summary>
    /// The replacement gets only a close handler, with no retry on failure, yet it keeps the cycle
    /// going after every close.
    /// </summary>
    public void HandleOnInterstitialAdClosed(object sender, EventArgs args)
    {
        interstitialAd.OnAdClosed -= HandleOnInterstitialAdClosed;
        interstitialAd.Destroy();
        interstitialAd = null;

        AdRequest request = new AdRequest.Builder().Build();

        interstitialAd = new InterstitialAd(AOS_ENTIREBANNER_ID);
        interstitialAd.LoadAd(request);
        interstitialAd.OnAdClosed += HandleOnInterstitialAdClosed;

    }

    public void HandleOnInterstitialAdClosed4(object sender, EventArgs args)
    {
        interstitialAd4.Destroy();
        interstitialAd4 = null;

        OptionButtonManager.Instance.ChangeSceneWithString();

    }

    public void HandleOnInterstitialAdClosed3(object sender, EventArgs args)
    {
        interstitialAd3.Destroy();
        // Requests again right after closing, which keeps slot 3 loaded for the next call.
        RequestInterstitialAd3();
    }

    /// <summary>
    /// Expects the main slot to have been created by one of the request methods first.
    /// </summary>
    public bool CheckAdLoad()
    {

        return interstitialAd.IsLoaded();

    }

    public bool CheckAdLoad4()
    {
        return interstitialAd4.IsLoaded();
    }

    public void ShowInterstitialAd()
    {

        if (interstitialAd.IsLoaded())
        {
            Debug.Log("interstitialAd.Show()");
            interstitialAd.Show();
        }
        else
        {
            Debug.Log("interstitialAd.Show() False");
        }

    }

    /// <summary>
    /// The scene changes in both branches: right away when the ad is not loaded, or later from
    /// HandleOnInterstitialAdClosed4 when it is.
    /// </summary>
    public void ShowIntersAD4()
    {
        if (!interstitialAd4.IsLoaded())
        {
            Debug.Log("Load Ad mob..");


            OptionButtonManager.Instance.ChangeSceneWithString();



        }
        else
        {
            Debug.Log("Sucess Show Admob!!");
            interstitialAd4.Show();

        }
    }

    public void ShowInterstitialAd3()
    {
        // Does nothing while interstitials are turned off. An unloaded ad is thrown away and
        // requested again, so this call shows nothing and a later call may.
        if (!MainButtonManager.Instance.noInterstitialAd)
        {
            if (!interstitialAd3.IsLoaded())
            {
                interstitialAd3.Destroy();
                RequestInterstitialAd3();
            }
            else
            {


                interstitialAd3.Show();

            }
        }

    }

    private void RequestRewardBasedVideo()
    {
        // Called again after every close, so the next video starts loading as soon as the current
        // one finishes.
        string adUnitId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";

        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);

    }

    public void ShowInterstitialAd2()
    {
        // Shows the video only if it is loaded, with no fallback.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }

    }

    // Returned when the ad completes loading.
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        // Unhooks itself, so only the first completed load reaches this handler.
        rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;

    }

    // Returned when the ad fails to load.
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    // Returned when the ad starts to open.
    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
    }

    // Returned when the ad starts playing.
    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        // True from the start of playback until HandleRewardBasedVideoClosed resets it.
        MainButtonManager.Instance.movie_start_state = true;
    }

    // Returned when the ad closes.
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MainButtonManager.Instance.movie_start_state = false;

        RequestRewardBasedVideo();
    }



    void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            // On a focus gain the shop ad shows only if it exists and is loaded, ads are enabled,
            // the shop UI is hidden, no game is running, no free reward is pending and a random
            // draw in [0, 1] is at most 0.33. For example, a draw of 0.2 shows it and a draw of
            // 0.5 does not.
            if (iosInterstitialAdShop != null && iosInterstitialAdShop.IsLoaded())
            {
                if (!MainButtonManager.Instance.noInterstitialAd)
                {
                    if (!shopUI.activeInHierarchy && UnityEngine.Random.Range(0f, 1f) <= 0.33f && !isGameDoing && !isfreeReward)
                    {
                        iosInterstitialAdShop.Show();
                    }
                }
            }
            // Both branches clear the flag, so it lasts for exactly one focus gain.
            if (isfreeReward)
            {
                isfreeReward = false;
            }
            else
            {
                isfreeReward = false;
            }
        }
        // Set on losing focus as well as on gaining it.
        isFocusAd = true;
    }

    // Returned when the user should be rewarded for watching a video.
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The shop interstitial, if loaded, is shown before the reward is processed.
        if (Instance.iosInterstitialAdShop.IsLoaded())
        {
            Instance.iosInterstitialAdShop.Show();
        }


        // Each reward adds one to three achievement counters with targets of 10, 30 and 50. When a
        // target is reached, the counter is set to its end value, list_state marks it done so it
        // fires only once, a popup in the language chosen by veldeza_language appears, one jewel
        // is added and the achievement is reported at 100 percent. For example, the tenth reward
        // brings list_data[31] to 10 and fires the first block.
        MainMenuManager.Instance.list_data[31]++;
        MainMenuManager.Instance.list_data[32]++;
        MainMenuManager.Instance.list_data[33]++;
        if (!MainMenuManager.Instance.list_state[31] && MainMenuManager.Instance.list_data[31] >= 10)
        {
            MainMenuManager.Instance.list_data[31] = MainMenuManager.Instance.list_data_end[31];
            MainMenuManager.Instance.list_state[31] = true;
            string Temp = string.Empty;

            int language = MainButtonManager.Instance.veldeza_language;

            // 0 Korean, 1 English, 2 Japanese, 3 Simplified Chinese, 4 Traditional Chinese, 5
            // Portuguese, 6 Spanish. Any other value falls back to Korean. The same mapping is
            // used in the next two blocks.
            switch (language)
            {
                case 0:
                    Temp = "TV 틀어 주세요...";
                    break;
                case 1:
                    Temp = "Turn on the TV please...";
                    break;
                case 2:

                    Temp = "テレビをつけてください…";
                    break;
                case 3:
                    Temp = "请打开电视…";
                    break;
                case 4:
                    Temp = "請打開電視…";
                    break;
                case 5:
                    Temp = "Ligue a TV por favor...";
                    break;
                case 6:
                    Temp = "Enciende la tele";
                    break;
                default:
                    Temp = "TV 틀어 주세요...";
                    break;
            }

            PopUpManager.Instance.PopUpCreate(Temp);
            MainMenuManager.Instance.jewelryCount++;

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_AD_10", 100.0f, null);
        }

        if (!MainMenuManager.Instance.list_state[32] && MainMenuManager.Instance.list_data[32] >= 30)
        {
            MainMenuManager.Instance.list_data[32] = MainMenuManager.Instance.list_data_end[32];
            MainMenuManager.Instance.list_state[32] = true;
            string Temp = string.Empty;

            int language = MainButtonManager.Instance.veldeza_language;

            switch (language)
            {
                case 0:
                    Temp = "조금만 더...";
                    break;
                case 1:
                    Temp = "Just a little more...";
                    break;
                case 2:

                    Temp = "もう少しだけ…";
                    break;
                case 3:
                    Temp = "再多来一点…";
                    break;
                case 4:
                    Temp = "再多來一點…";
                    break;
                case 5:
                    Temp = "Só um pouco mais...";
                    break;
                case 6:
                    Temp = "Un poquito más";
                    break;
                default:
                    Temp = "조금만 더...";
                    break;
            }


            PopUpManager.Instance.PopUpCreate(Temp);
            MainMenuManager.Instance.jewelryCount++;

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_AD_30", 100.0f, null);
        }
        if (!MainMenuManager.Instance.list_state[33] && MainMenuManager.Instance.list_data[33] >= 50)
        {
            MainMenuManager.Instance.list_data[33] = MainMenuManager.Instance.list_data_end[33];
            MainMenuManager.Instance.list_state[33] = true;
            string Temp = string.Empty;

            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    Temp = "광고 마스터";
                    break;
                case 1:
                    Temp = "Ad master";
                    break;
                case 2:

                    Temp = "広告マスター";
                    break;
                case 3:
                    Temp = "广告大师";
                    break;
                case 4:
                    Temp = "廣告大師";
                    break;
                case 5:
                    Temp = "Mestre dos Ad";
                    break;
                case 6:
                    Temp = "Publicista experto";
                    break;
                default:
                    Temp = "광고 마스터";
                    break;
            }

            PopUpManager.Instance.PopUpCreate(Temp);
            MainMenuManager.Instance.jewelryCount++;

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_AD_50", 100.0f, null);
        }

        // If the selected shop entry's first child shows spr_list[10], that item is marked bought
        // in both buy-state arrays and the shop display is refreshed.
        if (MainButtonManager.Instance.shop_list_sellect != null)
        {
            if (MainButtonManager.Instance.shop_list_sellect.transform.GetChild(0).GetComponent<UI2DSprite>().sprite2D == MainMenuManager.Instance.spr_list[10])
            {
                MainMenuManager.Instance.buy_State_1[10] = true;
                MainMenuManager.Instance.buy_State_2[10] = true;
                MainButtonManager.Instance.Shop_Onoff_Check();
                MainButtonManager.Instance.movie_end = false;
            }
        }

        // Runs only while the third child of MainMenuManager's parent is active. It stores
        // lastADView as whole seconds since BasisDate, hides that child and resets the slider.
        if (MainMenuManager.Instance.gameObject.transform.parent.GetChild(2).gameObject.activeSelf)
        {
            DateTime local = DateTime.Now.ToLocalTime();
            DateTime lastDate = local;

            DateTime BasisDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);

            TimeSpan diff = lastDate - BasisDate.ToLocalTime();

            MainButtonManager.Instance.lastADView = (int)diff.TotalSeconds;
            MainMenuManager.Instance.gameObject.transform.parent.GetChild(2).gameObject.SetActive(false);
            MainMenuManager.Instance.movie_State = true;
            MainMenuManager.Instance.gameObject.transform.parent.GetChild(1).GetChild(0).GetChild(0).GetComponent<UISlider>().value = 0;
            // Rewards only the first nine views. The on icon for the current count is swapped for
            // the off icon, the count goes up, and jewels are granted for the new count: 4 for
            // counts 1 and 2, 5 for 3 and 4, 6 for 5 to 7, 7 for 8 and 8 for 9, which is 51 in
            // total. For example, a count of 2 becomes 3 and adds 5.
            if (MainButtonManager.Instance.movie_count < 9)
            {
                MainMenuManager.Instance.movie_list_on[MainButtonManager.Instance.movie_count].SetActive(false);
                MainMenuManager.Instance.movie_list_off[MainButtonManager.Instance.movie_count].SetActive(true);

                MainButtonManager.Instance.movie_count++;
                if (MainButtonManager.Instance.movie_count == 1)
                {
                    MainMenuManager.Instance.Jewelry += 4;
                }
                else if (MainButtonManager.Instance.movie_count == 2)
                {
                    MainMenuManager.Instance.Jewelry += 4;
                }
                else if (MainButtonManager.Instance.movie_count == 3)
                {
                    MainMenuManager.Instance.Jewelry += 5;
                }
                else if (MainButtonManager.Instance.movie_count == 4)
                {
                    MainMenuManager.Instance.Jewelry += 5;
                }
                else if (MainButtonManager.Instance.movie_count == 5)
                {
                    MainMenuManager.Instance.Jewelry += 6;
                }
                else if (MainButtonManager.Instance.movie_count == 6)
                {
                    MainMenuManager.Instance.Jewelry += 6;
                }
                else if (MainButtonManager.Instance.movie_count == 7)
                {
                    MainMenuManager.Instance.Jewelry += 6;
                }
                else if (MainButtonManager.Instance.movie_count == 8)
                {
                    MainMenuManager.Instance.Jewelry += 7;
                }
                else if (MainButtonManager.Instance.movie_count == 9)
                {
                    MainMenuManager.Instance.Jewelry += 8;
                }

            }
            MainButtonManager.Instance.movie_end = false;

        }

        // Saves after every reward, once all the updates above have been made.
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        // Only logs.
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received :::: Exit");
    }
}
