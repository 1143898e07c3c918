/*
 * Saves and restores the game's persistent state through VELDEZADataClass, and loads a scene
 * asynchronously while a progress bar fills. SettingValues gathers values from the
 * MainMenuManager, GameStateManager, MainButtonManager, ServerManager, NewMarketDataManager and
 * GoalContentManager singletons into fields. ValuesSetting writes them back, fills daily-mission
 * defaults and rebuilds derived ad values, then marks sound and game as ready. VeldezaLoadingCtl
 * starts loading SceneIndex in Start and updates the slider every frame until the load is done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement; //로드씬 사용.
using System.Collections.Generic;
using System;

/// <summary>
/// Serializable lets Unity's serializer, and others that honour the attribute, store the public
/// fields.
/// </summary>
[Serializable]
public class VELDEZADataClass{

	public int dogChoiceTime;
	public int policeBuyState;
	public bool movieState;
	public int jewelry;
	/// <summary>
	/// These initial sizes only matter until SettingValues replaces the arrays with the managers'
	/// own.
	/// </summary>
	public int[] historyGirl = new int[8];
	public int exGirl;
	public int[] historyHouse = new int[3];
	public int[] historyFlower = new int[2];
	public int[] historyCar = new int[4];
	public int[] historyHobby = new int[4];
	public int adLevel;
	public int charNum;
	public int adSkipCountSkip;
	public bool noInterstitialAd;
	public bool facebookReward;
	public bool[] achievements = new bool[48];
    public int[] achievementsCount = new int[48];
	public bool[] gallery = new bool[51];
	public bool[] buyState1 = new bool[89];
	public bool[] buyState2 = new bool[59];
	public int movieLastView;
	public int[] hotTime = new int[4];
	public bool isFireWork;
	public int gameClearCount;
	public bool[] localCoupon = new bool[4];
	public int isUserType;
	public bool isServerInit;
	public string userId;
	public string userDeviceId;
	public string language;
	public bool IslanguageSettingUp;
	public int[] fireEnd = new int[3];
	public int fireArchivement_0;
	public int fireArchivement_1;
    public int LIGlanguage;
    public int MRDayPlayTime;
    public string serverTime;

    public int clearTime;

    //뉴마켓
    public bool[] newMarketDataSold;
    /// <summary>
    /// Like newMarketDataSold above, this is sized to the market item count in SettingValues, with
    /// one flag per item.
    /// </summary>
    public bool[] newMarketDataUse;
    public string[] dailyMissionClearTime;
    public bool[] dailyMissionisAble;
    public int dailyMissonClearTime;
    public bool isGPGRAgree;

    public void SettingValues()
	{
        // Arrays are assigned by reference, so the snapshot shares them with the managers and
        // later in-game changes appear in it; only the two market arrays are fresh copies.
        dogChoiceTime = MainMenuManager.Instance.list_data[30];
        policeBuyState = MainMenuManager.Instance.police_buy;
        movieState = MainMenuManager.Instance.movie_State;
        jewelry = MainMenuManager.Instance.Jewelry;
        historyGirl = GameStateManager.Instance.historyGirl;
        exGirl = GameStateManager.Instance.ex_GirlType;
        historyHouse = GameStateManager.Instance.historyHouse; //집 구매 이력.
        historyFlower = GameStateManager.Instance.historyFlower; //집 꽃 구매이력.
        historyCar = GameStateManager.Instance.historyCar;
        historyHobby = GameStateManager.Instance.historyHobby;
        adLevel = MainButtonManager.Instance.movie_count; //광고 관련 단계.
        charNum = MainButtonManager.Instance.char_num; //장터 관련 단계.
        adSkipCountSkip = MainMenuManager.Instance.movie_skip_count;
        noInterstitialAd = MainButtonManager.Instance.noInterstitialAd;
        facebookReward = MainMenuManager.Instance.share_state;
        achievements = MainMenuManager.Instance.list_state;
        achievementsCount = MainMenuManager.Instance.list_data;
        gallery = MainMenuManager.Instance.ga_State;
        buyState1 = MainMenuManager.Instance.buy_State_1;
        buyState2 = MainMenuManager.Instance.buy_State_2;
        movieLastView = MainButtonManager.Instance.lastADView; //마지막 광고 시청
        hotTime = MainMenuManager.Instance.hotTime;

        isFireWork = MainMenuManager.Instance.isFireWork; //불꽃놀이
        gameClearCount = GameStateManager.Instance.clearCount; //클리어 횟수.
        localCoupon = MainMenuManager.Instance.localCoupon;
        isUserType = MainMenuManager.Instance.isUserType;
        isServerInit = MainMenuManager.Instance.isServerInit;
        userId = ServerManager.instance.evneniaUserId;
        userDeviceId = ServerManager.instance.evneniaUserDeviceId;
        language = ServerManager.instance.language;
        IslanguageSettingUp = ServerManager.instance.IslanguageSettingUp;
        fireArchivement_0 = MainButtonManager.Instance.fireArchievementData[0];
        fireArchivement_1 = MainButtonManager.Instance.fireArchievementData[1];
        fireEnd = MainButtonManager.Instance.fireEndCount;
        LIGlanguage = MainButtonManager.Instance.veldeza_language;
        MRDayPlayTime = MainMenuManager.Instance.MRDayPlayTime;
        serverTime = MainMenuManager.Instance.serverTime;
        clearTime = ServerManager.instance.clearTime;
        //뉴마켓저장 
        newMarketDataSold = new bool[NewMarketDataManager.instance.newMarketDatas.Length];
        newMarketDataUse = new bool[NewMarketDataManager.instance.newMarketDatas.Length];
        dailyMissionClearTime = GoalContentManager.instance.dailyMissionClearTime;
        dailyMissionisAble = GoalContentManager.instance.dailyMissionisAble;
        dailyMissonClearTime = ServerManager.instance.dailyMissonClearTime;
        isGPGRAgree = MainButtonManager.Instance.isGPGRAgree;

        //뉴마켓 저장사항.
        for (int i = 0; i < NewMarketDataManager.instance.newMarketDatas.Length; i++)
        {
            // Index i matches the market item, and both arrays were just sized to the item count.
            newMarketDataSold[i] = NewMarketDataManager.instance.newMarketDatas[i].isSoldout;
            newMarketDataUse[i] = NewMarketDataManager.instance.newMarketDatas[i].isUsing;
        }
    }
	public void ValuesSetting()
	{
        try
        {
            // list_data is replaced by achievementsCount a few steps below, so index 30 ends as
            // achievementsCount[30]. SettingValues saves both from the same array, so the two
            // values agree.
            MainMenuManager.Instance.list_data[30] = dogChoiceTime;
            MainMenuManager.Instance.police_buy = policeBuyState;
            MainMenuManager.Instance.movie_State = movieState;
            MainMenuManager.Instance.Jewelry = jewelry;
            GameStateManager.Instance.historyGirl = historyGirl;
            GameStateManager.Instance.ex_GirlType = exGirl;
            GameStateManager.Instance.historyHouse = historyHouse;
            GameStateManager.Instance.historyFlower = historyFlower;
            GameStateManager.Instance.historyCar = historyCar;
            GameStateManager.Instance.historyHobby = historyHobby;
            MainButtonManager.Instance.movie_count = adLevel;
            MainButtonManager.Instance.char_num = charNum;
            MainMenuManager.Instance.movie_skip_count = adSkipCountSkip;
            MainButtonManager.Instance.noInterstitialAd = noInterstitialAd;
            MainMenuManager.Instance.share_state = facebookReward;
            MainMenuManager.Instance.list_state = achievements;
            MainMenuManager.Instance.list_data = achievementsCount;
            MainMenuManager.Instance.ga_State = gallery;
            MainMenuManager.Instance.buy_State_1 = buyState1;
            MainMenuManager.Instance.buy_State_2 = buyState2;
            MainButtonManager.Instance.lastADView = movieLastView;
            MainMenuManager.Instance.hotTime = hotTime;

            MainMenuManager.Instance.isFireWork = isFireWork; //불꽃놀이
            GameStateManager.Instance.clearCount = gameClearCount; //클리어 횟수.
            MainMenuManager.Instance.localCoupon = localCoupon;
            MainMenuManager.Instance.isUserType = isUserType;
            MainMenuManager.Instance.isServerInit = isServerInit;
            ServerManager.instance.evneniaUserId = userId;
            ServerManager.instance.evneniaUserDeviceId = userDeviceId;
            ServerManager.instance.language = language;
            ServerManager.instance.IslanguageSettingUp = IslanguageSettingUp;
            // These two write into the existing fireArchievementData array, whereas fireEndCount
            // is replaced as a whole.
            MainButtonManager.Instance.fireArchievementData[0] = fireArchivement_0;
            MainButtonManager.Instance.fireArchievementData[1] = fireArchivement_1;
            MainButtonManager.Instance.fireEndCount = fireEnd;
            MainButtonManager.Instance.veldeza_language = LIGlanguage;
            MainMenuManager.Instance.MRDayPlayTime = MRDayPlayTime;
            MainMenuManager.Instance.serverTime = serverTime;
            ServerManager.instance.clearTime = clearTime;


            //뉴마켓로드
            for (int i = 0; i < NewMarketDataManager.instance.newMarketDatas.Length; i++)
            {
                // The null and length guards let a save with fewer or no market entries load, and
                // items beyond it keep their current flags.
                if (newMarketDataSold != null && i < newMarketDataSold.Length) NewMarketDataManager.instance.newMarketDatas[i].isSoldout = newMarketDataSold[i];
                if (newMarketDataUse != null && i < newMarketDataUse.Length) NewMarketDataManager.instance.newMarketDatas[i].isUsing = newMarketDataUse[i];
            }
            //일일미션
            if (dailyMissionClearTime == null) dailyMissionClearTime = new string[15];
            // Missing daily-mission data defaults to 15 slots, with only the first mission
            // available.
            if (dailyMissionisAble == null)
            {
                dailyMissionisAble = new bool[15];
                dailyMissionisAble[0] = true;
            }
            GoalContentManager.instance.dailyMissionClearTime = dailyMissionClearTime;
            GoalContentManager.instance.dailyMissionisAble = dailyMissionisAble;
            ServerManager.instance.dailyMissonClearTime = dailyMissonClearTime;
            MainButtonManager.Instance.isGPGRAgree = isGPGRAgree;


            for (int a = 0; a < 8; a++)
            {
                // Overwrites the first eight achievement counts with the restored clear count,
                // whatever was saved for them.
                MainMenuManager.Instance.list_data[a] = GameStateManager.Instance.clearCount;
            }

            // Only a saved movie_State of true derives a delay; otherwise movie_delayTime keeps
            // its current value.
            if (MainMenuManager.Instance.movie_State == true)
            {

                MainMenuManager.Instance.movie_State = true;

                System.DateTime nowDate, presentDate;

                // DateTime.Now is already local, so ToLocalTime leaves it unchanged. The reference
                // date has unspecified kind, which ToLocalTime treats as UTC and shifts by the
                // local offset.
                nowDate = DateTime.Now.ToLocalTime();
                presentDate = new System.DateTime(2018, 1, 1);
                {
                    System.TimeSpan subTime = nowDate - presentDate.ToLocalTime();
                    // Whole seconds since the reference date, truncated by the cast.
                    int elapsedSecond = (int)subTime.TotalSeconds;
                    int permitTime = MainButtonManager.Instance.lastADView;

                    // The delay is the elapsed seconds minus lastADView: 1,000,000 now and 999,400
                    // saved give a delay of 600.
                    MainMenuManager.Instance.movie_delayTime = elapsedSecond - permitTime;
                }
            }
            else
            {
                MainMenuManager.Instance.movie_State = false;
            }

            // movie_skip is only ever set true here, so a zero count leaves its current value.
            if (MainMenuManager.Instance.movie_skip_count > 0)
            {
                MainMenuManager.Instance.movie_skip = true;
            }

            SoundManager.Instance.loadState = true;

            // The ready flags come last, so any exception above skips them.
            MainMenuManager.Instance.isGameReady = true;

        }
        catch(Exception e)
        {
            // The exception is logged and swallowed, and assignments made before it stay in place.
            Debug.Log("EXCEPTION ERROR" + e);
        }
    }
}

public class VeldezaLoadingCtl : MonoBehaviour {
	public UI2DSprite slider;

	/// <summary>
	/// Build index of the scene loaded in Start.
	/// </summary>
	public int SceneIndex = 1;
	// Use this for initialization
	void Start () {
		LoadScene (SceneIndex);
	}

	public void LoadScene(int sceneIndex)
	{
		// The coroutine runs on this MonoBehaviour, so deactivating or destroying it stops the bar
		// updates.
		StartCoroutine (LoadAsynchronously (sceneIndex));
	}

	IEnumerator LoadAsynchronously(int sceneIndex)
	{
		// By default LoadSceneAsync activates the scene once loading finishes, and the loop ends
		// when isDone turns true.
		AsyncOperation operation = SceneManager.LoadSceneAsync (sceneIndex);

		while (!operation.isDone) 
		{

			// Unity reports loading progress only up to 0.9 before activation, so dividing by 0.9
			// maps that point to a full bar, and 0.45 fills half. Clamp01 keeps the value within
			// 0..1.
			float progress = Mathf.Clamp01 (operation.progress / .9f);
            slider.fillAmount = progress;

			// Waits one frame between bar updates.
			yield return null;
		}

	}
}
