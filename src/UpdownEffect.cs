/*
 * Spawns floating up/down indicator sprites on the top UI and applies the stat changes for
 * numbered game events. Callers pass an event code to OccurEffect through the static instance. A
 * switch then spawns indicators with CreateEffect, changes happiness, money, hit points and
 * counters held by PlayerStateManager and other managers, and may unlock achievements. Death
 * conditions are checked after every call. CreateEffect clones one of updownPrefabs and gives it a
 * sprite from the ResourceManager on the same GameObject, plus a direction id that
 * UpdownEffectDestroyer uses to move and remove it.
 */
using System;
using UnityEngine;

public class UpdownEffect : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from this same GameObject. CreateEffect reads every sprite through it, so an
    /// effect requested before Start has run, or on an object without a ResourceManager component,
    /// throws.
    /// </summary>
    ResourceManager resourceManager;
    public GameObject UI_ROOT;
    /// <summary>
    /// Indexed directly by CreateEffect's index argument. OccurEffect only uses 0, 1 and 2. Each
    /// prefab needs UI2DSprite and UpdownEffectDestroyer components, because CreateEffect calls
    /// members on both without checking for null.
    /// </summary>
    public GameObject[] updownPrefabs;

    /// <summary>
    /// Singleton reference, assigned in Awake. Instance returns the same value, so both stay null
    /// until an UpdownEffect has woken up.
    /// </summary>
    public static UpdownEffect ins;

    public UpdownEffect()
    {
    }

    void Start()
    {
        resourceManager = GetComponent<ResourceManager>();
    }

    /// <summary>
    /// Read-only view of ins. Callers that run before this object's Awake get null.
    /// </summary>
    public static UpdownEffect Instance
    {
        get { return ins; }
    }

    private void Awake()
    {
        // A second UpdownEffect destroys its whole GameObject, not just this component, so any
        // other components sharing that object are removed too. The first instance to wake keeps
        // the slot.
        if (ins != null && ins != this)
        {
            Destroy(this.gameObject);
            return;
        }
        ins = this;
    }

    /// <summary>
    /// Advances a fractional family counter and converts it into a skill level once it is full.
    /// With 0.25 per call, starting at 0: calls one to four take the counter to 1.0, and the fifth
    /// call sees it at 1.0 and levels up.
    /// </summary>
    private void CreaseFamilyLevel(float increaseAmount)
    {
        // The check happens before adding. The call that finds the counter at 1.0 or more spends
        // it and adds nothing, so a level-up always takes one call more than filling the counter.
        if (PlayerObjectManager.ins.familyCount >= 1.0f)
        {
            // Overflow is discarded rather than carried over. A counter at 1.2 goes back to 0, not
            // to 0.2.
            PlayerObjectManager.ins.familyCount = 0.0f;
            // The same level-up is recorded in two places: PlayerSkillManager's family skill level
            // and PlayerStateManager's familyCount. Both rise together only through this path.
            PlayerSkillManager.instance.familySkillLevel++;
            PlayerStateManager.Instance.familyCount++;
        }
        else
        {
            PlayerObjectManager.ins.familyCount += increaseAmount;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing P fires event 20010 every time it is pressed. That runs its full stat changes,
        // including money, hit points and the tobacco counter, not just the visuals.
        if (Input.GetKeyDown(KeyCode.P))
        {
            OccurEffect(20010);
        }
    }

    /// <summary>
    /// Raises happiness and keeps it at most 1.0. With happiness at 0.99 and volume 0.02, the sum
    /// is 1.01 and is clamped to 1.0.
    /// </summary>
    public void HappyIncreament(float volume)
    {
        // Happiness already at 1.0 or above is written back as exactly 1.0, so any value above the
        // cap set elsewhere is pulled down here.
        if (PlayerStateManager.Instance.playerHappy >= 1.0f)
        {
            PlayerStateManager.Instance.playerHappy = 1.0f;
        }
        else
        {
            PlayerStateManager.Instance.playerHappy += volume;
            // The clamp comes after the add, so a single large volume can never leave happiness
            // above 1.0.
            if (PlayerStateManager.Instance.playerHappy >= 1.0f)
            {
                PlayerStateManager.Instance.playerHappy = 1.0f;
            }
        }
    }

    /// <summary>
    /// Lowers happiness with a floor that depends on age state. Students stop at 0.08, everyone
    /// else at 0.0. A student can therefore never reach the zero-happiness death check through this
    /// method.
    /// </summary>
    public void HappyDecreatment(float volume)
    {
        // Compared as an exact string, so only the value "Student" gets the higher floor.
        if (PlayerStateManager.Instance.playerAgeState == "Student")
        {
            // A student already below 0.08 is left unchanged rather than raised to the floor.
            // Example: a student at 0.1 losing 0.025 drops to 0.075, which is clamped to 0.08. The
            // next call takes 0.08 to 0.055, which is clamped back to 0.08.
            if (PlayerStateManager.Instance.playerHappy >= 0.08f)
            {
                PlayerStateManager.Instance.playerHappy -= volume;
                if (PlayerStateManager.Instance.playerHappy <= 0.08f)
                {
                    PlayerStateManager.Instance.playerHappy = 0.08f;
                }
            }
        }
        else
        {
            // Non-students at exactly 0 still pass this check. The subtraction goes negative and
            // is clamped back to 0, which satisfies the death check at the end of OccurEffect.
            if (PlayerStateManager.Instance.playerHappy >= 0.0f)
            {
                PlayerStateManager.Instance.playerHappy -= volume;
                if (PlayerStateManager.Instance.playerHappy <= 0.0f)
                {
                    PlayerStateManager.Instance.playerHappy = 0.0f;
                }
            }
        }
    }

    /// <summary>
    /// Subtracts money with a floor of -200 and no upper limit. Example: 150 minus 400 gives -250,
    /// which is stored as -200.
    /// </summary>
    public void MoneyDecreatment(int volume)
    {
        PlayerStateManager.Instance.money -= volume;

        // Only the lower bound is enforced here. Earnings added elsewhere in this class go
        // straight onto money without any cap.
        if (PlayerStateManager.Instance.money <= -200)
        {
            PlayerStateManager.Instance.money = -200;
        }
    }

    // Index    60015 === Student Bully Saved Money
    // 0: 나,   1: 쪽지다리 ,     2:동전 더하기
    public void OccurEffect(int type)
    {
        // In debug mode the entire switch is skipped: no indicators, no stat changes and no
        // achievements. The death checks after this block still run.
        if (!PlayerStateManager.Instance.isDebugMode)
        {
            // Dispatches on the event code. Codes that match no case do nothing here, and only the
            // death checks follow.
            switch (type)
            {
                //===================
                // 분노상황들
                //===================
                case 60015:
                    // When isBullyWith is set, this event shows two indicators and grants 50
                    // money, counted in both the current money and ClearDieManager's running
                    // total. Otherwise it only shows one indicator and adds the same 0.04
                    // happiness.
                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                        HappyIncreament(0.04f);

                        PlayerStateManager.Instance.money += 50;
                        ClearDieManager.Instance.money_accumulate += 50;
                    }
                    else
                    {
                        // Only 60014 and 60015 have this fallback. Events 60010 to 60013 do
                        // nothing at all when isBullyWith is false.
                        CreateEffect(0, 0, 10011);
                        HappyIncreament(0.04f);
                    }
                    break;

                //===================
                // 분노상황들
                //===================
                case 60014:
                    // Same handling as 60015.
                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                        HappyIncreament(0.04f);

                        PlayerStateManager.Instance.money += 50;
                        ClearDieManager.Instance.money_accumulate += 50;
                    }
                    else
                    {
                        CreateEffect(0, 0, 10011);
                        HappyIncreament(0.04f);
                    }
                    break;
                //===================
                // 분노상황들
                //===================
                case 60010:
                    // Events 60010 to 60013 share the bully branch of 60014 and 60015 but have no
                    // else branch.
                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                        HappyIncreament(0.04f);

                        PlayerStateManager.Instance.money += 50;
                        ClearDieManager.Instance.money_accumulate += 50;
                    }
                    break;
                //===================
                // 분노상황들
                //===================
                case 60011:
                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                        HappyIncreament(0.04f);

                        PlayerStateManager.Instance.money += 50;
                        ClearDieManager.Instance.money_accumulate += 50;
                    }
                    break;

                //===================
                // 분노상황들
                //===================
                case 60012:
                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                        HappyIncreament(0.04f);

                        PlayerStateManager.Instance.money += 50;
                        ClearDieManager.Instance.money_accumulate += 50;
                    }
                    break;

                //===================
                // 분노상황들
                //===================
                case 60013:
                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                        HappyIncreament(0.04f);

                        PlayerStateManager.Instance.money += 50;
                        ClearDieManager.Instance.money_accumulate += 50;
                    }

                    break;

                case 60021:
                    // The outcome is read from PlayerStateManager. Results 1 and 2 show the same
                    // pair of indicators, 3 shows one indicator with direction id 1 (moving down),
                    // and any other value shows nothing.
                    int clerkResult = PlayerStateManager.Instance.isClerkBIgSuccess;
                    switch (clerkResult)
                    {
                        case 1:
                            CreateEffect(1, 0, 10011);
                            CreateEffect(2, 0, 10018);
                            break;
                        case 2:
                            CreateEffect(1, 0, 10011);
                            CreateEffect(2, 0, 10018);
                            break;
                        case 3:
                            CreateEffect(0, 1, 10012);
                            break;
                    }
                    break;
                //===================
                // 기쁜 상황들
                //===================
                case 60055:
                    // Events 60055 to 60058 only show indicators. The second one uses direction id
                    // 1, so it drifts down while the first drifts up.
                    CreateEffect(1, 0, 10011);
                    CreateEffect(2, 1, 10019);

                    break;

                case 60056:
                    CreateEffect(1, 0, 10011);
                    CreateEffect(2, 1, 10019);

                    break;

                case 60057:
                    CreateEffect(1, 0, 10011);
                    CreateEffect(2, 1, 10019);

                    break;

                case 60058:
                    CreateEffect(1, 0, 10011);
                    CreateEffect(2, 1, 10019);

                    break;
                //===================
                // 피해상황들
                //===================
                case 60064:
                    // Events 60064 and 60065 show a single downward indicator and change no stats.
                    CreateEffect(0, 1, 10012);

                    break;

                //===================
                // 피해상황들
                //===================
                case 60065:
                    CreateEffect(0, 1, 10012);

                    break;

                //===================================
                // A 화실 상황들
                //===================================
                case 20000:
                    // While GameStateManager reports a rewind, the happiness gain is skipped, but
                    // the indicator below is still shown.
                    if (GameStateManager.Instance.IsRewind)
                    {

                    }
                    else
                    {
                        HappyIncreament(0.016f);
                    }
                    CreateEffect(0, 0, 10011);

                    break;

                //===================================
                // B 피아노 상황들
                //===================================
                case 20001:
                    // Each visit adds happiness and one childTileCoin.
                    CreateEffect(0, 0, 10011);
                    HappyIncreament(0.02f);
                    PlayerStateManager.Instance.childTileCoin++;
                    // Exact equality, so the font effect fires only on the increment that reaches
                    // 9. Later visits that push the count past 9 do not repeat it.
                    if (PlayerStateManager.Instance.childTileCoin == 9)
                    {
                        // Shown at the TopPlayer's world position, offset by (-0.3, -0.8).
                        FontEffectManager.instance.OccerEffect(TopPlayer.instance.transform.position, 80003, new Vector2(-0.3f, -0.8f));
                    }

                    break;
                //==============================
                // 학생 상황들
                //==============================
                case 20005:
                    //취미미술
                    CreateEffect(1, 0, 10015);
                    // Hobby 1 turns this visit into a gain (upward indicator, +0.02 happiness).
                    // Any other hobby gives a downward indicator and a 0.025 happiness loss,
                    // floored by HappyDecreatment.
                    if (PlayerSkillManager.instance.playerHobby == 1)
                    {
                        CreateEffect(2, 0, 10011);
                        HappyIncreament(0.02f);
                    }
                    else
                    {
                        CreateEffect(2, 1, 10012);
                        HappyDecreatment(0.025f);
                    }


                    // Counted on every visit, whether or not the achievement has already been
                    // unlocked.
                    PlayerStateManager.Instance.studentTileDrawing++;
                    // Achievement slot 44 is shared by five separate student counters: drawing,
                    // book, soccer, doctor and music. Whichever counter reaches 15 first unlocks
                    // it, and the list_state flag stops the others from unlocking it again.
                    if (!MainMenuManager.Instance.list_state[44])
                    {
                        // Greater-or-equal, so a counter that was already past 15 still unlocks
                        // the achievement on its next increment if the flag is unset.
                        if (PlayerStateManager.Instance.studentTileDrawing >= 15)
                        {
                            // 업적
                            MainMenuManager.Instance.list_data[44] = MainMenuManager.Instance.list_data_end[44];
                            MainMenuManager.Instance.list_state[44] = true;
                            // The popup title is picked by language index 0 to 6. Any other index
                            // falls back to the same text as index 0.
                            string tempName = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    tempName = "한우물만 판다";
                                    break;
                                case 1:
                                    tempName = "Persistence is key";
                                    break;
                                case 2:
                                    tempName = "一つの井戸を掘りぬく";
                                    break;
                                case 3:
                                    tempName = "专注 获得一";
                                    break;
                                case 4:
                                    tempName = "專注 獲得一";
                                    break;
                                case 5:
                                    tempName = "Persistência é a chave";
                                    break;
                                case 6:
                                    tempName = "La clave es la persistencia";
                                    break;
                                default:
                                    tempName = "한우물만 판다";
                                    break;
                            }
                            // The popup shows the localized title, and the platform achievement is
                            // then reported at 100 percent, meaning complete. No completion
                            // callback is passed.
                            PopUpManager.Instance.PopUpCreate(tempName);
                            Social.ReportProgress("ACHIEVEMENT_ID_PERSISTENCE", 100.000000, null);
                        }
                    }
                    break;

                //==============================
                // 엘베 학생 상황들
                //==============================
                case 20003:
                    // Unlike the hobby-based visits, this one always costs happiness and always
                    // shows a downward second indicator.
                    CreateEffect(1, 0, 10013);
                    CreateEffect(2, 1, 10012);
                    HappyDecreatment(0.025f);
                    // Feeds the shared achievement 44 check with the same threshold of 15.
                    PlayerStateManager.Instance.studentTileBook++;
                    if (!MainMenuManager.Instance.list_state[44])
                    {
                        if (PlayerStateManager.Instance.studentTileBook >= 15)
                        {
                            // 업적
                            MainMenuManager.Instance.list_data[44] = MainMenuManager.Instance.list_data_end[44];
                            MainMenuManager.Instance.list_state[44] = true;
                            string tempName = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    tempName = "한우물만 판다";
                                    break;
                                case 1:
                                    tempName = "Persistence is key";
                                    break;
                                case 2:
                                    tempName = "一つの井戸を掘りぬく";
                                    break;
                                case 3:
                                    tempName = "专注 获得一";
                                    break;
                                case 4:
                                    tempName = "專注 獲得一";
                                    break;
                                case 5:
                                    tempName = "Persistência é a chave";
                                    break;
                                case 6:
                                    tempName = "La clave es la persistencia";
                                    break;
                                default:
                                    tempName = "한우물만 판다";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(tempName);
                            Social.ReportProgress("ACHIEVEMENT_ID_PERSISTENCE", 100.000000, null);
                        }
                    }
                    break;

                //==============================
                // 엘베 축구 상황들
                //==============================
                case 20004:
                    CreateEffect(1, 0, 10016);
                    // Hobby 2 is the matching hobby for this visit. The gain/loss split is the
                    // same as for the drawing visit.
                    if (PlayerSkillManager.instance.playerHobby == 2)
                    {
                        CreateEffect(2, 0, 10011);
                        HappyIncreament(0.02f);
                    }
                    else
                    {
                        CreateEffect(2, 1, 10012);
                        HappyDecreatment(0.025f);
                    }


                    // Counter for the shared achievement 44.
                    PlayerStateManager.Instance.studentTileSoccer++;
                    if (!MainMenuManager.Instance.list_state[44])
                    {
                        if (PlayerStateManager.Instance.studentTileSoccer >= 15)
                        {
                            // 업적
                            MainMenuManager.Instance.list_data[44] = MainMenuManager.Instance.list_data_end[44];
                            MainMenuManager.Instance.list_state[44] = true;
                            string tempName = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    tempName = "한우물만 판다";
                                    break;
                                case 1:
                                    tempName = "Persistence is key";
                                    break;
                                case 2:
                                    tempName = "一つの井戸を掘りぬく";
                                    break;
                                case 3:
                                    tempName = "专注 获得一";
                                    break;
                                case 4:
                                    tempName = "專注 獲得一";
                                    break;
                                case 5:
                                    tempName = "Persistência é a chave";
                                    break;
                                case 6:
                                    tempName = "La clave es la persistencia";
                                    break;
                                default:
                                    tempName = "한우물만 판다";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(tempName);
                            Social.ReportProgress("ACHIEVEMENT_ID_PERSISTENCE", 100.000000, null);
                        }
                    }
                    break;

                //==============================
                // 엘베 병원 상황들
                //==============================
                case 20002:
                    // Always costs happiness, like the book visit.
                    CreateEffect(1, 0, 10014);
                    CreateEffect(2, 1, 10012);
                    HappyDecreatment(0.025f);
                    // Counter for the shared achievement 44.
                    PlayerStateManager.Instance.studentTileDoctor++;
                    if (!MainMenuManager.Instance.list_state[44])
                    {
                        if (PlayerStateManager.Instance.studentTileDoctor >= 15)
                        {
                            // 업적
                            MainMenuManager.Instance.list_data[44] = MainMenuManager.Instance.list_data_end[44];
                            MainMenuManager.Instance.list_state[44] = true;
                            string tempName = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    tempName = "한우물만 판다";
                                    break;
                                case 1:
                                    tempName = "Persistence is key";
                                    break;
                                case 2:
                                    tempName = "一つの井戸を掘りぬく";
                                    break;
                                case 3:
                                    tempName = "专注 获得一";
                                    break;
                                case 4:
                                    tempName = "專注 獲得一";
                                    break;
                                case 5:
                                    tempName = "Persistência é a chave";
                                    break;
                                case 6:
                                    tempName = "La clave es la persistencia";
                                    break;
                                default:
                                    tempName = "한우물만 판다";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(tempName);
                            Social.ReportProgress("ACHIEVEMENT_ID_PERSISTENCE", 100.000000, null);
                        }
                    }
                    break;

                //==============================
                // 뮤직룸 상황들
                //==============================
                case 20006:
                    CreateEffect(1, 0, 10017);

                    // Two hobby values, 3 and 4, both count as a match here.
                    if (PlayerSkillManager.instance.playerHobby == 3 || PlayerSkillManager.instance.playerHobby == 4)
                    {
                        CreateEffect(2, 0, 10011);
                        HappyIncreament(0.02f);
                    }
                    else
                    {
                        CreateEffect(2, 1, 10012);
                        HappyDecreatment(0.025f);
                    }


                    // Last of the five counters feeding achievement 44.
                    PlayerStateManager.Instance.studentTileMusic++;
                    if (!MainMenuManager.Instance.list_state[44])
                    {
                        if (PlayerStateManager.Instance.studentTileMusic >= 15)
                        {
                            // 업적
                            MainMenuManager.Instance.list_data[44] = MainMenuManager.Instance.list_data_end[44];
                            MainMenuManager.Instance.list_state[44] = true;
                            string tempName = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    tempName = "한우물만 판다";
                                    break;
                                case 1:
                                    tempName = "Persistence is key";
                                    break;
                                case 2:
                                    tempName = "一つの井戸を掘りぬく";
                                    break;
                                case 3:
                                    tempName = "专注 获得一";
                                    break;
                                case 4:
                                    tempName = "專注 獲得一";
                                    break;
                                case 5:
                                    tempName = "Persistência é a chave";
                                    break;
                                case 6:
                                    tempName = "La clave es la persistencia";
                                    break;
                                default:
                                    tempName = "한우물만 판다";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(tempName);
                            Social.ReportProgress("ACHIEVEMENT_ID_PERSISTENCE", 100.000000, null);
                        }
                    }
                    break;

                //==============================
                // 알바 상황들 
                //==============================
                case 20007:
                    // Earnings come from moneyIncreasement in PlayerStateManager and are added
                    // without a cap, to both current money and ClearDieManager's running total.
                    CreateEffect(1, 0, 10018);
                    CreateEffect(2, 1, 10012);
                    PlayerStateManager.Instance.money += PlayerStateManager.Instance.moneyIncreasement;
                    ClearDieManager.Instance.money_accumulate += PlayerStateManager.Instance.moneyIncreasement;
                    // The hobby here is read from PlayerStateManager, while the student cases read
                    // PlayerSkillManager. A hobby that matches the job named as an exact string
                    // lowers the loss from 0.028 to 0.02.
                    if ((PlayerStateManager.Instance.playerHobby == 1) && (PlayerStateManager.Instance.playerJobName == "Artist"))
                    {
                        HappyDecreatment(0.02f);
                    }
                    else if ((PlayerStateManager.Instance.playerHobby == 2) && (PlayerStateManager.Instance.playerJobName == "SoccerPlayer"))
                    {
                        HappyDecreatment(0.02f);
                    }
                    else if (((PlayerStateManager.Instance.playerHobby == 3) || (PlayerStateManager.Instance.playerHobby == 4)) && (PlayerStateManager.Instance.playerJobName == "Singer"))
                    {
                        HappyDecreatment(0.02f);
                    }
                    else
                    {
                        HappyDecreatment(0.028f);
                    }
                    // Set on every work event and never cleared in this class.
                    GameStateManager.Instance.noCoin_Ac41 = true;
                    break;

                //==============================
                // 보약 상황들 
                //==============================
                case 20008:
                    // Restores 0.02 hit points with no upper clamp, and lowers FatItemCheck, which
                    // the eating events raise.
                    CreateEffect(0, 0, 10009);
                    PlayerStateManager.Instance.playerHp += 0.02f;
                    PlayerStateManager.Instance.FatItemCheck--;
                    break;

                //==============================
                // 담배 상황들
                //==============================
                case 20010:
                    // Shows three indicators, one per prefab slot. Slots 1 and 2 use direction id
                    // 1, so they drift down.
                    CreateEffect(0, 0, 10011);
                    CreateEffect(1, 1, 10019);
                    CreateEffect(2, 1, 10010);
                    // Hit points drop by 0.04 with no lower clamp here.
                    PlayerStateManager.Instance.playerHp -= 0.04f;
                    // Goes through the static instance, which is this same object once Awake has
                    // kept it. The -200 money floor applies.
                    ins.MoneyDecreatment(10);
                    HappyIncreament(0.028f);
                    // Each event adds one. Seven or more triggers the tobacco death check below
                    // for Adult and Middle age states.
                    PlayerStateManager.Instance.aduleTabaco++;

                    break;

                //==============================
                // 술먹기 상황들
                //==============================
                case 20009:
                    // Events 20009, 20011, 20012 and 20013 are identical. Each one raises
                    // FatItemCheck and happiness and shares one counter toward achievement 34.
                    PlayerStateManager.Instance.FatItemCheck++;
                    CreateEffect(0, 0, 10011);
                    HappyIncreament(0.02f);
                    GameStateManager.Instance.eat_Ac34++;
                    // Unlocks at 9 shared events. Further events keep incrementing eat_Ac34, but
                    // the flag stops the popup and report from repeating.
                    if (!MainMenuManager.Instance.list_state[34])
                    {
                        if (GameStateManager.Instance.eat_Ac34 >= 9)
                        {
                            MainMenuManager.Instance.list_data[34] = MainMenuManager.Instance.list_data_end[34];
                            MainMenuManager.Instance.list_state[34] = true;
                            string chooseName;
                            // Same language fallback rule as achievement 44: indexes outside 0 to
                            // 6 get the index-0 text.
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    chooseName = "고독한 미식가";
                                    break;
                                case 1:
                                    chooseName = "Lonely gourmet";
                                    break;
                                case 2:
                                    chooseName = "孤独のグルメ";
                                    break;
                                case 3:
                                    chooseName = "孤独的美食家";
                                    break;
                                case 4:
                                    chooseName = "孤獨的美食家";
                                    break;
                                case 5:
                                    chooseName = "Gourmet solitário";
                                    break;
                                case 6:
                                    chooseName = "Gourmet solitario";
                                    break;
                                default:
                                    chooseName = "고독한 미식가";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(chooseName);
                            // Reported as fully complete, with no completion callback.
                            Social.ReportProgress("ACHIEVEMENT_ID_GOURMET", 100.000000, null);
                        }
                    }
                    break;


                //==============================
                // 술먹기 상황들
                //==============================
                case 20011:
                    // Same as 20009. This counts toward the same achievement 34 total.
                    PlayerStateManager.Instance.FatItemCheck++;
                    CreateEffect(0, 0, 10011);
                    HappyIncreament(0.02f);
                    GameStateManager.Instance.eat_Ac34++;
                    if (!MainMenuManager.Instance.list_state[34])
                    {
                        if (GameStateManager.Instance.eat_Ac34 >= 9)
                        {
                            MainMenuManager.Instance.list_data[34] = MainMenuManager.Instance.list_data_end[34];
                            MainMenuManager.Instance.list_state[34] = true;
                            string chooseName;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    chooseName = "고독한 미식가";
                                    break;
                                case 1:
                                    chooseName = "Lonely gourmet";
                                    break;
                                case 2:
                                    chooseName = "孤独のグルメ";
                                    break;
                                case 3:
                                    chooseName = "孤独的美食家";
                                    break;
                                case 4:
                                    chooseName = "孤獨的美食家";
                                    break;
                                case 5:
                                    chooseName = "Gourmet solitário";
                                    break;
                                case 6:
                                    chooseName = "Gourmet solitario";
                                    break;
                                default:
                                    chooseName = "고독한 미식가";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(chooseName);
                            Social.ReportProgress("ACHIEVEMENT_ID_GOURMET", 100.000000, null);
                        }
                    }
                    break;


                //==============================
                // 술먹기 상황들
                //==============================
                case 20012:
                    // Same as 20009.
                    PlayerStateManager.Instance.FatItemCheck++;
                    CreateEffect(0, 0, 10011);
                    HappyIncreament(0.02f);
                    GameStateManager.Instance.eat_Ac34++;
                    if (!MainMenuManager.Instance.list_state[34])
                    {
                        if (GameStateManager.Instance.eat_Ac34 >= 9)
                        {
                            MainMenuManager.Instance.list_data[34] = MainMenuManager.Instance.list_data_end[34];
                            MainMenuManager.Instance.list_state[34] = true;
                            string chooseName;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    chooseName = "고독한 미식가";
                                    break;
                                case 1:
                                    chooseName = "Lonely gourmet";
                                    break;
                                case 2:
                                    chooseName = "孤独のグルメ";
                                    break;
                                case 3:
                                    chooseName = "孤独的美食家";
                                    break;
                                case 4:
                                    chooseName = "孤獨的美食家";
                                    break;
                                case 5:
                                    chooseName = "Gourmet solitário";
                                    break;
                                case 6:
                                    chooseName = "Gourmet solitario";
                                    break;
                                default:
                                    chooseName = "고독한 미식가";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(chooseName);
                            Social.ReportProgress("ACHIEVEMENT_ID_GOURMET", 100.000000, null);
                        }
                    }
                    break;


                //==============================
                // 술먹기 상황들
                //==============================
                case 20013:
                    // Same as 20009.
                    PlayerStateManager.Instance.FatItemCheck++;
                    CreateEffect(0, 0, 10011);
                    HappyIncreament(0.02f);
                    GameStateManager.Instance.eat_Ac34++;
                    if (!MainMenuManager.Instance.list_state[34])
                    {
                        if (GameStateManager.Instance.eat_Ac34 >= 9)
                        {
                            MainMenuManager.Instance.list_data[34] = MainMenuManager.Instance.list_data_end[34];
                            MainMenuManager.Instance.list_state[34] = true;
                            string chooseName;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    chooseName = "고독한 미식가";
                                    break;
                                case 1:
                                    chooseName = "Lonely gourmet";
                                    break;
                                case 2:
                                    chooseName = "孤独のグルメ";
                                    break;
                                case 3:
                                    chooseName = "孤独的美食家";
                                    break;
                                case 4:
                                    chooseName = "孤獨的美食家";
                                    break;
                                case 5:
                                    chooseName = "Gourmet solitário";
                                    break;
                                case 6:
                                    chooseName = "Gourmet solitario";
                                    break;
                                default:
                                    chooseName = "고독한 미식가";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(chooseName);
                            Social.ReportProgress("ACHIEVEMENT_ID_GOURMET", 100.000000, null);
                        }
                    }
                    break;

                //==============================
                // 운동 상황들
                //==============================
                case 20020:
                    // Gives the smallest happiness gain of any case, with a single upward
                    // indicator.
                    CreateEffect(1, 0, 10011);
                    HappyIncreament(0.014f);
                    break;

                //==============================
                // 뚱 상황들
                //==============================
                case 20021:
                    // Costs both happiness and 0.08 hit points. Neither indicator moves up.
                    CreateEffect(0, 1, 10010);
                    CreateEffect(2, 1, 10012);
                    HappyDecreatment(0.02f);
                    PlayerStateManager.Instance.playerHp -= 0.08f;
                    break;

                //==============================
                // 도박-승리 시 돈 빼앗기기
                //==============================
                case 20014:
                    // Events 20014 through 20019 all share this handling: a downward indicator, a
                    // 0.028 happiness loss, and a quarter step on the family counter. Four such
                    // events fill it, and the fifth levels up.
                    CreateEffect(1, 1, 10012);
                    HappyDecreatment(0.028f);
                    CreaseFamilyLevel(0.25f);
                    break;

                //==============================
                // 도스-승리 시 돈 빼앗기기
                //==============================
                case 20016:
                    // Same as 20014.
                    CreateEffect(1, 1, 10012);
                    HappyDecreatment(0.028f);
                    CreaseFamilyLevel(0.25f);
                    break;

                //==============================
                // 삥땅-승리 시 돈 빼앗기기
                //==============================
                case 20015:
                    // Same as 20014.
                    CreateEffect(1, 1, 10012);
                    HappyDecreatment(0.028f);
                    CreaseFamilyLevel(0.25f);
                    break;

                //==============================
                // 복권-승리 시 돈 빼앗기기
                //==============================
                case 20018:
                    // Same as 20014.
                    CreateEffect(1, 1, 10012);
                    HappyDecreatment(0.028f);
                    CreaseFamilyLevel(0.25f);
                    break;

                //==============================
                // 주식-경제 시 돈 빼앗기기
                //==============================
                case 20019:
                    // Same as 20014.
                    CreateEffect(1, 1, 10012);
                    HappyDecreatment(0.028f);
                    CreaseFamilyLevel(0.25f);
                    break;

                //==============================
                // 친구돈-승리 시 돈 빼앗기기
                //==============================
                case 20017:
                    // Same as 20014.
                    CreateEffect(1, 1, 10012);
                    HappyDecreatment(0.028f);
                    CreaseFamilyLevel(0.25f);
                    break;

                //==============================
                // 요리사 상황들
                //==============================
                case 20022:
                    // Direction id 2 is not 0, so UpdownEffectDestroyer moves this indicator down,
                    // like id 1.
                    CreateEffect(1, 0, 10011);
                    CreateEffect(2, 2, 10019);
                    break;

                // Same as 20022.
                case 20023:
                    CreateEffect(1, 0, 10011);
                    CreateEffect(2, 2, 10019);
                    break;
                //===================
                // 취미상황
                //===================
                case 60000:
                    // Events 60000, 60003 and 60004 only show one upward indicator.
                    CreateEffect(0, 0, 10011);
                    break;

                //===================
                // 피아노 기쁜상황
                //===================
                case 60003:
                    CreateEffect(0, 0, 10011);
                    break;

                //===================
                // 피아노 기쁜상황
                //===================
                case 60004:
                    CreateEffect(0, 0, 10011);
                    break;

                //===================
                // 직업(의사록)
                //===================
                case 60026:
                    // The job outcome cases share one pattern: result 1 shows an upward pair,
                    // result 2 a downward pair, and any other value shows nothing. No stats change
                    // in any of them.
                    int docResult = PlayerStateManager.Instance.isDoctorSuccess;
                    if (docResult == 1)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                    }
                    else if (docResult == 2)
                    {
                        CreateEffect(1, 1, 10012);
                        CreateEffect(2, 1, 10019);
                    }
                    break;

                //===================
                // 직업(쓰레기수거)
                //===================
                case 60028:
                    // Same outcome pattern as 60026, reading isProfessorSuccess.
                    int profRecoverResult = PlayerStateManager.Instance.isProfessorSuccess;
                    if (profRecoverResult == 1)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                    }
                    else if (profRecoverResult == 2)
                    {
                        CreateEffect(1, 1, 10012);
                        CreateEffect(2, 1, 10019);
                    }
                    break;

                //===================
                // 직업(노동자)
                //===================
                case 60048:
                    // Same outcome pattern, reading isWorkerSuccess.
                    int socResult = PlayerStateManager.Instance.isWorkerSuccess;
                    if (socResult == 1)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                    }
                    else if (socResult == 2)
                    {
                        CreateEffect(1, 1, 10012);
                        CreateEffect(2, 1, 10019);
                    }
                    break;

                //===================
                // 직업(음악)
                //===================
                case 60051:
                    // Same outcome pattern, reading isMusicanSuccess.
                    int musicResult = PlayerStateManager.Instance.isMusicanSuccess;
                    if (musicResult == 1)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                    }
                    else if (musicResult == 2)
                    {
                        CreateEffect(1, 1, 10012);
                        CreateEffect(2, 1, 10019);
                    }
                    break;


                //===================
                // 직업(수출입상회원)
                //===================
                case 60153:
                    // Identical to case 60021. Results 1 and 2 are treated alike, and 3 gives the
                    // single downward indicator.
                    int clerkSaleResult = PlayerStateManager.Instance.isClerkBIgSuccess;
                    switch (clerkSaleResult)
                    {
                        case 1:
                            CreateEffect(1, 0, 10011);
                            CreateEffect(2, 0, 10018);
                            break;
                        case 2:
                            CreateEffect(1, 0, 10011);
                            CreateEffect(2, 0, 10018);
                            break;
                        case 3:
                            CreateEffect(0, 1, 10012);
                            break;
                    }
                    break;

                //===================
                // 직업(아티스트)
                //===================
                case 60033:
                    // Same outcome pattern, reading isArtistSuccess.
                    int artistResult = PlayerStateManager.Instance.isArtistSuccess;
                    if (artistResult == 1)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                    }
                    else if (artistResult == 2)
                    {
                        CreateEffect(1, 1, 10012);
                        CreateEffect(2, 1, 10019);
                    }
                    break;

                //===================
                // 직업(축구)
                //===================
                case 60037:
                    // Same outcome pattern, reading isSoccerSuccess.
                    int soccerResult = PlayerStateManager.Instance.isSoccerSuccess;
                    if (soccerResult == 1)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                    }
                    else if (soccerResult == 2)
                    {
                        CreateEffect(1, 1, 10012);
                        CreateEffect(2, 1, 10019);
                    }
                    break;

                //===================
                // 직업(경찰)
                //===================
                case 60041:
                    // Same outcome pattern, reading isPoliceSuccess.
                    int polieceResult = PlayerStateManager.Instance.isPoliceSuccess;
                    if (polieceResult == 1)
                    {
                        CreateEffect(1, 0, 10011);
                        CreateEffect(2, 0, 10018);
                    }
                    else if (polieceResult == 2)
                    {
                        CreateEffect(1, 1, 10012);
                        CreateEffect(2, 1, 10019);
                    }
                    break;
            }
        }
        // 죽는 조건 체크 
        if ((!Die_Manager.Instance.die) && (PlayerStateManager.Instance.playerHappy <= 0.0f))
        {
            // Reached when happiness is 0 or below and the player is not already dying.
            // Non-students get here through HappyDecreatment's 0 floor.
            Die_Manager.Instance.Dying("자살");
        }
        // Undoes a pending death once happiness is positive again. Within a single call this
        // cannot undo the death just started above, because that branch needs happiness at or
        // below 0.
        if ((Die_Manager.Instance.die) && (PlayerStateManager.Instance.playerHappy > 0.0f))
        {
            Die_Manager.Instance.NoDie();
        }
        // Re-reads the die flag after the checks above. Only Adult and Middle age states have a
        // tobacco death, and any other age state passes through unchanged.
        if ((!Die_Manager.Instance.die) && (PlayerStateManager.Instance.aduleTabaco >= 7))
        {
            if (PlayerStateManager.Instance.playerAgeState == "Adult")
            {
                Die_Manager.Instance.Dying("담배청년");
            }
            else if (PlayerStateManager.Instance.playerAgeState == "Middle")
            {
                // Middle-aged players whose active state is 5 or 6 get a different death cause
                // from all other active states.
                if ((PlayerObjectManager.ins.playerActiveState == 5) || (PlayerObjectManager.ins.playerActiveState == 6))
                {
                    Die_Manager.Instance.Dying("담배중년뚱뚱");
                }
                else
                    Die_Manager.Instance.Dying("담배중년마름");
            }
        }


    }

    /// <summary>
    /// Spawns one indicator. index picks the prefab and its x offset, idType sets the drift
    /// direction, and resourceType is a code that is turned into a sprite index. An index outside
    /// updownPrefabs throws.
    /// </summary>
    public void CreateEffect(int index, int idType, int resourceType)
    {
        // Only x and y are set. A Vector2 assigned to localPosition leaves z at 0.
        Vector2 pos = Vector2.zero;

        // Each prefab slot has a fixed leftward shift from its own local x. Slots 0 to 4 have
        // their own values, and every other index uses 44.
        if (index == 0)
        {
            pos.x = updownPrefabs[index].transform.localPosition.x - 110;

        }
        else if (index == 1)
        {
            pos.x = updownPrefabs[index].transform.localPosition.x - 146;

        }
        else if (index == 2)
        {
            pos.x = updownPrefabs[index].transform.localPosition.x - 67;
        }
        else if (index == 3)
        {
            pos.x = updownPrefabs[index].transform.localPosition.x - 175;
        }
        else if (index == 4)
        {
            pos.x = updownPrefabs[index].transform.localPosition.x - 110;
        }
        else
        {
            pos.x = updownPrefabs[index].transform.localPosition.x - 44;
        }

        // Every indicator starts 30 units above its prefab's local y. UpdownEffectDestroyer later
        // measures its 70 and -10 limits against this starting height.
        pos.y = updownPrefabs[index].transform.localPosition.y + 30;
        // Turns the event's resource code into a ResourceManager sprite index. For example, 10011
        // becomes 2 and 10019 becomes 10.
        resourceType -= 10009;
        // Parented under TopUIRoot rather than this object, so the clone's local position is in
        // TopUIRoot's space.
        GameObject effect = Instantiate(updownPrefabs[index], TopUIRoot.instance.transform);
        effect.transform.localPosition = pos;
        // The sprite is assigned before the size fix on the next line, which sizes the widget to
        // the sprite's own pixel dimensions.
        effect.GetComponent<UI2DSprite>().sprite2D = resourceManager.GetSprite(resourceType);
        effect.GetComponent<UI2DSprite>().MakePixelPerfect();
        // Set before activation, so the destroyer's first Update already sees the right direction:
        // 0 moves up, and any other value moves down.
        effect.GetComponent<UpdownEffectDestroyer>().id = idType;
        // Activated last, after position, sprite and id are set, so the clone is never shown half
        // configured.
        effect.gameObject.SetActive(true);
    }
}
