/*
 * Holds game-wide state as a single instance: the whole-map scroll speed, the car, rewind and
 * second-floor flags, and counters for each run. While job selection is open, Update turns the
 * icon frame that shows when a choice button is clicked into an adult job, with its appearance,
 * music, name and pay. Carmovement drives a three-stage car sequence through entireMapSpeed, and
 * GameStart begins the baby stage. Helpers give distinct random picks, percentage rolls and job
 * unlocks.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class GameStateManager : MonoBehaviour
{
	public InteractionObject[] A = new InteractionObject[5];
    /// <summary>
    /// Starts at mapSpeedX_1, about -0.957 (-2.68 / 2.8); regular speeds are negative, rewind is
    /// positive at 7 / 2.8 = 2.5.
    /// </summary>
    public Vector2 entireMapSpeed = new Vector2(mapSpeedX_1, 0f);

    /// <summary>
    /// Shared divisor that scales every speed below; it must stay declared above them, because
    /// static initializers run in textual order and it would still be 0 otherwise.
    /// </summary>
    static float speedGeasoo = 2.8f; //2.8
    public static float mapSpeedX_1 = -2.68f / speedGeasoo;
    public static float mapSpeedX_2 = -1.4f / speedGeasoo;
    public static float mapSpeedX_3 = -0.5f / speedGeasoo;
    public static float mapSpeedX_Rewind = 7f / speedGeasoo;
    public static float mapSpeedX_4 = -2.4f / speedGeasoo;

    public static float individualMapSize;

    public bool isSlideAble = true;

    public int num;

    public int mapKind = 1; //#. 0 : Child, 1 : Adult,  

    public int gameState;
	public bool isGameDoingWithEvnenia; 
    public bool isCarEnter;
    
    bool isCarMiddleEnter;
    bool isCarover;
    public bool isCarProcessOver;
    public float carSpeed = 0.5f;

    public bool isGameStart;
    public bool IsRewind;
    public float TimeStopPoint;
    public float FixedTime;
    public bool IsPausedDuringRewind;

    public UILabel debuggingMsg;

    public int schoolType; //#. 0 : NewYork , 1 : England	
    public bool isAdultMapTileCreated;


    static GameStateManager instance = null;
    /// <summary>
    /// Assigned in Awake, so it is null before any Awake has run.
    /// </summary>
    public static GameStateManager Instance{
		get{
			return instance;
		}
	}
    void Awake()
    {
        jumpCount = 0;
        isFireTurnOff = false;
        isFireWork = false;

        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;

        // Integer Range excludes the upper bound, so this is 0 or 1.
        schoolRandom = UnityEngine.Random.Range(0, 2);

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    public bool slide_kind_babystate;
    public int slid_kind_babynum;
    public bool tile4_kind_parent;
    public int[] historyHouse = new int[2];
    public int[] historyCar = new int[4];
    public int[] historyFlower = new int[2];
    public int[] historyHobby = new int[4];
    public int[] historyGirl = new int[8];

    //프리-애드 job 집 차 꽃 취미
    public bool[] job_kind_State = new bool[9];
    public Sprite[] spr_job_kind;
    public Sprite[] spr_job_kind_sellect;
    public bool start_job_sellect;
    public GameObject sprIcon;

    public int schoolRandom;
    public int clerk_Ac18;
    public int housewife_Ac15;
    public int eat_Ac34;
    public int friend_reject_Ac35;
    public bool noJump_Ac36;
    public bool noChoice_Ac37;
    public int flower_Ac38;
    public int wife_Ac39;
    public bool noCoin_Ac41;
    public int ex_GirlType;
    public int clearCount;
    public bool IsFirstPopedUp;
    public bool map_option;


    // Start is called before the first frame update
    void Start()
    {
        babySoundInt = 0;
    }

    public int babySoundInt;
    public int reviewCount;
    public bool isFireWork;
    public bool isFireTurnOff;
    public int jumpCount;


    // Update is called once per frame
    void Update()
    {
        if(PlayerStateManager.Instance.isSecondFloor && !PlayerStateManager.Instance.isSecondFloorDone)
        {
            SecondFloorMove();
        }

        // While selection is open, the icon is shown and playStyle forced to 0 every frame until a
        // click is read.
        if (start_job_sellect)
        {

            sprIcon.SetActive(true);
            PlayerObjectManager.ins.playStyle = 0;
            if (ChoiceButtonManager.instance.isChoiceButtonCliked)
            {
                // The job is whichever animation frame is showing when the click is read. Each
                // case sets appearance, music and job name, clears that job's money_kind_check
                // slot, and raises pay when its buy_State_2 entry is true; for example, Doctor
                // earns 44 instead of 40.
                switch (sprIcon.GetComponent<UI2DSpriteAnimation>().frames[sprIcon.GetComponent<UI2DSpriteAnimation>().frameIndex].name)
                {
                    case "spr00_DoctorIcon_0":
                        PlayerObjectManager.ins.playerAppearance = 14;
                        SoundManager.PlayMusic("11_bgm_Job1");
                        PlayerStateManager.Instance.playerJobName = "Doctor";
						PlayerStateManager.Instance.money_kind_check[1] = 0;
                        if (MainMenuManager.Instance.buy_State_2[14])
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 44;
                        }
                        else
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 40;
                        }
                        sprIcon.SetActive(false);
                        break;
                    case "spr01_UniversityIcon_0":
                        PlayerObjectManager.ins.playerAppearance = 15;
                        SoundManager.PlayMusic("11_bgm_Job1");
                        PlayerStateManager.Instance.playerJobName = "Universe";
						PlayerStateManager.Instance.money_kind_check[2] = 0;
                        if (MainMenuManager.Instance.buy_State_2[31])
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 53;
                        }
                        else
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 48;
                        }
                        sprIcon.SetActive(false);
                        break;
                    case "spr02_ArtistIcon_0":
                        PlayerObjectManager.ins.playerAppearance = 16;
                        SoundManager.PlayMusic("11_bgm_Job1");
                        PlayerStateManager.Instance.playerJobName = "Artist";
						PlayerStateManager.Instance.money_kind_check[3] = 0;
                        if (MainMenuManager.Instance.buy_State_2[17])
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 9;
                        }
                        else
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 8;
                        }
                        sprIcon.SetActive(false);
                        break;
                    case "spr03_SoccerPlayerIcon_0":
                        PlayerObjectManager.ins.playerAppearance = 17;
                        SoundManager.PlayMusic("10_bgm_Soccer_Musician_1");
                        PlayerStateManager.Instance.playerJobName = "SoccerPlayer";
						PlayerStateManager.Instance.money_kind_check[4] = 0;
                        if (MainMenuManager.Instance.buy_State_2[18])
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 35;
                        }
                        else
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 32;
                        }
                        sprIcon.SetActive(false);
                        break;
                    case "spr04_MusicianIcon_0":
                        PlayerObjectManager.ins.playerAppearance = 18;
                        SoundManager.PlayMusic("10_bgm_Soccer_Musician_1");
                        PlayerStateManager.Instance.playerJobName = "Singer";
						PlayerStateManager.Instance.money_kind_check[5] = 0;
                        if (MainMenuManager.Instance.buy_State_2[29])
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 13;
                        }
                        else
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 12;
                        }
                        sprIcon.SetActive(false);
                        break;
                    case "spr05_PoliceOfficerIcon_0":
                        PlayerObjectManager.ins.playerAppearance = 20;
                        SoundManager.PlayMusic("11_bgm_Job1");
                        PlayerStateManager.Instance.playerJobName = "Police";
						PlayerStateManager.Instance.money_kind_check[7] = 0;
                        if (MainMenuManager.Instance.buy_State_2[26])
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 22;
                        }
                        else
                        {
                            PlayerStateManager.Instance.moneyIncreasement = 20;
                        }
                        sprIcon.SetActive(false);
                        break;
                    // The only job with a fixed pay and no buy_State_2 bonus.
                    case "spr06_fireWorker":
                        PlayerObjectManager.ins.playerAppearance = 56;
                        SoundManager.PlayMusic("35_bgm_Rewind1");
                        PlayerStateManager.Instance.playerJobName = "FireWorker";
                        PlayerStateManager.Instance.money_kind_check[7] = 0;
                        PlayerStateManager.Instance.moneyIncreasement = 20;
                        sprIcon.SetActive(false);
                        break;
                }

                // Runs even if no case matched, so the adult stage always starts at mapSpeedX_1
                // and the selection closes.
                PlayerStateManager.Instance.playerAgeState = "Adult";
                entireMapSpeed.x = mapSpeedX_1;
                isGameStart = true;
                start_job_sellect = false;
            }
        }
    }

    /// <summary>
    /// Scales by Time.deltaTime, so each call advances the sequence by one frame. With carSpeed at
    /// 0.5, speed falls by 2 per second until it reaches -5.7, about 2.4 s from -0.957. It then
    /// rises by 3 per second for about 1.9 s until it reaches 0 and the skid plays. The last stage
    /// then runs once.
    /// </summary>
    public void Carmovement()
    {
        if (isCarEnter)
        {
            if (!isCarMiddleEnter)
            {
                entireMapSpeed.x -= Time.deltaTime * 4 * carSpeed;
                if (entireMapSpeed.x <= -5.7f)
                {
                    isCarMiddleEnter = true;
                }
            }
        }
        if(isCarMiddleEnter)
        {
            if(!isCarover)
            {
                entireMapSpeed.x += Time.deltaTime * 6 * carSpeed;

				if (entireMapSpeed.x >= 0)
				{
					isCarover = true;
					SoundManager.PlaySound("63_sfx_CarSkid");
				}
            }
        }

        if (isCarover)
        {
            if (!isCarProcessOver)
            {
                // Speed is at or just above 0 here, so adding mapSpeedX_1 gives back roughly
                // -0.957.
                entireMapSpeed.x += mapSpeedX_1;
                PlayerObjectManager.ins.PlayerStateActivetrue();
                // This class never clears isCarMiddleEnter or isCarover, so the sequence plays
                // once per instance.
                isCarProcessOver = true;
            }
        }
    }

    /// <summary>
    /// Begins the baby stage: baby music, gameState 2, running flags here and in
    /// GoogleAdMobManager, and the normal map speed.
    /// </summary>
    public void GameStart()
    {
        SoundManager.PlayMusic("03_bgm_Baby");
        gameState = (int)GameState.Play;
        isGameDoingWithEvnenia = true;
        isGameStart = true;
		GoogleAdMobManager.Instance.isGameDoing = true;
        babySoundInt = 1;
        instance.entireMapSpeed.x = mapSpeedX_1;
    }

    /// <summary>
    /// During rewind the map moves at (1, 1), and while going up it moves at (-1, -1); otherwise
    /// the speed is left unchanged.
    /// </summary>
    public void SecondFloorMove()
    {
        if(IsRewind)
        {
            entireMapSpeed = new Vector2(1f, 1f);
        }
        else
        {
            if (PlayerStateManager.Instance.isSecondFloorGoing)
            {
                entireMapSpeed = new Vector2(-1f, -1f);
            }
        }
    }

    /// <summary>
    /// Any draw from [min, max) that repeats an earlier entry is retried at the same index, so all
    /// values are distinct. This needs max - min &gt;= length or the loop never ends; for example,
    /// length 3 from (0, 5) might give {4, 0, 2}.
    /// </summary>
    public int[] GetRandomInt(int length, int min, int max)
    {
        int[] intArr = new int[length];

        for (int i = 0; i < length; i++)
        {
            intArr[i] = Random.Range(min, max);

            bool isSame = false;

            for (int j = 0; j < i; j++)
            {
                if (intArr[j] == intArr[i])
                {
                    isSame = true;
                    break;
                }
            }

            // 같은 값이 있으면 다시
            if (isSame)
            {
                i--;
                continue;
            }
        }

        return intArr;
    }

    /// <summary>
    /// Draws an integer from 0 to 100 inclusive and succeeds if it is at most Percent; 30 passes on
    /// 31 of 101 outcomes, and 100 always passes.
    /// </summary>
    public bool Percent_Calculation(float Percent)
    {
        int total_Percent;

        total_Percent = UnityEngine.Random.Range(0, 101);
        bool a = false;
        if (total_Percent <= Percent)
        {
            a = true;
        }
        else if (total_Percent > Percent)
        {
            a = false;
        }
        return a;
    }

    /// <summary>
    /// Needs at least five counts; a count of 9 or more unlocks one job, with count[1] mapped to
    /// job 1 and count[0] to job 2. Jobs 6 to 8 also need their buy_State_2 entry. Flags are only
    /// ever set true, so earlier unlocks remain; for example, {9, 2, 3, 4, 1} unlocks job 2, and
    /// also job 6 when buy_State_2[32] is set, since the total 19 is 21 or less.
    /// </summary>
    public bool[] JungDDa(int[] count)
    {
        if(count[1] >= 9)
        {
            job_kind_State[1] = true;
        }
        if (count[0] >= 9)
        {
            job_kind_State[2] = true;
        }
        if (count[2] >= 9)
        {
            job_kind_State[3] = true;
        }
        if (count[3] >= 9)
        {
            job_kind_State[4] = true;
        }
        if (count[4] >= 9)
        {
            job_kind_State[5] = true;
        }
        if (count[0] + count[1] + count[2] + count[3] + count[4] <= 21 && MainMenuManager.Instance.buy_State_2[32])
        {
            job_kind_State[6] = true;
        }
        if (count[0] >= 7 && count[3] >= 7 && MainMenuManager.Instance.buy_State_2[24])
        {
            job_kind_State[7] = true;
        }
        if (count[0] >= 6 && count[3] >= 8 && MainMenuManager.Instance.buy_State_2[21])
        {
            job_kind_State[8] = true;
        }


        // Job 0 is the fallback when none of jobs 1 to 7 is unlocked; the method returns the field
        // array itself.
        if (!job_kind_State[1] && !job_kind_State[2] && !job_kind_State[3] && !job_kind_State[4] && !job_kind_State[5] && !job_kind_State[6] && !job_kind_State[7])
        {
            job_kind_State[0] = true;
        }

        return job_kind_State;
    }
}
