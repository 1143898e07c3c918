/*
 * Handles the button callbacks of the lobby, shop, gem store, gallery, achievement, share,
 * personality-test, coupon and free-reward screens. Most of the work is toggling child GameObjects
 * reached by fixed sibling indices under the parent of the MainMenuManager object. Nearly all game
 * data read and changed here (Jewelry, purchase flags, achievement progress, sprite, price and
 * text lists) lives on MainMenuManager.Instance, and changes are saved through EVNENIADataManager.
 * Shop rows are matched to catalog entries by comparing their sprite with spr_list.
 * Shop_Onoff_Check then rewires each row's click handler from buy_State_1 (set when an item is
 * bought) and buy_State_2 (the flag Shop_OnOff_Change switches on and off). Screen changes play a
 * curtain animation and swap backgrounds through timed Invoke calls.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Reached from other scripts through Instance; most public fields are assigned in the scene, and
/// the counters below are read and written by the button methods.
/// </summary>
public class MainButtonManager : MonoBehaviour {

	/// <summary>
	/// Whole seconds from a fixed local reference moment to the last time a skip ticket was spent
	/// in FreeReward_Button_Yes.
	/// </summary>
	public int lastADView;
	/// <summary>
	/// charState is 1 during the personality test and 0 after it; char_num holds the test result
	/// and is later copied to PlayerStateManager.playerCharacterType; veldeza_language (0 to 6)
	/// selects localized texts; movie_count counts claimed rewards in the current nine-slot cycle;
	/// jewelry_count is the gem amount of the pending gem pack; shop_buy is the catalog index
	/// picked in Shop_List_Button.
	/// </summary>
	[HideInInspector] public int charState, char_num, veldeza_language, movie_count, jewelry_count, shop_buy;
	/// <summary>
	/// Two firework progress counters, checked against goals of 1 and 5 in SettingFireWorkCtl and
	/// SettingFireworkIcon.
	/// </summary>
	[HideInInspector] public int[] fireArchievementData = new int[2];
	/// <summary>
	/// Any counter at 1 or more unlocks gallery slot 50, 51 or 52 respectively in
	/// SettingFireGallary.
	/// </summary>
	[HideInInspector] public int[] fireEndCount = new int[3];
	/// <summary>
	/// Saved scroll positions of the shared panel scroll bar: [0] belongs to the gallery view and
	/// [1] to the achievement view, swapped by Gallary_In_Button and Achievement_Button and reset
	/// to 0 on exit.
	/// </summary>
	public float[] value_temp = new float[2];
	public bool isGPGRAgree;
	/// <summary>
	/// When true, the shop-exit interstitial is not shown and Ac_Icon turns on icon child 47.
	/// </summary>
	public bool noInterstitialAd, movie_start_state, movie_end;
	bool isLoadFirst = false;
	/// <summary>
	/// Hidden when a game starts.
	/// </summary>
	public GameObject promotionIcon;

	/// <summary>
	/// shop_button_lilst holds the gem-pack button last pressed; Jewelry_In_Button_Yes picks the
	/// product from its name.
	/// </summary>
	public GameObject gameuiTop, gameuiBottom, lobyuiTop, lobyuiBottom, shop_button_lilst;
	public GameObject lobyUI;
	public GameObject uiStartButton;
	public GameObject penguinObj;
	public GameObject blackShareBlind;
	/// <summary>
	/// Closed by most lobby buttons before they open their own screen.
	/// </summary>
	public GameObject languageObjet;
	public GameObject stateText;
	/// <summary>
	/// Searched in Start for ShopItem components.
	/// </summary>
	public GameObject allGrid, charGrid, jobGrid, placeGrid, etcGrid; // shop list grid
    /// <summary>
    /// Shown by Shop_Button and hidden by Jewelry_Button.
    /// </summary>
    public GameObject shopGrid; // shop purchase grid
	/// <summary>
	/// Row chosen in Shop_List_Button; Shop_buy_Check reads its sprite once the purchase message is
	/// dismissed.
	/// </summary>
	public GameObject shop_list_sellect;

    /// <summary>
    /// While any of these is active in the hierarchy, Start_Button and Gallary_Button return early.
    /// </summary>
    public GameObject[] startDoneObj;
	/// <summary>
	/// Rows currently on screen; resized and refilled for each shop tab and walked by
	/// Shop_Onoff_Check.
	/// </summary>
	public GameObject[] shop_obj_list;
	/// <summary>
	/// Firework icons turned on by SettingFireworkIcon once their goals are met.
	/// </summary>
	public GameObject[] fireIconObj;

	public ChoiceBaby choiceBaby;
	public UIScrollBar scrollbar;
	public LobyAdCtl lobyAdCtl;
	public Title_Ctl gold_title;

	/// <summary>
	/// Two firework achievement rows filled by SettingFireWorkCtl.
	/// </summary>
	public ArchievementCtl[] firearchievement;

	/// <summary>
	/// Switched between homeSpr and iconSpr by Bg_Change.
	/// </summary>
	public UI2DSprite gallaryTarget;
	public Sprite iconSpr;
	public Sprite homeSpr;

	public ShareMenuOffCtl ShareMenuOffCtl;
	public GallaryCtl[] gallaryCtl;
	/// <summary>
	/// Sprites shown in gallery slots 50 to 52 once the matching fireEndCount entry reaches 1.
	/// </summary>
	public Sprite[] successSpr;

	// 하단 배너 내려가는것 Y -230, 152
	// 상단 배너 올라가는것 Y 230, 166
	public Transform bottomObj;
	/// <summary>
	/// The bottom pair is 78 units apart and the top pair 64, so at speed 50 MoveFromTo slides them
	/// in about 1.56 s and 1.28 s.
	/// </summary>
	Vector3 bottomFrom = new Vector3(0, -230, 0);
	Vector3 bottomTo = new Vector3(0, -152, 0);
	public Transform topObj;
	Vector3 topFrom = new Vector3(0, 230, 0);
	Vector3 topTo = new Vector3(0, 166, 0);

	Action<bool> signInCallback;

	static MainButtonManager s_instance;

	/// <summary>
	/// Returns the cached instance and searches the scene when it is missing; Unity's bool
	/// conversion also treats a destroyed instance as missing. Can still return null if no
	/// MainButtonManager exists.
	/// </summary>
	public static MainButtonManager Instance {
		get {
			if (!s_instance)
			{
				s_instance = FindObjectOfType (typeof(MainButtonManager)) as MainButtonManager;
			}

			return s_instance;
		}
	}
    /// <summary>
    /// GetComponentsInChildren without includeInactive only gathers ShopItems under active
    /// children, so rows inactive at this moment are not cached.
    /// </summary>
    void Start () {

		allItems = allGrid.GetComponentsInChildren<ShopItem>();
		charItems = charGrid.GetComponentsInChildren<ShopItem>();
		jobItems = jobGrid.GetComponentsInChildren<ShopItem>();
		placeItems = placeGrid.GetComponentsInChildren<ShopItem>();
		etcItems = etcGrid.GetComponentsInChildren<ShopItem>();

		InitButtonSetting ();
	}
	private ShopItem[] allItems;
	private ShopItem[] charItems;
	private ShopItem[] jobItems;
	private ShopItem[] placeItems;
	private ShopItem[] etcItems;

	/// <summary>
	/// Creates a delegate that calls method by name on target and binds value as its first
	/// argument, then appends it to btn.onClick. parameters[0] exists only when the named method
	/// takes a parameter, so each target here takes one GameObject. Callers clear onClick first so
	/// a row does not run an old handler as well.
	/// </summary>
	public void AddOnClickEvent(MonoBehaviour target, UIButton btn, string method, GameObject value)
	{
		EventDelegate EventScript = new EventDelegate (target, method);//  btn.onClick에 넣을 이벤트 생성
		EventDelegate.Parameter parameter = new EventDelegate.Parameter ();//  파라메타 생성
		parameter.value = value;// 할당  변수만함
		EventScript.parameters [0] = parameter;
		EventDelegate.Add (btn.onClick, EventScript);// 버튼에 "이벤트 , enum" 넣기
	}

	/// <summary>
	/// Runs once from Start to set the achievement and no-ad icons.
	/// </summary>
	public void InitButtonSetting () {
		Ac_Icon ();
	}

	#region 1) 무료 광고 계열
	/// <summary>
	/// Opens the free-reward popup (child 2) only when no reward movie is in progress, and draws
	/// the nine reward slots from movie_count.
	/// </summary>
	public void FreeReward_Button () {
		
		if (languageObjet.activeInHierarchy)
		{
			languageObjet.SetActive(false);
		}

		if (!MainMenuManager.Instance.movie_State) {
			MainMenuManager.Instance.gameObject.transform.parent.GetChild (2).gameObject.SetActive (true);
			// At 0 or after all nine claims the cycle restarts with every slot shown as available.
			if (movie_count == 9 || movie_count == 0) {
				movie_count = 0;
				for (int i = 0; i < 9; i++) {
					MainMenuManager.Instance.movie_list_on [i].SetActive (true);
					MainMenuManager.Instance.movie_list_off [i].SetActive (false);
				}
			}

			// Marks the first movie_count slots as used; for example movie_count 3 greys out slots
			// 0, 1 and 2.
			if (movie_count != 0) {
				for (int i = 0; i < movie_count; i++) {
					MainMenuManager.Instance.movie_list_on [i].SetActive (false);
					MainMenuManager.Instance.movie_list_off [i].SetActive (true);
				}
			}
		}
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}
	public void FreeReward_Button_Close () {
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (2).gameObject.SetActive (false);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	/// <summary>
	/// With a skip ticket the reward is granted at once without playing an ad; otherwise a Unity
	/// Ads rewarded video plays when one is ready, and the AdMob alert is shown when it is not.
	/// isfreeReward is raised in both paths.
	/// </summary>
	public void FreeReward_Button_Yes () {
		GoogleAdMobManager.Instance.isfreeReward = true;
		if(MainMenuManager.Instance.movie_skip_count > 0)
		{
			// The ticket is only spent while the reward popup is open.
			if (MainMenuManager.Instance.gameObject.transform.parent.GetChild(2).gameObject.activeSelf)
			{
				System.DateTime DtTime = System.DateTime.Now.ToLocalTime();
				// Seconds between now and a fixed reference moment, both in local time, truncated
				// to int.
				TimeSpan DiffTime = DtTime - new DateTime(2018, 1, 1, 0, 0, 0, 0).ToLocalTime();
				lastADView = (int)DiffTime.TotalSeconds;
				MainMenuManager.Instance.gameObject.transform.parent.GetChild(2).gameObject.SetActive(false);
				MainMenuManager.Instance.movie_State = true;
				// Sets movie_State and zeroes the slider under child 1, the same flag
				// FreeReward_Button checks before reopening the popup.
				MainMenuManager.Instance.gameObject.transform.parent.GetChild(1).GetChild(0).GetChild(0).GetComponent<UISlider>().value = 0.0f;
				// The slot is consumed before the increment, so claims 1 to 9 grant 4, 4, 5, 5, 6,
				// 6, 6, 7 and 8 gems; the third claim adds 5, and a full cycle yields 51.
				if(movie_count < 9)
				{
					MainMenuManager.Instance.movie_list_on[movie_count].SetActive(false);
					MainMenuManager.Instance.movie_list_off[movie_count].SetActive(true);
					movie_count++;
					if(movie_count == 1)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 4;
					}
					else if (movie_count == 2)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 4;
					}
					else if (movie_count == 3)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 5;
					}
					else if (movie_count == 4)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 5;
					}
					else if (movie_count == 5)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 6;
					}
					else if (movie_count == 6)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 6;
					}
					else if (movie_count == 7)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 6;
					}
					else if (movie_count == 8)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 7;
					}
					else if (movie_count == 9)
					{
						MainMenuManager.Instance.Jewelry = MainMenuManager.Instance.Jewelry + 8;
					}
					// One ticket per claim; movie_skip drops to false when the last one is used.
					MainMenuManager.Instance.movie_skip_count--;

					if (MainMenuManager.Instance.movie_skip_count == 0)
					{
						MainMenuManager.Instance.movie_skip = false;
					}
				}
			}
			// Saved whenever a ticket was available, even if the popup was closed and nothing
			// changed.
			EVNENIADataManager.instance.SaveVELDEZADataToLocal();
		}
		else
		{
			if (Advertisement.IsReady(UnityAdManager.ins.rewarded_video_id))
			{
				UnityAdManager.ins.ShowRewardedAd();
			}
			else
			{
				GoogleManager.instance.OnAlertAdmob();
			}
		}
		SoundManager.PlaySound ("15_sfx_MenuPick");

	}

	#endregion
	#region 2) 배경변경 버튼 계열
	/// <summary>
	/// Blocked while a game-start object is active. Refreshes icons, then restarts the curtain
	/// animation (child 7) from frame 0; Bg_Change swaps screens at 0.7 s, before CurtainOff hides
	/// the curtain at 1.3 s.
	/// </summary>
	public void Gallary_Button (GameObject Baby_bg, GameObject Ac_bg) // 갤러리 보기
	{
		foreach (GameObject startDone in startDoneObj)
		{
			if (startDone.activeInHierarchy)
			{
				return;
			}
		}
		Ac_Icon ();
		SettingFireworkIcon();
		if (languageObjet.activeInHierarchy) {
			languageObjet.SetActive(false);
		}
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (7).gameObject.SetActive (true);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (7).gameObject.GetComponent<UI2DSpriteAnimation> ().frameIndex = 0;
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (7).gameObject.GetComponent<UI2DSpriteAnimation> ().Play ();
		Invoke ("CurtainOff",1.3f);

		Invoke ("Bg_Change", 0.7f);

		SoundManager.PlaySound ("15_sfx_MenuPick");
	}
	/// <summary>
	/// Opens the shop on the "All" tab. It resets tab and grid visibility, shows the gem count,
	/// fills every row's sprite and price from the catalog, rebuilds shop_obj_list, refreshes row
	/// states and asks InAppPurchaser to check products.
	/// </summary>
	public void Market_Button (GameObject shop , GameObject shop_button, GameObject jewelry_button) 
	{
		UnityAdManager.ins.UnityAdInit();
		if (languageObjet.activeInHierarchy)
		{
			languageObjet.SetActive(false);
		}
		shop.SetActive (true);
		// Jewelry count shown in the shop header.
		MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (4).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.Jewelry.ToString ();
        // 구매 내역만 불러오는것
		
		for (int i = 0; i < 5; i++)
		{
			// The five category grids and the five tab buttons share indices 0 to 4; for a tab,
			// child 0 on and child 1 off marks it as selected.
			MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive ( false );
			shop.transform.GetChild(0).GetChild(3).GetChild(i).GetChild(0).gameObject.SetActive(false);
			shop.transform.GetChild(0).GetChild(3).GetChild(i).GetChild(1).gameObject.SetActive(true);
		}
		shop.transform.GetChild(0).GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(true);
        // 구매내역 ON

		MainMenuManager.Instance.transform.parent.GetChild ( 4 ).GetChild ( 0 ).GetChild ( 0 ).GetChild ( 0 ).gameObject.SetActive ( true ); 

		// Puts the item shop in front and the gem store behind, with the same child toggles that
		// Shop_Button uses.
		shop_button.transform.GetChild ( 0 ).gameObject.SetActive ( true );
		shop_button.transform.GetChild ( 1 ).gameObject.SetActive ( false );
		jewelry_button.transform.GetChild ( 0 ).gameObject.SetActive ( false );
		jewelry_button.transform.GetChild ( 1 ).gameObject.SetActive ( true );
		shop_button.transform.parent.parent.GetChild ( 0 ).gameObject.SetActive ( true );
		shop_button.transform.parent.parent.GetChild ( 3 ).gameObject.SetActive ( true );
		shop_button.transform.parent.parent.GetChild ( 5 ).gameObject.SetActive ( false );
        
		for (int i = 0; i < MainMenuManager.Instance.spr_list.Length; i++) // 상점 Sprite 리스트 적용
		{
			MainMenuManager.Instance.transform.parent.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.spr_list[i];
			// Entry 34's price label is left as it is; the Place tab skips the same entry.
			if(i != 34)
			{   
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (0).GetChild (i).GetChild (1).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.num_list [i].ToString ();
			}

			// 조건을 사름
			if (MainMenuManager.Instance.buy_State_1 [i] && i > 0 && i < 10) {
				// Bought entries 1 to 9 are switched on in buy_State_2 every time the shop opens
				// this way.
				MainMenuManager.Instance.buy_State_2 [i] = true;
			}
		}

		// Array.Resize keeps existing references and grows or shrinks the array to the catalog
		// length before every slot is overwritten.
		Array.Resize( ref shop_obj_list, MainMenuManager.Instance.spr_list.Length );
		for (int j = 0; j < MainMenuManager.Instance.spr_list.Length; j++)
		{
			shop_obj_list [j] = MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (0).GetChild (j).gameObject;
		}

		Shop_Onoff_Check ();

		SoundManager.PlaySound ("15_sfx_MenuPick");

		InAppPurchaser.Instance.ProductPurchaseCheck();
	}
	public void SetJobGridPosition (GameObject target) {
	}
	/// <summary>
	/// Resets the test page counter and the five personality score totals so each test starts from
	/// zero.
	/// </summary>
	public void Character_Button (GameObject Char_Panel) 
	{
		if (languageObjet.activeInHierarchy)
		{
			languageObjet.SetActive(false);
		}
		MainMenuManager.Instance.page_count = 0;
		for (int i = 0; i < 5; i++)
		{
			MainMenuManager.Instance.char_list_endScore[i] = 0;
		}
		Char_Panel.SetActive (true);
		Char_Panel.transform.GetChild (0).GetChild (1).GetChild (4).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.Jewelry.ToString ();
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 
	#endregion
	#region 3) 바깥 버튼 계열
	public void Share_Button (GameObject infor_Panel) 
	{
		if (languageObjet.activeInHierarchy)
		{
			languageObjet.SetActive(false);
		}
		infor_Panel.SetActive (true);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 

	/// <summary>
	/// Opens a localized share page chosen by veldeza_language; any other value opens nothing but
	/// still runs the reward coroutine below.
	/// </summary>
	public void Share_Yes(GameObject infor) {

		switch (veldeza_language) {
			case 0:
				Application.OpenURL("https://social.example/sharer/sharer.php?u=https%3A%2F%2Fsocial.example%2Fgamestudio%2Fvideos%2F1001");
				break;

			case 1:
				Application.OpenURL("https://social.example/sharer/sharer.php?u=https://social.example/gamestudio/videos/1002");
				break;

			case 2:
				Application.OpenURL("https://microblog.example/intent/tweet?text=[Life is a game : 人生ゲーム リリース！http://link.example/app <<Android Free]&hashtags=人生ゲーム&url=https://microblog.example/gamestudio/status/1003&original_referer=");
				break;

			case 3:
				Application.OpenURL("https://social.example/sharer/sharer.php?u=https://social.example/gamestudio/videos/1002");
				break;

			case 4:
				Application.OpenURL("https://social.example/sharer/sharer.php?u=https://social.example/gamestudio/videos/1004");
				break;

			case 5:
				Application.OpenURL("https://social.example/sharer/sharer.php?u=https://social.example/gamestudio/videos/1004");
				break;

			case 6:
				Application.OpenURL("https://social.example/sharer/sharer.php?u=https://social.example/gamestudio/videos/1004");
				break;
		}

		SoundManager.PlaySound ("15_sfx_MenuPick");
		infor.gameObject.SetActive (false);

		// Stop grants the share reward after a delay and restores the share menu.
		StartCoroutine ( Stop ( infor ) );

		GoogleAdMobManager.Instance.isAdgoingBackground = true;
	}
	public void Share_No(GameObject infor)
	{
		infor.gameObject.SetActive (false);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}
	/// <summary>
	/// NewVariableManager is reset before the startDoneObj guard, so the reset happens even when
	/// the start is blocked.
	/// </summary>
	public void Start_Button () 
	{
		if(NewVariableManager.instance != null)
		{
			NewVariableManager.instance.tmpJewerly = 0;
			NewVariableManager.instance.isGameEnd = false;
		}
		foreach (GameObject startDone in startDoneObj)
		{
			if (startDone.activeInHierarchy)
			{
				return;
			}
		}

		// Each step below switches the lobby into gameplay; the Korean notes name what each call
		// is for.
		OptionButtonManager.Instance.ChangeSpritePauseImage();

		promotionIcon.SetActive(false);
		blackShareBlind.SetActive(false);

		// 메인로비 비활성화
		lobyUI.SetActive(false);
		// 옵션창에서 꺼짐
		if (languageObjet.activeInHierarchy)
		{
			languageObjet.SetActive(false);
		}
		// 게임 시작으로바뀜 주사위가 작동되는
		MainMenuManager.Instance.startstate = true;
		// 선택한 갓난애를 출력함 (void GameStart)
		choiceBaby.GameStartChoiceBaby ();
		// 갓난애의 울음소리를 출력함
		SoundManager.PlaySound ("19_sfx_Baby");
		// 주사위가 작동함
		GameStateManager.Instance.GameStart ();
		// 게임 진행방향이 터치방향으로 바뀜 (void SetActive)
        PlayerStateManager.Instance.timeScaleTouch.SetActive ( true ); 
		// 되돌리기 버튼 활섯화
		RewindManager.Ins.ChangeChar();
		// 광고 비활성화
		lobyAdCtl.gameObject.SetActive(false);

		// Both banners slide in parallel, one coroutine each, at 50 units per second.
		StartCoroutine( MoveFromTo( bottomObj, bottomFrom, bottomTo, 50f ) );
		StartCoroutine( MoveFromTo( topObj, topFrom, topTo, 50f ) );
	}
	/// <summary>
	/// Shows panel 3 with child 0 on and child 1 off and swaps the stored scroll positions. Since
	/// child 1 was just deactivated, the progress block below runs on every call and ends with
	/// child 1 visible.
	/// </summary>
	public void Achievement_Button() // 업적 보기
	{
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).gameObject.SetActive (true);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).gameObject.SetActive (true);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(1).gameObject.SetActive (false);

		value_temp[0] = MainMenuManager.Instance.gameObject.transform.parent.GetChild ( 3 ).GetChild ( 2 ).gameObject.GetComponent<UIScrollBar> ().value;
		MainMenuManager.Instance.gameObject.transform.parent.GetChild ( 3 ).GetChild ( 2 ).gameObject.GetComponent<UIScrollBar> ().value = value_temp[1];

		if(!MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(1).gameObject.activeInHierarchy)
		{
			for (int i = 0; i < MainMenuManager.Instance.list_obj.Length; i++)
			{
				// Progress at or above the goal is clamped to the goal and the row switches to its
				// completed look.
				if (MainMenuManager.Instance.list_data[i] >= MainMenuManager.Instance.list_data_end[i])
				{
					MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
					MainMenuManager.Instance.list_obj[i].transform.GetChild(0).gameObject.SetActive(false);
					MainMenuManager.Instance.list_obj[i].transform.GetChild(1).gameObject.SetActive(true);
					MainMenuManager.Instance.list_obj[i].transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
					MainMenuManager.Instance.list_obj[i].transform.GetChild(3).GetChild(1).gameObject.SetActive(true);
				}
				else
				{
					// Fill ratio of progress to goal; the float casts avoid integer division, so 3
					// of 12 gives 0.25.
					MainMenuManager.Instance.list_obj[i].transform.GetChild(3).GetChild(0).GetComponent<UI2DSprite>().fillAmount = (float)MainMenuManager.Instance.list_data[i] / (float)MainMenuManager.Instance.list_data_end[i];
				}
			}

			MainMenuManager.Instance.gameObject.transform.parent.GetChild ( 3 ).GetChild ( 0 ).gameObject.SetActive (false);
			MainMenuManager.Instance.gameObject.transform.parent.GetChild ( 3 ).GetChild ( 1 ).gameObject.SetActive (true);

			for (int i = 0; i < MainMenuManager.Instance.list_data.Length; i++)
			{
				// Writes "progress/goal", e.g. "3/12".
				MainMenuManager.Instance.list_obj[i].transform.GetChild(3).GetChild(2).GetComponent<UILabel>().text = MainMenuManager.Instance.list_data[i].ToString() + "/" + MainMenuManager.Instance.list_data_end[i].ToString();
			}
		}

		SettingFireWorkCtl();

		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	/// <summary>
	/// Sets list_state for every achievement whose progress has reached its goal; it never clears a
	/// flag.
	/// </summary>
	public void ServerDataLoad()
	{
		for (int i = 0; i < MainMenuManager.Instance.list_obj.Length; i++)
		{
			if (MainMenuManager.Instance.list_data[i] >= MainMenuManager.Instance.list_data_end[i] && MainMenuManager.Instance.list_state[i] == false)
			{
				MainMenuManager.Instance.list_state[i] = true;
			}
		}

	}

	/// <summary>
	/// Goals are 1 for the first firework achievement and 5 for the second; the success look is
	/// applied once a goal is reached.
	/// </summary>
	void SettingFireWorkCtl()
    {
		firearchievement[0].SetArchievement(fireArchievementData[0], 1);
		firearchievement[1].SetArchievement(fireArchievementData[1], 5);

		if (fireArchievementData[0] >= 1)
			firearchievement[0].SetSuccessObj();		

		if (fireArchievementData[1] >= 5)
			firearchievement[1].SetSuccessObj();			
    }

	/// <summary>
	/// Icons are only switched on here, never off.
	/// </summary>
	void SettingFireworkIcon()
    {
		if (fireArchievementData[0] >= 1)
			fireIconObj[0].SetActive(true);

		if (fireArchievementData[1] >= 5)
			fireIconObj[1].SetActive(true);
	}

	/// <summary>
	/// Gallery slots 50, 51 and 52 are reserved for the three firework endings.
	/// </summary>
	void SettingFireGallary()
	{
		if (fireEndCount[0] >= 1)
		{
			MainMenuManager.Instance.list_Ga_Obj[50].GetComponent<UI2DSprite>().sprite2D = successSpr[0];
			MainMenuManager.Instance.list_Ga_Obj[50].GetComponent<UIButton>().enabled = true;
		}			

		if (fireEndCount[1] >= 1)
		{
			MainMenuManager.Instance.list_Ga_Obj[51].GetComponent<UI2DSprite>().sprite2D = successSpr[1];
			MainMenuManager.Instance.list_Ga_Obj[51].GetComponent<UIButton>().enabled = true;
		}

		if (fireEndCount[2] >= 1)
		{
			MainMenuManager.Instance.list_Ga_Obj[52].GetComponent<UI2DSprite>().sprite2D = successSpr[2];
			MainMenuManager.Instance.list_Ga_Obj[52].GetComponent<UIButton>().enabled = true;
		}
	}

	/// <summary>
	/// Unlocks every gallery thumbnail whose ga_State is set, then shows the gallery view (child 0)
	/// and stores the achievement scroll position in value_temp[1] before restoring value_temp[0].
	/// </summary>
	public void Gallary_In_Button () // 갤러리 선택
	{
		SettingFireGallary();

		for (int i = 0; i < MainMenuManager.Instance.spr_Gallary.Length; i++)
		{
			if (MainMenuManager.Instance.ga_State[i])
			{
				MainMenuManager.Instance.list_Ga_Obj[i].transform.GetChild(0).GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.spr_Gallary[i];
				MainMenuManager.Instance.list_Ga_Obj[i].GetComponent<UIButton>().enabled = true;
			}     
		}

		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).gameObject.SetActive (true);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).gameObject.SetActive (true);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(1).gameObject.SetActive (false);

		value_temp[1] = MainMenuManager.Instance.gameObject.transform.parent.GetChild ( 3 ).GetChild ( 2 ).gameObject.GetComponent<UIScrollBar> ().value;
		MainMenuManager.Instance.gameObject.transform.parent.GetChild ( 3 ).GetChild ( 2 ).gameObject.GetComponent<UIScrollBar> ().value = value_temp[0];

		if(!MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).gameObject.activeInHierarchy)
		{
			Debug.Log ("Open");

			MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).gameObject.SetActive (true);
			MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(1).gameObject.SetActive (false);
		}
		SoundManager.PlaySound ("15_sfx_MenuPick");

	} 

	/// <summary>
	/// Finds the clicked thumbnail by reference and stores its index in obj_pos_num for
	/// Gallary_Click_Yes. With no match, the previous index and text stay and the popup still
	/// opens.
	/// </summary>
	public void Gallary_Click_Photo (GameObject obj) 
	{
		for (int i = 0; i < MainMenuManager.Instance.list_Ga_Obj.Length; i++)
		{
			if(obj == MainMenuManager.Instance.list_Ga_Obj[i])
			{
				MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(0).GetChild(2).GetComponent<UILabel>().text = MainMenuManager.Instance.ga_str_text[i].ToString();
				MainMenuManager.Instance.obj_pos_num = i;	
			}
		}
		
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive (true);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	/// <summary>
	/// checker 0, 1 or 2 maps to text and slot 50, 51 or 52. Other values leave the text empty, yet
	/// obj_pos_num is still set to 50 plus that value.
	/// </summary>
	public void GallaryClickFireObj(GameObject obj)
	{
		string fireStr = string.Empty;
		int fireValue = obj.GetComponent<GallaryCtl>().checker;

		switch (fireValue)
		{
			case 0:
				fireStr = MainMenuManager.Instance.ga_str_text[50];
				break;
			case 1:
				fireStr = MainMenuManager.Instance.ga_str_text[51];
				break;
			case 2:
				fireStr = MainMenuManager.Instance.ga_str_text[52];
				break;
			default:
				break;
		}

		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(0).GetChild(2).GetComponent<UILabel>().text = fireStr.ToString();
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive(true);

		SoundManager.PlaySound("15_sfx_MenuPick");
		MainMenuManager.Instance.obj_pos_num = 50 + fireValue;
	}

	/// <summary>
	/// Plays the ending animation at obj_pos_num inside the viewer. Frames per second is 70% of the
	/// frame count truncated to int, so a clip runs about 1.43 s: 20 frames gives 14 fps, 15 frames
	/// gives 10.
	/// </summary>
	public void Gallary_Click_Yes () 
	{
		GameObject Obj = MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(1).GetChild(MainMenuManager.Instance.obj_pos_num).gameObject;
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive (false);
		Obj.SetActive (true);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(1).GetComponent<UI2DSprite>().enabled = true;
		Obj.GetComponent<UI2DSpriteAnimation>().framesPerSecond = (int)((float)Obj.GetComponent<UI2DSpriteAnimation>().frames.Length * 0.7f);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 

	/// <summary>
	/// Hides the animation picked by obj_pos_num and disables the viewer sprite, undoing
	/// Gallary_Click_Yes.
	/// </summary>
	public void Gallary_Yes_Exit () 
	{
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(1).GetChild(MainMenuManager.Instance.obj_pos_num).gameObject.SetActive (false);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(1).GetComponent<UI2DSprite>().enabled = false;
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	public void Gallary_Click_No () 
	{
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(0).GetChild(3).GetChild(0).gameObject.SetActive (false);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	/// <summary>
	/// Clears the scroll bar and both saved positions, so the next visit starts at the top.
	/// </summary>
	public void UiExit () 
	{
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).GetChild(2).gameObject.GetComponent<UIScrollBar> ().value = 0;
		value_temp[0] = 0;
		value_temp[1] = 0;
		MainMenuManager.Instance.gameObject.transform.parent.GetChild(3).gameObject.SetActive (false);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	/// <summary>
	/// Same curtain and background swap as Gallary_Button, without the startDoneObj guard or the
	/// firework icon refresh.
	/// </summary>
	public void Home_Button (GameObject Ac_bg, GameObject Baby_bg) {
		Ac_Icon ();
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (7).gameObject.SetActive (true);
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (7).gameObject.GetComponent<UI2DSpriteAnimation> ().frameIndex = 0;
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (7).gameObject.GetComponent<UI2DSpriteAnimation> ().Play ();
		Invoke ("CurtainOff",1.3f);
		Invoke ("Bg_Change", 0.7f);

		SoundManager.PlaySound ("15_sfx_MenuPick");
	}
	#endregion
	#region 4-1) 상점 버튼 계열
	/// <summary>
	/// Returns to the "All" tab from the gem store, like Market_Button, but also resets the content
	/// scroll bar. It does not reapply the entries 1 to 9 rule.
	/// </summary>
	public void Shop_Button (GameObject shop_button, GameObject jewelry_button) {

		shopGrid.SetActive(true);

		Array.Resize( ref shop_obj_list, MainMenuManager.Instance.spr_list.Length );
		for (int j = 0; j < MainMenuManager.Instance.spr_list.Length; j++)
		{
			shop_obj_list [j] = MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (0).GetChild (j).gameObject;
		}
		for (int i = 0; i < 5; i++)
		{
			MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive ( false );
			shop_button.transform.parent.parent.GetChild (3).GetChild (i).GetChild (0).gameObject.SetActive (false);
			shop_button.transform.parent.parent.GetChild (3).GetChild (i).GetChild (1).gameObject.SetActive (true);
		}
		shop_button.transform.parent.parent.GetChild (3).GetChild (0).GetChild (0).gameObject.SetActive (true);

		MainMenuManager.Instance.transform.parent.GetChild ( 4 ).GetChild ( 0 ).GetChild ( 0 ).GetChild (0).gameObject.SetActive (true); 
		// 바뀌는 그리드

		shop_button.transform.GetChild ( 0 ).gameObject.SetActive ( true );
		shop_button.transform.GetChild ( 1 ).gameObject.SetActive ( false );
		jewelry_button.transform.GetChild ( 0 ).gameObject.SetActive ( false );
		jewelry_button.transform.GetChild ( 1 ).gameObject.SetActive ( true );
		shop_button.transform.parent.parent.GetChild ( 0 ).gameObject.SetActive ( true );
		shop_button.transform.parent.parent.GetChild ( 3 ).gameObject.SetActive ( true );
		shop_button.transform.parent.parent.GetChild ( 5 ).gameObject.SetActive ( false ); 

        shop_button.transform.parent.parent.parent.GetChild(2).GetComponent<UIScrollBar>().value = 0f; // 첫화면 스크롤바 초기화
        for (int i = 0; i < MainMenuManager.Instance.spr_list.Length; i++)
		{
			MainMenuManager.Instance.transform.parent.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.spr_list[i];
			if(i != 34)
			{
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (0).GetChild (i).GetChild (1).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.num_list[i].ToString ();
			}
		}

		Shop_Onoff_Check();
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 
	void Shop_Is_Buy_Check () {
		Debug.Log ("HELLOWORLD" + allItems.Length);
	}
	/// <summary>
	/// Switches to the gem store. If police_buy is 1, the set bundle button J_Set_Money is disabled
	/// and child 3 replaces child 2, only while the button is still enabled. GameObject.Find only
	/// returns active objects.
	/// </summary>
	public void Jewelry_Button (GameObject shop_button, GameObject jewelry_button) {
		shop_button.transform.GetChild ( 0 ).gameObject.SetActive ( false );
		shop_button.transform.GetChild ( 1 ).gameObject.SetActive ( true );
		jewelry_button.transform.GetChild ( 0 ).gameObject.SetActive ( true );
		jewelry_button.transform.GetChild ( 1 ).gameObject.SetActive ( false );
		shop_button.transform.parent.parent.GetChild ( 5 ).gameObject.SetActive ( true ); 
		shop_button.transform.parent.parent.GetChild ( 0 ).gameObject.SetActive ( false );
		shop_button.transform.parent.parent.GetChild ( 3 ).gameObject.SetActive ( false );
		shopGrid.SetActive(false);

		shop_button.transform.parent.parent.parent.GetChild(2).GetComponent<UIScrollBar>().value = 0f; // 재화획들에 있는 컨텐츠패널 초기화

		if (MainMenuManager.Instance.police_buy == 1) {	// 경찰관
			var refObj = GameObject.Find("J_Set_Money");
			// 세트 보석 에그 특가 여러개에 주는게 아니라서
			if (refObj.GetComponent<UIButton>().enabled == true) {
				refObj.transform.GetChild(3).gameObject.SetActive(true);
				refObj.transform.GetChild(2).gameObject.SetActive(false);
				refObj.GetComponent<UIButton>().enabled = false;
			}
		}
		SoundManager.PlaySound ("15_sfx_MenuPick");
    }

	public void LoadAdvertisement()
    {
	}
	/// <summary>
	/// Selects a shop tab by the button's name. Character shows 13 rows from catalog 1 to 13, Job
	/// 19 from 14 to 32, Place 10 from 33 to 42, Etc 15 from 43 to 57, and All the whole catalog.
	/// Any other name only resets the scroll bars and plays the sound.
	/// </summary>
	public void Shop_Menu_Button ( GameObject menu_button ) 
	{

        scrollbar.value = 0f; // 첫화면 스크롤바 초기화
        menu_button.transform.parent.parent.parent.GetChild(2).GetComponent<UIScrollBar>().value = 0f; // 개별화면에 있는 컨텐츠패널 초기화
        if (menu_button.name == "All") {

			Array.Resize( ref shop_obj_list, MainMenuManager.Instance.spr_list.Length );
			for (int j = 0; j < MainMenuManager.Instance.spr_list.Length; j++)
			{
				shop_obj_list [j] = MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (0).GetChild (j).gameObject;
			}
			for (int i = 0; i < 5; i++)
			{
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive ( false );
				menu_button.transform.parent.GetChild (i).GetChild (0).gameObject.SetActive (false);
				menu_button.transform.parent.GetChild (i).GetChild (1).gameObject.SetActive (true);
			}
			menu_button.transform.parent.GetChild (0).GetChild (0).gameObject.SetActive (true);

			MainMenuManager.Instance.transform.parent.GetChild ( 4 ).GetChild ( 0 ).GetChild ( 0 ).GetChild (0).gameObject.SetActive (true);
			for (int i = 0; i < MainMenuManager.Instance.spr_list.Length; i++)
			{
				MainMenuManager.Instance.transform.parent.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.spr_list[i];
				if(i != 34)
				{
					MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (0).GetChild (i).GetChild (1).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.num_list[i].ToString ();
				}
			}
			Shop_Onoff_Check ();
	    }
		else if (menu_button.name == "Character") 
		{
			// Row i of this tab shows catalog entry i + 1.
			Array.Resize( ref shop_obj_list, 13 );
			for (int i = 0; i < 5; i++) 
			{
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive ( false );
				menu_button.transform.parent.GetChild (i).GetChild (0).gameObject.SetActive (false);
				menu_button.transform.parent.GetChild (i).GetChild (1).gameObject.SetActive (true);
			}
			menu_button.transform.parent.GetChild (1).GetChild (0).gameObject.SetActive (true);

			MainMenuManager.Instance.transform.parent.GetChild ( 4 ).GetChild ( 0 ).GetChild ( 0 ).GetChild (1).gameObject.SetActive (true);
			for (int i = 0; i < 13; i++) 
			{
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (1).GetChild (i).GetChild (0).GetComponent<UI2DSprite> ().sprite2D = MainMenuManager.Instance.spr_list [i + 1];
				shop_obj_list[i] = MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (1).GetChild (i).gameObject;
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (1).GetChild (i).GetChild (1).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.num_list[i + 1].ToString();
			}
			Shop_Onoff_Check ();
		}
		else if (menu_button.name == "Job") { 
			// Row i of this tab shows catalog entry i + 14.
			Array.Resize( ref shop_obj_list, 19 );
			for (int i = 0; i < 5; i++) 
			{
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive ( false );
				menu_button.transform.parent.GetChild (i).GetChild (0).gameObject.SetActive (false);
				menu_button.transform.parent.GetChild (i).GetChild (1).gameObject.SetActive (true);
			}
			menu_button.transform.parent.GetChild (2).GetChild (0).gameObject.SetActive (true);

			MainMenuManager.Instance.transform.parent.GetChild ( 4 ).GetChild ( 0 ).GetChild ( 0 ).GetChild (2).gameObject.SetActive (true);
			for (int i = 0; i < 19; i++) 
			{
				shop_obj_list [i] = MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (2).GetChild (i).gameObject;
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (2).GetChild (i).GetChild (0).GetComponent<UI2DSprite> ().sprite2D = MainMenuManager.Instance.spr_list[i + 14];
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (2).GetChild (i).GetChild (1).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.num_list[i + 14].ToString ();
			}
			Shop_Onoff_Check ();
		}
		else if (menu_button.name == "Place") {
			// Row i of this tab shows catalog entry i + 33.
			Array.Resize( ref shop_obj_list, 10 );
			for (int i = 0; i < 5; i++) 
			{
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive ( false );
				menu_button.transform.parent.GetChild (i).GetChild (0).gameObject.SetActive (false);
				menu_button.transform.parent.GetChild (i).GetChild (1).gameObject.SetActive (true);
			}
			menu_button.transform.parent.GetChild (3).GetChild (0).gameObject.SetActive (true);

			MainMenuManager.Instance.transform.parent.GetChild ( 4 ).GetChild ( 0 ).GetChild ( 0 ).GetChild (3).gameObject.SetActive (true);
			for (int i = 0; i < 10; i++) 
			{
				shop_obj_list[i] = MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (3).GetChild (i).gameObject;
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (3).GetChild (i).GetChild (0).GetComponent<UI2DSprite> ().sprite2D = MainMenuManager.Instance.spr_list[i + 33];
				// Row 1 is catalog entry 34, whose price label is left unchanged as in the All
				// tab.
				if(i != 1)
				{
					MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (3).GetChild (i).GetChild (1).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.num_list[i + 33].ToString ();
				}
			}
			Shop_Onoff_Check ();
		}
		else if (menu_button.name == "Etc") { 
			// Row i of this tab shows catalog entry i + 43.
			Array.Resize( ref shop_obj_list, 15 );
			for (int i = 0; i < 5; i++) 
			{
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive ( false );
				menu_button.transform.parent.GetChild (i).GetChild (0).gameObject.SetActive (false);
				menu_button.transform.parent.GetChild (i).GetChild (1).gameObject.SetActive (true);
			}
			menu_button.transform.parent.GetChild (4).GetChild (0).gameObject.SetActive (true);

			MainMenuManager.Instance.transform.parent.GetChild ( 4 ).GetChild ( 0 ).GetChild ( 0 ).GetChild (4).gameObject.SetActive (true);
			for (int i = 0; i < 15; i++) 
			{
				shop_obj_list[i] = MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (4).GetChild (i).gameObject;
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (4).GetChild (i).GetChild (0).GetComponent<UI2DSprite> ().sprite2D = MainMenuManager.Instance.spr_list[i + 43];
				MainMenuManager.Instance.transform.parent.GetChild (4).GetChild (0).GetChild (0).GetChild (4).GetChild (i).GetChild (1).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.num_list[i + 43].ToString ();

			}
			Shop_Onoff_Check ();
		}
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 
	/// <summary>
	/// Rows whose List_no sprite is spr_ItemIAPBridge_0 return at once, without a sound. Otherwise
	/// the row's sprite is matched to a catalog index: index 0 opens the input popup (children 3
	/// and 5) with its field cleared, and any other index opens the confirmation popup with its
	/// description and records shop_buy and the row.
	/// </summary>
	public void Shop_List_Button (GameObject list_button) // 상점 항목 선택
	{
		var txt = list_button.GetComponent<ShopItem> ().List_no.GetComponent<UI2DSprite> ().sprite2D.name;
		if(txt == "spr_ItemIAPBridge_0") {
			return;
		}
		for (int i = 0; i < MainMenuManager.Instance.spr_list.Length; i++) {
			if (list_button.transform.GetChild(0).GetComponent<UI2DSprite>().sprite2D == MainMenuManager.Instance.spr_list[i]) {
				if (i==0) {
					list_button.transform.parent.parent.parent.parent.GetChild(3).gameObject.SetActive (true);
					list_button.transform.parent.parent.parent.parent.GetChild(5).gameObject.SetActive (true); // 상품 구매팝업

					// 인풋창 비워줌
					list_button.transform.parent.parent.parent.parent.GetChild(3).GetComponent<UIInput>().value = string.Empty;
				} else {
					list_button.transform.parent.parent.parent.GetChild(2).gameObject.SetActive (true);
					list_button.transform.parent.parent.parent.GetChild(2).GetChild(0).GetChild(2).GetComponent<UILabel> ().text = MainMenuManager.Instance.shop_text_list[i];
					shop_buy = i;
					shop_list_sellect = list_button;
				}
			}
		} 
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	public void MarketPopup(GameObject item) {
	}

	#endregion
	#region 4-1) 하위항목
	public void Shop_In_No_Button ( GameObject clik_obj ) 
	{
		clik_obj.SetActive ( false );
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 
	/// <summary>
	/// Spends the price of catalog entry shop_buy from Shop_List_Button. With 25 gems and a price
	/// of 30, the not-enough message (bg_sec) shows; with 40 gems, 30 are taken, 10 remain, and the
	/// success view (child 2) shows.
	/// </summary>
	public void Shop_In_Yes_Button ( GameObject j_text, GameObject bg_sec )
	{
		if (MainMenuManager.Instance.Jewelry < MainMenuManager.Instance.num_list[shop_buy])
		{
			bg_sec.SetActive ( true );
			bg_sec.transform.parent.GetChild (0).gameObject.SetActive (false);
		}
		else
		{
			MainMenuManager.Instance.Jewelry -= MainMenuManager.Instance.num_list[shop_buy];
			bg_sec.transform.parent.GetChild (0).gameObject.SetActive (false);
			bg_sec.transform.parent.GetChild (2).gameObject.SetActive (true);
		}

		j_text.GetComponent<UILabel> ().text = MainMenuManager.Instance.Jewelry.ToString ();

		SoundManager.PlaySound ("15_sfx_MenuPick");
	}
	/// <summary>
	/// Closes the result popup. Only when the message label holds the purchase-success text in one
	/// of the supported languages is the purchase recorded and the rows refreshed, so these strings
	/// must match the localized texts exactly. BasicPuppyCheck runs either way.
	/// </summary>
	public void Shop_In_Bg_Button ( GameObject bg_sec )
	{
		bg_sec.SetActive ( false );
		bg_sec.transform.parent.GetChild (0).gameObject.SetActive (true);
		bg_sec.transform.parent.gameObject.SetActive ( false );
		if (bg_sec.transform.GetChild (0).GetComponent<UILabel> ().text == "구매되었습니다." 
			|| bg_sec.transform.GetChild (0).GetComponent<UILabel> ().text == "Purchased." 
			|| bg_sec.transform.GetChild (0).GetComponent<UILabel> ().text == "購入しました。" 
			|| bg_sec.transform.GetChild (0).GetComponent<UILabel> ().text == "购买成功。" 
			|| bg_sec.transform.GetChild (0).GetComponent<UILabel> ().text == "購買成功。" 
			|| bg_sec.transform.GetChild (0).GetComponent<UILabel> ().text == "Comprado.") {
			Shop_buy_Check ();
			Shop_Onoff_Check ();
		}

		NewMarketDataManager.instance.BasicPuppyCheck();

		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 
	#endregion
	#region 4-2) 재화획득 하위항목
	/// <summary>
	/// Stores the pressed pack button and fills the confirmation popup (child 6) with a localized
	/// description and jewelry_count from the button's name. For unmatched names the popup children
	/// are still toggled but the popup stays closed.
	/// </summary>
	public void Jewelry_Price_Button (GameObject price_button) 
	{
		shop_button_lilst = price_button;
		price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 0 ).gameObject.SetActive ( true );
		price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 1 ).gameObject.SetActive ( true );
		price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 3 ).gameObject.SetActive ( false );

		if (price_button.name == "J_10_Money") {
			string text = "보석 10개를 구매합니다.";
			switch (veldeza_language) {
			case 0: { text = "보석 10개를 구매합니다."; } break;
			case 1: { text = "Purchase 10 Gems."; } break;
			case 2: { text = "宝石10個を購入します。"; } break;
			case 3: { text = "购买10个宝石。"; } break;
			case 4: { text = "購買10個寶石。"; } break;
			case 5: { text = "Compre 10 Gemas."; } break;
			case 6: { text = "Comprar 10 gemas."; } break;
			default: { text = "보석 10개를 구매합니다."; } break;
			}
			price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 2 ).GetComponent<UILabel> ().text = text;
			jewelry_count = 10;
			price_button.transform.parent.parent.parent.GetChild ( 6 ).gameObject.SetActive ( true );
		}

		if (price_button.name == "J_60_Money") {
			string text = "보석 60개를 구매합니다.";
			switch (veldeza_language) {
			case 0: { text = "보석 60개를 구매합니다."; } break;
			case 1: { text = "Purchase 60 Gems."; } break;
			case 2: { text = "宝石60個を購入します。"; } break;
			case 3: { text = "购买60个宝石。"; } break;
			case 4: { text = "購買60個寶石。"; } break;
			case 5: { text = "Compre 60 Gemas."; } break;
			case 6: { text = "Comprar 60 gemas."; } break;
			default: { text = "보석 60개를 구매합니다."; } break;
			}
			price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 2 ).GetComponent<UILabel> ().text = text;
			jewelry_count = 60;
			price_button.transform.parent.parent.parent.GetChild ( 6 ).gameObject.SetActive ( true );
		}

		if (price_button.name == "J_150_Money") {
			string text = "보석 150개를 구매합니다.";
			switch (veldeza_language) {
			case 0: { text = "보석 150개를 구매합니다."; } break;
			case 1: { text = "Purchase 150 Gems."; } break;
			case 2: { text = "宝石150個を購入します。"; } break;
			case 3: { text = "购买150个宝石。"; } break;
			case 4: { text = "購買150個寶石。"; } break;
			case 5: { text = "Compre 150 Gemas."; } break;
			case 6: { text = "Comprar 150 gemas."; } break;
			default: { text = "보석 150개를 구매합니다."; } break;
			}
			price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 2 ).GetComponent<UILabel> ().text = text;
			jewelry_count = 150;
			price_button.transform.parent.parent.parent.GetChild ( 6 ).gameObject.SetActive ( true );
		}

		if (price_button.name == "J_600_Money") {
			string text = "보석 600개를 구매합니다.";
			switch (veldeza_language) {
			case 0: { text = "보석 600개를 구매합니다."; } break;
			case 1: { text = "Purchase 600 Gems."; } break;
			case 2: { text = "宝石600個を購入します。"; } break;
			case 3: { text = "购买600个宝石。"; } break;
			case 4: { text = "購買600個寶石。"; } break;
			case 5: { text = "Compre 600 Gemas."; } break;
			case 6: { text = "Comprar 600 gemas."; } break;
			default: { text = "보석 600개를 구매합니다."; } break;
			}
			price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 2 ).GetComponent<UILabel> ().text = text;
			jewelry_count = 600;
			price_button.transform.parent.parent.parent.GetChild ( 6 ).gameObject.SetActive ( true );
		}

		if (price_button.name == "J_Set_Money") {
			string text = "루비 150개, 경찰관 직업\\n동영상 광고 20회 스킵권을 구매합니다.";
			switch (veldeza_language) {
			case 0: { text = "루비 150개, 경찰관 직업\\n동영상 광고 20회 스킵권을 구매합니다."; } break;
			case 1: { text = "Purchase 150 Gems + Police officer\\n+ 20 Skip Ad tickets."; } break;
			case 2: { text = "宝石150個+警察官\\n+動画広告20回passチケット配布。"; } break;
			case 3: { text = "保湿150个 + 警官\\n + 视频广告20次Pass卷"; } break;
			case 4: { text = "保濕150個 + 警官\\n+ 視頻廣告20次Pass卷"; } break;
			case 5: { text = "Compre 150 Gemas + Policial\\n+ 20 Tickets de pular Ad"; } break;
			case 6: { text = "Comprar 150 gemas + Policía\\n+ 20 vales de omisión de anuncios."; } break;
			default: { text = "루비 150개, 경찰관 직업\\n동영상 광고 20회 스킵권을 구매합니다."; } break;
			}
			// The bundle texts hold a literal backslash-n, which is turned into a real line break
			// here.
			price_button.transform.parent.parent.parent.GetChild ( 6 ).GetChild ( 0 ).GetChild ( 2 ).GetComponent<UILabel> ().text = text.Replace("\\n", "\n");
			jewelry_count = 150;
			price_button.transform.parent.parent.parent.GetChild ( 6 ).gameObject.SetActive ( true );
		}

		if (price_button.name == "J_Fire_Money") {
			string text = "루비 150개, 소방관 직업\\n동영상 광고 20회 스킵권을 구매합니다.";
			switch (veldeza_language) {
			case 0: { text = "루비 150개, 소방관 직업\\n동영상 광고 20회 스킵권을 구매합니다."; } break;
			case 1: { text = "Purchase 150 Gems + Fireman \\n+ 20 Skip Ad tickets."; } break;
			case 2: { text = "宝石150個+消防官\\n+動画広告20回passチケット配布。"; } break;
			case 3: { text = "领取宝石 150个+ 消防员\\n+视频 广告 20次 pass卷。 "; } break;
			case 4: { text = "領取寶石 150個+ 消防員\\n+視頻 廣告 20次 pass卷。"; } break;
			case 5: { text = "Compre 150 Gemas+ Bombeiro\\n+20 Tickets de pular Ad"; } break;
			case 6: { text = "Comprar 150 gemas + Bombero\\n+ 20 vales de omisión de anuncios."; } break;
			default: { text = "루비 150개, 소방관 직업\\n동영상 광고 20회 스킵권을 구매합니다."; } break;
			}
			price_button.transform.parent.parent.parent.GetChild(6).GetChild(0).GetChild(2).GetComponent<UILabel>().text = text.Replace("\\n", "\n");
			jewelry_count = 150;
			price_button.transform.parent.parent.parent.GetChild(6).gameObject.SetActive(true);
		}
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}
	
	/// <summary>
	/// Product indices by button name: J_10_Money 0, J_60_Money 1, J_150_Money 2, J_600_Money 3,
	/// J_Set_Money 4 (with the button passed along), J_Fire_Money 5. The popup closes right away;
	/// InAppPurchaser handles the purchase result.
	/// </summary>
	public void Jewelry_In_Button_Yes ( GameObject Obj, GameObject j_text )
	{
		// 보석 구매임
		if (shop_button_lilst.name == "J_60_Money")
		{
			InAppPurchaser.Instance.clickBuyBtn(1);
		}

		if (shop_button_lilst.name == "J_10_Money")
		{
			InAppPurchaser.Instance.clickBuyBtn(0);
		}

		if (shop_button_lilst.name == "J_150_Money")
		{
			InAppPurchaser.Instance.clickBuyBtn(2);
		}

		if (shop_button_lilst.name == "J_600_Money")
		{
			InAppPurchaser.Instance.clickBuyBtn(3);
		}

		if (shop_button_lilst.name == "J_Set_Money") // 경찰 구매
		{
			InAppPurchaser.Instance.clickBuyBtn(4, shop_button_lilst);
		}

		if (shop_button_lilst.name == "J_Fire_Money") // 소방관 구매
		{
			InAppPurchaser.Instance.clickBuyBtn(5);
		}

		Obj.SetActive ( false );
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}

	/// <summary>
	/// Closes the police popup, then buys product 4 with the last pressed pack button.
	/// </summary>
	public void PurchasePolice(GameObject policeObj) {
		policeObj.GetComponent<PolicePopupManager>().SetFalse();

		InAppPurchaser.Instance.clickBuyBtn(4, shop_button_lilst);
	}
	/// <summary>
	/// Buys product 4 without passing a button.
	/// </summary>
	public void PurchasePolice() {
		InAppPurchaser.Instance.clickBuyBtn(4);
	}
	public void PurchaseFirework() {
		InAppPurchaser.Instance.clickBuyBtn(5);
	}
	public void Jewelry_In_Button_No ( GameObject Obj )
	{
		Obj.SetActive ( false );
		SoundManager.PlaySound ("15_sfx_MenuPick");
	}
	#endregion
	#region 5) 나가기 버튼 계열
	/// <summary>
	/// Closes the shop and writes VELDEZADataClass as JSON to local storage. An interstitial is
	/// considered every third exit: the counter goes 0 to 1, then 1 to 2, and at 2 the ad is shown
	/// if loaded and not disabled, and the counter returns to 0.
	/// </summary>
	public void Shop_UiExit ( GameObject bar, GameObject shop_Ui ) 
	{
		bar.GetComponent<UIScrollBar> ().value = 0;
		value_temp[0] = 0;
		value_temp[1] = 0;
		shop_Ui.SetActive (false);

		VELDEZADataClass data = new VELDEZADataClass ();
		data.SettingValues ();
		string  saveData = JsonUtility.ToJson (data);
		EVNENIADataManager.instance.SaveJsontoLocal (saveData);
		saveData = null;
		data = null;
		SoundManager.PlaySound ("15_sfx_MenuPick");

		// 나가기 버튼을 광고시간 2분 이상이면 광고를 가끔씩 보여줌
		if (SoundManager.GetAdTime () >= 2) {
            // 전면광고를 보여줌
            if (GoogleAdMobManager.Instance.iosInterstitialAdShop.IsLoaded())
            {
                if (!noInterstitialAd)
                {
                    GoogleAdMobManager.Instance.iosInterstitialAdShop.Show();
                }
            }
			// 시간 초기화
			SoundManager.SetAdTime (0);
		} else {	// 2분 미만이면, 광고 시간을 증가시킴
			int timer = SoundManager.GetAdTime ();
			timer++;
			SoundManager.SetAdTime (timer);
		}
	} 
	#endregion

	/// <summary>
	/// Records the purchase of the catalog entry whose sprite matches shop_list_sellect and rewires
	/// that row to Buy_Button_Popup. The new item is then made the active one in its group: entries
	/// 33 to 42, background entries 49 to 53 and room objects 54 to 57 each clear their group
	/// first.
	/// </summary>
	void Shop_buy_Check ()
	{
		for (int j = 0; j < MainMenuManager.Instance.spr_list.Length; j++)
		{
			if (shop_list_sellect.transform.GetChild (0).GetComponent<UI2DSprite> ().sprite2D == MainMenuManager.Instance.spr_list [j])
			{
                MainMenuManager.Instance.buy_State_1[j] = true;
                shop_list_sellect.GetComponent<UIButton> ().onClick.Clear ();

                AddOnClickEvent ( this, shop_list_sellect.GetComponent<UIButton> (), "Buy_Button_Popup", shop_list_sellect );

                // 24개짜리 구매시 10개 비활성화
                if (j > 32 && j < 43)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        MainMenuManager.Instance.buy_State_2[i + 33] = false;
                    }
                }
                if (j > 48 && j < 54)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        MainMenuManager.Instance.buy_State_2[i + 49] = false;
                    }
                    // Background entry j uses babyRoom_spr[j - 48], so entries 49 to 53 map to
                    // sprites 1 to 5, e.g. 51 to sprite 3; sprite 0 is the default
                    // Shop_OnOff_Change restores.
                    MainMenuManager.Instance.babyRoom_bg.GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.babyRoom_spr[j - 48];
                }
                if (j > 53 && j < 58)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        MainMenuManager.Instance.buy_State_2[i + 54] = false;
                        MainMenuManager.Instance.babyRoom_Obj[i].SetActive(false);
                    }
                    // Room object entries 54 to 57 map to babyRoom_Obj 0 to 3; all four are hidden
                    // first, so only the bought one is shown.
                    MainMenuManager.Instance.babyRoom_Obj[j - 54].SetActive(true);
                }

                MainMenuManager.Instance.buy_State_2[j] = true;
			}
		}
	}
	/// <summary>
	/// For each visible row, finds every catalog entry with the same sprite and sets one of three
	/// looks. buy_State_2 set: the owned view with sub-child 1, clicking opens Buy_Button_Popup.
	/// Only buy_State_1 set: the owned view with sub-child 2 and the same click. Neither: the price
	/// label, clicking opens Shop_List_Button. Rows with no match are left alone; with several
	/// matches the last one decides.
	/// </summary>
	public void Shop_Onoff_Check ()
	{
		for (int i = 0; i < shop_obj_list.Length; i++)
		{
			for (int j = 0; j < MainMenuManager.Instance.spr_list.Length; j++)
			{
				if (shop_obj_list [i].transform.GetChild (0).GetComponent<UI2DSprite> ().sprite2D == MainMenuManager.Instance.spr_list [j])
				{
					if (MainMenuManager.Instance.buy_State_2 [j]) {
						shop_obj_list [i].transform.GetChild (1).gameObject.SetActive (false);
						shop_obj_list [i].transform.GetChild (2).gameObject.SetActive (true);
						shop_obj_list [i].transform.GetChild (2).GetChild (1).gameObject.SetActive (true);
						shop_obj_list [i].transform.GetChild (2).GetChild (2).gameObject.SetActive (false);

                        shop_obj_list[i].GetComponent<UIButton>().onClick.Clear();
                        AddOnClickEvent( this, shop_obj_list[i].GetComponent<UIButton>(), "Buy_Button_Popup", shop_obj_list[i]);
                    }
                    else
					{
						shop_obj_list [i].transform.GetChild (2).GetChild (1).gameObject.SetActive (false);
						shop_obj_list [i].transform.GetChild (2).GetChild (2).gameObject.SetActive (true);

						if (MainMenuManager.Instance.buy_State_1 [j]) {
							shop_obj_list [i].transform.GetChild (1).gameObject.SetActive (false);
							shop_obj_list [i].transform.GetChild (2).gameObject.SetActive (true);

                            shop_obj_list[i].GetComponent<UIButton>().onClick.Clear();
                            AddOnClickEvent( this, shop_obj_list[i].GetComponent<UIButton>(), "Buy_Button_Popup", shop_obj_list[i]);
                        }
						else
						{
							shop_obj_list [i].transform.GetChild (1).gameObject.SetActive (true);
							shop_obj_list [i].transform.GetChild (2).gameObject.SetActive (false);

							shop_obj_list[i].GetComponent<UIButton>().onClick.Clear();
							AddOnClickEvent( this, shop_obj_list[i].GetComponent<UIButton>(), "Shop_List_Button", shop_obj_list[i]);
						}
 
					}
				} 
			}
		} 
	} 
	/// <summary>
	/// Flips buy_State_2 for the clicked row's catalog entry. Rows whose item sprite is one of the
	/// listed coin sprites return unchanged. The puppy row closes the new puppies if entry 46 is
	/// off before the flip. The row states are refreshed at the end.
	/// </summary>
	public void Shop_OnOff_Change (GameObject obj)
	{
		var objName = obj.GetComponentInParent<ShopItem>().List_no.GetComponent<UI2DSprite> ().sprite2D.name;
		switch (objName) {
		// 재화
		case "spr_ItemCoinArt_0":
		case "spr_ItemCoinBall_0":
		case "spr_ItemCoinBook_0":
		case "spr_ItemCoinBPolice_1":
		case "spr_ItemCoincMusic_2":
		case "spr_ItemCoinScience_0":
		case "spr_ItemCoinScience_2":
		case "spr_ItemCoinScience_3":
		case "spr_ItemCoinScience_4":
			return;
		// 강아지
		case "spr_itemPuppy_0":
			if (!MainMenuManager.Instance.buy_State_2 [46]) {
				NewMarketDataManager.instance.CloseNewPuppys ();
			}
			break;
		default:
			break;
		}

		for (int j = 0; j < MainMenuManager.Instance.spr_list.Length; j++)
		{
			if (obj.transform.parent.transform.GetChild (0).GetComponent<UI2DSprite> ().sprite2D == MainMenuManager.Instance.spr_list [j])
			{
				if (MainMenuManager.Instance.buy_State_2 [j]) {
					MainMenuManager.Instance.buy_State_2 [j] = false;
					// Turning a background off returns the room to babyRoom_spr[0]; turning a room
					// object off hides it.
					if (j > 48 && j < 54)
					{
						MainMenuManager.Instance.babyRoom_bg.GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.babyRoom_spr[0];
					}
					if (j > 53 && j < 58)
					{
						MainMenuManager.Instance.babyRoom_Obj[j-54].SetActive(false);
					}
				} else {
					// 24개짜리 구매시 10개 비활성화
					if (j > 32 && j < 43) 
					{ 
						// In group 33 to 42, entries 38 and 40 only exclude each other. Any other
						// entry clears the rest of the group except 38 and 40; turning on 35 keeps
						// 38 or 40 on.
						if (j == 38 || j == 40)
						{
							if (j == 38)
							{
								MainMenuManager.Instance.buy_State_2[40] = false;
							}
							else
							{
								MainMenuManager.Instance.buy_State_2[38] = false;
							}
						}
						else
						{
							MainMenuManager.Instance.buy_State_2[33] = false;
							MainMenuManager.Instance.buy_State_2[34] = false;
							MainMenuManager.Instance.buy_State_2[35] = false;
							MainMenuManager.Instance.buy_State_2[36] = false;
							MainMenuManager.Instance.buy_State_2[37] = false;
							MainMenuManager.Instance.buy_State_2[39] = false;
							MainMenuManager.Instance.buy_State_2[41] = false;
							MainMenuManager.Instance.buy_State_2[42] = false;
							MainMenuManager.Instance.buy_State_2[j] = true;
						}
					}
					if (j > 48 && j < 54)
					{
						for (int i = 0; i < 5; i++)
						{
							MainMenuManager.Instance.buy_State_2[i + 49] = false;
						}
						MainMenuManager.Instance.babyRoom_bg.GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.babyRoom_spr[j - 48];
					}
					if (j > 53 && j < 58)
					{
						for (int i = 0; i < 4; i++)
						{
							MainMenuManager.Instance.buy_State_2[i + 54] = false;
							MainMenuManager.Instance.babyRoom_Obj[i].SetActive(false);
						}
						MainMenuManager.Instance.babyRoom_Obj[j-54].SetActive(true);
					}
					MainMenuManager.Instance.buy_State_2 [j] = true;
				}	
			} 
		}
		Shop_Onoff_Check ();
	}
	#region 6) 성격 테스트
	public void Char_Test_Exit ( GameObject char_Ui ) 
	{
		char_Ui.SetActive (false);
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 
	/// <summary>
	/// Costs 30 gems; with fewer, nothing happens but the sound. Shows question 1 with its five
	/// answers in white and sets page_count to 1.
	/// </summary>
	public void Char_Test_Start ( GameObject bg, GameObject bg2 )
	{
		if (MainMenuManager.Instance.Jewelry >= 30)
		{
			charState = 1;
			bg.SetActive (false);
			bg2.SetActive ( true );
			MainMenuManager.Instance.Jewelry -= 30;
			bg2.transform.GetChild (2).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.text01_list [0];
			MainMenuManager.Instance.page_count++;
			for (int i = 0; i < 5; i++) {
				bg2.transform.GetChild (2).GetChild (i + 1).GetComponent<UILabel> ().text = MainMenuManager.Instance.text02_list [i];
				bg2.transform.GetChild (2).GetChild (i + 1).GetComponent<UILabel> ().color = Color.white;
			}
		}
		SoundManager.PlaySound ("15_sfx_MenuPick");
	} 
	/// <summary>
	/// The chosen answer is marked only by its red label color, which Char_next_list reads back.
	/// </summary>
	public void List_Sellect_Button ( GameObject text_list, GameObject text_sellect )
	{
		for (int i = 0; i < 5; i++) {
			text_list.transform.GetChild (i + 1).GetComponent<UILabel> ().color = Color.white;
		}
		text_sellect.GetComponent<UILabel> ().color = Color.red;
	} 
	/// <summary>
	/// Does nothing until an answer is red. The chosen answer's score row is added to the five
	/// totals; after five pages the highest total picks the result.
	/// </summary>
	public void Char_next_list ( GameObject bg2 )
	{
		bool check_a = false;
		for (int i = 0; i < 5; i++) {
			if (bg2.transform.GetChild (2).GetChild (i + 1).GetComponent<UILabel> ().color == Color.red) {
				check_a = true;
			} 
		}

		if (check_a) {
			for (int i = 0; i < 5; i++) {
				if (bg2.transform.GetChild (2).GetChild (i + 1).GetComponent<UILabel> ().color == Color.red) {
					// Score rows are grouped five per page: on page 2 the third answer (i = 2)
					// uses row 7. Each row holds five comma-separated integers, and
					// Convert.ToInt32 throws on any other text.
					string[] temp = MainMenuManager.Instance.char_list_score [i + (MainMenuManager.Instance.page_count - 1) * 5].Split (',');
					for (int j = 0; j < 5; j++) {
						MainMenuManager.Instance.char_list_endScore [j] += Convert.ToInt32 (temp [j]);
					}
				}
			}
			if (MainMenuManager.Instance.page_count < 5) {
				bg2.transform.GetChild (2).GetChild (0).GetComponent<UILabel> ().text = MainMenuManager.Instance.text01_list [MainMenuManager.Instance.page_count];
				// Answers for the current page come from text02_list[page_count * 5] up to that
				// plus 4, written to labels 1 to 5.
				for (int i = MainMenuManager.Instance.page_count * 5; i < (MainMenuManager.Instance.page_count * 5) + 5; i++) {
					bg2.transform.GetChild (2).GetChild (i + 1 - (MainMenuManager.Instance.page_count * 5)).GetComponent<UILabel> ().text = MainMenuManager.Instance.text02_list [i];
					if (bg2.transform.GetChild (2).GetChild (i + 1 - (MainMenuManager.Instance.page_count * 5)).GetComponent<UILabel> ().color == Color.red) {
						bg2.transform.GetChild (2).GetChild (i + 1 - (MainMenuManager.Instance.page_count * 5)).GetComponent<UILabel> ().color = Color.white;
					}
				}
				MainMenuManager.Instance.page_count++;
			} else {
				// Ties are resolved at random: each tied index takes char_num and stops with a 50%
				// chance, so a later tie can replace an earlier one. Whenever total 4 is 3 or
				// more, the result is always 4.
				int result_value = Mathf.Max (MainMenuManager.Instance.char_list_endScore);
				for (int i = 0; i < 5; i++) {
					if (MainMenuManager.Instance.char_list_endScore [i] == result_value) {
						char_num = i;
						if (MainMenuManager.Instance.char_list_endScore [4] >= 3) {
							char_num = 4;
						}
						int randomCh = UnityEngine.Random.Range (0, 2);
						if (randomCh == 0) {
							break;
						}
					}
				}
				bg2.transform.parent.GetChild(2).GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.result_bg[char_num];
				bg2.transform.parent.GetChild(2).GetChild(0).GetComponent<UILabel> ().text = MainMenuManager.Instance.result_text [char_num];
				bg2.SetActive (false);
				bg2.transform.parent.GetChild (2).gameObject.SetActive (true);
			}
		} 
	} 
	/// <summary>
	/// Resets the panel to its first page and remaps the result (0 to 3, 1 to 4, 2 to 2, 3 to 1, 4
	/// to 0) before saving locally and backing up to the server. The remap applies to whatever
	/// char_num holds at the call.
	/// </summary>
	public void Char_Test_End ( GameObject Char_panel )
	{ 
		charState = 0;
		Char_panel.SetActive (false);
		Char_panel.transform.GetChild (0).gameObject.SetActive (true);
		Char_panel.transform.GetChild (1).gameObject.SetActive (false);
		Char_panel.transform.GetChild (2).gameObject.SetActive (false);
		switch (char_num) {
		case 0:
			char_num = 3;
			break;
		case 1:
			char_num = 4;
			break;
		case 2:
			char_num = 2;
			break;
		case 3:
			char_num = 1;
			break;
		case 4:
			char_num = 0;
			break;
		default:
			break;
		}
		EVNENIADataManager.instance.SaveVELDEZADataToLocal ();
		ServerManager.instance.UserDataBackup ();
	} 
	#endregion
	#region 7) 자동화 기능
	/// <summary>
	/// Icon child 47 follows noInterstitialAd. Achievements that reached their goal are clamped and
	/// marked done, and icon child i then follows list_state[i]; achievement 6 also drives child 10
	/// of the lobby background.
	/// </summary>
	public void Ac_Icon ()
	{
		if (Instance.noInterstitialAd) {
			// noAD
			MainMenuManager.Instance.icon.transform.GetChild (47).gameObject.SetActive (true);
		} else {
			// noAD
			MainMenuManager.Instance.icon.transform.GetChild (47).gameObject.SetActive (false);
		}
		for (int i = 0; i < MainMenuManager.Instance.list_obj.Length; i++)
		{
			if (!MainMenuManager.Instance.list_state[i]) 
			{
				if (MainMenuManager.Instance.list_data_end [i] <= MainMenuManager.Instance.list_data [i]) {
					MainMenuManager.Instance.list_data [i] = MainMenuManager.Instance.list_data_end [i];
					MainMenuManager.Instance.list_state [i] = true;
				}
			}
		}
		for (int i = 0; i < MainMenuManager.Instance.list_obj.Length; i++)
		{
			if (MainMenuManager.Instance.list_state [i]) 
			{
				MainMenuManager.Instance.icon.transform.GetChild (i).gameObject.SetActive (true);
				if(i==6)
				{
					MainMenuManager.Instance.transform.parent.GetChild (8).GetChild (0).GetChild (0).GetChild (0).GetChild (10).gameObject.SetActive (true);
				}
			} else {
				MainMenuManager.Instance.icon.transform.GetChild (i).gameObject.SetActive (false);
				if(i==6)
				{
					MainMenuManager.Instance.transform.parent.GetChild (8).GetChild (0).GetChild (0).GetChild (0).GetChild (10).gameObject.SetActive (false);
				}
			}
		}
	} 
	/// <summary>
	/// Applies owned room items: the last background set in 49 to 53 wins, and each set object in
	/// 54 to 57 is shown; unset ones are not hidden here. Then sets the penguin from market entry
	/// 3, passes char_num to the player and refreshes the title.
	/// </summary>
	public void BabyRoomInit()
	{
		for (int i = 49; i < 54; i++)
		{
			if(MainMenuManager.Instance.buy_State_2[i])
			{
				MainMenuManager.Instance.babyRoom_bg.GetComponent<UI2DSprite>().sprite2D = MainMenuManager.Instance.babyRoom_spr[i - 48];
			}
		}
		for (int i = 54; i < 58; i++)
		{
			if(MainMenuManager.Instance.buy_State_2[i])
			{
				MainMenuManager.Instance.babyRoom_Obj[i-54].SetActive(true);
			}
		}
		//펭귄 갓난쿠키
		penguinObj.SetActive(NewMarketDataManager.instance.newMarketDatas[3].isUsing);


		PlayerStateManager.playerCharacterType = char_num;
		gold_title.SetTitle ();
	}
	
	/// <summary>
	/// Toggles between the lobby background (child 8/0) and the gallery screen (child 9), swapping
	/// the start button and the gallery icon. When neither is active, nothing changes.
	/// </summary>
	public void Bg_Change ()
	{	
		if (MainMenuManager.Instance.transform.parent.GetChild (8).GetChild (0).gameObject.activeSelf)
		{
			uiStartButton.SetActive ( false );
			gallaryTarget.sprite2D = homeSpr;
			MainMenuManager.Instance.transform.parent.GetChild (8).GetChild (0).gameObject.SetActive ( false );
			MainMenuManager.Instance.transform.parent.GetChild (9).gameObject.SetActive ( true );
			
		}
		else if (MainMenuManager.Instance.transform.parent.GetChild (9).gameObject.activeSelf)
		{
			uiStartButton.SetActive ( true );
			gallaryTarget.sprite2D = iconSpr;
			MainMenuManager.Instance.transform.parent.GetChild (9).gameObject.SetActive ( false );
			MainMenuManager.Instance.transform.parent.GetChild (8).GetChild (0).gameObject.SetActive ( true );

		}
	}	

	/// <summary>
	/// Invoked 1.3 s after a curtain starts, to hide it.
	/// </summary>
	void CurtainOff () {
		MainMenuManager.Instance.gameObject.transform.parent.GetChild (7).gameObject.SetActive (false);
	}
	/// <summary>
	/// Fills popup child 8 with the description of the first catalog entry matching the row's
	/// sprite. If that popup is already open, the clicked row itself is hidden instead.
	/// </summary>
	public void Buy_Button_Popup ( GameObject obj )
	{
		for (int j = 0; j < MainMenuManager.Instance.spr_list.Length; j++)
		{
			if (obj.transform.GetChild(0).GetComponent<UI2DSprite> ().sprite2D == MainMenuManager.Instance.spr_list [j])
			{
				obj.transform.parent.parent.parent.GetChild (8).GetChild (0).GetChild (0).GetComponent<UILabel>().text = MainMenuManager.Instance.shop_text_list[j];
				
				break;
			}
		}

		if(!obj.transform.parent.parent.parent.GetChild(8).gameObject.activeSelf)
		{
			obj.transform.parent.parent.parent.GetChild(8).gameObject.SetActive(true);
		}
		else
		{
			obj.SetActive(false);
		}
	}
	#endregion

	#region 쿠폰
	/// <summary>
	/// Closes a popup and its background blocker; the coupon input field is also cleared.
	/// </summary>
	public void Cupon_Exit ( GameObject obj, GameObject objBgColider ) 
	{
		obj.SetActive (false);
		objBgColider.SetActive (false);
		if(obj.name == "CouponInput")
		{
			obj.GetComponent<UIInput>().value = string.Empty;
		}
	} 

	/// <summary>
	/// Shows the coupon-accepted message in the current language, falling back to the index 0 text.
	/// </summary>
	void ShowGetCoupon()
	{
		switch (MainButtonManager.Instance.veldeza_language)
		{
			case 0:
				ServerManager.instance.ShowPopup("쿠폰이 입력되었습니다.");
				break;
			case 1:
				ServerManager.instance.ShowPopup("Coupon has been entered.");
				break;
			case 2:
				ServerManager.instance.ShowPopup("シリアルコードを入力しました。");
				break;
			case 3:
				ServerManager.instance.ShowPopup("已输入优惠券。");
				break;
			case 4:
				ServerManager.instance.ShowPopup("已輸入優惠券。");
				break;
			case 5:
				ServerManager.instance.ShowPopup("cupão foi inserido.");
				break;
			case 6:
				ServerManager.instance.ShowPopup("Se ha introducido un cupón.");
				break;
			default:
				ServerManager.instance.ShowPopup("쿠폰이 입력되었습니다.");
				break;
		}
	}

	/// <summary>
	/// The four local codes each set one localCoupon flag, then save, confirm and back up; any
	/// other text is sent to ServerManager.GetCoupon. The input and its blocker close either way.
	/// </summary>
	public void Cupon_Input ( GameObject obj, GameObject obj_end, GameObject objBgColider )
	{
		string value = obj.GetComponent<UIInput> ().value;
		switch (value)
		{
			case "COUPON_CODE_1": // 45 무제한
				MainMenuManager.Instance.localCoupon[0] = true;
				EVNENIADataManager.instance.SaveVELDEZADataToLocal();
				ShowGetCoupon();
				ServerManager.instance.UserDataBackup();
				break;
			case "COUPON_CODE_2": // 46 초기화
				MainMenuManager.Instance.localCoupon[1] = true;
				EVNENIADataManager.instance.SaveVELDEZADataToLocal();
				ShowGetCoupon();
				ServerManager.instance.UserDataBackup();
				break;
			case "COUPON_CODE_3": // 47 광고제거
				MainMenuManager.Instance.localCoupon[2] = true;
				EVNENIADataManager.instance.SaveVELDEZADataToLocal();
				ShowGetCoupon();
				ServerManager.instance.UserDataBackup();
				break;
			case "COUPON_CODE_4": // 48 폭죽
				MainMenuManager.Instance.localCoupon[3] = true;
				EVNENIADataManager.instance.SaveVELDEZADataToLocal();
				ShowGetCoupon();
				ServerManager.instance.UserDataBackup();
				break;
			default:
				ServerManager.instance.GetCoupon(value);
				break;
		}
		obj.SetActive (false);
		objBgColider.SetActive (false);
	} 
	#endregion

	/// <summary>
	/// Advances t by speed divided by distance per fixed step, so speed is units per second. With a
	/// fixed timestep of 0.02 s, the 78-unit bottom slide steps about 0.0128 per update, about 78
	/// updates. If a equals b the step is infinite, Lerp clamps, and the loop ends after one pass;
	/// the final assignment snaps to b.
	/// </summary>
	IEnumerator MoveFromTo( Transform objectToMove, Vector3 a, Vector3 b, float speed ) {
		float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
		float t = 0f;
		while (t <= 1) {
			t += step;
			objectToMove.localPosition = Vector3.Lerp (a , b, t);
			yield return new WaitForFixedUpdate();
		}
		objectToMove.localPosition = b;
	}

	/// <summary>
	/// Covers the screen for 5 s of scaled time, then grants 10 gems once, guarded by share_state,
	/// with a localized notice and a save. Afterwards it swaps the parent's sprite, hides the
	/// popup, closes the share menu and removes the blind.
	/// </summary>
	IEnumerator Stop ( GameObject infor ) {

		blackShareBlind.SetActive ( true );
		yield return new WaitForSeconds(5);
		if (!MainMenuManager.Instance.share_state) {
			MainMenuManager.Instance.share_state = true;
			MainMenuManager.Instance.Jewelry += 10;
			MainMenuManager.Instance.SettingShareRewardPrice();
			switch (veldeza_language) //공유하기 알림문
			{
			case 0: { ServerManager.instance.ShowPopup ("공유 감사합니다. 보석 10개를 받았습니다."); } break;
			case 1: { ServerManager.instance.ShowPopup ("Thank you for sharing. You got ten jewels."); } break;
			case 2: { ServerManager.instance.ShowPopup ("共有ありがとうございます。 あなたは宝石10個を受けました。"); } break;
			case 3: { ServerManager.instance.ShowPopup ("非常感谢共享。 你收到10颗宝石."); } break;
			case 4: { ServerManager.instance.ShowPopup ("非常感謝共享。 你收到10顆寶石."); } break;
			case 5: { ServerManager.instance.ShowPopup ("Obrigado por compartilhar. Você tem 10 agora."); } break;
			case 6: { ServerManager.instance.ShowPopup ("Gracias por compartir. Tienes diez joyas."); } break;
			default: { ServerManager.instance.ShowPopup ("공유 감사합니다. 보석 10개를 받았습니다."); } break;
			}
			EVNENIADataManager.instance.SaveVELDEZADataToLocal ();
		}
		infor.gameObject.transform.parent.GetComponent<UI2DSprite> ().sprite2D = MainMenuManager.Instance.spr [1];
		infor.gameObject.SetActive (false);

		this.ShareMenuOffCtl.ShareMenuoff();

		blackShareBlind.SetActive ( false );
	}
}
