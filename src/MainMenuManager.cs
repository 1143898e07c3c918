/*
 * Drives the title-screen-to-lobby transition and, every frame, keeps the lobby's free video
 * reward button in step with a cooldown. Awake starts the music, sizes the quest and gallery state
 * arrays from the inspector object lists, reads each quest's target count from its label, and asks
 * MainButtonManager to load server data. Update waits for the first tap while no server process
 * popup is showing, then MainMenuCall fades out the title, opens the lobby UI, applies the
 * language and invokes mainDelegate. The reward cooldown length depends on movie_count from the
 * MainButtonManager on the same GameObject. Most state is public fields that other managers read
 * and write.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MainMenuManager : MonoBehaviour {

    //INSTANCE
    private static MainMenuManager s_instance = null;
    /// <summary>
    /// Lazily looks up the scene's MainMenuManager with FindObjectOfType and caches it; while none
    /// exists it returns null and searches again on the next access.
    /// </summary>
    public static MainMenuManager Instance {

        get {

            if (s_instance == null)
            {

                s_instance = FindObjectOfType(typeof(MainMenuManager)) as MainMenuManager;
            }

            return s_instance;
        }
    }

    public bool mainStart;
    public Transform title_Logo;
    public Transform tap_Start;

    public delegate void MainCall();

    //  [재화]
    [Header("보석")]
    public int Jewelry;

    //  [동영상 시청 관한 변수]
    [Header("동영상 시청 변수")]
    //  1. 동영상 시청 보 상
    public GameObject[] movie_list_on;
    public GameObject[] movie_list_off;
    //  2. 바로받기 UI 켜고 끄기
    public bool movie_skip;
    /// <summary>
    /// Shown on the reward button as "x" followed by this number while movie_skip is set.
    /// </summary>
    public int movie_skip_count;
    [Tooltip("동영상 시청 Sprite")]
    public Sprite[] movie_button_spr;
    //  3. 타이머
    public bool movie_State;
    /// <summary>
    /// Seconds elapsed in the current reward cooldown; Update adds Time.deltaTime while movie_State
    /// is true and resets it to 0 otherwise.
    /// </summary>
    public float movie_delayTime;
    //  4. Text 버튼 갯수
    public Sprite[] text_Num;

    // [업적 관한 변수]
    [Header("업적 관한 변수")]
    // 1. 퀘스트 데이터들
    public int[] list_data;
    public int[] list_data_end;
    public GameObject[] list_obj;
    public bool[] list_state;
    public GameObject icon;
    public int jewelryCount;

    //  갤러리 관한 변수
    [Header("갤러리 관한 변수")]
    public Sprite[] spr_Gallary;
    public GameObject[] list_Ga_Obj;
    public bool[] ga_State;
    [TextArea]
    public string[] ga_str_text;
    public int obj_pos_num;

    //  샵 관련 변수
    public Sprite[] spr_list;
    [TextArea]
    public string[] shop_text_list;
    public int[] num_list;
    public bool[] buy_State_1;
    public bool[] buy_State_2;
    public int first_buy;
    public int police_buy = 0;

    //  케릭터 테스트 변수
    [Header("성격테스트 변수")]
    public Sprite[] bg = new Sprite[2];
    public string[] text01_list = new string[6];
    public string[] text02_list;
    public int[] char_list_endScore = new int[5];
    public string[] char_list_score;
    public int page_count;
    public Sprite[] result_bg = new Sprite[5];
    public string[] result_text = new string[5];

    //  공유하기
    [Header("공유하기")]
    public Sprite[] spr = new Sprite[2];
    public bool share_state;

    [Header("아기룸 배경 조정")]
    public GameObject babyRoom_bg;
    public Sprite[] babyRoom_spr;
    public GameObject[] babyRoom_Obj;

    //시작여부
    public bool startstate = false;
    //아기룸 체크
    public bool babystate = false;

    //모두 초기화 완료 여부
    public bool isGameReady = false;

    public bool isFireWork = false;
    public int isUserType = 0;
    public bool isServerInit = false;

    public PolicePopupManager policePopupManager;

    public int MRDayPlayTime = 0;

    public int dogType = 0;

    public GameObject uiPause;

    /// <summary>
    /// Invoked once at the end of MainMenuCall; Awake subscribes an empty handler, so invoking it
    /// never hits a null delegate.
    /// </summary>
    public MainCall mainDelegate;
    public UI2DSprite rewardIcon;
    public UI2DSprite rewardNumberTextSprite;
    public UILabel freeRewardLabel;
    public UISlider rewardSlider;
    public GameObject gaugeBarBackground;
    public GameObject freeRewardText;

    public UILabel rewardTimeText;

    private const string initialName = "initialLanguage";
    public GameObject lobyAdvertisement;
    public bool isFirst;

    public string serverTime = string.Empty;

    private void Awake()
    {
        PlayBgm();
        SetFrameRate();
        // Sets all four local coupon flags to false each time this component wakes.
        for (int i = 0; i < localCoupon.Length; i++)
        {
            localCoupon[i] = false;
        }
        // GameObject.Find only returns active objects, so both title objects must exist and be
        // active at these paths, or GetComponent is called on null.
        title_Logo = GameObject.Find("UI Root/Title_Logo").GetComponent<Transform>();
        tap_Start = GameObject.Find("UI Root/Tap_Start").GetComponent<Transform>();

        // Replaces any inspector values so that list_data, list_data_end and list_state all have
        // one slot per quest object in list_obj.
        list_data = new int[list_obj.Length];
        list_data_end = new int[list_obj.Length];
        list_state = new bool[list_obj.Length];

        ga_State = new bool[list_Ga_Obj.Length];

        for (int i = 0; i < list_obj.Length; i++)
        {
            // Takes the text after the first "/" in the label at child 3, child 2 of each quest
            // object; "0/30" gives "30", so list_data_end becomes 30. With no slash IndexOf
            // returns -1 and the whole text is parsed, and int.Parse throws on any non-numeric
            // text.
            string textStr = list_obj[i].transform.GetChild(3).GetChild(2).GetComponent<UILabel>().text.Substring(list_obj[i].transform.GetChild(3).GetChild(2).GetComponent<UILabel>().text.IndexOf("/") + 1);
            list_data_end[i] = int.Parse(textStr);
        }

        // When SoundManager's loadState is set, the logo and tap prompt are hidden at once; Update
        // clears loadState on the first tap.
        if (SoundManager.Instance.loadState == true)
        {
            title_Logo.gameObject.SetActive(false);
            tap_Start.gameObject.SetActive(false);
        }

        MainButtonManager.Instance.ServerDataLoad();
        isGameReady = false;

        // Guarantees mainDelegate has at least one subscriber before MainMenuCall invokes it.
        mainDelegate += MainMenuCallAfterDelegate;
    }

    private void Start()
    {
        ServerManager.instance.InitSetting();

        // Clearing mainStart re-arms the first-tap check in Update.
        mainStart = false;
    }

    void MainMenuCallAfterDelegate()
    {

    }

    //화면 터치 대기중
    private void Update() {

        // Reacts only to the primary mouse button or touch, only while the server process popup is
        // inactive, and only once, because mainStart is set before MainMenuCall runs.
        if (Input.GetMouseButtonDown(0) && !ServerManager.instance.ProcessPopupObj.activeInHierarchy && !mainStart)
        {
            SoundManager.Instance.loadState = false;
            mainStart = true;
            MainMenuCall();
            
        }

        //로비 벽지 및 바닥재 해금 체크
        if (startstate == false)
        {
            // Checks buy_State_1 indices 1 to 9 (index 0 is skipped), so buy_State_1 needs at
            // least 10 entries and the target container at least 10 children; purchased items are
            // switched on every frame until startstate becomes true, and nothing here switches
            // them off.
            for (int i = 1; i < 10; i++)
            {
                if (buy_State_1[i])
                {
                    base.transform.parent.GetChild(8).GetChild(0).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(true);
                }
            }
        }

        //무료 보상 동영상 시청 아이콘 체크
        if(movie_State == true)
        {
            rewardIcon.sprite2D = movie_button_spr[1];
            gaugeBarBackground.SetActive(true);
            freeRewardText.SetActive(false);
            rewardNumberTextSprite.gameObject.SetActive(false);

            movie_delayTime += Time.deltaTime;

            // Cooldown lengths by movie_count: 1 is 10 s, 2 to 4 are 30 s, 5 is 60 s, 6 is 120 s,
            // 7 is 180 s, 8 is 300 s and 9 is 600 s. For any other count the time keeps growing
            // but movie_State is never cleared here. Example: count 5 after 15 s gives slider 0.25
            // and TimeText(45).
            if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 1)
            {
                rewardSlider.value = movie_delayTime / 10;
                TimeText(10 - movie_delayTime);

                if (movie_delayTime >= 10)
                {
                    // Once movie_State is cleared, the else branch on the next frame shows the
                    // ready icon and resets movie_delayTime to 0.
                    movie_State = false;
                }

            }
            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 2)
            {
                rewardSlider.value = movie_delayTime / 30;
                TimeText(30 - movie_delayTime);

                if (movie_delayTime >= 30)
                {
                    movie_State = false;
                }
            }
            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 3)
            {
                rewardSlider.value = movie_delayTime / 30;
                TimeText(30 - movie_delayTime);

                if (movie_delayTime >= 30)
                {
                    movie_State = false;
                }

            }
            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 4)
            {
                rewardSlider.value = movie_delayTime / 30;
                TimeText(30 - movie_delayTime);

                if (movie_delayTime >= 30)
                {
                    movie_State = false;
                }

            }

            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 5)
            {
                rewardSlider.value = movie_delayTime / 60;
                TimeText(60 - movie_delayTime);

                if (movie_delayTime >= 60)
                {
                    movie_State = false;
                }

            }
            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 6)
            {
                rewardSlider.value = movie_delayTime / 120;
                TimeText(120 - movie_delayTime);

                if (movie_delayTime >= 120)
                {
                    movie_State = false;
                }

            }
            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 7)
            {
                rewardSlider.value = movie_delayTime / 180;
                TimeText(180 - movie_delayTime);

                if (movie_delayTime >= 180)
                {
                    movie_State = false;
                }

            }
            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 8)
            {
                rewardSlider.value = movie_delayTime / 300;
                TimeText(300 - movie_delayTime);

                if (movie_delayTime >= 300)
                {
                    movie_State = false;
                }

            }
            else if (base.gameObject.GetComponent<MainButtonManager>().movie_count == 9)
            {
                rewardSlider.value = movie_delayTime / 600;
                TimeText(600 - movie_delayTime);

                if (movie_delayTime >= 600)
                {
                    movie_State = false;
                }

            }
        }
        else
        {
            // Outside the cooldown, movie_skip chooses between the skip sprite (index 2) with the
            // "xN" label and the normal sprite (index 0) with the numeric sprite.
            if (!movie_skip)
            {
                rewardIcon.sprite2D = movie_button_spr[0];
                freeRewardText.gameObject.SetActive(true);
                rewardNumberTextSprite.gameObject.SetActive(true);
                freeRewardLabel.gameObject.SetActive(false);

            }
            else if (movie_skip)
            {
                rewardIcon.sprite2D = movie_button_spr[2];
                freeRewardText.gameObject.SetActive(true);
                rewardNumberTextSprite.gameObject.SetActive(false);
                freeRewardLabel.text = "x" + movie_skip_count.ToString();
                freeRewardLabel.gameObject.SetActive(true);
            }

            gaugeBarBackground.gameObject.SetActive(false);
        

            // text_Num is indexed by movie_count for counts below 9 and by 0 otherwise, so it
            // needs at least 9 sprites, and a negative count would throw.
            if (base.gameObject.GetComponent<MainButtonManager>().movie_count < 9)
            {
                rewardNumberTextSprite.sprite2D = text_Num[base.gameObject.GetComponent<MainButtonManager>().movie_count];
            }
            else
            {
                rewardNumberTextSprite.sprite2D = text_Num[0];
            }

            movie_delayTime = 0;
        }
    }

    void SetFrameRate()
    {
    }



    void PlayBgm()
    {

        SoundManager.PlayMusic("02_bgm_Start");
    }

    /// <summary>
    /// Formats the remaining seconds as mm:ss after taking off one more frame's deltaTime. 45
    /// becomes about 44.98, giving Mins 0 and Secs 44, so it shows "00:44". A small negative value
    /// such as -0.5 floors Mins to -1, which is clamped to "00:00".
    /// </summary>
    void TimeText(float timeLeft)
    {
        if (movie_State == false)
            return;

        timeLeft -= Time.deltaTime;
        int Mins = (int)Mathf.Floor(timeLeft / 60);
        int Secs = (int)(timeLeft % 60);
        if (Secs > 59)
            Secs = 59;
        if (Mins < 0)
        {
            Mins = 0;
            Secs = 0;
        }
        rewardTimeText.text = Mins.ToString("00") + ":" + Secs.ToString("00");
    }

    public void CloseMovie(GameObject obj)
    {

        obj.SetActive(false);
    }

    /// <summary>
    /// Maps the device language to the veldeza_language index: Korean 0, English 1, Japanese 2,
    /// Simplified Chinese 3, Traditional Chinese 4, Portuguese 5, Spanish 6, and 1 for any other
    /// language. Japanese also adds 200 Jewelry and shows a popup when IslanguageSettingUp is
    /// false.
    /// </summary>
    void SettingFirstLangaugeSetting()
    {
        SystemLanguage systemStr = Application.systemLanguage;
        switch (systemStr)
        {
            case SystemLanguage.Japanese:
                MainButtonManager.Instance.veldeza_language = 2;
                if(!ServerManager.instance.IslanguageSettingUp)
                { 
                    Jewelry += 200;
                    ServerManager.instance.ShowPopup("最初の補償が支払われた。");
                }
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
            default:
                switch (systemStr)
                {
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
                break;
        }

    }

    /// <summary>
    /// Runs once on the first accepted tap. It plays the title and tap-prompt alpha tweens in
    /// reverse, enables the lobby, the pause sprite and its collider, and sets the share reward
    /// label before localizing the main menu with the current language index.
    /// </summary>
    void MainMenuCall()
    {
        lobyAdvertisement.SetActive(true);
        title_Logo.GetComponent<TweenAlpha>().PlayReverse();
        tap_Start.GetComponent<TweenAlpha>().PlayReverse();
        MainButtonManager.Instance.lobyUI.SetActive(true);
        uiPause.GetComponent<UI2DSprite>().enabled = true;
        uiPause.GetComponent<BoxCollider>().enabled = true;
        SettingShareRewardPrice();
        ServerManager.instance.languageManager.SettingMainMenuLangauge(MainButtonManager.Instance.veldeza_language);

        // Product list initialization is requested only when the purchaser has not yet finished
        // initializing.
        if (!InAppPurchaser.Instance._iapInitComplete)
        {
            InAppPurchaser.Instance.initProductList();
        }
        policePopupManager.SettingPolicePopUp();

        GoogleManager.instance.ShowReview();
        TestLiveOps.instance.ShowInformation();


        gameObject.transform.parent.GetChild(1).gameObject.SetActive(true);

        // The server time request comes just before mainDelegate, which is the last step of the
        // lobby setup.
        ServerManager.instance.GetServerTime();
        mainDelegate();
    }

    /// <summary>
    /// Only asks GoogleAdMobManager to initialize the shop.
    /// </summary>
    public void HideLogoBar(GameObject obj)
    {
        
        GoogleAdMobManager.Instance.InitShop();
    }

    /// <summary>
    /// Shows "10" as the share reward while share_state is false and "-" once it is true; the value
    /// is read through Instance rather than this object.
    /// </summary>
    public void SettingShareRewardPrice()
    {
        if(!Instance.share_state)
        {
            uILabelShareReward.text = "10";
        }
        else
        {
            uILabelShareReward.text = "-";
        }
    }

    public int[] hotTime = new int[6];
    public bool[] localCoupon = new bool[4];
    public UILabel uILabelShareReward;
}
