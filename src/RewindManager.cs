/*
 * Keeps one game clock that counts up during play and down during rewind, and drives the switch
 * into rewind mode and the end-of-game curtain. Timed events are stored in dictionaries keyed by
 * the clock rounded to a tenth of a second, so Update, SaveEvent and RewindTest all use that same
 * rounding. Rewind hides the play UI, loads story text for the current character and language,
 * triples time scale, picks music by happiness, snapshots the state stack, checks daily missions
 * and saves. The curtain coroutines poll the curtain's sprite animation, then either restart the
 * game or open the reward-ad window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RewindManager : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so it is null before this component's Start has run; the last RewindManager to
	/// start replaces any earlier one.
	/// </summary>
	public static RewindManager Ins
	{
		get
		{
			return RewindManager.rewindmanager_;
		}
	}

	private void Start()
	{
		RewindManager.rewindmanager_ = this;
		this.isGoalContentClear = false;
		this.isGoalContent = false;
		this.animator = null;
		this.rewindText = null;
		this.stack.Clear();
	}

	private void Update()
	{
		// Time.deltaTime is scaled, so with the timeScale of 3 that Rewind sets, the clock runs
		// back three times faster than real time. FixedTime is the clock rounded to tenths: a
		// RewindTime of 12.34 gives round(123.4) = 123, so 12.3. While paused during rewind,
		// neither branch runs and the clock holds still.
		if (GameStateManager.Instance.IsRewind && !GameStateManager.Instance.IsPausedDuringRewind)
		{
			this.RewindTime -= Time.deltaTime;
			GameStateManager.Instance.FixedTime = Mathf.Round(this.RewindTime * 10f) / 10f;
		}
		else if (!GameStateManager.Instance.IsRewind && !GameStateManager.Instance.IsPausedDuringRewind)
		{
			this.RewindTime += Time.deltaTime;
		}
	}

	public void SetCloseCurtain()
	{
		this.touchPress.SetActive(false);
		this.curtain.gameObject.SetActive(true);
		// The ad path is taken only when online and an ad is ready; otherwise the curtain leads
		// straight to a restart.
		if (ServerManager.instance.IsNetwork())
		{
			if (UnityAdManager.ins.AdIsReady())
			{
				base.StartCoroutine(this.PlayingEnd());
			}
			else
			{
				base.StartCoroutine(this.PlayingEndWithCurtain());
			}
		}
		else
		{
			base.StartCoroutine(this.PlayingEndWithCurtain());
		}
	}

	private void EnablePlusAdWindow()
	{
		this.advertisementWindow.SetActive(true);
		this.tmpJewrlyText.text = NewVariableManager.instance.tmpJewerly.ToString();
	}

	public void CancelPlusAd()
	{
		base.StartCoroutine(this.PlayingEndWithCurtain());
	}

	private void GameRestart()
	{
		this.curtain.gameObject.SetActive(true);
		base.StartCoroutine(this.PlayingEnd());
	}

	public void YesPlusAd()
	{
		// isGameEnd tells CloseAndQuitGame that the player chose the ad, so closing afterwards
		// restarts the game instead of only hiding the window.
		this.isClickPlusAdYes = true;
		NewVariableManager.instance.isGameEnd = true;
		this.advertisementWindow.SetActive(false);
		UnityAdManager.ins.ShowRewardedAd();
	}

	public void CloseAndQuitGame()
	{
		if (NewVariableManager.instance.isGameEnd)
		{
			NewVariableManager.instance.isGameEnd = false;
			this.advertisementWindow.SetActive(false);
			this.op.Restart_Button();
		}
		else
		{
			this.advertisementWindow.SetActive(false);
		}
	}

	public IEnumerator PlayingEnd()
	{
		for (;;)
		{
			// Polls every 0.1 s of scaled time until the curtain animation shows its final frame,
			// then acts once and ends.
			if (this.curtain.GetComponent<UI2DSpriteAnimation>().frameIndex == this.curtain.GetComponent<UI2DSpriteAnimation>().frames.Length - 1)
			{
				// A count below 1 is reset to 3 before the window opens, so the window always
				// shows at least 1.
				if (NewVariableManager.instance.tmpJewerly >= 1)
				{
					this.EnablePlusAdWindow();
				}
				else
				{
					NewVariableManager.instance.tmpJewerly = 3;
					this.EnablePlusAdWindow();
				}
				yield break;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	public IEnumerator PlayingEndWithCurtain()
	{
		for (;;)
		{
			if (this.curtain.GetComponent<UI2DSpriteAnimation>().frameIndex == this.curtain.GetComponent<UI2DSpriteAnimation>().frames.Length - 1)
			{
				this.op.Restart_Button();
				yield break;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	public void InitializeDictionary()
	{
		// ActiveSkillDic, FriendSkillDic, FamilySkillDic and ItemLineStack are not cleared here,
		// so their entries stay across calls.
		this.JumpEventDic.Clear();
		this.ItemEventDic.Clear();
		this.CharacterChangeEventDic.Clear();
		this.stack.Clear();
		this.EventTimeStack.Clear();
	}

	public void SaveEvent(int Type, int index)
	{
		float rewindTime = this.RewindTime;
		// The key uses the same rounding Update applies to FixedTime; for example, 7.96 becomes
		// round(79.6) = 80, so 8.0.
		float num = Mathf.Round(rewindTime * 10f) / 10f;
		switch (Type)
		{
		case 0:
			// Add throws ArgumentException if a jump is already stored at the same tenth. The item
			// and skill cases instead keep the first index and ignore later ones. Any other Type
			// is ignored.
			this.JumpEventDic.Add(num, index);
			break;
		case 1:
			if (!this.ItemEventDic.ContainsKey(num))
			{
				this.ItemEventDic.Add(num, index);
			}
			break;
		case 2:
			if (!this.ActiveSkillDic.ContainsKey(num))
			{
				this.ActiveSkillDic.Add(num, index);
			}
			break;
		}
	}

	public void Test()
	{
		PlayerStateManager.Instance.studentTileMusic = 10;
	}

	/// <summary>
	/// Loads the text resource named language_letter_TEXT. Character types 0 to 4 map to the
	/// letters A, B, C, E and D (3 is E, 4 is D), and languages 0 to 6 give the prefix, with any
	/// other language falling back to 0. For example, character 3 with language 5 loads 5_E_TEXT
	/// into ESetJson. An unknown character type loads nothing, and a missing asset makes
	/// Resources.Load return null, so reading .text throws.
	/// </summary>
	private void LoadTextFromJson()
	{
		int num = PlayerStateManager.playerCharacterType;
		switch (num)
		{
		case 0:
		{
			string name = "0_A_TEXT";
			int veldeza_language = MainButtonManager.Instance.veldeza_language;
			switch (veldeza_language)
			{
			case 0:
				name = "0_A_TEXT";
				break;
			case 1:
				name = "1_A_TEXT";
				break;
			case 2:
				name = "2_A_TEXT";
				break;
			case 3:
				name = "3_A_TEXT";
				break;
			case 4:
				name = "4_A_TEXT";
				break;
			case 5:
				name = "5_A_TEXT";
				break;
			case 6:
				name = "6_A_TEXT";
				break;
			default:
				name = "0_A_TEXT";
				break;
			}
			TextAsset textAsset = Resources.Load<TextAsset>(name);
			TextManager.Ins.ASetJson(textAsset.text);
			return;
		}
		case 1:
		{
			string name2 = "0_B_TEXT";
			int veldeza_language2 = MainButtonManager.Instance.veldeza_language;
			switch (veldeza_language2)
			{
			case 0:
				name2 = "0_B_TEXT";
				break;
			case 1:
				name2 = "1_B_TEXT";
				break;
			case 2:
				name2 = "2_B_TEXT";
				break;
			case 3:
				name2 = "3_B_TEXT";
				break;
			case 4:
				name2 = "4_B_TEXT";
				break;
			case 5:
				name2 = "5_B_TEXT";
				break;
			case 6:
				name2 = "6_B_TEXT";
				break;
			default:
				name2 = "0_B_TEXT";
				break;
			}
			TextAsset textAsset2 = Resources.Load<TextAsset>(name2);
			TextManager.Ins.BSetJson(textAsset2.text);
			return;
		}
		case 2:
		{
			string name3 = "0_C_TEXT";
			int veldeza_language3 = MainButtonManager.Instance.veldeza_language;
			switch (veldeza_language3)
			{
			case 0:
				name3 = "0_C_TEXT";
				break;
			case 1:
				name3 = "1_C_TEXT";
				break;
			case 2:
				name3 = "2_C_TEXT";
				break;
			case 3:
				name3 = "3_C_TEXT";
				break;
			case 4:
				name3 = "4_C_TEXT";
				break;
			case 5:
				name3 = "5_C_TEXT";
				break;
			case 6:
				name3 = "6_C_TEXT";
				break;
			default:
				name3 = "0_C_TEXT";
				break;
			}
			TextAsset textAsset3 = Resources.Load<TextAsset>(name3);
			TextManager.Ins.CSetJson(textAsset3.text);
			return;
		}
		case 3:
		{
			string name4 = "0_E_TEXT";
			int veldeza_language4 = MainButtonManager.Instance.veldeza_language;
			switch (veldeza_language4)
			{
			case 0:
				name4 = "0_E_TEXT";
				break;
			case 1:
				name4 = "1_E_TEXT";
				break;
			case 2:
				name4 = "2_E_TEXT";
				break;
			case 3:
				name4 = "3_E_TEXT";
				break;
			case 4:
				name4 = "4_E_TEXT";
				break;
			case 5:
				name4 = "5_E_TEXT";
				break;
			case 6:
				name4 = "6_E_TEXT";
				break;
			default:
				name4 = "0_E_TEXT";
				break;
			}
			TextAsset textAsset4 = Resources.Load<TextAsset>(name4);
			TextManager.Ins.ESetJson(textAsset4.text);
			return;
		}
		case 4:
		{
			string name5 = "0_D_TEXT";
			int veldeza_language5 = MainButtonManager.Instance.veldeza_language;
			switch (veldeza_language5)
			{
			case 0:
				name5 = "0_D_TEXT";
				break;
			case 1:
				name5 = "1_D_TEXT";
				break;
			case 2:
				name5 = "2_D_TEXT";
				break;
			case 3:
				name5 = "3_D_TEXT";
				break;
			case 4:
				name5 = "4_D_TEXT";
				break;
			case 5:
				name5 = "5_D_TEXT";
				break;
			case 6:
				name5 = "6_D_TEXT";
				break;
			default:
				name5 = "0_D_TEXT";
				break;
			}
			TextAsset textAsset5 = Resources.Load<TextAsset>(name5);
			TextManager.Ins.DSetJson(textAsset5.text);
			return;
		}
		default:
			return;
		}
	}

	public void ChangeChar()
	{
		// Values outside 0 to 4 leave playerCharacterType unchanged.
		switch (MainButtonManager.Instance.char_num)
		{
		case 0:
			PlayerStateManager.playerCharacterType = 0;
			break;
		case 1:
			PlayerStateManager.playerCharacterType = 1;
			break;
		case 2:
			PlayerStateManager.playerCharacterType = 2;
			break;
		case 3:
			PlayerStateManager.playerCharacterType = 3;
			break;
		case 4:
			PlayerStateManager.playerCharacterType = 4;
			break;
		}
	}

	/// <summary>
	/// Maps each daily mission index from 0 to 14 to a check on the run's current state, mostly an
	/// exact match on the job name string. For example, index 5 passes only for FireWorker when the
	/// fireman did not die. Any other index logs an error and fails.
	/// </summary>
	private bool SettingDailyMissionClear(int index)
	{
		bool result = false;
		switch (index)
		{
		case 0:
			if (!PlayerStateManager.Instance.isBullyWith && PlayerStateManager.Instance.playerJobName == "Police")
			{
				result = true;
			}
			break;
		case 1:
			if (PlayerStateManager.Instance.playerJobName == "Universe")
			{
				result = true;
			}
			break;
		case 2:
			if (PlayerStateManager.Instance.playerJobName == "Artist")
			{
				result = true;
			}
			break;
		case 3:
			if (PlayerStateManager.Instance.playerJobName == "SoccerPlayer")
			{
				result = true;
			}
			break;
		case 4:
			if (PlayerStateManager.Instance.playerJobName == "Singer")
			{
				result = true;
			}
			break;
		case 5:
			if (PlayerStateManager.Instance.playerJobName == "FireWorker" && !PlayerObjectManager.ins.isFiremanDead)
			{
				result = true;
			}
			break;
		case 6:
			if (PlayerStateManager.Instance.playerJobName == "Doctor")
			{
				result = true;
			}
			break;
		case 7:
			if (!PlayerStateManager.Instance.isMarried)
			{
				result = true;
			}
			break;
		case 8:
			if (PlayerStateManager.Instance.playerJobName == "Jooboo" && PlayerSkillManager.instance.familySkillLevel >= 7)
			{
				result = true;
			}
			break;
		case 9:
			if (PlayerSkillManager.instance.friendSkillLevel >= 7)
			{
				result = true;
			}
			break;
		case 10:
			if (PlayerStateManager.Instance.playerHappy >= 0.9f)
			{
				result = true;
			}
			break;
		case 11:
			if (GameStateManager.Instance.jumpCount >= 100)
			{
				result = true;
			}
			break;
		case 12:
			if (PlayerSkillManager.instance.activeSkillLevel >= 7)
			{
				result = true;
			}
			break;
		case 13:
			if (PlayerStateManager.Instance.carType == 4 && PlayerStateManager.Instance.oldHouseType == 2)
			{
				result = true;
			}
			break;
		case 14:
			if (PlayerStateManager.Instance.carType == 0 && PlayerStateManager.Instance.oldHouseType == 0)
			{
				result = true;
			}
			break;
		default:
			Debug.Log("ERROR :: SettingDailyMissionClear");
			result = false;
			break;
		}
		return result;
	}

	public void Rewind()
	{
		foreach (GameObject gameObject in this.buttons)
		{
			gameObject.SetActive(false);
		}
		// The owner-dead overlay and its black fade are hidden only when the overlay is showing.
		if (this.ownerDeadObj.activeInHierarchy)
		{
			this.ownerDeadObj.SetActive(false);
			this.fadeBlack.SetActive(false);
		}
		this.activeSkill.gameObject.SetActive(false);
		this.friendSkill.gameObject.SetActive(false);
		this.familySkill.gameObject.SetActive(false);
		SubObjectManager.ins.ChangeSubObj();
		// Text is loaded before IsRewind is set, using the character type that ChangeChar last
		// stored.
		this.LoadTextFromJson();
		GameStateManager.Instance.IsRewind = true;
		GameStateManager.Instance.IsPausedDuringRewind = false;
		this.BlackCanvas.SetActive(true);
		this.blackTop.SetActive(true);
		this.blackBottom.SetActive(true);
		PlayerObjectManager.ins.PlayerStateActivetrue();
		GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_Rewind;
		// Triples game speed. This also speeds up the rewind clock in Update and shortens every
		// WaitForSeconds started while it holds.
		Time.timeScale = 3f;
		CloudEffectManager.instance.SetActiveCloud(false);
		PlayerObjectManager.ins.playerActiveState = 1;
		// Happiness bands are below 0.32, from 0.32 up to 0.65, and 0.65 or more; for example, 0.5
		// plays the second track.
		if (PlayerStateManager.Instance.playerHappy < 0.32f)
		{
			SoundManager.PlayMusic("35_bgm_Rewind1");
		}
		else if (PlayerStateManager.Instance.playerHappy >= 0.32f && PlayerStateManager.Instance.playerHappy < 0.65f)
		{
			SoundManager.PlayMusic("36_bgm_Rewind2");
		}
		else if (PlayerStateManager.Instance.playerHappy >= 0.65f)
		{
			SoundManager.PlayMusic("37_bgm_Rewind3");
		}
		// Stack.ToArray lists entries most recent first, and replaces the preallocated 100-slot
		// array with one sized to the stack.
		this.newEventStack = this.stack.ToArray();
		GoalContentManager.instance.CheckTime();
		// The loop runs only while the day's clear counter is 0, and each clear increments it, so
		// at most one mission is cleared per call and none once any is cleared. A mission
		// qualifies if it is unlocked, has no clear time yet and its condition passes. Clearing it
		// stamps the server time and unlocks the next index, if there is one.
		for (int i = 0; i < GoalContentManager.instance.dailyMissionisAble.Length && ServerManager.instance.dailyMissonClearTime == 0; i++)
		{
			if (GoalContentManager.instance.dailyMissionisAble[i] && string.IsNullOrEmpty(GoalContentManager.instance.dailyMissionClearTime[i]) && this.SettingDailyMissionClear(i))
			{
				GoalContentManager.instance.dailyMissionClearTime[i] = MainMenuManager.Instance.serverTime;
				if (i + 1 < GoalContentManager.instance.dailyMissionisAble.Length) GoalContentManager.instance.dailyMissionisAble[i + 1] = true;
				ServerManager.instance.dailyMissonClearTime++;
				this.dailyCtl.gameObject.SetActive(true);
				// The popup closes after 5 s of scaled time, about 1.7 s of real time at the
				// timeScale of 3 set above.
				base.StartCoroutine(this.CloseDailyMissionComplete());
			}
		}
		// Saves after any mission stamp and unlock above, so the cleared state is stored locally.
		EVNENIADataManager.instance.SaveVELDEZADataToLocal();
	}

	private IEnumerator CloseDailyMissionComplete()
	{
		yield return new WaitForSeconds(5f);
		this.dailyCtl.gameObject.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Outside rewind, stores the current clock rounded to a tenth. During rewind, jumps the clock
	/// back to that stored time, so the next Update counts on from there.
	/// </summary>
	public void RewindTest()
	{
		if (!GameStateManager.Instance.IsRewind)
		{
			this.SaveTime = Mathf.Round(this.RewindTime * 10f) / 10f;
		}
		else
		{
			float gcdiffTime = GameStateManager.Instance.FixedTime - this.SaveTime;
			this.RewindTime = this.SaveTime;
		}
	}

	private static RewindManager rewindmanager_;

	public JumpButtonManager jumpButtonManager;

	public GameObject PauseButton;

	public ActiveSkill activeSkill;

	public FreindSkill friendSkill;

	public FamliySkill familySkill;

	/// <summary>
	/// Seconds on the game clock; it grows in Update during play and shrinks during an unpaused
	/// rewind.
	/// </summary>
	public float RewindTime;

	public UILabel RewindLabel;

	public GameObject BlackCanvas;

	public GameObject blackTop;

	public GameObject blackBottom;

	public Dictionary<float, int> JumpEventDic = new Dictionary<float, int>();

	public Dictionary<float, int> ItemEventDic = new Dictionary<float, int>();

	public IDictionary<float, int> ActiveSkillDic = new Dictionary<float, int>();

	public IDictionary<float, int> FriendSkillDic = new Dictionary<float, int>();

	public IDictionary<float, int> FamilySkillDic = new Dictionary<float, int>();

	public Stack<float> ItemLineStack = new Stack<float>();

	public Dictionary<float, int> CharacterChangeEventDic = new Dictionary<float, int>();

	private int eventValue;

	private int itemValue;

	private int CharacterChangeValue;

	private int stackCount;

	public Stack<int> EventStack = new Stack<int>();

	public Stack<GameObject> TileObjects = new Stack<GameObject>();

	public GameObject[] Item = new GameObject[22];

	private float PrevEventTime;

	public GameObject curtain;

	private float PrevJumpTime;

	private float PrevItemTime;

	private float PrevActSTime;

	/// <summary>
	/// Snapshots of rewind state; they are cleared in Start and InitializeDictionary and copied
	/// into newEventStack by Rewind.
	/// </summary>
	public Stack<RewindStateStruct> stack = new Stack<RewindStateStruct>();

	public RewindStateStruct[] newEventStack = new RewindStateStruct[100];

	public Stack<float> EventTimeStack = new Stack<float>();

	private float SaveTime;

	public OptionButtonManager op;

	public GameObject ownerDeadObj;

	public GameObject fadeBlack;

	private UI2DSpriteAnimation curtainAnimation;

	private bool isGoalContent;

	private Animator animator;

	private Text rewindText;

	public bool isGoalContentClear;

	public AcPopupTextCtl dailyCtl;

	public GameObject[] buttons;

	public GameObject advertisementWindow;

	public UILabel tmpJewrlyText;

	public GameObject touchPress;

	public bool isClickPlusAdYes;
}
