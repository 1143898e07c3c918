/*
 * Keeps the player's progress in step across a device file, older save slots and two remote
 * request helpers (MadRalvarenRest and DsAPI), and picks the player id used for all of them.
 * Progress is flattened into Save_JsonString_ as space-separated name+value tokens: ClearJson
 * first, then ADDToJson calls, then FinishJson. FindData reads those tokens back from
 * Load_JsonString_. InitSetting or a login callback chooses deviceID, then InitDataManager loads
 * the local file, migrates an older slot or asks the server. DsAPI requests share _requestId, and
 * most result handlers drop any reply whose id differs before resetting it to -1.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using SimpleJSON;
using System.Collections.Generic;
using System;
using Mad;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Singleton MonoBehaviour reached through ServerManager.instance. Nearly every method reads or
/// writes fields of GameStateManager.Instance, MainMenuManager.Instance and
/// MainButtonManager.Instance directly, so those objects must exist before any save, load or
/// restore runs.
/// </summary>
public class ServerManager : MonoBehaviour
{
    private readonly static string DAERISERVICE_NAAME = "lifeisagame";
    public static string DATAFILEPATH = string.Empty;

    public InifileParser ini;

    /// <summary>
    /// Request id passed to MadRalvarenRest.post for restores. OnRalvarenResponse hands every reply
    /// to every subscriber, so LoadUserData_ACK acts only on replies carrying this id.
    /// </summary>
    private int postID_Load = 1;
    private int postID_GetPay = 2;
    private int postID_VerifyPay = 3;
    private int POSTEMAILLIST = 4;

    /// <summary>
    /// Id of the one DsAPI request whose reply is awaited; -1 means none. Mail, server time,
    /// coupon, restore and backup requests all overwrite it. Starting a new request therefore makes
    /// the handler of an earlier request ignore its reply, except in ResultConfirmMail, which does
    /// not compare ids.
    /// </summary>
    private int _requestId = -1;
    /// <summary>
    /// Message of the last mail taken. ResultGetCoupon also puts it in front of the coupon reward
    /// popup. It is cleared only when a mail confirmation reports success.
    /// </summary>
    private string mailMessage = string.Empty;
    /// <summary>
    /// Id of the mail whose reward was just granted; requsetConfirmMail sends it so the server can
    /// remove that mail.
    /// </summary>
    private string mailId = string.Empty;

    //Ralvaren 서버 GC로그인, 페이스북 로그인 외에 디바이스값을 사용해서 아이디를 생성 해야 한다.
    public string deviceID = string.Empty;


    /// <summary>
    /// Compared with the Play Games user id in InitDataManager. While it holds "noId" or another
    /// account's id, that comparison can lead to a server restore.
    /// </summary>
    public string evneniaUserId = "noId";
    public string evneniaUserDeviceId = "noId";

    /// <summary>
    /// Output buffer for the token format. ClearJson sets the prefix, each ADDToJson appends name,
    /// value and a space, and FinishJson closes it with a quote and a brace. With a single jewelry
    /// value of 30 the finished text is , "data" : "jewelry30 "} .
    /// </summary>
    [HideInInspector]
    public string Save_JsonString_;
    /// <summary>
    /// Input buffer searched by FindData. SeperateDataFromLocal and SeperateDataFromServer fill it
    /// with just the token run between the quotes, for example jewelry30 gameClearCount7 followed
    /// by a space.
    /// </summary>
    [HideInInspector]
    public string Load_JsonString_;


    //VELDEZA Save Json Data Change
    private string firstSlotPath = string.Empty;


    /// <summary>
    /// 이전 데이터
    /// </summary>
    private string secondSlotPath = string.Empty;


    /// <summary>
    /// Instance
    /// </summary>
    public static ServerManager instance;


    public string language;
    public bool IslanguageSettingUp;
    /// <summary>
    /// Set to true at the very start of every ResultGetUserData call, including replies that are
    /// then ignored because their id does not match.
    /// </summary>
    public bool isFirstUserRestore; // 첫 데일리피드백

    public GameObject TT;
    /// <summary>
    /// This field is never assigned here, so every backup post and BackUpUserData_ACK use the
    /// default id 0.
    /// </summary>
    private int postID_BackUp;
    /// <summary>
    /// Hour bounds of the three hot-time windows, paired 1–2, 3–4 and 5–6. ResultServertime tests
    /// them inclusively, so hour 8 still belongs to the first window. Each window spans at most two
    /// hours of difference, which CheckTime relies on.
    /// </summary>
    public const int HOTTIME_1 = 6;
    public const int HOTTIME_2 = 8;
    public const int HOTTIME_3 = 13;
    public const int HOTTIME_4 = 15;
    public const int HOTTIME_5 = 19;
    public const int HOTTIME_6 = 21;
    public GoogleManager googleCtl;
    public string developerPayLoad;
    public int adChecker;
    public UILabel userId;
    public bool isGoogleLogin;
    public GameObject NoticePopupObject;
    public GameObject RestartPopupObject;
    public GameObject pauseObject;
    public PurchaseProcessDoingCtl purchaseProcessPopup;
    public int dailyMissonClearTime;
    /// <summary>
    /// Month number followed by day number with no separator, built in ResultServertime. Month 3
    /// and day 12 give "312".
    /// </summary>
    public string serverTime;
    public int clearTime;
    public Mad.MadSocialInterface _iosGcMgr;
    /// <summary>
    /// Item node of the first mail in the last mail list, parsed again in ResultGetMailList to read
    /// its type and value.
    /// </summary>
    private JSONNode mailItem;
    public GameObject ProcessPopupObj;
    public MarathonManager marathonManager;
    public bool isIOSLogin;
    public LanguageManager languageManager;
    public GameObject[] babys;
    public SimpleLanguageCtl processInitial;
    /// <summary>
    /// One-shot flag read in InitDataManager. When it is set, a signed-in account whose id does not
    /// start with g or G still triggers UserDataRestore. The flag is cleared on both branches.
    /// </summary>
    public bool isLoginActive;
    private const string initialName = "initialLanguage";

    // Use this for initialization
    void Awake()
    {
        // The last component to wake becomes the shared instance. Static calls through instance
        // made before any Awake see null.
        instance = this;
    }

    void Serverisdone()
    {
        Debug.Log("Server Data Setting is Done..");
    }

    /// <summary>
    /// Chooses deviceID, shows it on the Google id label, initialises data and then starts LiveOps.
    /// The Play Games id is used only when the network is reachable and ServerDataWithLogin reports
    /// evneniaNewisLogin. In every other case the system unique device identifier is used.
    /// </summary>
    public void InitSetting()
    {
        googleCtl.gameObject.SetActive(true);
        ShowProcessPopup(true);

        if (IsNetwork())
        {
            if (ServerDataWithLogin.instance.evneniaNewisLogin)
            {
                deviceID = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
                GoogleManager.instance.userId.text = deviceID;
            }
            else
            {
                deviceID = SystemInfo.deviceUniqueIdentifier;
                GoogleManager.instance.userId.text = deviceID;
            }
        }
        else
        {
            deviceID = SystemInfo.deviceUniqueIdentifier;
            GoogleManager.instance.userId.text = deviceID;
        }

        // 로컬 데이터 매니저 초기화.
        InitDataManager();

        // LiveOps starts only when online and only after InitDataManager, so it receives the
        // deviceID chosen above.
        if (IsNetwork())
        {
            TestLiveOps.instance.initLiveOpsWithUserId(deviceID);
        }
    }

    /// <summary>
    /// Configures Play Games with saved games enabled, activates it and authenticates. Either
    /// outcome sets deviceID, writes it to the label and starts LiveOps; a failed sign-in falls
    /// back to the system device identifier. Unlike LoginActivate, no data loading follows.
    /// </summary>
    public void GoogleLogin()
    {
        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        // Activate installs Play Games as the Social platform, which is why it must come before
        // Social.localUser.Authenticate below.
        GooglePlayGames.PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success, string debugMsg) =>
        {

            if (!success)
            {
                deviceID = SystemInfo.deviceUniqueIdentifier;
                userId.text = "USER ID : " + deviceID + string.Empty;
                TestLiveOps.instance.initLiveOpsWithUserId(deviceID);
            }
            else
            {
                deviceID = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
                userId.text = "USER ID : " + deviceID + string.Empty;
                TestLiveOps.instance.initLiveOpsWithUserId(deviceID);
            }
        });
    }

    /// <summary>
    /// Loads from Play cloud saves only when already authenticated, and the loaded data is only
    /// logged. Otherwise a sign-in failure popup appears in the player's language.
    /// </summary>
    public void CallDataFromGoogleDrive()
    {
        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            PlayCloudDataManager.Instance.LoadFromCloud(dataToLoad =>
            {
                Debug.Log("dataToLoad" + dataToLoad);
            });
        }
        else
        {
            // veldeza_language indexes the message language as assigned in
            // SettingFirstLangaugeSetting: 0 Korean, 1 English, 2 Japanese, 3 Simplified Chinese,
            // 4 Traditional Chinese, 5 Portuguese, 6 Spanish. Any other value falls back to the
            // Korean text. Every localized switch in this class follows the same mapping.
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    ShowPopup("구글 로그인에 실패했습니다.");
                    break;
                case 1:
                    ShowPopup("Google login failed.");
                    break;
                case 2:
                    ShowPopup("サインインに失敗しました。");
                    break;
                case 3:
                    ShowPopup("Google登录失败。");
                    break;
                case 4:
                    ShowPopup("Google登錄失敗。");
                    break;
                case 5:
                    ShowPopup("Conta o Google não.");
                    break;
                case 6:
                    ShowPopup("Conexión con Google fallida.");
                    break;
                default:
                    ShowPopup("구글 로그인에 실패했습니다.");
                    break;
            }
        }

        Debug.Log("PlayGamesPlatform.Instance.IsAuthenticated()" + GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated());
    }

    public void OffPopup(GameObject obj)
    {
        obj.SetActive(false);
    }

    /// <summary>
    /// Starts Game Center setup through Mad.MadIOSGC. The outcome arrives later in
    /// onIOSGCInitializedResult, which goes on to log in when setup succeeds.
    /// </summary>
    void initIOSGC()
    {
        // 게임센터 초기화 해준다.
        _iosGcMgr = Mad.MadIOSGC.instance;
        _iosGcMgr.initialized(onIOSGCInitializedResult);
    }


    /// <summary>
    /// On success the login is attempted next. On failure the code loads data without an account,
    /// takes the id from Mad.MadUtil and hides the busy overlay.
    /// </summary>
    void onIOSGCInitializedResult(bool success)
    {

        Debug.Log("onIOSGCInitializedResult : " + success);

        if (success)
        {
            // ios 게임센터를 초기화 한이후 로그인 시도.
            onIOSGCLogin();
        }
        else
        {
            InitDataManager();
            deviceID = deviceID = Mad.MadUtil.instance.getDeviceUniqueId();
            ShowProcessPopup(false);
        }
    }

    /// <summary>
    /// Coroutine that settles the login after the given delay. isIOSLogin follows
    /// Social.localUser.authenticated, and deviceID becomes the Game Center id when signed in or
    /// the Mad.MadUtil device id otherwise. LiveOps and InitDataManager then run with that id. The
    /// overlay stays up during this work and is hidden at the end.
    /// </summary>
    IEnumerator WaitSecond(float time)
    {
        yield return new WaitForSeconds(time);
        ShowProcessPopup(true);
        Debug.Log("Done..");
        Debug.Log("onIOSGCLogin :: " + Social.localUser.authenticated);
        Debug.Log("_ios" + _iosGcMgr.isActiveAndEnabled);

        isIOSLogin = false;


        if (Social.localUser.authenticated)
        {
            isIOSLogin = true;
        }

        if (Social.localUser.authenticated)
        {
            isIOSLogin = true;
        }
        else
        {
            isIOSLogin = false;
        }

        if (isIOSLogin)
        {
            deviceID = _iosGcMgr.getUserId();
        }
        else
        {
            deviceID = Mad.MadUtil.instance.getDeviceUniqueId();
        }

        GoogleManager.instance.userId.text = deviceID;
        TestLiveOps.instance.initLiveOpsWithUserId(deviceID);
        InitDataManager();
        ShowProcessPopup(false);
    }

    void onIOSGCLogin()
    {
        _iosGcMgr.login(onIOSGCLoginResult);
    }

    /// <summary>
    /// Only records the outcome in isIOSLogin; WaitSecond later recomputes that flag from
    /// Social.localUser.authenticated.
    /// </summary>
    void onIOSGCLoginResult(bool success)
    {
        Debug.Log("onIOSGCLoginResult : " + success);
        if (success)
        {
            isIOSLogin = true;
        }
        else
        {
            isIOSLogin = false;
        }
    }

    /// <summary>
    /// </summary>
    /// <param name="tmep">1 = 모든 데이터 저장, 2 = 게임 클리어 5회 이상일 때만 저장, 3 = 저장(로그인이 안되어 있으면 로그인 후 저장)</param>
    public void SaveData(int tmep)
    {
        // 백업은 계정이 없으면 액션 없음.
        if (Social.localUser.authenticated)
        {
            // Every branch builds from a fresh buffer, so tokens from an earlier save never carry
            // into this one. Saving needs a signed-in Social user; only tmep 3 signs in first, in
            // the else branch at the end.
            ClearJson();
            //모든 데이터 업로드
            if (tmep == 1)
            {
                // list_data 0 to 7 all mirror clearCount before any list_data value is written
                // out.
                ADDToJson("gameClearCount", GameStateManager.Instance.clearCount);
                for (int i = 0; i < 8; i++)
                {
                    MainMenuManager.Instance.list_data[i] = GameStateManager.Instance.clearCount;
                }
                // dogeChoiceTime is kept in list_data[30]. On load it replaces whatever the AcData
                // loop restored for index 30.
                ADDToJson("dogeChoiceTime", MainMenuManager.Instance.list_data[30]);
                ADDToJson("Police_Buy_State_", MainMenuManager.Instance.police_buy);
                // Coupon flags are stored as 0 or 1. If SoundManager.GetCoupon(2) is true, the
                // token coupon_2_1 is written.
                int[] coupons = new int[4];

                for (int i = 0; i < coupons.Length; i++)
                {
                    if (SoundManager.GetCoupon(i))
                    {
                        coupons[i] = 1;
                    }
                    else
                    {

                        coupons[i] = 0;
                    }
                }
                ADDToJson("coupon_0_", coupons[0]);
                ADDToJson("coupon_1_", coupons[1]);
                ADDToJson("coupon_2_", coupons[2]);
                ADDToJson("coupon_3_", coupons[3]);
                if (MainMenuManager.Instance.movie_State)
                {
                    ADDToJson("MovieState_", 1);
                }
                else
                {
                    ADDToJson("MovieState_", 0);
                }

                ADDToJson("jewelry", MainMenuManager.Instance.Jewelry);
                ADDToJson("Crop_State_", 1);

                ADDToJson("girlFriendType01_", GameStateManager.Instance.historyGirl[0]);
                ADDToJson("girlFriendType02_", GameStateManager.Instance.historyGirl[1]);
                ADDToJson("girlFriendType03_", GameStateManager.Instance.historyGirl[2]);
                ADDToJson("girlFriendType04_", GameStateManager.Instance.historyGirl[3]);
                ADDToJson("girlFriendType05_", GameStateManager.Instance.historyGirl[4]);
                ADDToJson("girlFriendType06_", GameStateManager.Instance.historyGirl[5]);
                ADDToJson("girlFriendType07_", GameStateManager.Instance.historyGirl[6]);
                ADDToJson("girlFriendType08_", GameStateManager.Instance.historyGirl[7]);
                // Counters 19 to 23 are rebuilt from the history arrays on every full save.
                // Zeroing them first matters, because otherwise each save would count the same
                // items again. They are updated before the AcData loop, so the saved AcData_19_ to
                // AcData_23_ values include them.
                for (int i = 19; i <= 23; i++)
                {
                    MainMenuManager.Instance.list_data[i] = 0;
                }
                // Index 23 counts girlfriend entries equal to 1; historyGirl {1,0,1,1,0,0,0,0}
                // gives 3.
                for (int i = 0; i < 8; i++)
                {
                    if (GameStateManager.Instance.historyGirl[i] == 1)
                    {
                        MainMenuManager.Instance.list_data[23]++;
                    }
                }

                ADDToJson("ex_girlFriendType_", GameStateManager.Instance.ex_GirlType);

                ADDToJson("historyHouse_rich_", GameStateManager.Instance.historyHouse[0]);
                // Index 21 gets one for each house entry equal to 1, and index 22 gets one for
                // each flower entry equal to 1, so each ends between 0 and 2.
                if (GameStateManager.Instance.historyHouse[0] == 1)
                {
                    MainMenuManager.Instance.list_data[21] += 1;
                }

                ADDToJson("historyHouse_nomal_", GameStateManager.Instance.historyHouse[1]);
                if (GameStateManager.Instance.historyHouse[1] == 1)
                {
                    MainMenuManager.Instance.list_data[21] += 1;
                }

                ADDToJson("historyFlower_Big_", GameStateManager.Instance.historyFlower[0]);
                if (GameStateManager.Instance.historyFlower[0] == 1)
                {
                    MainMenuManager.Instance.list_data[22] += 1;
                }

                ADDToJson("historyFlower_Small_", GameStateManager.Instance.historyFlower[1]);
                if (GameStateManager.Instance.historyFlower[1] == 1)
                {
                    MainMenuManager.Instance.list_data[22] += 1;
                }

                ADDToJson("historyCar_Truck_", GameStateManager.Instance.historyCar[0]);
                ADDToJson("historyCar_Yellow_", GameStateManager.Instance.historyCar[1]);
                ADDToJson("historyCar_Blue_", GameStateManager.Instance.historyCar[2]);
                ADDToJson("historyCar_Sports_", GameStateManager.Instance.historyCar[3]);

                // Index 20 counts car entries equal to 1; historyCar {1,0,1,0} gives 2.
                for (int i = 0; i < 4; i++)
                {
                    if (GameStateManager.Instance.historyCar[i] == 1)
                    {
                        MainMenuManager.Instance.list_data[20]++;
                    }
                }

                ADDToJson("historyHobby_Drawing_", GameStateManager.Instance.historyHobby[0]);
                ADDToJson("historyHobby_Football_", GameStateManager.Instance.historyHobby[1]);
                ADDToJson("historyHobby_Guitar_", GameStateManager.Instance.historyHobby[2]);
                ADDToJson("historyHobby_Saxophone_", GameStateManager.Instance.historyHobby[3]);
                // Index 19 counts hobby entries equal to 1, from 0 to 4.
                for (int i = 0; i < 4; i++)
                {
                    if (GameStateManager.Instance.historyHobby[i] == 1)
                    {
                        MainMenuManager.Instance.list_data[19]++;
                    }
                }

                ADDToJson("adLevel_", MainButtonManager.Instance.movie_count);
                ADDToJson("CharNum_", MainButtonManager.Instance.char_num);
                ADDToJson("adSkipCount_", MainMenuManager.Instance.movie_skip_count);
                // A positive skip count switches movie_skip on during the save as well, not only
                // on load.
                if (MainMenuManager.Instance.movie_skip_count > 0)
                {
                    MainMenuManager.Instance.movie_skip = true;
                }

                if (MainButtonManager.Instance.noInterstitialAd)
                {
                    ADDToJson("noInterstitialAd_", 1);
                }
                else
                {

                    ADDToJson("noInterstitialAd_", 0);
                }

                if (MainMenuManager.Instance.share_state)
                {
                    ADDToJson("facebookReward_", 1);
                }
                else
                {

                    ADDToJson("facebookReward_", 0);

                }

                // Of the 47 AcData entries, a completed one (list_state true) saves list_data_end
                // and also snaps list_data to it, so the live value matches what was saved. An
                // open entry saves its current list_data. A completed entry 5 with end value 10
                // writes AcData_State_5_1 AcData_5_10.
                for (int i = 0; i < 47; i++)
                {
                    string s1 = "AcData_State_" + i.ToString() + "_";
                    string s2 = "AcData_" + i.ToString() + "_";
                    if (MainMenuManager.Instance.list_state[i])
                    {
                        ADDToJson(s1, 1);
                        ADDToJson(s2, MainMenuManager.Instance.list_data_end[i]);
                        MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
                    }
                    else
                    { ADDToJson(s1, 0); ADDToJson(s2, MainMenuManager.Instance.list_data[i]); }
                }

                // The 50 gallery flags are written as 0 or 1 under Gallery_State_<index>_.
                for (int i = 0; i < 50; i++)
                {
                    string s3 = "Gallery_State_" + i.ToString() + "_";
                    if (MainMenuManager.Instance.ga_State[i])
                    { ADDToJson(s3, 1); }
                    else
                    { ADDToJson(s3, 0); }
                }

                ADDToJson("Movie_lastADView_", MainButtonManager.Instance.lastADView);

                // buyState_2_ is written only when buyState_1_ is 1. Loading leaves buy_State_2
                // unchanged when buyState_1_ is not 1, so the pair stays consistent.
                for (int i = 0; i < 58; i++)
                {
                    string s4 = "buyState_1_" + i.ToString() + "_";
                    string s5 = "buyState_2_" + i.ToString() + "_";
                    if (MainMenuManager.Instance.buy_State_1[i])
                    {
                        ADDToJson(s4, 1);
                        if (!MainMenuManager.Instance.buy_State_2[i])
                        {
                            ADDToJson(s5, 0);
                        }
                        else
                        {
                            ADDToJson(s5, 1);
                        }
                    }
                    else
                    {
                        ADDToJson(s4, 0);
                    }
                }

                ADDToJson("reviewCount", GameStateManager.Instance.reviewCount);

                // FinishJson must come last, because the post body is {"uid":" plus _IDtoken plus
                // a closing quote, followed by this buffer. With _IDtoken abc and one jewelry
                // token the body reads {"uid":"abc", "data" : "jewelry30 "} .
                FinishJson();
                // The handler is added before each post and removes itself once a reply with
                // postID_BackUp arrives.
                MadRalvarenRest.Instance.OnRalvarenResponse += BackUpUserData_ACK;
                MadRalvarenRest.Instance.post(postID_BackUp, "userDataBackup", "{\"uid\":\"" + GoogleManager.instance._IDtoken + "\"" + Save_JsonString_);

            }
            //게임 클리어 회수 5회 이상일때만 백업
            else if (tmep == 2)
            {
                // tmep 2 writes the same keys as tmep 1. It does not rebuild list_data 0 to 7 or
                // the 19 to 23 counters and does not set movie_skip. Below five clears nothing is
                // sent.
                if (GameStateManager.Instance.clearCount >= 5)
                {
                    ADDToJson("gameClearCount", GameStateManager.Instance.clearCount);
                    if (MainMenuManager.Instance.movie_State)
                    {
                        ADDToJson("MovieState_", 1);
                    }
                    else
                    {
                        ADDToJson("MovieState_", 0);
                    }
                    ADDToJson("dogeChoiceTime", MainMenuManager.Instance.list_data[30]);
                    ADDToJson("jewelry", MainMenuManager.Instance.Jewelry);
                    ADDToJson("Crop_State_", 1);
                    ADDToJson("Police_Buy_State_", MainMenuManager.Instance.police_buy);
                    ADDToJson("girlFriendType01_", GameStateManager.Instance.historyGirl[0]);
                    ADDToJson("girlFriendType02_", GameStateManager.Instance.historyGirl[1]);
                    ADDToJson("girlFriendType03_", GameStateManager.Instance.historyGirl[2]);
                    ADDToJson("girlFriendType04_", GameStateManager.Instance.historyGirl[3]);
                    ADDToJson("girlFriendType05_", GameStateManager.Instance.historyGirl[4]);
                    ADDToJson("girlFriendType06_", GameStateManager.Instance.historyGirl[5]);
                    ADDToJson("girlFriendType07_", GameStateManager.Instance.historyGirl[6]);
                    ADDToJson("girlFriendType08_", GameStateManager.Instance.historyGirl[7]);

                    ADDToJson("ex_girlFriendType_", GameStateManager.Instance.ex_GirlType);

                    ADDToJson("historyHouse_rich_", GameStateManager.Instance.historyHouse[0]);
                    ADDToJson("historyHouse_nomal_", GameStateManager.Instance.historyHouse[1]);
                    ADDToJson("historyFlower_Big_", GameStateManager.Instance.historyFlower[0]);
                    ADDToJson("historyFlower_Small_", GameStateManager.Instance.historyFlower[1]);
                    ADDToJson("historyCar_Truck_", GameStateManager.Instance.historyCar[0]);
                    ADDToJson("historyCar_Yellow_", GameStateManager.Instance.historyCar[1]);
                    ADDToJson("historyCar_Blue_", GameStateManager.Instance.historyCar[2]);
                    ADDToJson("historyCar_Sports_", GameStateManager.Instance.historyCar[3]);
                    ADDToJson("historyHobby_Drawing_", GameStateManager.Instance.historyHobby[0]);
                    ADDToJson("historyHobby_Football_", GameStateManager.Instance.historyHobby[1]);
                    ADDToJson("historyHobby_Guitar_", GameStateManager.Instance.historyHobby[2]);
                    ADDToJson("historyHobby_Saxophone_", GameStateManager.Instance.historyHobby[3]);
                    ADDToJson("adLevel_", MainButtonManager.Instance.movie_count);
                    ADDToJson("CharNum_", MainButtonManager.Instance.char_num);
                    ADDToJson("adSkipCount_", MainMenuManager.Instance.movie_skip_count);

                    if (MainButtonManager.Instance.noInterstitialAd)
                    {
                        ADDToJson("noInterstitialAd_", 1);
                    }
                    else
                    {

                        ADDToJson("noInterstitialAd_", 0);
                    }

                    if (MainMenuManager.Instance.share_state)
                    {
                        ADDToJson("facebookReward_", 1);
                    }
                    else
                    {

                        ADDToJson("facebookReward_", 0);

                    }

                    for (int i = 0; i < 47; i++)
                    {
                        string s1 = "AcData_State_" + i.ToString() + "_";
                        string s2 = "AcData_" + i.ToString() + "_";
                        if (MainMenuManager.Instance.list_state[i])
                        {
                            ADDToJson(s1, 1);
                            ADDToJson(s2, MainMenuManager.Instance.list_data_end[i]);
                            MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
                        }
                        else
                        { ADDToJson(s1, 0); ADDToJson(s2, MainMenuManager.Instance.list_data[i]); }
                    }

                    for (int i = 0; i < 50; i++)
                    {
                        string s3 = "Gallery_State_" + i.ToString() + "_";
                        if (MainMenuManager.Instance.ga_State[i])
                        { ADDToJson(s3, 1); }
                        else
                        { ADDToJson(s3, 0); }
                    }

                    ADDToJson("Movie_lastADView_", MainButtonManager.Instance.lastADView);

                    for (int i = 0; i < 58; i++)
                    {
                        string s4 = "buyState_1_" + i.ToString() + "_";
                        string s5 = "buyState_2_" + i.ToString() + "_";
                        if (MainMenuManager.Instance.buy_State_1[i])
                        {
                            ADDToJson(s4, 1);
                            if (!MainMenuManager.Instance.buy_State_2[i])
                            {
                                ADDToJson(s5, 0);
                            }
                            else
                            {
                                ADDToJson(s5, 1);
                            }
                        }
                        else
                        {
                            ADDToJson(s4, 0);
                        }
                    }

                    int[] coupons = new int[4];

                    for (int i = 0; i < coupons.Length; i++)
                    {
                        if (SoundManager.GetCoupon(i))
                        {
                            coupons[i] = 1;
                        }
                        else
                        {

                            coupons[i] = 0;
                        }
                    }
                    ADDToJson("coupon_0_", coupons[0]);
                    ADDToJson("coupon_1_", coupons[1]);
                    ADDToJson("coupon_2_", coupons[2]);
                    ADDToJson("coupon_3_", coupons[3]);

                    ADDToJson("reviewCount", GameStateManager.Instance.reviewCount);

                    FinishJson();
                    MadRalvarenRest.Instance.OnRalvarenResponse += BackUpUserData_ACK;
                    MadRalvarenRest.Instance.post(postID_BackUp, "userDataBackup", "{\"uid\":\"" + GoogleManager.instance._IDtoken + "\"" + Save_JsonString_);

                }
                else
                {
                    // Even without a send, the buffer is closed, so Save_JsonString_ still ends
                    // with the quote and brace.
                    FinishJson();
                }
            }
            else if (tmep == 3)
            {
                // tmep 3 writes the same keys as tmep 2 but with no clear-count threshold.
                ADDToJson("gameClearCount", GameStateManager.Instance.clearCount);
                if (MainMenuManager.Instance.movie_State)
                {
                    ADDToJson("MovieState_", 1);
                }
                else
                {
                    ADDToJson("MovieState_", 0);
                }
                ADDToJson("dogeChoiceTime", MainMenuManager.Instance.list_data[30]);
                ADDToJson("jewelry", MainMenuManager.Instance.Jewelry);
                ADDToJson("Crop_State_", 1);
                ADDToJson("Police_Buy_State_", MainMenuManager.Instance.police_buy);
                ADDToJson("girlFriendType01_", GameStateManager.Instance.historyGirl[0]);
                ADDToJson("girlFriendType02_", GameStateManager.Instance.historyGirl[1]);
                ADDToJson("girlFriendType03_", GameStateManager.Instance.historyGirl[2]);
                ADDToJson("girlFriendType04_", GameStateManager.Instance.historyGirl[3]);
                ADDToJson("girlFriendType05_", GameStateManager.Instance.historyGirl[4]);
                ADDToJson("girlFriendType06_", GameStateManager.Instance.historyGirl[5]);
                ADDToJson("girlFriendType07_", GameStateManager.Instance.historyGirl[6]);
                ADDToJson("girlFriendType08_", GameStateManager.Instance.historyGirl[7]);

                ADDToJson("ex_girlFriendType_", GameStateManager.Instance.ex_GirlType);

                ADDToJson("historyHouse_rich_", GameStateManager.Instance.historyHouse[0]);
                ADDToJson("historyHouse_nomal_", GameStateManager.Instance.historyHouse[1]);
                ADDToJson("historyFlower_Big_", GameStateManager.Instance.historyFlower[0]);
                ADDToJson("historyFlower_Small_", GameStateManager.Instance.historyFlower[1]);
                ADDToJson("historyCar_Truck_", GameStateManager.Instance.historyCar[0]);
                ADDToJson("historyCar_Yellow_", GameStateManager.Instance.historyCar[1]);
                ADDToJson("historyCar_Blue_", GameStateManager.Instance.historyCar[2]);
                ADDToJson("historyCar_Sports_", GameStateManager.Instance.historyCar[3]);
                ADDToJson("historyHobby_Drawing_", GameStateManager.Instance.historyHobby[0]);
                ADDToJson("historyHobby_Football_", GameStateManager.Instance.historyHobby[1]);
                ADDToJson("historyHobby_Guitar_", GameStateManager.Instance.historyHobby[2]);
                ADDToJson("historyHobby_Saxophone_", GameStateManager.Instance.historyHobby[3]);
                ADDToJson("adLevel_", MainButtonManager.Instance.movie_count);
                ADDToJson("CharNum_", MainButtonManager.Instance.char_num);
                ADDToJson("adSkipCount_", MainMenuManager.Instance.movie_skip_count);

                if (MainButtonManager.Instance.noInterstitialAd)
                {
                    ADDToJson("noInterstitialAd_", 1);
                }
                else
                {

                    ADDToJson("noInterstitialAd_", 0);
                }

                if (MainMenuManager.Instance.share_state)
                {
                    ADDToJson("facebookReward_", 1);
                }
                else
                {

                    ADDToJson("facebookReward_", 0);

                }

                for (int i = 0; i < 47; i++)
                {
                    string s1 = "AcData_State_" + i.ToString() + "_";
                    string s2 = "AcData_" + i.ToString() + "_";
                    if (MainMenuManager.Instance.list_state[i])
                    {
                        ADDToJson(s1, 1);
                        ADDToJson(s2, MainMenuManager.Instance.list_data_end[i]);
                        MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
                    }
                    else
                    { ADDToJson(s1, 0); ADDToJson(s2, MainMenuManager.Instance.list_data[i]); }
                }

                for (int i = 0; i < 50; i++)
                {
                    string s3 = "Gallery_State_" + i.ToString() + "_";
                    if (MainMenuManager.Instance.ga_State[i])
                    { ADDToJson(s3, 1); }
                    else
                    { ADDToJson(s3, 0); }
                }

                ADDToJson("Movie_lastADView_", MainButtonManager.Instance.lastADView);

                for (int i = 0; i < 58; i++)
                {
                    string s4 = "buyState_1_" + i.ToString() + "_";
                    string s5 = "buyState_2_" + i.ToString() + "_";
                    if (MainMenuManager.Instance.buy_State_1[i])
                    {
                        ADDToJson(s4, 1);
                        if (!MainMenuManager.Instance.buy_State_2[i])
                        {
                            ADDToJson(s5, 0);
                        }
                        else
                        {
                            ADDToJson(s5, 1);
                        }
                    }
                    else
                    {
                        ADDToJson(s4, 0);
                    }
                }

                int[] coupons = new int[4];

                for (int i = 0; i < coupons.Length; i++)
                {
                    if (SoundManager.GetCoupon(i))
                    {
                        coupons[i] = 1;
                    }
                    else
                    {

                        coupons[i] = 0;
                    }
                }
                ADDToJson("coupon_0_", coupons[0]);
                ADDToJson("coupon_1_", coupons[1]);
                ADDToJson("coupon_2_", coupons[2]);
                ADDToJson("coupon_3_", coupons[3]);

                FinishJson();
                MadRalvarenRest.Instance.OnRalvarenResponse += BackUpUserData_ACK;
                MadRalvarenRest.Instance.post(postID_BackUp, "userDataBackup", "{\"uid\":\"" + GoogleManager.instance._IDtoken + "\"" + Save_JsonString_);

            }
        }
        else if (tmep == 3)
        {
            // Not signed in with tmep 3: the code signs in, stores the Play Games id as _IDtoken
            // and calls SaveData again, which now takes the signed-in path. A failed sign-in only
            // updates the label. tmep 1 and 2 do nothing while signed out.
            Social.localUser.Authenticate((bool success, string debugMsg) =>
            {
                if (!success)
                {
                    GoogleManager.instance.userId.text = "USER ID : [Not logged in]";
                }
                else
                {
                    GoogleManager.instance.userId.text = "USER ID : [" + GooglePlayGames.PlayGamesPlatform.Instance.GetUserId() + "]";
                    GoogleManager.instance._IDtoken = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
                    SaveData(tmep);

                }
            });
        }
    }

    #region JSON 데이터 저장 테스트
    public void NewSaveDataToLocal()
    {
        LifeisaGameJsonData newJsonData = new LifeisaGameJsonData();
        newJsonData = null;

    }
    public void NewSaveDataToServer()
    {
        LifeisaGameJsonData newJsonData = new LifeisaGameJsonData();
        newJsonData = null;
    }

    #endregion
    #region VELDEZA Server 연동
    public void BackUpUserData(int tmep)
    {
        BackUpUserDataOffLine();
    }


    /// <summary>
    /// 프로퍼티 데이터를 EvneniaSave 파일로 로컬에 세이브 한다.
    /// </summary>
    public void BackUpUserDataOffLine()
    {
        // tmep is set to 1 just below, so each call writes the full key set, with the same
        // list_data rebuild as SaveData, and hands it to EvneniaSave rather than posting it.
        ClearJson();
        int tmep = 1;
        //모든 데이터 업로드
        if (tmep == 1)
        {
            ADDToJson("gameClearCount", GameStateManager.Instance.clearCount);
            for (int i = 0; i < 8; i++)
            {
                MainMenuManager.Instance.list_data[i] = GameStateManager.Instance.clearCount;
            }
            ADDToJson("dogeChoiceTime", MainMenuManager.Instance.list_data[30]);
            if (MainMenuManager.Instance.movie_State)
            {
                ADDToJson("MovieState_", 1);
            }
            else
            {
                ADDToJson("MovieState_", 0);
            }
            ADDToJson("jewelry", MainMenuManager.Instance.Jewelry);
            ADDToJson("Crop_State_", 1);
            ADDToJson("Police_Buy_State_", MainMenuManager.Instance.police_buy);
            int[] coupons = new int[4];

            for (int i = 0; i < coupons.Length; i++)
            {
                if (SoundManager.GetCoupon(i))
                {
                    coupons[i] = 1;
                }
                else
                {

                    coupons[i] = 0;
                }
            }
            ADDToJson("coupon_0_", coupons[0]);
            ADDToJson("coupon_1_", coupons[1]);
            ADDToJson("coupon_2_", coupons[2]);
            ADDToJson("coupon_3_", coupons[3]);

            ADDToJson("girlFriendType01_", GameStateManager.Instance.historyGirl[0]);
            ADDToJson("girlFriendType02_", GameStateManager.Instance.historyGirl[1]);
            ADDToJson("girlFriendType03_", GameStateManager.Instance.historyGirl[2]);
            ADDToJson("girlFriendType04_", GameStateManager.Instance.historyGirl[3]);
            ADDToJson("girlFriendType05_", GameStateManager.Instance.historyGirl[4]);
            ADDToJson("girlFriendType06_", GameStateManager.Instance.historyGirl[5]);
            ADDToJson("girlFriendType07_", GameStateManager.Instance.historyGirl[6]);
            ADDToJson("girlFriendType08_", GameStateManager.Instance.historyGirl[7]);
            for (int i = 19; i <= 23; i++)
            {
                MainMenuManager.Instance.list_data[i] = 0;
            }
            for (int i = 0; i < 8; i++)
            {
                if (GameStateManager.Instance.historyGirl[i] == 1)
                {
                    MainMenuManager.Instance.list_data[23]++;
                }
            }

            ADDToJson("ex_girlFriendType_", GameStateManager.Instance.ex_GirlType);

            ADDToJson("historyHouse_rich_", GameStateManager.Instance.historyHouse[0]);
            if (GameStateManager.Instance.historyHouse[0] == 1)
            {
                MainMenuManager.Instance.list_data[21] += 1;
            }

            ADDToJson("historyHouse_nomal_", GameStateManager.Instance.historyHouse[1]);
            if (GameStateManager.Instance.historyHouse[1] == 1)
            {
                MainMenuManager.Instance.list_data[21] += 1;
            }

            ADDToJson("historyFlower_Big_", GameStateManager.Instance.historyFlower[0]);
            if (GameStateManager.Instance.historyFlower[0] == 1)
            {
                MainMenuManager.Instance.list_data[22] += 1;
            }

            ADDToJson("historyFlower_Small_", GameStateManager.Instance.historyFlower[1]);
            if (GameStateManager.Instance.historyFlower[1] == 1)
            {
                MainMenuManager.Instance.list_data[22] += 1;
            }

            ADDToJson("historyCar_Truck_", GameStateManager.Instance.historyCar[0]);
            ADDToJson("historyCar_Yellow_", GameStateManager.Instance.historyCar[1]);
            ADDToJson("historyCar_Blue_", GameStateManager.Instance.historyCar[2]);
            ADDToJson("historyCar_Sports_", GameStateManager.Instance.historyCar[3]);
            for (int i = 0; i < 4; i++)
            {
                if (GameStateManager.Instance.historyCar[i] == 1)
                {
                    MainMenuManager.Instance.list_data[20]++;
                }
            }

            ADDToJson("historyHobby_Drawing_", GameStateManager.Instance.historyHobby[0]);
            ADDToJson("historyHobby_Football_", GameStateManager.Instance.historyHobby[1]);
            ADDToJson("historyHobby_Guitar_", GameStateManager.Instance.historyHobby[2]);
            ADDToJson("historyHobby_Saxophone_", GameStateManager.Instance.historyHobby[3]);
            for (int i = 0; i < 4; i++)
            {
                if (GameStateManager.Instance.historyHobby[i] == 1)
                {
                    MainMenuManager.Instance.list_data[19]++;
                }
            }

            ADDToJson("adLevel_", MainButtonManager.Instance.movie_count);
            ADDToJson("CharNum_", MainButtonManager.Instance.char_num);
            ADDToJson("adSkipCount_", MainMenuManager.Instance.movie_skip_count);
            if (MainMenuManager.Instance.movie_skip_count > 0)
            {
                MainMenuManager.Instance.movie_skip = true;
            }

            if (MainButtonManager.Instance.noInterstitialAd)
            {
                ADDToJson("noInterstitialAd_", 1);
            }
            else
            {

                ADDToJson("noInterstitialAd_", 0);
            }

            if (MainMenuManager.Instance.share_state)
            {
                ADDToJson("facebookReward_", 1);
            }
            else
            {

                ADDToJson("facebookReward_", 0);

            }

            for (int i = 0; i < 47; i++)
            {
                string s1 = "AcData_State_" + i.ToString() + "_";
                string s2 = "AcData_" + i.ToString() + "_";
                if (MainMenuManager.Instance.list_state[i])
                {
                    ADDToJson(s1, 1);
                    ADDToJson(s2, MainMenuManager.Instance.list_data_end[i]);
                    MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
                }
                else
                { ADDToJson(s1, 0); ADDToJson(s2, MainMenuManager.Instance.list_data[i]); }
            }

            for (int i = 0; i < 50; i++)
            {
                string s3 = "Gallery_State_" + i.ToString() + "_";
                if (MainMenuManager.Instance.ga_State[i])
                { ADDToJson(s3, 1); }
                else
                { ADDToJson(s3, 0); }
            }

            ADDToJson("Movie_lastADView_", MainButtonManager.Instance.lastADView);

            for (int i = 0; i < 58; i++)
            {
                string s4 = "buyState_1_" + i.ToString() + "_";
                string s5 = "buyState_2_" + i.ToString() + "_";
                if (MainMenuManager.Instance.buy_State_1[i])
                {
                    ADDToJson(s4, 1);
                    if (!MainMenuManager.Instance.buy_State_2[i])
                    {
                        ADDToJson(s5, 0);
                    }
                    else
                    {
                        ADDToJson(s5, 1);
                    }
                }
                else
                {
                    ADDToJson(s4, 0);
                }
            }
            ADDToJson("reviewCount", GameStateManager.Instance.reviewCount);

            // The unfinished buffer goes to EvneniaSave, which writes it to firstSlotPath and only
            // afterwards appends the closing characters.
            EvneniaSave();
        }
        else if (tmep == 2)
        {
            // This branch writes the same keys without the list_data rebuild, then reads the data
            // straight back through LoadUserDataOffline after saving.
            ADDToJson("gameClearCount", GameStateManager.Instance.clearCount);
            if (MainMenuManager.Instance.movie_State)
            {
                ADDToJson("MovieState_", 1);
            }
            else
            {
                ADDToJson("MovieState_", 0);
            }
            ADDToJson("dogeChoiceTime", MainMenuManager.Instance.list_data[30]);
            ADDToJson("Police_Buy_State_", MainMenuManager.Instance.police_buy);
            ADDToJson("jewelry", MainMenuManager.Instance.Jewelry);
            ADDToJson("Crop_State_", 1);
            ADDToJson("girlFriendType01_", GameStateManager.Instance.historyGirl[0]);
            ADDToJson("girlFriendType02_", GameStateManager.Instance.historyGirl[1]);
            ADDToJson("girlFriendType03_", GameStateManager.Instance.historyGirl[2]);
            ADDToJson("girlFriendType04_", GameStateManager.Instance.historyGirl[3]);
            ADDToJson("girlFriendType05_", GameStateManager.Instance.historyGirl[4]);
            ADDToJson("girlFriendType06_", GameStateManager.Instance.historyGirl[5]);
            ADDToJson("girlFriendType07_", GameStateManager.Instance.historyGirl[6]);
            ADDToJson("girlFriendType08_", GameStateManager.Instance.historyGirl[7]);

            ADDToJson("ex_girlFriendType_", GameStateManager.Instance.ex_GirlType);

            ADDToJson("historyHouse_rich_", GameStateManager.Instance.historyHouse[0]);
            ADDToJson("historyHouse_nomal_", GameStateManager.Instance.historyHouse[1]);
            ADDToJson("historyFlower_Big_", GameStateManager.Instance.historyFlower[0]);
            ADDToJson("historyFlower_Small_", GameStateManager.Instance.historyFlower[1]);
            ADDToJson("historyCar_Truck_", GameStateManager.Instance.historyCar[0]);
            ADDToJson("historyCar_Yellow_", GameStateManager.Instance.historyCar[1]);
            ADDToJson("historyCar_Blue_", GameStateManager.Instance.historyCar[2]);
            ADDToJson("historyCar_Sports_", GameStateManager.Instance.historyCar[3]);
            ADDToJson("historyHobby_Drawing_", GameStateManager.Instance.historyHobby[0]);
            ADDToJson("historyHobby_Football_", GameStateManager.Instance.historyHobby[1]);
            ADDToJson("historyHobby_Guitar_", GameStateManager.Instance.historyHobby[2]);
            ADDToJson("historyHobby_Saxophone_", GameStateManager.Instance.historyHobby[3]);
            ADDToJson("adLevel_", MainButtonManager.Instance.movie_count);
            ADDToJson("CharNum_", MainButtonManager.Instance.char_num);
            ADDToJson("adSkipCount_", MainMenuManager.Instance.movie_skip_count);

            if (MainButtonManager.Instance.noInterstitialAd)
            {
                ADDToJson("noInterstitialAd_", 1);
            }
            else
            {

                ADDToJson("noInterstitialAd_", 0);
            }

            if (MainMenuManager.Instance.share_state)
            {
                ADDToJson("facebookReward_", 1);
            }
            else
            {

                ADDToJson("facebookReward_", 0);

            }

            for (int i = 0; i < 47; i++)
            {
                string s1 = "AcData_State_" + i.ToString() + "_";
                string s2 = "AcData_" + i.ToString() + "_";
                if (MainMenuManager.Instance.list_state[i])
                {
                    ADDToJson(s1, 1);
                    ADDToJson(s2, MainMenuManager.Instance.list_data_end[i]);
                    MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
                }
                else
                { ADDToJson(s1, 0); ADDToJson(s2, MainMenuManager.Instance.list_data[i]); }
            }

            for (int i = 0; i < 50; i++)
            {
                string s3 = "Gallery_State_" + i.ToString() + "_";
                if (MainMenuManager.Instance.ga_State[i])
                { ADDToJson(s3, 1); }
                else
                { ADDToJson(s3, 0); }
            }

            ADDToJson("Movie_lastADView_", MainButtonManager.Instance.lastADView);

            for (int i = 0; i < 58; i++)
            {
                string s4 = "buyState_1_" + i.ToString() + "_";
                string s5 = "buyState_2_" + i.ToString() + "_";
                if (MainMenuManager.Instance.buy_State_1[i])
                {
                    ADDToJson(s4, 1);
                    if (!MainMenuManager.Instance.buy_State_2[i])
                    {
                        ADDToJson(s5, 0);
                    }
                    else
                    {
                        ADDToJson(s5, 1);
                    }
                }
                else
                {
                    ADDToJson(s4, 0);
                }
            }

            int[] coupons = new int[4];

            for (int i = 0; i < coupons.Length; i++)
            {
                if (SoundManager.GetCoupon(i))
                {
                    coupons[i] = 1;
                }
                else
                {

                    coupons[i] = 0;
                }
            }

            ADDToJson("coupon_0_", coupons[0]);
            ADDToJson("coupon_1_", coupons[1]);
            ADDToJson("coupon_2_", coupons[2]);
            ADDToJson("coupon_3_", coupons[3]);
            ADDToJson("reviewCount", GameStateManager.Instance.reviewCount);

            EvneniaSave();
            // Reloading right after the save applies the EVNENIADataManager file when it exists,
            // or asks the server otherwise.
            LoadUserDataOffline();
        }
        else if (tmep == 3)
        {
            ADDToJson("gameClearCount", GameStateManager.Instance.clearCount);
            if (MainMenuManager.Instance.movie_State)
            {
                ADDToJson("MovieState_", 1);
            }
            else
            {
                ADDToJson("MovieState_", 0);
            }
            ADDToJson("dogeChoiceTime", MainMenuManager.Instance.list_data[30]);
            ADDToJson("Police_Buy_State_", MainMenuManager.Instance.police_buy);
            ADDToJson("jewelry", MainMenuManager.Instance.Jewelry);
            ADDToJson("Crop_State_", 1);
            ADDToJson("girlFriendType01_", GameStateManager.Instance.historyGirl[0]);
            ADDToJson("girlFriendType02_", GameStateManager.Instance.historyGirl[1]);
            ADDToJson("girlFriendType03_", GameStateManager.Instance.historyGirl[2]);
            ADDToJson("girlFriendType04_", GameStateManager.Instance.historyGirl[3]);
            ADDToJson("girlFriendType05_", GameStateManager.Instance.historyGirl[4]);
            ADDToJson("girlFriendType06_", GameStateManager.Instance.historyGirl[5]);
            ADDToJson("girlFriendType07_", GameStateManager.Instance.historyGirl[6]);
            ADDToJson("girlFriendType08_", GameStateManager.Instance.historyGirl[7]);

            ADDToJson("ex_girlFriendType_", GameStateManager.Instance.ex_GirlType);

            ADDToJson("historyHouse_rich_", GameStateManager.Instance.historyHouse[0]);
            ADDToJson("historyHouse_nomal_", GameStateManager.Instance.historyHouse[1]);
            ADDToJson("historyFlower_Big_", GameStateManager.Instance.historyFlower[0]);
            ADDToJson("historyFlower_Small_", GameStateManager.Instance.historyFlower[1]);
            ADDToJson("historyCar_Truck_", GameStateManager.Instance.historyCar[0]);
            ADDToJson("historyCar_Yellow_", GameStateManager.Instance.historyCar[1]);
            ADDToJson("historyCar_Blue_", GameStateManager.Instance.historyCar[2]);
            ADDToJson("historyCar_Sports_", GameStateManager.Instance.historyCar[3]);
            ADDToJson("historyHobby_Drawing_", GameStateManager.Instance.historyHobby[0]);
            ADDToJson("historyHobby_Football_", GameStateManager.Instance.historyHobby[1]);
            ADDToJson("historyHobby_Guitar_", GameStateManager.Instance.historyHobby[2]);
            ADDToJson("historyHobby_Saxophone_", GameStateManager.Instance.historyHobby[3]);
            ADDToJson("adLevel_", MainButtonManager.Instance.movie_count);
            ADDToJson("CharNum_", MainButtonManager.Instance.char_num);
            ADDToJson("adSkipCount_", MainMenuManager.Instance.movie_skip_count);

            if (MainButtonManager.Instance.noInterstitialAd)
            {
                ADDToJson("noInterstitialAd_", 1);
            }
            else
            {

                ADDToJson("noInterstitialAd_", 0);
            }

            if (MainMenuManager.Instance.share_state)
            {
                ADDToJson("facebookReward_", 1);
            }
            else
            {

                ADDToJson("facebookReward_", 0);

            }

            for (int i = 0; i < 47; i++)
            {
                string s1 = "AcData_State_" + i.ToString() + "_";
                string s2 = "AcData_" + i.ToString() + "_";
                if (MainMenuManager.Instance.list_state[i])
                {
                    ADDToJson(s1, 1);
                    ADDToJson(s2, MainMenuManager.Instance.list_data_end[i]);
                    MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
                }
                else
                { ADDToJson(s1, 0); ADDToJson(s2, MainMenuManager.Instance.list_data[i]); }
            }

            for (int i = 0; i < 50; i++)
            {
                string s3 = "Gallery_State_" + i.ToString() + "_";
                if (MainMenuManager.Instance.ga_State[i])
                { ADDToJson(s3, 1); }
                else
                { ADDToJson(s3, 0); }
            }

            ADDToJson("Movie_lastADView_", MainButtonManager.Instance.lastADView);

            for (int i = 0; i < 58; i++)
            {
                string s4 = "buyState_1_" + i.ToString() + "_";
                string s5 = "buyState_2_" + i.ToString() + "_";
                if (MainMenuManager.Instance.buy_State_1[i])
                {
                    ADDToJson(s4, 1);
                    if (!MainMenuManager.Instance.buy_State_2[i])
                    {
                        ADDToJson(s5, 0);
                    }
                    else
                    {
                        ADDToJson(s5, 1);
                    }
                }
                else
                {
                    ADDToJson(s4, 0);
                }
            }

            int[] coupons = new int[4];

            for (int i = 0; i < coupons.Length; i++)
            {
                if (SoundManager.GetCoupon(i))
                {
                    coupons[i] = 1;
                }
                else
                {

                    coupons[i] = 0;
                }
            }
            ADDToJson("coupon_0_", coupons[0]);
            ADDToJson("coupon_1_", coupons[1]);
            ADDToJson("coupon_2_", coupons[2]);
            ADDToJson("coupon_3_", coupons[3]);
            ADDToJson("reviewCount", GameStateManager.Instance.reviewCount);
            EvneniaSave();
        }
    }

    /// <summary>
    /// VELDEZA 게임 로컬 데이터
    /// 핸드폰 저장소에 EvneniaSave 해준다.
    /// </summary>
    public void EvneniaSave()
    {
        // Needs firstSlotPath, which InitDataManager sets. The buffer is written as one
        // BinaryFormatter string, the form that ReadSavedString reads back. FinishJson runs after
        // the write, so the file holds the ClearJson prefix and tokens without the closing quote,
        // while the in-memory buffer ends closed.
        if (File.Exists(firstSlotPath))
        {

            BinaryFormatter bf = new BinaryFormatter(); // Allows to convert information into format suitable to wirte or read it from a file.
            FileStream stream = File.Open(firstSlotPath, FileMode.Open); //Opens the existing file for writing.
            bf.Serialize(stream, Save_JsonString_);
            stream.Close();
        }
        else
        {

            BinaryFormatter bf = new BinaryFormatter(); // Allows to convert information into format suitable to wirte or read it from a file.
            FileStream stream = File.Create(firstSlotPath); //Opens the specifed file path for writing purposes. If one doesn't exist, it's created.
            bf.Serialize(stream, Save_JsonString_);
            stream.Close();
        }
        FinishJson();
    }

    /// <summary>
    /// 서버의 정보를 가져온다.
    /// 로컬에 데이터가 없다면 서버에 있는 정보를 받아 사용한다.
    /// </summary>
    public void LoadUserData()
    {
        LoadUserDataOffline();
    }

    /// <summary>
    /// Asks the MadRalvarenRest restore endpoint for this deviceID with the body
    /// {"uid":"&lt;deviceID&gt;"}, for example {"uid":"abc"}. The reply reaches LoadUserData_ACK.
    /// Any exception thrown while posting is caught and dropped here.
    /// </summary>
    public void LoadUserServerData()
    {
        try
        {
            MadRalvarenRest.Instance.OnRalvarenResponse += LoadUserData_ACK;
            Debug.Log("LoadUserServerData()" + deviceID);
            MadRalvarenRest.Instance.post(postID_Load, "userDataRestore", "{\"uid\":\"" + deviceID + "\"}");
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Prefers the EVNENIADataManager file and refreshes the jewel label after loading it. The
    /// server is asked only when that file is missing.
    /// </summary>
    public void LoadUserDataOffline()
    {
        GoogleManager.instance.OnAlertDataSetting();
        //로컬 데이터가 있으면 불러온다.
        if (File.Exists(EVNENIADataManager.instance.filePath))
        {
            /// Load Data
            EVNENIADataManager.instance.LoadVELDEZADataFromLocal();
            GoogleManager.instance.stateText3.GetComponent<UILabel>().text = MainMenuManager.Instance.Jewelry.ToString();
        }
        else
        {
            LoadUserServerData();
        }
    }

    /// <summary>
    /// Restores from the server when already signed in. Otherwise it signs in first: on success
    /// _IDtoken gets the Play Games id and the restore runs, and on failure only the label changes.
    /// </summary>
    public void LoadAskWithLogin()
    {
        if (Social.localUser.authenticated)
        {
            LoadUserServerData();
        }
        else
        {
            Social.localUser.Authenticate((bool success, string debugMsg) =>
            {
                if (!success)
                {
                    GoogleManager.instance.userId.text = "USER ID : [Not logged in]";
                }
                else
                {
                    GoogleManager.instance.userId.text = "USER ID : [" + GooglePlayGames.PlayGamesPlatform.Instance.GetUserId() + "]";
                    GoogleManager.instance._IDtoken = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
                    LoadUserServerData();
                }
            });
        }

        // OffAlertLoad is reached on every path, right after the restore or sign-in has been
        // started.
        GoogleManager.instance.OffAlertLoad();
    }

    public void GetGooglePayload(string userID, int itemID, int itemPrice)
    {

    }

    public void VerifyGooglePayLoad(string itemData)
    {

    }

    /// <summary>
    /// Ignores replies meant for other posts, since OnRalvarenResponse delivers each reply to every
    /// subscriber. On its own reply it clears developerPayLoad and unsubscribes, so later replies
    /// no longer reach it.
    /// </summary>
    public void BackUpUserData_ACK(int id, string JsonString)
    {
        if (id != postID_BackUp)
        {
            return;
        }
        developerPayLoad = string.Empty;
        MadRalvarenRest.Instance.OnRalvarenResponse -= BackUpUserData_ACK;
    }

    /// <summary>
    /// </summary>
    /// <param name="id">아이디</param>
    /// <param name="JsonString">서버로부터 받아온 정보</param>
    public void LoadUserData_ACK(int id, string JsonString)
    {
        // Only replies with postID_Load are parsed. The handler then unsubscribes, so a later
        // restore must subscribe again through LoadUserServerData.
        if (id != postID_Load)
        {
            return;
        }
        Debug.Log("LoadUserData_ACK(int id, string JsonString)" + JsonString);
        SeperateDataFromServer(JsonString);
        MadRalvarenRest.Instance.OnRalvarenResponse -= LoadUserData_ACK;
    }

    /// <summary>
    /// </summary>
    public void getGooglePayload_ACK(int id, string JsonString)
    {
    }

    public void PayLoadParsing(string payLoad)
    {
        char[] charArr = payLoad.ToCharArray();
    }

    public void VerifyGooglePayLoad_ACK(int id, string JsonString)
    {

    }

    /// <summary>
    /// Appends name, value and a space with nothing between name and value; ADDToJson("adLevel_",
    /// 3) adds adLevel_3 followed by a space. FindData takes the first place a name occurs, so a
    /// new name must not appear inside any key or value written before it.
    /// </summary>
    public void ADDToJson(string name, int value)
    {
        Save_JsonString_ += name;
        Save_JsonString_ += value.ToString();
        Save_JsonString_ += " ";
    }

    /// <summary>
    /// The prefix is exactly 12 characters long, which is why SeperateDataFromLocal starts reading
    /// at index 12.
    /// </summary>
    private void ClearJson()
    {
        Save_JsonString_ = ", \"data\" : \"";
    }

    /// <summary>
    /// Closes the quoted token run and the object that SaveData opens with its uid prefix.
    /// </summary>
    private void FinishJson()
    {
        Save_JsonString_ += "\"} ";
    }

    /// <summary>
    /// 서버 Load_JsonString_로부터 내려받은 정보를 셋팅해준다.
    /// </summary>
    public void SettingDataFromServer()
    {
        // Restores every key SaveData writes. A missing key makes FindData return -1, which
        // integer fields take as it is, while flags treat anything other than 1 as false.
        for (int i = 0; i < 8; i++)
        {
            string data = "girlFriendType0" + (i + 1).ToString() + "_";
            GameStateManager.Instance.historyGirl[i] = FindData(data);
        }

        MainButtonManager.Instance.lastADView = FindData("Movie_lastADView_");
        // When a movie state was saved, movie_delayTime becomes the seconds from the fixed
        // reference moment in the code to now, minus lastADView. With 50,000 seconds elapsed and
        // lastADView 49,400, it is 600.
        if (FindData("MovieState_") == 1)
        {
            MainMenuManager.Instance.movie_State = true;
            var char_TimeData = DateTime.Now.ToLocalTime();
            var d = char_TimeData;
            var delta = d - new DateTime(2018, 1, 1, 0, 0, 0).ToLocalTime();
            var data = (int)delta.TotalSeconds;
            MainMenuManager.Instance.movie_delayTime = data - MainButtonManager.Instance.lastADView;
        }
        else
        {
            MainMenuManager.Instance.movie_State = false;
        }

        MainMenuManager.Instance.police_buy = FindData("Police_Buy_State_");

        GameStateManager.Instance.ex_GirlType = FindData("ex_girlFriendType_");

        GameStateManager.Instance.historyHouse[0] = FindData("historyHouse_rich_");
        GameStateManager.Instance.historyHouse[1] = FindData("historyHouse_nomal_");
        GameStateManager.Instance.historyFlower[0] = FindData("historyFlower_Big_");
        GameStateManager.Instance.historyFlower[1] = FindData("historyFlower_Small_");
        GameStateManager.Instance.historyCar[0] = FindData("historyCar_Truck_");
        GameStateManager.Instance.historyCar[1] = FindData("historyCar_Yellow_");
        GameStateManager.Instance.historyCar[2] = FindData("historyCar_Blue_");
        GameStateManager.Instance.historyCar[3] = FindData("historyCar_Sports_");
        GameStateManager.Instance.historyHobby[0] = FindData("historyHobby_Drawing_");
        GameStateManager.Instance.historyHobby[1] = FindData("historyHobby_Football_");
        GameStateManager.Instance.historyHobby[2] = FindData("historyHobby_Guitar_");
        GameStateManager.Instance.historyHobby[3] = FindData("historyHobby_Saxophone_");
        MainButtonManager.Instance.movie_count = FindData("adLevel_");
        MainButtonManager.Instance.char_num = FindData("CharNum_");
        MainMenuManager.Instance.movie_skip_count = FindData("adSkipCount_");
        if (MainMenuManager.Instance.movie_skip_count > 0)
        {
            TT.GetComponent<UILabel>().text = "TTTTTTTTTT";
            MainMenuManager.Instance.movie_skip = true;
        }

        MainButtonManager.Instance.noInterstitialAd = FindData("noInterstitialAd_") == 1 ? true : false;

        MainMenuManager.Instance.share_state = FindData("facebookReward_") == 1 ? true : false;
        // A stored share reward swaps the sprite found through child indexes 1 and then 4 under
        // MainMenuManager's parent for spr[1]. Changing that hierarchy changes which object gets
        // the sprite.
        if (MainMenuManager.Instance.share_state)
        {
            MainMenuManager.Instance.transform.parent.GetChild(1).GetChild(4).GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.spr[1];
        }

        // Completed entries take list_data_end instead of their saved value, the same way the save
        // side stores them.
        for (int i = 0; i < 47; i++)
        {
            string s1 = "AcData_State_" + i.ToString() + "_";
            string s2 = "AcData_" + i.ToString() + "_";
            MainMenuManager.Instance.list_state[i] = (FindData(s1) == 1) ? true : false;
            if (MainMenuManager.Instance.list_state[i])
            {
                MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
            }
            else
            {
                MainMenuManager.Instance.list_data[i] = FindData(s2);
            }
        }

        // clearCount is read after the AcData loop, so list_data 0 to 7 end up equal to the clear
        // count whatever AcData_0_ to AcData_7_ held. list_data[30] is likewise replaced by
        // dogeChoiceTime.
        GameStateManager.Instance.clearCount = FindData("gameClearCount");
        for (int i = 0; i < 8; i++)
        {
            MainMenuManager.Instance.list_data[i] = GameStateManager.Instance.clearCount;
        }

        MainMenuManager.Instance.list_data[30] = FindData("dogeChoiceTime");

        for (int i = 0; i < 50; i++)
        {
            string s1 = "Gallery_State_" + i.ToString() + "_";
            MainMenuManager.Instance.ga_State[i] = (FindData(s1) == 1) ? true : false;
        }

        for (int i = 0; i < 58; i++)
        {
            string s1 = "buyState_1_" + i.ToString() + "_";
            string s2 = "buyState_2_" + i.ToString() + "_";
            if (FindData(s1) == 1)
            {
                MainMenuManager.Instance.buy_State_1[i] = true;
                if (FindData(s2) == 1)
                {
                    MainMenuManager.Instance.buy_State_2[i] = true;
                }
                else
                {
                    MainMenuManager.Instance.buy_State_2[i] = false;
                }
            }
            else
            {
                MainMenuManager.Instance.buy_State_1[i] = false;
            }
        }
        // Coupon values other than 1, including -1 for a missing key, clear the flag. This path
        // fills localCoupon, while SeperateDataFromLocal writes through SoundManager.SetCoupon.
        if (FindData("coupon_0_") == 0)
        {
            MainMenuManager.Instance.localCoupon[0] = false;
        }
        else if (FindData("coupon_0_") == 1)
        {
            MainMenuManager.Instance.localCoupon[0] = true;
        }
        else
        {
            MainMenuManager.Instance.localCoupon[0] = false;
        }
        if (FindData("coupon_1_") == 0)
        {
            MainMenuManager.Instance.localCoupon[1] = false;
        }
        else if (FindData("coupon_1_") == 1)
        {
            MainMenuManager.Instance.localCoupon[1] = true;
        }
        else
        {
            MainMenuManager.Instance.localCoupon[1] = false;
        }
        if (FindData("coupon_2_") == 0)
        {
            MainMenuManager.Instance.localCoupon[2] = false;
        }
        else if (FindData("coupon_2_") == 1)
        {
            MainMenuManager.Instance.localCoupon[2] = true;
        }
        else
        {
            MainMenuManager.Instance.localCoupon[2] = false;
        }
        if (FindData("coupon_3_") == 0)
        {
            MainMenuManager.Instance.localCoupon[3] = false;
        }
        else if (FindData("coupon_3_") == 1)
        {
            MainMenuManager.Instance.localCoupon[3] = true;
        }
        else
        {
            MainMenuManager.Instance.localCoupon[3] = false;
        }

        GameStateManager.Instance.reviewCount = FindData("reviewCount");

        // Marks the user as restored from the server, saves to and reloads from the
        // EVNENIADataManager file so it matches, then pushes a DsAPI backup.
        MainMenuManager.Instance.isUserType = 3;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        EVNENIADataManager.instance.LoadVELDEZADataFromLocal();
        UserDataBackup();
    }


    /// <summary>
    /// Expects the string EvneniaSave wrote. It skips the 12-character ClearJson prefix and copies
    /// up to the first double quote or the end of the string. For , "data" : "jewelry30 the buffer
    /// becomes jewelry30 followed by a space.
    /// </summary>
    public void SeperateDataFromLocal(string JsonString)
    {
        Load_JsonString_ = string.Empty;
        char[] charArr = JsonString.ToCharArray();
        for (int i = 12; i < charArr.Length; i++)
        {
            if (charArr[i] != '"')
            {
                Load_JsonString_ += charArr[i];
            }
            else
            {
                break;
            }
        }

        MainMenuManager.Instance.Jewelry = FindData("jewelry");

        GoogleManager.instance.stateText3.GetComponent<UILabel>().text = MainMenuManager.Instance.Jewelry.ToString();

        // A jewelry value of -1, meaning the key is missing or not a number, is taken as no usable
        // save, and nothing else is applied.
        if (MainMenuManager.Instance.Jewelry == -1)
        {


        }
        else
        {

            for (int i = 0; i < 8; i++)
            {
                string data = "girlFriendType0" + (i + 1).ToString() + "_";
                GameStateManager.Instance.historyGirl[i] = FindData(data);
            }

            MainButtonManager.Instance.lastADView = FindData("Movie_lastADView_");
            if (FindData("MovieState_") == 1)
            {
                MainMenuManager.Instance.movie_State = true;
                var char_TimeData = DateTime.Now.ToLocalTime();
                var d = char_TimeData;
                var delta = d - new DateTime(2018, 1, 1, 0, 0, 0).ToLocalTime();
                var data = (int)delta.TotalSeconds;
                MainMenuManager.Instance.movie_delayTime = data - MainButtonManager.Instance.lastADView;
            }
            else
            {
                MainMenuManager.Instance.movie_State = false;
            }

            GameStateManager.Instance.ex_GirlType = FindData("ex_girlFriendType_");

            MainMenuManager.Instance.police_buy = FindData("Police_Buy_State_");
            GameStateManager.Instance.historyHouse[0] = FindData("historyHouse_rich_");
            GameStateManager.Instance.historyHouse[1] = FindData("historyHouse_nomal_");
            GameStateManager.Instance.historyFlower[0] = FindData("historyFlower_Big_");
            GameStateManager.Instance.historyFlower[1] = FindData("historyFlower_Small_");
            GameStateManager.Instance.historyCar[0] = FindData("historyCar_Truck_");
            GameStateManager.Instance.historyCar[1] = FindData("historyCar_Yellow_");
            GameStateManager.Instance.historyCar[2] = FindData("historyCar_Blue_");
            GameStateManager.Instance.historyCar[3] = FindData("historyCar_Sports_");
            GameStateManager.Instance.historyHobby[0] = FindData("historyHobby_Drawing_");
            GameStateManager.Instance.historyHobby[1] = FindData("historyHobby_Football_");
            GameStateManager.Instance.historyHobby[2] = FindData("historyHobby_Guitar_");
            GameStateManager.Instance.historyHobby[3] = FindData("historyHobby_Saxophone_");
            MainButtonManager.Instance.movie_count = FindData("adLevel_");
            MainButtonManager.Instance.char_num = FindData("CharNum_");
            MainMenuManager.Instance.movie_skip_count = FindData("adSkipCount_");
            if (MainMenuManager.Instance.movie_skip_count > 0)
            {
                TT.GetComponent<UILabel>().text = "TTTTTTTTTT";
                MainMenuManager.Instance.movie_skip = true;
            }

            MainButtonManager.Instance.noInterstitialAd = FindData("noInterstitialAd_") == 1 ? true : false;

            MainMenuManager.Instance.share_state = FindData("facebookReward_") == 1 ? true : false;
            if (MainMenuManager.Instance.share_state)
            {
                MainMenuManager.Instance.transform.parent.GetChild(1).GetChild(4).GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.spr[1];
            }

            for (int i = 0; i < 47; i++)
            {
                string s1 = "AcData_State_" + i.ToString() + "_";
                string s2 = "AcData_" + i.ToString() + "_";
                MainMenuManager.Instance.list_state[i] = (FindData(s1) == 1) ? true : false;
                if (MainMenuManager.Instance.list_state[i])
                {
                    MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
                }
                else
                {
                    MainMenuManager.Instance.list_data[i] = FindData(s2);
                }
            }

            GameStateManager.Instance.clearCount = FindData("gameClearCount");
            for (int i = 0; i < 8; i++)
            {
                MainMenuManager.Instance.list_data[i] = GameStateManager.Instance.clearCount;
            }

            MainMenuManager.Instance.list_data[30] = FindData("dogeChoiceTime");

            for (int i = 0; i < 50; i++)
            {
                string s1 = "Gallery_State_" + i.ToString() + "_";
                MainMenuManager.Instance.ga_State[i] = (FindData(s1) == 1) ? true : false;
            }

            for (int i = 0; i < 58; i++)
            {
                string s1 = "buyState_1_" + i.ToString() + "_";
                string s2 = "buyState_2_" + i.ToString() + "_";
                if (FindData(s1) == 1)
                {
                    MainMenuManager.Instance.buy_State_1[i] = true;
                    if (FindData(s2) == 1)
                    {
                        MainMenuManager.Instance.buy_State_2[i] = true;
                    }
                    else
                    {
                        MainMenuManager.Instance.buy_State_2[i] = false;
                    }
                }
                else
                {
                    MainMenuManager.Instance.buy_State_1[i] = false;
                }
            }
            // Unlike the server path, coupons here are set through SoundManager.SetCoupon; any
            // value other than 1 stores false.
            if (FindData("coupon_0_") == 0)
            {
                SoundManager.SetCoupon(0, false);
            }
            else if (FindData("coupon_0_") == 1)
            {
                SoundManager.SetCoupon(0, true);
            }
            else
            {
                SoundManager.SetCoupon(0, false);
            }
            if (FindData("coupon_1_") == 0)
            {
                SoundManager.SetCoupon(1, false);
            }
            else if (FindData("coupon_1_") == 1)
            {
                SoundManager.SetCoupon(1, true);
            }
            else
            {
                SoundManager.SetCoupon(1, false);
            }
            if (FindData("coupon_2_") == 0)
            {
                SoundManager.SetCoupon(2, false);
            }
            else if (FindData("coupon_2_") == 1)
            {
                SoundManager.SetCoupon(2, true);
            }
            else
            {
                SoundManager.SetCoupon(2, false);
            }
            if (FindData("coupon_3_") == 0)
            {
                SoundManager.SetCoupon(3, false);
            }
            else if (FindData("coupon_3_") == 1)
            {
                SoundManager.SetCoupon(3, true);
            }
            else
            {
                SoundManager.SetCoupon(3, false);
            }
            GameStateManager.Instance.reviewCount = FindData("reviewCount");
        }//else stop
    }

    /// <summary>
    /// Applies server data only while signed in. Otherwise it marks the user as type 4 and saves
    /// the current state locally.
    /// </summary>
    private void SeperateDataFromServer(string JsonString)
    {
        Debug.Log("SeperateDataFromServer(string JsonString)" + JsonString);
        if (Social.localUser.authenticated)
        {
            Load_JsonString_ = string.Empty;
            // Reading starts nine characters after the start of "detail", which covers its six
            // letters plus three more. For a reply containing "detail":"jewelry30 " it starts at
            // the j and stops at the next double quote. If "detail" is absent, IndexOf gives -1
            // and reading starts at index 8.
            char[] charArr = JsonString.ToCharArray();
            // Json String  "detail\": \"{data";
            //  detail\": \" === 9 
            for (int i = JsonString.IndexOf("detail") + 9; i < charArr.Length; i++)
            {
                if (charArr[i] != '"')
                {
                    Load_JsonString_ += charArr[i];
                }
                else
                {
                    break;
                }
            }

            Debug.Log("Load_JsonString_ :: " + Load_JsonString_);

            MainMenuManager.Instance.Jewelry = FindData("jewelry");

            GoogleManager.instance.stateText3.GetComponent<UILabel>().text = MainMenuManager.Instance.Jewelry.ToString();

            // -1 means the server copy held no jewelry key. Instead of applying it, the current
            // state is saved locally as type 4 and then backed up through DsAPI.
            if (MainMenuManager.Instance.Jewelry == -1)
            {
                MainMenuManager.Instance.isUserType = 4;
                EVNENIADataManager.instance.SaveVELDEZADataToLocal();
                MainMenuManager.Instance.isUserType = 4;
                UserDataBackup();
            }
            else
            {
                SettingDataFromServer();
            }
        }
        else
        {
            MainMenuManager.Instance.isUserType = 4;
            EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        }
    }

    /// <summary>
    /// Finds the first occurrence of obj in Load_JsonString_ and parses the characters after it up
    /// to the next space. With gameClearCount7 jewelry30 , FindData("jewelry") gives 30. A missing
    /// name, or text that is not an integer such as an empty run, gives -1. Because -1 is also the
    /// not-found value, a stored -1 looks the same as a missing key.
    /// </summary>
    public int FindData(string obj)
    {
        string datastring = string.Empty;
        int data = -1;
        char[] charArr = Load_JsonString_.ToCharArray();
        if (Load_JsonString_.IndexOf(obj) == -1)
        {
            return -1;
        }

        for (int i = Load_JsonString_.IndexOf(obj) + obj.Length; i < Load_JsonString_.Length; i++)
        {
            if (charArr[i] != ' ')
            {
                datastring += charArr[i];
            }
            else
            {
                break;
            }
        }
        try
        {
            data = int.Parse(datastring);
            return int.Parse(datastring);
        }
        catch (FormatException)
        {
            return -1;
        }
    }




    public int FindDataWithCharArray(char[] dateArray, string obj) {
        int result = 0;
        return result;
    }

    #endregion
    // 메세지 바에 메세지 노출
    public void ShowPopup(string text)
    {
        // Shows the notice object and writes the text into the first UILabel among its children.
        // Every localized message in this class goes through here.
        NoticePopupObject.SetActive(true);
        NoticePopupObject.GetComponentInChildren<UILabel>().text = text;
    }

    /// <summary>
    /// Stores the request id so that ResultGetMailList accepts only the reply to this request.
    /// </summary>
    public void requsetGetMailList()
    {
        _requestId = DsAPI.instance.requestGetMailList(deviceID, ResultGetMailList);
    }

    /// <summary>
    /// 요청한 gameUid값을 가지고 있는 우편물 리스트를 반환합니다.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="resJson"></param>
    public void ResultGetMailList(int id, string resJson)
    {
        // Only the first mail in result is granted and confirmed, even when the list holds more.
        if (id != _requestId)
            return;
        _requestId = -1;

        if (resJson == null)
            return;

        var reqData = JSON.Parse(resJson);

        var result = reqData["result"].AsArray;

        if (result != null && result.Count > 0)
        {
            mailMessage = result[0]["message"].Value;
            mailId = result[0]["mailId"].Value;
            mailItem = result[0]["item"];

            // The item node is parsed again as JSON. type comes back from ToString with its
            // surrounding quotes, which Replace strips, so a quoted jewelry becomes jewelry.
            JSONNode reqData2 = JSON.Parse(mailItem);

            var type = reqData2["type"].ToString();
            var value = reqData2["value"].AsInt;

            var toStr = type.Replace("\"", string.Empty);
            string temptext = string.Empty;
            // p1 and p2 grant an in-app product through InAppPurchaser, and jewelry adds value to
            // Jewelry and refreshes its label. Any other type grants nothing, but the popup still
            // shows.
            switch (toStr)
            {
                case "p1":
                    InAppPurchaser.Instance.PurchasePoliceInApp();
                    temptext = "경찰관 상품";
                    break;
                case "p2":
                    InAppPurchaser.Instance.PurchaseFireworkInApp();
                    temptext = "소방관 상품";
                    break;
                case "jewelry":
                    MainMenuManager.Instance.Jewelry += value;
                    InAppPurchaser.Instance.j_text.GetComponent<UILabel>().text = MainMenuManager.Instance.Jewelry.ToString();
                    temptext = value.ToString() + "보석 상품";
                    break;
                default:
                    break;
            }

            string mailMessageT = mailMessage + "\n" + temptext + "를 받았습니다.";
            ShowPopup(mailMessageT);
            // The reward is saved locally before the mail is confirmed. requsetConfirmMail then
            // replaces _requestId with the confirmation request.
            EVNENIADataManager.instance.SaveVELDEZADataToLocal();

            requsetConfirmMail();
        }
    }

    /// <summary>
    /// 획득한 우편물을 삭제합니다.
    /// </summary>
    public void requsetConfirmMail()
    {
        _requestId = DsAPI.instance.requsetConfirmMail(mailId, ResultConfirmMail);
    }

    /// <summary>
    /// Unlike the other handlers, this one does not compare id with _requestId. A reply whose
    /// success is true resets the id and clears mailMessage.
    /// </summary>
    public void ResultConfirmMail(int id, string resJson)
    {
        if (resJson == null || resJson.Length <= 0)
        {
            return;
        }
        JSONNode reqData = JSON.Parse(resJson);
        if (reqData == null)
        {
            return;
        }
        if (reqData["success"].AsBool)
        {
            _requestId = -1;
            mailMessage = string.Empty;

        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// 게임시작시 서버의 시간을 가져와서 어뷰징 방지를 한다.
    /// </summary>
    public void GetServerTime()
    {
        if (IsNetwork())
        {
            _requestId = DsAPI.instance.requestGetCurrentTime(ResultServertime);
        }
    }

    public void ResultServertime(int id, string resData)
    {
        if (id != _requestId)
            return;
        _requestId = -1;
        if (resData == null)
            return;
        var reqData = JSON.Parse(resData);
        try
        {

            // currentTime is read as milliseconds and turned into a DateTime with that many ticks.
            // Hour, day, month and year are then taken from its local-time form.
            var serverTimeCurrent = double.Parse(reqData["currentTime"].ToString());
            TimeSpan t = TimeSpan.FromMilliseconds(serverTimeCurrent);
            DateTime dt = new DateTime(t.Ticks);
            int hour = dt.ToLocalTime().Hour;
            int day = dt.ToLocalTime().Day;
            int year = dt.ToLocalTime().Year;
            int month = dt.ToLocalTime().Month;

            // The mail request is sent before the hot-time check, so its id takes the place of the
            // _requestId cleared above.
            requsetGetMailList();

            // Month 3 and day 12 give serverTime "312", and the same text goes to the marathon
            // manager.
            serverTime = month.ToString() + day.ToString();
            marathonManager.SettingServerTime(month.ToString() + day.ToString());

            // 시간 기준 6,8,13,15,19,21
            // 6~8
            if (hour >= HOTTIME_1 && hour <= HOTTIME_2)
            {
                // Each window pays 10 jewels at most once per day. CheckTime compares now with the
                // day and hour stored for that window in hotTime, and payment updates the stored
                // pair. The windows do not overlap, so one call pays at most once. When CheckTime
                // refuses, the method returns before the local save at the end.
                if (CheckTime(day, hour, MainMenuManager.Instance.hotTime[0], MainMenuManager.Instance.hotTime[1]))
                {
                    MainMenuManager.Instance.hotTime[0] = day;
                    MainMenuManager.Instance.hotTime[1] = hour;
                    PayHottime(10);
                }
                else
                {
                    return;
                }
            }
            // 13~15 
            if (hour >= HOTTIME_3 && hour <= HOTTIME_4)
            {
                if (CheckTime(day, hour, MainMenuManager.Instance.hotTime[2], MainMenuManager.Instance.hotTime[3]))
                {
                    MainMenuManager.Instance.hotTime[2] = day;
                    MainMenuManager.Instance.hotTime[3] = hour;
                    PayHottime(10);
                }
                else
                {
                    return;
                }
            }
            // 19~21
            if (hour >= HOTTIME_5 && hour <= HOTTIME_6)
            {
                if (CheckTime(day, hour, MainMenuManager.Instance.hotTime[4], MainMenuManager.Instance.hotTime[5]))
                {
                    MainMenuManager.Instance.hotTime[4] = day;
                    MainMenuManager.Instance.hotTime[5] = hour;
                    PayHottime(10);
                }
                else
                {
                    return;
                }
            }

            // Reached after a payment or when the hour lies outside every window.
            EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Adds value to Jewelry and shows a fixed localized notice. ResultServertime passes 10,
    /// matching the number in the texts.
    /// </summary>
    private void PayHottime(int value)
    {
        MainMenuManager.Instance.Jewelry += value;
        switch (MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                ShowPopup("핫타임 보상 10 보석이 지급되었습니다.");
                break;
            case 1:
                ShowPopup("Hot Time Rewards 10 gems.");
                break;
            case 2:
                ShowPopup("ホットタイム報酬で宝石10個を受け取りました。");
                break;
            case 3:
                ShowPopup("上线活动时间奖励10个宝石。");
                break;
            case 4:
                ShowPopup("上線活動時間獎勵10個寶石。");
                break;
            case 5:
                ShowPopup("Recompensa Hot Time 10 pedras preciosas.");
                break;
            case 6:
                ShowPopup("Tiempo ardiente otorga 10 gemas.");
                break;
            default:
                ShowPopup("핫타임 보상 10 보석이 지급되었습니다.");
                break;
        }
    }

    /// <summary>
    /// Returns true when the reward may be paid. The same day and hour gives false. A stored hour
    /// within two of now gives true only on a different day, and a stored hour further away gives
    /// true. With now at day 5 hour 14: stored day 5 hour 13 gives false, stored day 4 hour 13
    /// gives true, and stored day 5 hour 7 gives true.
    /// </summary>
    private bool CheckTime(int nowDay, int nowHour, int dataDay, int dataHour)
    {
        if ((nowHour != dataHour) || (nowDay != dataDay))
        {
            if (dataHour == nowHour)
            {
                if (nowDay != dataDay)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dataHour == (nowHour - 1))
            {
                if (nowDay != dataDay)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dataHour == (nowHour + 1))
            {
                if (nowDay != dataDay)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            else if (dataHour == (nowHour - 2))
            {
                if (nowDay != dataDay)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dataHour == (nowHour + 2))
            {
                if (nowDay != dataDay)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {

                return true;
            }
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// Redeeming needs a signed-in Social user; otherwise a localized login-required popup appears.
    /// The request carries the coupon text and deviceID. The overlay stays up until ResultGetCoupon
    /// hides it.
    /// </summary>
    public void GetCoupon(string coupon)
    {
        if (!Social.localUser.authenticated)
        {
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    instance.ShowPopup("로그인이 필요합니다.");
                    break;
                case 1:
                    instance.ShowPopup("Login is required.");
                    break;
                case 2:
                    instance.ShowPopup("サインインが必要です。");
                    break;
                case 3:
                    instance.ShowPopup("请登录。");
                    break;
                case 4:
                    instance.ShowPopup("請登錄。");
                    break;
                case 5:
                    instance.ShowPopup("A autenticação é necessária.");
                    break;
                case 6:
                    instance.ShowPopup("Inicio de sesión necesario.");
                    break;
                default:
                    instance.ShowPopup("로그인이 필요합니다.");
                    break;
            }
        }
        else
        {
            ShowProcessPopup(true);
            _requestId = DsAPI.instance.requestConfirmCoupon(coupon, deviceID, ResultGetCoupon);
        }
    }

    void ShowCouponAlreadyUsed()
    {
        switch (MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                ShowPopup("이미 사용된 쿠폰입니다.");
                break;
            case 1:
                ShowPopup("A coupon has already been used.");
                break;
            case 2:
                ShowPopup("もう使用済みのシリアルコードです。");
                break;
            case 3:
                ShowPopup("已使用的优惠券。");
                break;
            case 4:
                ShowPopup("已使用的優惠券。");
                break;
            case 5:
                ShowPopup("Um cupão já foi usado.");
                break;
            case 6:
                ShowPopup("Ya se ha usado un cupón.");
                break;
            default:
                ShowPopup("이미 사용된 쿠폰입니다.");
                break;
        }
    }

    /// <summary>
    /// Stale replies are ignored without hiding the overlay; a null reply hides it.
    /// </summary>
    void ResultGetCoupon(int id, string resData)
    {
        if (id != _requestId)
        {
            Debug.Log("ResultGetCoupon not reponded");
            return;
        }
        _requestId = -1;
        if (resData == null)
        {
            Debug.Log("resJson == null : ");
            ShowProcessPopup(false);
            return;
        }
        Debug.Log("ResultServertime :: " + resData.ToString());
        var reqData = JSON.Parse(resData);
        Debug.Log("reqData['currentTime'].ToString()" + reqData["currentTime"].ToString());
        var success = reqData["success"].AsBool;
        var detail = reqData["detail"].AsInt;
        var item = reqData["item"];
        if (success)
        {
            Debug.Log("ResultGetCoupon(success) : " + success);
            Debug.Log("ResultGetCoupon(detail) : " + detail);
            ShowProcessPopup(false);

            string temptext = string.Empty;
            // On success, detail 0 grants the item the same way a mail reward does, saves locally,
            // backs up through DsAPI and shows the popup prefixed with mailMessage. detail 1 shows
            // the already-used notice, and 2 and 3 only log.
            switch (detail)
            {
                case 0:
                    Debug.Log("0 ResultGetCoupon(item) : " + item);
                    JSONNode reqData2 = JSON.Parse(item);
                    Debug.Log("reqData['type']" + reqData2["type"]);
                    Debug.Log("reqData['value']" + reqData2["value"].AsInt);
                    var type = reqData2["type"].ToString();
                    var value = reqData2["value"].AsInt;
                    var toStr = type.Replace("\"", string.Empty);

                    Debug.Log(toStr);
                    Debug.Log(value);

                    switch (toStr)
                    {
                        case "p1":
                            InAppPurchaser.Instance.PurchasePoliceInApp();
                            temptext = "경찰관 상품";
                            break;
                        case "p2":
                            InAppPurchaser.Instance.PurchaseFireworkInApp();
                            temptext = "소방관 상품";
                            break;
                        case "jewelry":
                            MainMenuManager.Instance.Jewelry += value;
                            InAppPurchaser.Instance.j_text.GetComponent<UILabel>().text = MainMenuManager.Instance.Jewelry.ToString();
                            temptext = value.ToString() + "보석 상품";
                            break;
                        default:
                            break;
                    }

                    EVNENIADataManager.instance.SaveVELDEZADataToLocal();
                    UserDataBackup();
                    ShowProcessPopup(false);
                    string mailMessageT = mailMessage + "\n" + temptext + "를 받았습니다.";
                    ShowPopup(mailMessageT);
                    break;
                case 1:
                    Debug.Log("1 ResultGetCoupon(item) : " + item);
                    ShowCouponAlreadyUsed();
                    break;
                case 2:
                    Debug.Log("2 ResultGetCoupon(item) : " + item);
                    break;
                case 3:
                    Debug.Log("3 ResultGetCoupon(item) : " + item);
                    break;
                default:
                    break;
            }
        }
        else
        {
            Debug.Log("ResultGetCoupon(success) : " + success);
            ShowProcessPopup(false);
            // On failure, detail 1, 2 and 3 all show the already-used notice; other values show
            // nothing.
            switch (detail)
            {
                case 1:
                    Debug.Log("1 ResultGetCoupon(item) : " + item);
                    ShowCouponAlreadyUsed();

                    break;
                case 2:
                    Debug.Log("2 ResultGetCoupon(item) : " + item);
                    ShowCouponAlreadyUsed();
                    break;
                case 3:
                    Debug.Log("3 ResultGetCoupon(item) : " + item);
                    ShowCouponAlreadyUsed();
                    break;
                default:
                    break;
            }
        }
    }

    // 구매 처리
    public void ShowPurchaseProcessPopup(bool value)
    {
        purchaseProcessPopup.gameObject.SetActive(value);
    }

    /// <summary>
    /// 유저 데이터 복원
    /// 계정이 있는 상태에서 데이터를 불러올 때
    /// 이 함수는 옵션창에서 불러올 때만 사용한다.
    /// 데이터 복원
    /// </summary>
    public void UserDataRestore()
    {
        // The id sent is the Play Games id when signed in, and the system unique device identifier
        // otherwise. deviceID is only the starting value and is replaced on both branches.
        string tempID = deviceID;
        Debug.Log("UserDataRestore _UserId :: " + deviceID);

        if (Social.localUser.authenticated)
        {
            tempID = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
        }
        else
        {
            tempID = SystemInfo.deviceUniqueIdentifier;
        }

        // An active pauseObject marks a request made from the pause menu: the overlay is shown and
        // an offline state is reported. Otherwise the request is sent quietly when online, and
        // nothing happens offline.
        if (pauseObject.activeInHierarchy)
        {
            if (IsNetwork())
            {
                ShowProcessPopup(true);
                _requestId = DsAPI.instance.requestGetUserData(tempID, ResultGetUserData);
            }
            else
            {
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ShowPopup("인터넷 연결상태를 확인해주세요.");
                        break;
                    case 1:
                        ShowPopup("Please check your internet connection.");
                        break;
                    case 2:
                        ShowPopup("ネットワークの状態を確認してください。");
                        break;
                    case 3:
                        ShowPopup("请检查您的网络状态。");
                        break;
                    case 4:
                        ShowPopup("請檢查您的網路狀態。");
                        break;
                    case 5:
                        ShowPopup("A ligação à rede está perdido. por favor tente de novo.");
                        break;
                    case 6:
                        ShowPopup("Se ha perdido la conexión a la red. Vuelve a intentarlo.");
                        break;
                    default:
                        ShowPopup("인터넷 연결상태를 확인해주세요.");
                        break;
                }
            }
        }
        else
        {
            if (IsNetwork())
            {
                _requestId = DsAPI.instance.requestGetUserData(tempID, ResultGetUserData);
            }
        }
    }

    /// <summary>
    /// 게임시작시 유저 정보를 가져온다.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="resData"></param>
    private void ResultGetUserData(int id, string resData)
    {
        // isFirstUserRestore is set before the id check, so even an ignored reply sets it.
        isFirstUserRestore = true;
        EvneniaDebug.Log("ResultGetUserData()");

        if (id != _requestId)
        {
            EvneniaDebug.Log("id != _requestId");
            return;
        }
        EvneniaDebug.Log("id == _requestId");

        _requestId = -1;

        // json파싱
        if (resData == null)
        {
            ShowProcessPopup(false);
            EvneniaDebug.Log("ShowProcessPopup(false)");
            return;
        }
        try
        {

            var reqData = JSON.Parse(resData);
            // info is parsed from the node's text. A missing or non-numeric field throws and lands
            // in the catch below, which saves locally but sends no backup.
            int info = int.Parse(reqData["info"].ToString());

            EvneniaDebug.Log(resData);

            switch (info)
            {
                // 값이 정상값으로 나온경우
                case 0:
                    EvneniaDebug.Log("case 0:");

                    string detail = reqData["detail"].ToString();
                    // detail is the node's ToString form, which keeps its quotes, so a server
                    // value of a single space appears as a quoted space. That means no stored
                    // data: the local state is saved and backed up as type 4.
                    if (detail.Equals("\" \""))
                    {
                        // 로그인 되어 있는 상태지만 서버 데이터가 없을때 서버에 백업한다.
                        EVNENIADataManager.instance.SaveVELDEZADataToLocal();

                        if (pauseObject.activeInHierarchy)
                        {
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    ShowPopup("서버에 데이터 없음");
                                    break;
                                case 1:
                                    ShowPopup("No data on server");
                                    break;
                                case 2:
                                    ShowPopup("サーバーにデータがありません。");
                                    break;
                                case 3:
                                    ShowPopup("服务器上没有数据。");
                                    break;
                                case 4:
                                    ShowPopup("伺服器上沒有資料。");
                                    break;
                                case 5:
                                    ShowPopup("Não existem dados.");
                                    break;
                                case 6:
                                    ShowPopup("Sin datos.");
                                    break;
                                default:
                                    ShowPopup("서버에 데이터 없음");
                                    break;
                            }
                        }


                        MainMenuManager.Instance.isUserType = 4;
                        UserDataBackup();
                        ShowProcessPopup(false);
                        // Returning here skips the shared overlay hide after the switch and the
                        // baby refresh at the end of the method.
                        return;
                    }
                    else if (!detail.Contains("{"))
                    {
                        if (pauseObject.activeInHierarchy)
                        {
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    ShowPopup("데이터 불러오기 완료");
                                    break;
                                case 1:
                                    ShowPopup("Data loading completed");
                                    break;
                                case 2:
                                    ShowPopup("ロードを成功");
                                    break;
                                case 3:
                                    ShowPopup("数据加载完成");
                                    break;
                                case 4:
                                    ShowPopup("資料載入完成");
                                    break;
                                case 5:
                                    ShowPopup("dados concluído.");
                                    break;
                                case 6:
                                    ShowPopup("Datos cargados");
                                    break;
                                default:
                                    ShowPopup("데이터 불러오기 완료");
                                    break;
                            }
                        }
                        

                        MainMenuManager.Instance.isUserType = 3;
                        UpdateServerDataLogic();
                        ShowProcessPopup(false);
                        return;
                    }
                    else
                    {
                        if (pauseObject.activeInHierarchy)
                        {
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    ShowPopup("데이터 불러오기 완료");
                                    break;
                                case 1:
                                    ShowPopup("Data loading completed");
                                    break;
                                case 2:
                                    ShowPopup("ロードを成功");
                                    break;
                                case 3:
                                    ShowPopup("数据加载完成");
                                    break;
                                case 4:
                                    ShowPopup("資料載入完成");
                                    break;
                                case 5:
                                    ShowPopup("dados concluído.");
                                    break;
                                case 6:
                                    ShowPopup("Datos cargados");
                                    break;
                                default:
                                    ShowPopup("데이터 불러오기 완료");
                                    break;
                            }
                        }

                        MainMenuManager.Instance.isUserType = 3;

                        // 서버에서 받아온 Jsonstring을 로컬에 저장한다.
                        EVNENIADataManager.instance.SaveJsontoLocal(detail);

                        // A brace means JSON in the VELDEZADataClass form. It is saved locally
                        // first, then ValuesSetting applies it, and the baby room and menu
                        // language are refreshed to match.
                        VELDEZADataClass veldezaDataClass = JsonUtility.FromJson<VELDEZADataClass>(detail);


                        veldezaDataClass.ValuesSetting();
                        veldezaDataClass = null;

                        MainButtonManager.Instance.BabyRoomInit();
                        languageManager.SettingMainMenuLangauge(MainButtonManager.Instance.veldeza_language);

                        ShowProcessPopup(false);

                        
                    }

                    break;
                // 서버에 해당 유저의 jsonstring데이터가 없는경우
                case 1:
                    EvneniaDebug.Log("case 1");
                    if (pauseObject.activeInHierarchy)
                    {
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                ShowPopup("서버에 데이터 없음");
                                break;
                            case 1:
                                ShowPopup("No data on server");
                                break;
                            case 2:
                                ShowPopup("サーバーにデータがありません。");
                                break;
                            case 3:
                                ShowPopup("服务器上没有数据");
                                break;
                            case 4:
                                ShowPopup("服務器上沒有數據");
                                break;
                            case 5:
                                ShowPopup("Não existem dados.");
                                break;
                            case 6:
                                ShowPopup("Sin datos.");
                                break;
                            default:
                                ShowPopup("서버에 데이터 없음");
                                break;
                        }
                    }

                    // No server data: the local state is saved and then pushed as the server copy.
                    MainMenuManager.Instance.isUserType = 4;

                    EVNENIADataManager.instance.SaveVELDEZADataToLocal();
                    MainMenuManager.Instance.isUserType = 4;
                    UserDataBackup();
                    // 사용자의 Json 문자열 데이터가 서버에 없다.
                    break;
                // 백업데이터 에러가 발생한경우
                case 2:
                    if (pauseObject.activeInHierarchy)
                    {
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                ShowPopup("서버에 데이터 에러(2)");
                                break;
                            case 1:
                                ShowPopup("Data error (2) on the server");
                                break;
                            case 2:
                                ShowPopup("サーバーにデータエラー(2)");
                                break;
                            case 3:
                                ShowPopup("服务器数据错误(2)");
                                break;
                            case 4:
                                ShowPopup("服務器數據錯誤(2)");
                                break;
                            case 5:
                                ShowPopup("Não existem dados.");
                                break;
                            case 6:
                                ShowPopup("Sin datos.");
                                break;
                            default:
                                ShowPopup("서버에 데이터 에러(2)");
                                break;
                        }
                    }

                    // isUserType is 4 during the local save and 5 when UserDataBackup runs.
                    MainMenuManager.Instance.isUserType = 4;

                    EVNENIADataManager.instance.SaveVELDEZADataToLocal();
                    MainMenuManager.Instance.isUserType = 5;
                    UserDataBackup();
                    break;
            }// switch

            // Reached after cases 1 and 2, the JSON branch of case 0, and any unlisted info value.
            ShowProcessPopup(false);
        }
        catch (Exception e)
        {
            MainMenuManager.Instance.isUserType = 4;

            EVNENIADataManager.instance.SaveVELDEZADataToLocal();
            if (pauseObject.activeInHierarchy)
            {
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ShowPopup("서버에 데이터 없음");
                        break;
                    case 1:
                        ShowPopup("No data on server");
                        break;
                    case 2:
                        ShowPopup("サーバーにデータがありません。");
                        break;
                    case 3:
                        ShowPopup("服务器上没有数据");
                        break;
                    case 4:
                        ShowPopup("服務器上沒有數據");
                        break;
                    case 5:
                        ShowPopup("Não existem dados.");
                        break;
                    case 6:
                        ShowPopup("Sin datos.");
                        break;
                    default:
                        ShowPopup("서버에 데이터 없음");
                        break;
                }
            }
            //응답 처리 중 오류가 나면 서버 백업을 덮어쓰지 않는다.
            Debug.Log("ResultGetUserData(int id, string resData)" + e.ToString());

            ShowProcessPopup(false);
        }//예외처리 Stop


        // 말풍선 데이터 뽑아준다.
        for (int i = 1; i < babys.Length; i++)
        {
            // Starts at index 1, so babys[0] is left alone, and buy_State_2 needs at least as many
            // entries as babys. babys[11] is then overridden by the fourth market entry's isUsing.
            babys[i].SetActive(MainMenuManager.Instance.buy_State_2[i]);
        }
        babys[11].SetActive(NewMarketDataManager.instance.newMarketDatas[3].isUsing);


    }



    /// <summary>
    /// 게임정보를 불러오기
    /// </summary>
    private void UpdateServerDataLogic()
    {
        LoadUserServerData();
    }



    /// <summary>
    /// 유저 데이터 백업
    /// </summary>
    public void UserDataBackup()
    {
        // The id choice matches UserDataRestore. From the pause menu the backup needs the network
        // and shows the overlay; otherwise it is sent without checking the network.
        // VELDEZADataClass.SettingValues gathers the current state into the object passed to
        // DsAPI.
        string tempID = deviceID;
        if (Social.localUser.authenticated)
        {
            Debug.Log("Login Success");
            tempID = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
        }
        else
        {
            tempID = SystemInfo.deviceUniqueIdentifier;
        }

        if (pauseObject.activeInHierarchy)
        {
            if (IsNetwork())
            {
                ShowProcessPopup(true);
                VELDEZADataClass veldezaDataClass = new VELDEZADataClass();
                veldezaDataClass.SettingValues();
                _requestId = DsAPI.instance.requestUserDataBackup(tempID, veldezaDataClass, ResultUserDataBackup);
                veldezaDataClass = null;
            }
            else
            {
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ShowPopup("인터넷 연결상태를 확인해주세요.");
                        break;
                    case 1:
                        ShowPopup("Please check your internet connection.");
                        break;
                    case 2:
                        ShowPopup("インターネット接続の状態を確認してください。");
                        break;
                    case 3:
                        ShowPopup("请检查您的网络状态。");
                        break;
                    case 4:
                        ShowPopup("請檢查您的網路狀態。");
                        break;
                    case 5:
                        ShowPopup("A ligação à rede está perdido. por favor tente de novo.");
                        break;
                    case 6:
                        ShowPopup("Se ha perdido la conexión a la red. Vuelve a intentarlo.");
                        break;
                    default:
                        ShowPopup("인터넷 연결상태를 확인해주세요.");
                        break;
                }
            }
        }
        else
        {
            VELDEZADataClass veldezaDataClass = new VELDEZADataClass();
            veldezaDataClass.SettingValues();
            _requestId = DsAPI.instance.requestUserDataBackup(tempID, veldezaDataClass, ResultUserDataBackup);
            veldezaDataClass = null;
        }
    }

    public void ResultUserDataBackup(int id, string resData)
    {
        // The overlay is hidden before the id check, so even a stale reply hides it.
        ShowProcessPopup(false);
        if (id != _requestId)
        {
            return;
        }
        _requestId = -1;
        if (resData == null)
        {
            return;
        }
        try
        {
            var reqData = JSON.Parse(resData);
            // info is read from the dictionary Mad.MadUtil builds from the raw reply. Only info 0
            // shows a success popup, and only from the pause menu; 1 and 2 are logged.
            Dictionary<string, object> reqdata2 = Mad.MadUtil.instance.jsonObjToJsonStr<Dictionary<string, object>>(resData);

            int info = int.Parse(reqdata2["info"].ToString());

            switch (info)
            {
                case 0:
                    if (pauseObject.activeInHierarchy)
                    {
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                ShowPopup("데이터 저장 성공");
                                break;
                            case 1:
                                ShowPopup("Data Saved Success");
                                break;
                            case 2:
                                ShowPopup("セーブを成功");
                                break;
                            case 3:
                                ShowPopup("数据保存成功");
                                break;
                            case 4:
                                ShowPopup("資料保存成功");
                                break;
                            case 5:
                                ShowPopup("Os dados gravados de sucesso");
                                break;
                            case 6:
                                ShowPopup("Datos guardados");
                                break;
                            default:
                                ShowPopup("데이터 저장 성공");
                                break;
                        }
                    }
                    break;
                case 1:
                    Debug.Log("ResultUserDataBackup Fail 1");
                    break;
                case 2:
                    Debug.Log("ResultUserDataBackup Fail 2");
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.Log("ResultGetUserData(int id, string resData)" + e.ToString());
        }
    }


    #region 데이터 관련 정리
    /// <summary>
    /// VELDEZA 사용자 데이터 관련 전체 초기화
    /// </summary>
    public void InitDataManager()
    {
        // Both legacy slot paths are set first, because EvneniaSave and DataRestoreLogic depend on
        // them.
        ShowProcessPopup(true);
        firstSlotPath = Application.persistentDataPath + "/userData.gd";
        secondSlotPath = Application.persistentDataPath + "/newUser.gd";
        // With an EVNENIADataManager file present, local data is loaded. A server restore is
        // considered only when online and signed in.
        if (File.Exists(EVNENIADataManager.instance.filePath))
        {
            if (IsNetwork())
            {
                if (Social.localUser.authenticated)
                {
                    EVNENIADataManager.instance.LoadVELDEZADataFromLocal();
                    // A restore runs when the Play Games id differs from evneniaUserId and the
                    // Social id starts with g or G, or when isLoginActive is set. evneniaUserId
                    // ends up holding Social.localUser.id, because the second assignment replaces
                    // the first.
                    if (GooglePlayGames.PlayGamesPlatform.Instance.GetUserId() != evneniaUserId)
                    {

                        instance.evneniaUserId = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
                        instance.evneniaUserId = Social.localUser.id;
                        char[] charArr = evneniaUserId.ToCharArray();

                        if (charArr[0] == 'g')
                        {
                            UserDataRestore();
                        }
                        else if (charArr[0] == 'G')
                        {
                            UserDataRestore();
                        }
                        else
                        {
                            if (isLoginActive)
                            {
                                UserDataRestore();
                                isLoginActive = false;
                            }
                            else
                            {
                                ShowProcessPopup(false);
                                isLoginActive = false;
                            }
                        }
                    }
                    else
                    {
                        ShowProcessPopup(false);
                    }
                }
                else
                {
                    // 서버 연동이 안되어 있을때
                    SettinfDataWithThirdData();
                    // isUserType 1 to 4 means the data already came from a slot, a restore or a
                    // backup decision, so only the overlay is hidden. Any other value runs
                    // DataRestoreLogic.
                    switch (MainMenuManager.Instance.isUserType)
                    {
                        case 1:
                            ShowProcessPopup(false);
                            break;
                        case 2:
                            ShowProcessPopup(false);
                            break;
                        case 3:
                            ShowProcessPopup(false);
                            break;
                        case 4:
                            ShowProcessPopup(false);
                            break;
                        default:
                            DataRestoreLogic();
                            break;
                    }
                }
            }
            else
            {
                SettinfDataWithThirdData();
                switch (MainMenuManager.Instance.isUserType)
                {
                    case 1:
                        ShowProcessPopup(false);
                        break;
                    case 2:
                        ShowProcessPopup(false);
                        break;
                    case 3:
                        ShowProcessPopup(false);
                        break;
                    case 4:
                        ShowProcessPopup(false);
                        break;
                    default:
                        DataRestoreLogic();
                        break;
                }
            }
        }
        else
        {
            // No local file: the language is taken from the system, then an older slot or the
            // server is tried.
            SettingFirstLangaugeSetting();
            DataRestoreLogic();
        }
    }



    /// <summary>
    /// 앱 최초 랭귀지셋팅
    /// </summary>
    private void SettingFirstLangaugeSetting()
    {
        // Maps the system language to the index used by every message switch. Unlisted languages
        // get 1, the English texts.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Japanese:
                MainButtonManager.Instance.veldeza_language = 2;
                break;
            case SystemLanguage.ChineseSimplified:
                MainButtonManager.Instance.veldeza_language = 3;
                break;
            case SystemLanguage.ChineseTraditional:
                MainButtonManager.Instance.veldeza_language = 4;
                break;
            case SystemLanguage.Korean:
                MainButtonManager.Instance.veldeza_language = 0;
                break;
            case SystemLanguage.English:
                MainButtonManager.Instance.veldeza_language = 1;
                break;
            case SystemLanguage.Portuguese:
                MainButtonManager.Instance.veldeza_language = 5;
                break;
            case SystemLanguage.Spanish:
                MainButtonManager.Instance.veldeza_language = 6;
                break;
            default:
                MainButtonManager.Instance.veldeza_language = 1;
                break;
        }

        // The processing overlay's text is switched to the chosen language right away.
        processInitial.ChangeText(MainButtonManager.Instance.veldeza_language);
    }

    /// <summary>
    /// 조작 비활성화 (데이터 업데이트 중)
    /// </summary>
    /// <param name="value"></param>
    public void ShowProcessPopup(bool value)
    {
        // Null-checked, so calls made while no overlay is assigned do nothing.
        if (ProcessPopupObj != null)
        {
            ProcessPopupObj.SetActive(value);
        }
    }


    #endregion


    /// <summary>
    /// Reads a file in the EvneniaSave format from path and applies it, then saves, reloads and
    /// backs up, the same sequence as FirstDataToThirData.
    /// </summary>
    public void UpdateDataWithEXLocalData(string path)
    {
        FileStream stream = File.Open(path, FileMode.Open);
        string JsonData = ReadSavedString(stream);
        SeperateDataFromLocal(JsonData);
        stream.Close();

        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        EVNENIADataManager.instance.LoadVELDEZADataFromLocal();
        UserDataBackup();
    }


    /// <summary>
    /// 기존 앱에서 데이터 복원을 위한 파일 경로 체크
    /// </summary>
    /// <param name="oldFilePath"></param>
    /// <returns></returns>
    bool IsCheckFilePath(string oldFilePath)
    {
        // Returns false when the file exists and true when it does not.
        if (File.Exists(oldFilePath))
            return false;

        return true;
    }

    public bool IsNetwork()
    {
        // Only NotReachable counts as offline. Carrier or local-area reachability counts as
        // online, without checking that any server answers.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }

        else
        {
            return true;
        }
    }

    /// <summary>
    /// Loads the EVNENIADataManager file and hides the overlay. InitDataManager reads isUserType
    /// right after this call.
    /// </summary>
    private void SettinfDataWithThirdData()
    {
        EVNENIADataManager.instance.LoadVELDEZADataFromLocal();
        ShowProcessPopup(false);
    }

    void DataRestoreLogic()
    {
        // The first slot wins whenever it exists, with or without the second, and sets type 1.
        // Only the second slot gives type 2 through the OldLifeData format. With neither slot the
        // server is asked. Each slot branch also ends in a DsAPI backup.
        if (File.Exists(firstSlotPath) && File.Exists(secondSlotPath))
        {
            MainMenuManager.Instance.isUserType = 1;
            FirstDataToThirData();
            ShowProcessPopup(false);

        }
        else if (File.Exists(firstSlotPath) && !File.Exists(secondSlotPath))
        {
            MainMenuManager.Instance.isUserType = 1;
            FirstDataToThirData();
            ShowProcessPopup(false);
        }
        else if (!File.Exists(firstSlotPath) && File.Exists(secondSlotPath))
        {
            MainMenuManager.Instance.isUserType = 2;
            SecondDataToThirdData();
            ShowProcessPopup(false);
        }
        else if (!File.Exists(firstSlotPath) && !File.Exists(secondSlotPath))
        {
            UserDataRestore();
        }
    }

    /// <summary>
    /// Parses the binary first slot and applies it with SeperateDataFromLocal. It then saves to and
    /// reloads from the EVNENIADataManager file and pushes a backup.
    /// </summary>
    void FirstDataToThirData()
    {
        FileStream stream = File.Open(firstSlotPath, FileMode.Open);
        string JsonData = ReadSavedString(stream);
        SeperateDataFromLocal(JsonData);
        stream.Close();
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        EVNENIADataManager.instance.LoadVELDEZADataFromLocal();
        UserDataBackup();
    }

    /// <summary>
    /// BinaryFormatter로 저장된 문자열 하나를 읽는다. (헤더, 문자열 레코드)
    /// </summary>
    private static string ReadSavedString(Stream stream)
    {
        // Reads back one string written with BinaryFormatter without deserializing objects. First
        // comes a header byte that must be 0, then four 32-bit header fields that are skipped,
        // then a record byte. A record byte of 10 gives null, and any value other than 6 throws.
        // For 6, an object id is skipped and ReadString returns the text, using its 7-bit encoded
        // length prefix and UTF-8.
        BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.UTF8);
        if (reader.ReadByte() != 0)
        {
            throw new SerializationException("Unexpected save data header.");
        }
        reader.ReadInt32();
        reader.ReadInt32();
        reader.ReadInt32();
        reader.ReadInt32();
        byte record = reader.ReadByte();
        if (record == 10)
        {
            return null;
        }
        if (record != 6)
        {
            throw new SerializationException("Save data does not contain a string.");
        }
        reader.ReadInt32();
        return reader.ReadString();
    }

    /// <summary>
    /// The second slot holds JSON in the OldLifeData shape. ValuesSetting applies it before the
    /// usual save, reload and backup.
    /// </summary>
    void SecondDataToThirdData()
    {
        FileStream stream = File.Open(secondSlotPath, FileMode.Open);
        string jsonData = ReadSavedString(stream);
        OldLifeData oldLifeData = JsonUtility.FromJson<OldLifeData>(jsonData);
        oldLifeData.ValuesSetting();
        stream.Close();

        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        EVNENIADataManager.instance.LoadVELDEZADataFromLocal();
        UserDataBackup();

    }

    /// <summary>
    /// Same Play Games setup as GoogleLogin, but on success deviceID comes from
    /// Social.localUser.id. Both outcomes go on to InitDataManager, so data loading follows the
    /// sign-in result.
    /// </summary>
    public void LoginActivate()
    {
        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success, string debugMsg) =>
        {
            if (!success)
            {
                Debug.Log("Fail Login :: " + debugMsg);
                deviceID = SystemInfo.deviceUniqueIdentifier;
                userId.text = "USER ID : " + deviceID + string.Empty;
                TestLiveOps.instance.initLiveOpsWithUserId(deviceID);
                InitDataManager();
            }
            else
            {
                Debug.Log("Login.. Success :: " + debugMsg);
                deviceID = Social.localUser.id;
                userId.text = "USER ID : " + deviceID + string.Empty;
                TestLiveOps.instance.initLiveOpsWithUserId(deviceID);
                InitDataManager();
            }
        });

    }

    public void RequestMarketingData()
    {
    }

}
