/*
 * Runs the options and pause menus: opening and closing the option panel, pausing and resuming
 * play, toggling sound and vibration, restarting into the main scene, opening outside pages, and
 * syncing Play Games sign-in and achievements. Button handlers keep little game state of their own
 * and instead read and write shared singletons such as GameStateManager, PlayerStateManager,
 * SoundManager and ServerManager. Pausing meets in Time.timeScale: handlers set it directly, but
 * Update rewrites it every frame from isGamePause, forcing 0 while paused and 1 otherwise, except
 * in build scene 1 or during a rewind. The resume handlers restore the horizontal map speed the
 * same way: ex_mapSpeed when carStart is set, or the base speed when no job selection or map
 * option is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;

using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

using UnityEngine.SceneManagement;

using GooglePlayGames.BasicApi.SavedGame;

public class OptionButtonManager : MonoBehaviour
{
    /// <summary>
    /// Cached by the Instance getter after the first scene search, so later calls skip the search.
    /// </summary>
    private static OptionButtonManager s_instance;

    public UISlider musicSlider;
    public UISlider soundSlider;

    private bool optionOn = false;

    /// <summary>
    /// Horizontal map speed written back on resume whenever carStart is true; it is not captured
    /// anywhere in this class.
    /// </summary>
    public float ex_mapSpeed;
    /// <summary>
    /// When true, resume restores ex_mapSpeed and skips the reset to the base map speed.
    /// </summary>
    public bool carStart;
    public float carCall;

    public GameObject exitPanel;
    private bool isExitPanel;

    public GameObject checkingBox;

    public GameObject[] babys;

    public bool isExitPanelActive;

    public GameObject shopUI;

    public GameObject a;
    public GameObject b;

	public GameObject slideMenu;

	public GameObject black;

    public GameObject charTestObj;
    public GameObject langSelectObj;
    public GameObject faceBookObj;
    public GameObject freeRewardObj;

    public GameObject gallaryObj;
    public GameObject archiveObj;
    public GameObject recordObj;

    public GameObject babySlide;

    public Sprite gameDoingPauseImage;
    public Sprite gameDoingBackgroundImage;

    public UI2DSprite pauseBackgroundImage;

    public GameObject gameDoingPauseUI;
    public GameObject vibrateSpr;


    /// <summary>
    /// Read every frame by Update: while true, time is frozen and the game state is held at 5.
    /// </summary>
    public bool isGamePause;

    /// <summary>
    /// Build index captured once in Start; Update skips its time-scale reset when this is 1.
    /// </summary>
    private int tmpBuildSceneIndex;

    /// <summary>
    /// Lazy singleton lookup: the first call searches the loaded scene for a component of this type
    /// and caches it, so this returns null if none exists yet and keeps returning the cached one
    /// afterwards.
    /// </summary>
    public static OptionButtonManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(OptionButtonManager)) as OptionButtonManager;
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Sets both the sprite and the button's normal-state sprite, so the button keeps showing the
    /// pause image when it returns to its normal state.
    /// </summary>
    public void ChangeSpritePauseImage()
    {
        this.GetComponent<UI2DSprite>().sprite2D = gameDoingPauseImage;
        this.GetComponent<UIButton>().normalSprite2D = gameDoingPauseImage;
    }

    /// <summary>
    /// Syncs the sliders to the stored volumes before any slider callback can push values back,
    /// then resets the exit-panel flags and the vibrate indicator.
    /// </summary>
    void Start()
    {
        tmpBuildSceneIndex = SceneManager.GetActiveScene().buildIndex;
        musicSlider.value = SoundManager.GetMusicVolume();
        soundSlider.value = SoundManager.GetSoundVolume();
        isExitPanel = false;
        isExitPanelActive = false;
        ChangeVibrateSpr();
    }

    /// <summary>
    /// Shows the vibrate indicator for a stored 1 and hides it for 0; PlayerPrefs returns 0 for a
    /// missing key, so a fresh install starts hidden, and any other stored value leaves the
    /// indicator as it is.
    /// </summary>
    private void ChangeVibrateSpr()
    {
        if (PlayerPrefs.GetInt("VIBRATE") == 0)
        {
            this.vibrateSpr.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("VIBRATE") == 1)
        {
            this.vibrateSpr.SetActive(true);
        }
    }

    public UILabel uILabel;
    public UI2DSprite faceLink;
    public UI2DSprite naverLink;

    /// <summary>
    /// Language codes 1 to 6 show the first link sprite; 0 and any other code show the second,
    /// matching the branches of Naver_Button.
    /// </summary>
    private void ChangeSprFaceLink()
    {
        switch(MainButtonManager.Instance.veldeza_language)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
                this.faceLink.gameObject.SetActive(true);
                this.naverLink.gameObject.SetActive(false);
                break;
            case 0:
            default:
                this.faceLink.gameObject.SetActive(false);
                this.naverLink.gameObject.SetActive(true);
                break;
            
        }
    }


    /// <summary>
    /// Blocking objects: while any of these is active in the hierarchy, Option_Button does nothing.
    /// </summary>
    public GameObject[] objs;
    /// <summary>
    /// Opens the pause or option UI, but only when no blocking object is up and the map allows
    /// pausing; what opens depends on the game state, and the two state checks are separate, so
    /// both can run in one call.
    /// </summary>
    public void Option_Button(GameObject Bg)
    {
        foreach (GameObject obj in objs)
        {
            if (obj.activeInHierarchy)
                return;
        }

        if (!MapObject.instance.isPauseAble)
            return;
        
        slideMenu.SetActive(false);


		// During play with no car sequence running, only the in-game pause overlay opens; the
		// option panel below needs the Logo state or state 5.
		if (GameStateManager.Instance.gameState == (int)GameState.Play && !PlayerStateManager.Instance.isCarProcessGoing)
        {
            SoundManager.PlaySound("17_sfx_Pause");

            this.gameDoingPauseUI.SetActive(true);
            
        }
		// State 5 is the value Update writes while isGamePause is set, so this branch also serves
		// a paused game.
		if (GameStateManager.Instance.gameState == (int)GameState.Logo || GameStateManager.Instance.gameState == 5)
		{
            if (ServerDataWithLogin.instance.evneniaNewisLogin)
            {
                uILabel.text = Social.localUser.id;
            }
            else
            {
                uILabel.text = SystemInfo.deviceUniqueIdentifier;
            }

            // This second check runs after the first and decides the final text: the local user id
            // when authenticated, else the device identifier.
            if (Social.localUser.authenticated)
            {
                uILabel.text = Social.localUser.id;
            }
            else
            {
                uILabel.text = SystemInfo.deviceUniqueIdentifier;
            }

            // Time is frozen even if the car or event check below fails and the panel does not
            // open.
            Time.timeScale = 0;

			if (!PlayerStateManager.Instance.isCarProcessGoing && !PlayerStateManager.Instance.isEvnetDoing)
			{

				Bg.SetActive (true);

                ChangeSprFaceLink();

                // Time scale ends at 1 here, so the panel opens over running time; Update keeps it
                // at 1 anyway while isGamePause is false.
                Time.timeScale = 0f;
				GameStateManager.Instance.isGameStart = false;
				PlayerStateManager.Instance.timeScaleTouch.SetActive (false);

				Time.timeScale = 1f;

				optionOn = true;
                SoundManager.PlaySound("17_sfx_Pause");
                GoogleAdMobManager.Instance.isGameDoing = true;
                // The checkbox is shown when either sound or music is muted, the same condition
                // Sound_Check uses to decide which way to toggle.
                if (SoundManager.GetSoundMuted() == false && SoundManager.GetMusicMuted() == false)
                {
                    checkingBox.SetActive(false);
                }
                else
                {
                    checkingBox.SetActive(true);
                }
			}
		}


       
    }

    public void Help_Button(GameObject help_obj) {
        help_obj.SetActive(true);
    }

    public void Help_Exit(GameObject help_obj) {
        help_obj.SetActive(false);
    }

	/// <summary>
	/// During play, closing the panel resumes the game: it restores map speed, marks the game
	/// started, unfreezes time and shows the time-scale touch control only if the player allows it;
	/// in any other state it just unfreezes time, hides the panel and clears the ad manager's
	/// in-game flag.
	/// </summary>
	public void Option_Exit(GameObject Bg){
		if (GameStateManager.Instance.gameState == (int)GameState.Play) {
			optionOn = false;

			if (carStart) {
				GameStateManager.Instance.entireMapSpeed.x = ex_mapSpeed;
			}
            
            // If carStart is false but a job selection or map option is open, the map speed is
            // left untouched.
            if (!GameStateManager.Instance.start_job_sellect &&
				!GameStateManager.Instance.map_option && !carStart) {
				GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
			}

			GameStateManager.Instance.isGameStart = true;

            Time.timeScale = 1f;

            Bg.SetActive(false);

			if (PlayerStateManager.Instance.isTimeScaleAble) {
				PlayerStateManager.Instance.timeScaleTouch.SetActive (true);
			}
			
		} else {
			Time.timeScale = 1f;
			Bg.SetActive(false);
            GoogleAdMobManager.Instance.isGameDoing = false;

        }
    }

	public void MovingToLoadScene()
	{
		ChangeSceneWithString_Load ();
	}

    /// <summary>
    /// The checkbox flips on its own, while the mute state is forced into one of two states: both
    /// unmuted become both muted, and any other mix becomes both unmuted. For example, sound muted
    /// and music unmuted leads to both unmuted.
    /// </summary>
    public void Sound_Check(GameObject checkbox) {

        if (checkbox.activeSelf == true) {
            checkbox.SetActive(false);
        }
        else {
            checkbox.SetActive(true);
        }

        if (SoundManager.GetSoundMuted() == false && SoundManager.GetMusicMuted() == false)
        {
            SoundManager.SetSoundMuted(true);
            SoundManager.SetMusicMuted(true);
        }
        else
        {
            SoundManager.SetSoundMuted(false);
            SoundManager.SetMusicMuted(false);
        }
    }

    /// <summary>
    /// Flips the checkbox, then swaps the stored VIBRATE value between 0 and 1 and saves it at
    /// once; a stored value other than 0 or 1 is not changed, though the checkbox still flips.
    /// </summary>
    public void Vibrate_Check(GameObject checkbox)
    {
        if (checkbox.activeSelf == true)
        {
            checkbox.SetActive(false);
        }
        else
        {
            checkbox.SetActive(true);
        }

        if (PlayerPrefs.GetInt("VIBRATE") == 0)
        {
            PlayerPrefs.SetInt("VIBRATE", 1);
        }
        else if (PlayerPrefs.GetInt("VIBRATE") == 1)
        {
            PlayerPrefs.SetInt("VIBRATE", 0);
        }

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Slider callbacks pass the slider's current value straight to SoundManager with no scaling.
    /// </summary>
    public void SetMusicVolume(UISlider slider) {
        SoundManager.SetMusicVolume(slider.value);
    }

    public void SetSoundVolume(UISlider slider) {
        SoundManager.SetSoundVolume(slider.value);
    }

    public void Google_Button() {
        Debug.Log("Gello world");
    }

    public void Load_Button() {

        GoogleManager.instance.OnAlertLoad();
    }

    /// <summary>
    /// Language codes 1 to 6 open one community page and every other code opens another; the ad
    /// manager is then told the app is going to the background.
    /// </summary>
    public void Naver_Button() {
        Debug.Log("naverCafe");

		switch (MainButtonManager.Instance.veldeza_language) 
		{
		case 1:
			Application.OpenURL ("https://www.facebook.com/synorio");
			break;
		case 2:
			Application.OpenURL ("https://www.facebook.com/synorio");
			break;
		case 3:
			Application.OpenURL("https://www.facebook.com/synorio");
			break;
		case 4:
			Application.OpenURL("https://www.facebook.com/synorio");
			break;
		case 5:
			Application.OpenURL("https://www.facebook.com/synorio");
			break;
		case 6:
			Application.OpenURL("https://www.facebook.com/synorio");
			break;

		default:
                Application.OpenURL("http://cafe.naver.com/alvovia");
                break;
		}
        
		GoogleAdMobManager.Instance.isAdgoingBackground = true;
    }

    /// <summary>
    /// The store type string picks which store's developer page opens; any other value falls
    /// through to the Play Store link.
    /// </summary>
    public void MoreGames_Button() {

        if (Onestore_IapUi.instance.STORETYPE == "ONESTORE")
        {
            Application.OpenURL("onestore://common/product/YOUR_ONESTORE_PRODUCT_ID?view_type=1");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
        }

        GoogleAdMobManager.Instance.isAdgoingBackground = true;
    }

    /// <summary>
    /// Adds 2 to the review counter and saves local data right after opening the store page, so the
    /// count persists even if the app is closed while away.
    /// </summary>
    public void Review_Button() {

        GameStateManager.Instance.reviewCount += 2;

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorterel.lifeisagame");
        GoogleManager.instance.ReviewOut();
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();

        GoogleAdMobManager.Instance.isAdgoingBackground = true;
    }


    /// <summary>
    /// Hides the object only if it is active in the hierarchy; an object whose parent is inactive
    /// is left as it is.
    /// </summary>
    private void SetFalsePauseGameDoingUI(GameObject tmp)
    {
        if (tmp.activeInHierarchy)
        {
            tmp.SetActive(false);
        }
    }

    /// <summary>
    /// Restart: closes the pause overlay, shows the restart popup, unfreezes time and covers the
    /// screen before loading the main scene. With an ad-reward flag set or no network the scene
    /// loads at once; on a device a loaded interstitial is shown instead of loading, unless
    /// interstitials are turned off. A user data backup runs on every device branch.
    /// </summary>
    public void Restart_Button() {

        SetFalsePauseGameDoingUI(this.gameDoingPauseUI);
        ServerManager.instance.RestartPopupObject.SetActive(true);

        Time.timeScale = 1f;

		SoundManager.Instance.loadState = true;

		if (b.activeInHierarchy) {
			b.SetActive (false);
		}
		black.SetActive (true);

        // This flag is checked before network reachability, so when it is set the scene loads with
        // no backup and no ad on any platform.
        if(RewindManager.Ins.isClickPlusAdYes)
        {
            ChangeSceneWithString();
        }
		else if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			ChangeSceneWithString();
		}
		else
		{
			// Only the Windows editor, iPhone and Android are handled; on any other platform with
			// a network and the flag clear, no scene change starts here.
			switch (Application.platform)
			{


				case RuntimePlatform.WindowsEditor:
					ChangeSceneWithString();
					break;


				case RuntimePlatform.IPhonePlayer:
					// Both device branches use the same interstitial object; when it is shown,
					// this method starts no scene change of its own.
					if (GoogleAdMobManager.Instance.iosInterstitialAdShop != null)
					{
						if (GoogleAdMobManager.Instance.iosInterstitialAdShop.IsLoaded())
						{
							if (MainButtonManager.Instance.noInterstitialAd)
							{
								ServerManager.instance.UserDataBackup();
								ChangeSceneWithString();
							}
							else
							{
								ServerManager.instance.UserDataBackup();

								GoogleAdMobManager.Instance.iosInterstitialAdShop.Show();
							}

						}
						else
						{


							ServerManager.instance.UserDataBackup();
							ChangeSceneWithString();
						}
					}
					else
					{
						ServerManager.instance.UserDataBackup();

						ChangeSceneWithString();
					}

					break;

				case RuntimePlatform.Android:
					if (GoogleAdMobManager.Instance.iosInterstitialAdShop != null)
					{
						if (GoogleAdMobManager.Instance.iosInterstitialAdShop.IsLoaded())
						{
							if (MainButtonManager.Instance.noInterstitialAd)
							{
								ServerManager.instance.UserDataBackup();
								ChangeSceneWithString();
							}
							else
							{
								ServerManager.instance.UserDataBackup();

								GoogleAdMobManager.Instance.iosInterstitialAdShop.Show();
							}

						}
						else
						{
							ServerManager.instance.UserDataBackup();
							ChangeSceneWithString();
						}
					}
					else
					{
						ServerManager.instance.UserDataBackup();
						ChangeSceneWithString();
					}

					break;

			}
		}

		// Music stops in every branch, including the ones that show an ad instead of loading.
		SoundManager.StopMusic();
    }

    /// <summary>
    /// Starts the async load of the "Main" scene and waits one frame; it does not wait for the load
    /// itself.
    /// </summary>
    IEnumerator ChangeScene()
    {
        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Main");
        yield return null;
    }

    public void ChangeSceneWithString()
    {
        StartCoroutine(ChangeScene());
    }

    /// <summary>
    /// Yields on the AsyncOperation, so the coroutine ends only when the "Loading" scene has
    /// loaded.
    /// </summary>
    IEnumerator ChangeScene_Load()
    {
        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Loading");
        yield return async;
    }

    public void ChangeSceneWithString_Load()
    {
        // Started by name, so renaming ChangeScene_Load breaks this call without a compile error.
        StartCoroutine("ChangeScene_Load");
    }


    /// <summary>
    /// With interstitials turned off it loads the main scene at once; otherwise it asks for an ad,
    /// and any exception from that call is caught and dropped, so no scene change starts on
    /// failure.
    /// </summary>
    void InitGoogleAdmob()
    {
        if (MainButtonManager.Instance.noInterstitialAd)
        {
            ChangeSceneWithString();
        }
        else
        {
            try
            {
                GoogleAdMobManager.Instance.ShowIntersAD4();
            }
            catch (System.Exception)
            {
            }
        }
    }

    public void GameExit_Button() {
        Application.Quit();
    }

    public void GameLogout()
    {
        PlayGamesPlatform.Instance.SignOut();
    }

    public void Language_Button() {
        
    }


    /// <summary>
    /// Closes the exit panel and resumes play with no game-state check: restores map speed, clears
    /// both exit-panel flags, resets the player's play style to 0, shows the time-scale touch
    /// control and re-enables the player's position tween if it has one.
    /// </summary>
    public void CloseTheDoor()
    {
        optionOn = false;

        if (carStart)
        {
            GameStateManager.Instance.entireMapSpeed.x = ex_mapSpeed;
        }
            if (!GameStateManager.Instance.start_job_sellect &&
                !GameStateManager.Instance.map_option && !carStart)
                {
            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
        }

        GameStateManager.Instance.isGameStart = true;

        Time.timeScale = 1f;

        exitPanel.SetActive(false);
        isExitPanel = false;

        isExitPanelActive = false;

        PlayerObjectManager.ins.playStyle = 0;

        PlayerStateManager.Instance.timeScaleTouch.SetActive(true);

        if (PlayerObjectManager.ins.GetComponent<TweenPosition>() != null)
        {
            Debug.Log("Hello world");
            PlayerObjectManager.ins.GetComponent<TweenPosition>().enabled = true;
        }
    }

    /// <summary>
    /// Runs every frame, so its time-scale writes replace any set by a handler the same frame
    /// before. While paused it pins time at 0 and state at 5; otherwise, outside build scene 1 and
    /// with no rewind, it forces time to 1.
    /// </summary>
    void Update()
	{
        if (isGamePause)
        {
            Time.timeScale = 0f;
            GameStateManager.Instance.gameState = 5;
        }
        else
        {
            if (tmpBuildSceneIndex != 1)
            {
                if (!GameStateManager.Instance.IsRewind)
                {
                    //일시정지가 아니라면 무조건 1배속
                    Time.timeScale = 1f;

                    // 0.01 seconds per fixed step gives 100 physics updates per second of game
                    // time.
                    Time.fixedDeltaTime = 0.01f;

                    // Leaves state 5 only when the game is marked started, so a pause menu that
                    // has not been closed stays in state 5.
                    if (GameStateManager.Instance.gameState == 5 && GameStateManager.Instance.isGameStart)
                    {
                        GameStateManager.Instance.gameState = (int)GameState.Play;
                    }
                }

            }
        }

    }

    /// <summary>
    /// This and the next five helpers each hide their object only if it is active in the hierarchy.
    /// </summary>
    void SetOffCharObj()
    {
        if (charTestObj.activeInHierarchy)
        {
            charTestObj.SetActive(false);
        }
    }

    void SetOffLang()
    {
        if (langSelectObj.activeInHierarchy)
        {
            langSelectObj.SetActive(false);
        }
    }

    void SetOffFaceBook()
    {
        if (faceBookObj.activeInHierarchy)
        {
            faceBookObj.SetActive(false);
        }
    }

    void SetOffFree()
    {
        if (freeRewardObj.activeInHierarchy)
        {
            freeRewardObj.SetActive(false);
        }
    }

    void SetOffGall()
    {
        if (gallaryObj.activeInHierarchy)
        {
            gallaryObj.SetActive(false);
        }
    }

    void SetOffArchive()
    {
        if (archiveObj.activeInHierarchy)
        {
            archiveObj.SetActive(false);
        }
    }

    public void OffActiveGameDoingPause()
    {
        this.gameDoingPauseUI.SetActive(false);
    }

    public void SetClickYes()
    {
        Application.Quit();
    }

    /// <summary>
    /// Closes the exit panel. During play it fully resumes like CloseTheDoor, but without the log
    /// line; in any other state it only hides the panel, clears the flags and unfreezes time.
    /// </summary>
    public void SetClickNo()
    {
        if (GameStateManager.Instance.gameState == (int)GameState.Play)
        {
            optionOn = false;

            if (carStart)
            {
                GameStateManager.Instance.entireMapSpeed.x = ex_mapSpeed;
            }
            
            if (!GameStateManager.Instance.start_job_sellect &&
                    !GameStateManager.Instance.map_option && !carStart)
            {
                GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
            }

            GameStateManager.Instance.isGameStart = true;

            Time.timeScale = 1f;

            exitPanel.SetActive(false);
            isExitPanelActive = false;
            isExitPanel = false;

            PlayerObjectManager.ins.playStyle = 0;

            PlayerStateManager.Instance.timeScaleTouch.SetActive(true);
            if (PlayerObjectManager.ins.GetComponent<TweenPosition>() != null)
            {
                PlayerObjectManager.ins.GetComponent<TweenPosition>().enabled = true;
            }
        }
        else
        {
            exitPanel.SetActive(false);
            isExitPanelActive = false;
            isExitPanel = false;
            Time.timeScale = 1f;
        }
    }

    public void SaveServerData()
    {
		GoogleManager.instance.OnAlertSave ();
    }

    public void CallListCloudData()
    {
        // The loaded list is only logged; nothing else uses it here.
        PlayCloudDataManager.Instance.LoadFromCloudListData(dataToLoad =>
        {
            Debug.Log("List,,, is..." + dataToLoad);
        });
    }

    /// <summary>
    /// Fills a fresh data object from current values, turns it into JSON with JsonUtility and hands
    /// the string to the cloud save.
    /// </summary>
    public void SaveCloudData()
    {
        VELDEZADataClass data = new VELDEZADataClass();
        data.SettingValues();
        PlayCloudDataManager.Instance.SaveToCloud(JsonUtility.ToJson(data));
    }

    public void TestDongs()
    {

    }

    /// <summary>
    /// When signed out, shows a login-required popup in the current language, sets up Play Games
    /// with saved games and tries to sign in: on failure the device identifier becomes the user id,
    /// on success the Play Games id does. Both branches start live ops and the data manager with
    /// that id. When already signed in, it loads achievements and syncs them.
    /// </summary>
    public void ShowRewardUI()
    {
        if (!Social.localUser.authenticated)
        {
            switch (MainButtonManager.Instance.veldeza_language)
            {
                // 한
                case 0:
                    ServerManager.instance.ShowPopup("로그인이 필요합니다.");
                    break;

                // 미
                case 1:
                    ServerManager.instance.ShowPopup("Login is required.");
                    break;

                // 일
                case 2:
                    ServerManager.instance.ShowPopup("ログインが必要です。");
                    break;

                // 중간
                case 3:
                    ServerManager.instance.ShowPopup("请登录。");
                    break;

                //  중얼
                case 4:
                    ServerManager.instance.ShowPopup("請登錄。");
                    break;

                // 포루
                case 5:
                    ServerManager.instance.ShowPopup("A autenticação é necessária.");
                    break;

                // 스페
                case 6:
                    ServerManager.instance.ShowPopup("Inicio de sesión necesario.");
                    break;

                // Codes outside 0 to 6 get the same message as code 0.
                default:
                    ServerManager.instance.ShowPopup("로그인이 필요합니다.");
                    break;

            }

            GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new
                GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
                .EnableSavedGames()
                .Build();

            GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
            GooglePlayGames.PlayGamesPlatform.Activate();

            Social.localUser.Authenticate(success =>
            {
                if (!success)
                {

                    ServerManager.instance.deviceID = SystemInfo.deviceUniqueIdentifier;
                    ServerManager.instance.userId.text = "USER ID : " + ServerManager.instance.deviceID;
                    TestLiveOps.instance.initLiveOpsWithUserId(ServerManager.instance.deviceID);

                    ServerManager.instance.InitDataManager();
                }
                else
                {
                    ServerManager.instance.deviceID = Social.localUser.id;
                    ServerManager.instance.userId.text = "USER ID : " + ServerManager.instance.deviceID;
                    TestLiveOps.instance.initLiveOpsWithUserId(ServerManager.instance.deviceID);

                    // Only a successful sign-in sets the login flag and closes a notice popup that
                    // is showing.
                    ServerManager.instance.isLoginActive = true;
                    ServerManager.instance.InitDataManager();


                    if (ServerManager.instance.NoticePopupObject.activeInHierarchy)
                    {
                        ServerManager.instance.NoticePopupObject.SetActive(false);
                    }
                }
            });
        }
        else
        {
            Social.LoadAchievements(ProcessLoadedAchievements);
        }
    }


    /// <summary>
    /// Makes the server match the local flag: a set flag on an incomplete achievement reports 100
    /// percent, a cleared flag on a completed one reports 0, and matching states send nothing. No
    /// callback is passed, so report results are ignored.
    /// </summary>
    void CheckAchievements(bool state, IAchievement achievement)
    {
        if (state == true)
        {
            if (achievement.completed == false)
            {
                Social.ReportProgress(achievement.id, 100, null);
            }
        }
        else
        {
            if (achievement.completed != false)
            {
                Social.ReportProgress(achievement.id, 0, null);
            }
        }

    }

    /// <summary>
    /// Walks every achievement the service returned and syncs each known id against a local flag,
    /// then opens the achievements UI; with an empty list it only logs and shows no UI.
    /// </summary>
    void ProcessLoadedAchievements(IAchievement[] achievements)
    {
        if (achievements.Length == 0)
        {
            Debug.Log("ERROR:: no achievements found");
        }
        else
        {
            Debug.Log("Got :: " + achievements.Length + "achievements");

            // Each case maps an achievement id to its own index in this array, and the indexes do
            // not follow the id numbers, for example achievement_20 reads index 11 and
            // achievement_50 reads index 46.
            bool[] list_state = MainMenuManager.Instance.list_state;

            for (int i = 0; i < achievements.Length; i++)
            {

                // Ids with no case are skipped and keep their server state.
                switch (achievements[i].id)
                {
                    case GPGSIds.achievement_1:
                        this.CheckAchievements(list_state[0], achievements[i]);

                        break;
                    case GPGSIds.achievement_6:

                        this.CheckAchievements(list_state[5], achievements[i]);

                        break;
                    case GPGSIds.achievement_9:

                        this.CheckAchievements(list_state[8], achievements[i]);


                        break;
                    case GPGSIds.achievement_10:

                        this.CheckAchievements(list_state[9], achievements[i]);


                        break;
                    case GPGSIds.achievement_11:

                        this.CheckAchievements(list_state[10], achievements[i]);


                        break;
                    case GPGSIds.achievement_19:
                        this.CheckAchievements(list_state[18], achievements[i]);

                        break;
                    case GPGSIds.achievement_50:

                        this.CheckAchievements(list_state[46], achievements[i]);


                        break;

                    // These two achievements read counters instead of flags: a count of 1 or more
                    // counts as earned, and 0 or a negative count as not earned.
                    case GPGSIds.achievement_8:
                        bool isAchievement = false;

                        if (MainButtonManager.Instance.fireArchievementData[0] == 0)
                        {
                            isAchievement = false;
                        }
                        else if (MainButtonManager.Instance.fireArchievementData[0] >= 1)
                        {
                            isAchievement = true;
                        }

                        this.CheckAchievements(isAchievement, achievements[i]);
                        break;

                    case GPGSIds.achievement_3:
                        bool isAchievement2 = false;

                        if (MainButtonManager.Instance.fireArchievementData[1] == 0)
                        {
                            isAchievement2 = false;
                        }
                        else if (MainButtonManager.Instance.fireArchievementData[1] >= 1)
                        {
                            isAchievement2 = true;
                        }

                        this.CheckAchievements(isAchievement2, achievements[i]);
                        break;


                    case GPGSIds.achievement_32:

                        this.CheckAchievements(list_state[31], achievements[i]);


                        break;
                    case GPGSIds.achievement_20:

                        this.CheckAchievements(list_state[11], achievements[i]);


                        break;
                    case GPGSIds.achievement_21:

                        this.CheckAchievements(list_state[12], achievements[i]);


                        break;
                    case GPGSIds.achievement_22:

                        this.CheckAchievements(list_state[13], achievements[i]);


                        break;
                    case GPGSIds.achievement_23:

                        this.CheckAchievements(list_state[14], achievements[i]);


                        break;
                    case GPGSIds.achievement_28:

                        this.CheckAchievements(list_state[19], achievements[i]);


                        break;
                    case GPGSIds.achievement_29:

                        this.CheckAchievements(list_state[20], achievements[i]);


                        break;
                    case GPGSIds.achievement_30:

                        this.CheckAchievements(list_state[21], achievements[i]);


                        break;
                    case GPGSIds.achievement_31:

                        this.CheckAchievements(list_state[22], achievements[i]);


                        break;
                    case GPGSIds.achievement_33:

                        this.CheckAchievements(list_state[23], achievements[i]);


                        break;
                    case GPGSIds.achievement_34:

                        this.CheckAchievements(list_state[24], achievements[i]);


                        break;
                    case GPGSIds.achievement_45:

                        this.CheckAchievements(list_state[36], achievements[i]);


                        break;
                    case GPGSIds.achievement_35:

                        this.CheckAchievements(list_state[25], achievements[i]);


                        break;
                    case GPGSIds.achievement_36:

                        this.CheckAchievements(list_state[26], achievements[i]);


                        break;
                    case GPGSIds.achievement_37:

                        this.CheckAchievements(list_state[27], achievements[i]);


                        break;
                    case GPGSIds.achievement_38:

                        this.CheckAchievements(list_state[28], achievements[i]);


                        break;
                    case GPGSIds.achievement_43:

                        this.CheckAchievements(list_state[33], achievements[i]);


                        break;
                    case GPGSIds.achievement_44:

                        this.CheckAchievements(list_state[34], achievements[i]);


                        break;
                    case GPGSIds.achievement_46:

                        this.CheckAchievements(list_state[35], achievements[i]);


                        break;
                    case GPGSIds.achievement_41:

                        this.CheckAchievements(list_state[32], achievements[i]);


                        break;
                    case GPGSIds.achievement_47:

                        this.CheckAchievements(list_state[37], achievements[i]);


                        break;
                    case GPGSIds.achievement_48:

                        this.CheckAchievements(list_state[38], achievements[i]);


                        break;
                    case GPGSIds.achievement_39:

                        this.CheckAchievements(list_state[29], achievements[i]);


                        break;
                    case GPGSIds.achievement_16:

                        this.CheckAchievements(list_state[7], achievements[i]);


                        break;
                    case GPGSIds.achievement_57:

                        this.CheckAchievements(list_state[41], achievements[i]);


                        break;
                    case GPGSIds.achievement_18:

                        this.CheckAchievements(list_state[45], achievements[i]);


                        break;
                    case GPGSIds.achievement_40:

                        this.CheckAchievements(list_state[39], achievements[i]);


                        break;
                    case GPGSIds.achievement_14:

                        this.CheckAchievements(list_state[40], achievements[i]);


                        break;
                    case GPGSIds.achievement_24:

                        this.CheckAchievements(list_state[15], achievements[i]);


                        break;
                    case GPGSIds.achievement_25:

                        this.CheckAchievements(list_state[16], achievements[i]);


                        break;
                    case GPGSIds.achievement_49:

                        this.CheckAchievements(list_state[42], achievements[i]);


                        break;
                    case GPGSIds.achievement_15:

                        this.CheckAchievements(list_state[6], achievements[i]);


                        break;
                    case GPGSIds.achievement_26:

                        this.CheckAchievements(list_state[17], achievements[i]);


                        break;
                    case GPGSIds.achievement_59:

                        this.CheckAchievements(list_state[30], achievements[i]);


                        break;
                    case GPGSIds.achievement_42:

                        this.CheckAchievements(list_state[43], achievements[i]);


                        break;
                    case GPGSIds.achievement_56:

                        this.CheckAchievements(list_state[44], achievements[i]);


                        break;
                    case GPGSIds.achievement_7:

                        this.CheckAchievements(list_state[1], achievements[i]);


                        break;
                    case GPGSIds.achievement_4:

                        this.CheckAchievements(list_state[2], achievements[i]);


                        break;
                    case GPGSIds.achievement_5:

                        this.CheckAchievements(list_state[3], achievements[i]);


                        break;
                    case GPGSIds.achievement_2:

                        this.CheckAchievements(list_state[4], achievements[i]);


                        break;
                }
            }

            // Opened only after the loop has sent every report call, though those reports run
            // without waiting for their results.
            Social.ShowAchievementsUI();
        }
    }

    public void TestOneStore()
    {
        Onestore_IapUi.instance.login();
    }

    public void TestLogout()
    {
    }
}
