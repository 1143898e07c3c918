/*
 * Runs an end-of-life recap built from NGUI panels under ga_Obj. Setting tt starts it on the next
 * frame, and EndingCommon then shows a job panel chosen by job and house type. Each click on a
 * panel fades it out. The fade's finish callback Dell hides the faded object, advances count_num
 * and calls NextEndingMovie. Steps 1 to 5 choose a panel from player_Hobby with activeCount,
 * friendCount, the family fields, fame and playerHappy, and label it from per-language string
 * arrays picked by MainButtonManager's language and character settings. After step 5, ga_Obj
 * itself fades out, count_num returns to 0, MainMenuManager.Jewelry is raised and RewindManager
 * rewinds.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Scene singleton that holds every ending text in Inspector-filled arrays. The common set has 30
/// slots, used by the job and fire panels. Each personality set has 23 slots, used by steps 1 to 5.
/// Within a set, one text index addresses the same slot in every language array.
/// </summary>
public class ClearDieManager : MonoBehaviour
{
    /// <summary>
    /// Filled lazily by Instance. Unity's overloaded == treats a destroyed object as null, so a
    /// destroyed instance is looked up again on the next access.
    /// </summary>
    private static ClearDieManager s_instance;
    /// <summary>
    /// Read only by EndingCommon. It must equal one of the nine case strings there; any other value
    /// activates ga_Obj but shows no panel.
    /// </summary>
    public string job;
    public int money_accumulate;
    /// <summary>
    /// Root whose children are the ending panels, addressed by index: 0 to 25 for steps 1 to 5, 26
    /// to 49 for job panels (job index plus 0, 8 or 16 by house type), and 50 to 52 for job 34's
    /// shared panel. Each used child needs a UIButton and a TweenAlpha, plus a UILabel on its first
    /// child. ga_Obj itself needs a TweenAlpha for the final fade.
    /// </summary>
    public GameObject ga_Obj;
    /// <summary>
    /// The object whose fade is running. Dell hides it when the fade ends. The final step points it
    /// at ga_Obj, which tells Dell to stop advancing.
    /// </summary>
    public GameObject off_Obj;
    /// <summary>
    /// Chooses the step-1 panel family in NextEndingMovie. Only the values 0 to 4 have branches
    /// there.
    /// </summary>
    public int player_Hobby;
    /// <summary>
    /// Step counter, starting at 0 and raised by Dell before each NextEndingMovie call. 1 to 5 show
    /// the step panels; any other value ends the sequence and resets it to 0.
    /// </summary>
    private int count_num;
    /// <summary>
    /// Start flag polled by Update. Setting it to true runs EndingCommon once on the next frame.
    /// </summary>
    public bool tt;
    /// <summary>
    /// Panels for job 34 when the job name is not Jooboo, indexed 0, 1 and 2 by house type. Each
    /// needs a UIButton, a TweenAlpha and a UILabel somewhere in its hierarchy.
    /// </summary>
    public GameObject[] fireEndingObj;

    public static ClearDieManager Instance
    {
        // Uses the cached instance when present. Otherwise it searches the scene, which returns
        // null when no active ClearDieManager exists, so callers get null in that case.
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(ClearDieManager)) as ClearDieManager;
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Common texts. Slots 0 to 23 hold the job texts at base 0, 3, 6, …, 21 plus a house offset of
    /// 0 to 2. Slots 24 to 26 hold the Jooboo texts, and slots 27 to 29 hold the job-34 fire texts.
    /// The six arrays that follow use the same layout for veldeza_language 1 to 6.
    /// </summary>
    [Header("공통")]
    public string[] common = new string[30];

    [Header("공통_영어")]
    public string[] common_eng = new string[30];

    [Header("공통_일어")]
    public string[] common_jpn = new string[30];

    [Header("공통_중국어간체")]
    public string[] common_chn_simple = new string[30];

    [Header("공통_중국어번체")]
    public string[] common_chn_detail = new string[30];

    [Header("공통_포르투칼어")]
    public string[] common_por = new string[30];

    [Header("공통_스페인어")]
    public string[] common_spn = new string[30];

    /// <summary>
    /// Texts for char_num 4, indexed by ObjSetActive's strnum (0 to 22). The language arrays below
    /// share this layout.
    /// </summary>
    [Header("평범한")]
    // "평범한"
    public string[] normal_cha = new string[23];

    [Header("평범한_영어")]
    public string[] normal_cha_eng = new string[23];

    [Header("평범한_일본어")]
    public string[] normal_cha_jpn = new string[23];

    [Header("평범한_중국어간체")]
    public string[] normal_cha_chn_simple = new string[23];

    [Header("평범한_중국어번체")]
    public string[] normal_cha_chn_detail = new string[23];

    [Header("평범한_포르투칼")]
    public string[] normal_cha_por = new string[23];

    [Header("평범한_스페인어")]
    public string[] normal_cha_spn = new string[23];

    /// <summary>
    /// Texts for char_num 0, indexed by strnum 0 to 22. The same layout applies to the language
    /// arrays that follow.
    /// </summary>
    [Header("사고적")]
    // "사고적"
    public string[] accidental_cha = new string[23];

    [Header("사고적_영어")]
    public string[] accidental_cha_eng = new string[23];

    [Header("사고적_일본어")]
    public string[] accidental_cha_jpn = new string[23];

    [Header("사고적_중국어간체")]
    public string[] accidental_cha_simple = new string[23];

    [Header("사고적_중국어번체")]
    public string[] accidental_cha_detail = new string[23];

    [Header("사고적_포르투칼")]
    public string[] accidental_por = new string[23];

    [Header("사고적_스페인어")]
    public string[] accidental_spn = new string[23];

    /// <summary>
    /// Texts for char_num 1, indexed by strnum 0 to 22, with the same layout in each language array
    /// below.
    /// </summary>
    [Header("감성적")]
    // "감성적"
    public string[] emotional_cha = new string[23];

    [Header("감성적_영어")]
    public string[] emotional_cha_eng = new string[23];

    [Header("감성적_일본어")]
    public string[] emotional_cha_jpn = new string[23];

    [Header("감성적_중국어간체")]
    public string[] emotional_cha_simple = new string[23];

    [Header("감성적_중국어번체")]
    public string[] emotional_cha_detail = new string[23];

    [Header("감성적_포르투칼")]
    public string[] emotional_por = new string[23];

    [Header("감성적_스페인어")]
    public string[] emotional_spn = new string[23];

    /// <summary>
    /// Texts for char_num 3, indexed by strnum 0 to 22, with the same layout in each language array
    /// below.
    /// </summary>
    [Header("외향적")]
    // "외향적"
    public string[] extrovert_cha = new string[23];

    [Header("외향적_영어")]
    public string[] extrovert_cha_eng = new string[23];

    [Header("외향적_일본어")]
    public string[] extrovert_cha_jpn = new string[23];

    [Header("외향적_중국어간체")]
    public string[] extrovert_cha_chn_simple = new string[23];

    [Header("외향적_중국어번체")]
    public string[] extrovert_cha_detail = new string[23];

    [Header("외향적_포르투칼")]
    public string[] extrovert_por = new string[23];

    [Header("외향적_스페인어")]
    public string[] extrovert_spn = new string[23];

    /// <summary>
    /// Texts for char_num 2, indexed by strnum 0 to 22, with the same layout in each language array
    /// below.
    /// </summary>
    [Header("내향적")]
    // "내향적"
    public string[] introverted_cha = new string[23];

    [Header("내향적_영어")]
    public string[] introverted_cha_eng = new string[23];

    [Header("내향적_일본어")]
    public string[] introverted_cha_jpn = new string[23];

    [Header("내향적_중국어간체")]
    public string[] introverted_cha_chn_simple = new string[23];

    [Header("내향적_중국어번체")]
    public string[] introverted_cha_detail = new string[23];

    [Header("내향적_포르투칼")]
    public string[] introverted_por = new string[23];

    [Header("내향적_스페인어")]
    public string[] introverted_spn = new string[23];

    /// <summary>
    /// Appends an NGUI EventDelegate to btn.onClick that calls the named method on target, with
    /// value as its argument. Writing parameters[0] requires the named method to take exactly one
    /// parameter, as NextButtonOn(GameObject) does.
    /// </summary>
    public void AddOnClickEvent(MonoBehaviour target, UIButton btn, string method, GameObject value)
    {
        // The method is resolved by its name string at runtime. Renaming NextButtonOn therefore
        // breaks every click binding here without any compile error.
        EventDelegate eventDelegate = new EventDelegate(target, method);
        EventDelegate.Parameter parameter = new EventDelegate.Parameter();
        parameter.value = value;
        eventDelegate.parameters[0] = parameter;
        EventDelegate.Add(btn.onClick, eventDelegate);
    }

    /// <summary>
    /// Lets other code start the ending just by setting a flag, so EndingCommon runs inside this
    /// component's own frame update.
    /// </summary>
    void Update()
    {
        if (tt)
        {
            EndingCommon();
            // Cleared only after EndingCommon returns. If that call throws, tt stays set and the
            // next frame tries again.
            tt = false;
        }
    }

    /// <summary>
    /// Makes the ending root visible and turns job into a child index from 26 to 34, which JobMoney
    /// receives. An unmatched job leaves ga_Obj active with no panel to click, so the step chain
    /// never starts.
    /// </summary>
    public void EndingCommon()
    {
        // Must run before any child is shown, because a child under an inactive parent stays
        // invisible.
        ga_Obj.SetActive(true);
        switch (job)
        {
            // The case numbers double as child indices in Ending_Job. For example, Doctor (31)
            // becomes child 31, 39 or 47 for house type 0, 1 or other.
            case "Clerk":
                JobMoney(27);
                break;

            case "Doctor":
                JobMoney(31);
                break;

            case "Universe":
                JobMoney(28);
                break;

            case "Artist":
                JobMoney(29);
                break;

            case "SoccerPlayer":
                JobMoney(32);
                break;

            case "Singer":
                JobMoney(30);
                break;

            case "Worker":
                JobMoney(26);
                break;

            case "Police":
                JobMoney(33);
                break;

            case "FireWorker":
                JobMoney(34);
                break;

        }
    }

    /// <summary>
    /// Picks the common-text base for each job index. The bases 0, 3, 6, …, 21 step by three,
    /// leaving room for Ending_Job's house offset of 0 to 2. When playerJobName is Jooboo, every
    /// job uses base 24 instead, while still showing on the job's own child.
    /// </summary>
    void JobMoney(int jobnum)
    {
        switch (jobnum)
        {
            case 27:
                // Example: Clerk (27) with a non-Jooboo job name and house type 2 shows child 43
                // (27 + 16) with common[2] (0 + 2).
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 0);
                }
                else
                {
                    // All jobs share the Jooboo texts at common[24] to [26], so only the panel
                    // position differs between jobs in this case.
                    Ending_Job(jobnum, 24);
                }
                break;
            case 31:
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 3);
                }
                else
                {
                    Ending_Job(jobnum, 24);
                }
                break;
            case 28:
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 6);
                }
                else
                {
                    Ending_Job(jobnum, 24);
                }
                break;
            case 29:
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 9);
                }
                else
                {
                    Ending_Job(jobnum, 24);
                }
                break;
            case 32:
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 12);
                }
                else
                {
                    Ending_Job(jobnum, 24);
                }
                break;
            case 30:
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 15);
                }
                else
                {
                    Ending_Job(jobnum, 24);
                }
                break;
            case 26:
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 18);

                }
                else
                {
                    Ending_Job(jobnum, 24);
                }
                break;
            case 33:
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    Ending_Job(jobnum, 21);
                }
                else
                {
                    Ending_Job(jobnum, 24);
                }
                break;
            // The fire job does not route through Ending_Job on this path. It counts the ending
            // per house type and shows a fireEndingObj panel instead of a ga_Obj child.
            case 34: // 소방관 전용
                if (PlayerStateManager.Instance.playerJobName != "Jooboo")
                {
                    // Counted before the panel appears, keyed by the same oldHouseType that
                    // EndingFireworkJob uses to choose the panel.
                    SettingFireEndCount();
                    EndingFireworkJob(50);
                }
                else
                {
                    // A Jooboo fire job goes through Ending_Job. There, index 34 is redirected to
                    // the shared children 50 to 52 and labelled with common[24] to [26].
                    Ending_Job(jobnum, 24);
                }
                break;
        }
    }
    /// <summary>
    /// Increments MainButtonManager.fireEndCount at the oldHouseType index. Only house types 0, 1
    /// and 2 are counted, although EndingFireworkJob sends any other house type to its third panel.
    /// </summary>
    void SettingFireEndCount() 
    {
        switch (PlayerStateManager.Instance.oldHouseType)
        {
            case 0:
                MainButtonManager.Instance.fireEndCount[0]++;
                break;
            case 1:
                MainButtonManager.Instance.fireEndCount[1]++;
                break;
            case 2:
                MainButtonManager.Instance.fireEndCount[2]++;
                break;
        }
    }
    /// <summary>
    /// Loads a Resources TextAsset chosen by the static playerCharacterType and passes its text to
    /// TextManager.Ins.ASetJson. Type 3 loads the E asset and type 4 the D asset; any other type
    /// loads nothing. Resources.Load returns null for a missing asset, so reading .text would then
    /// throw.
    /// </summary>
    private void LoadTextFromJson()
    {
        switch (PlayerStateManager.playerCharacterType)
        {
            case 0:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_A_TEXT").text);
                break;
            case 1:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_B_TEXT").text);
                break;
            case 2:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_C_TEXT").text);
                break;
            case 3:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_E_TEXT").text);
                break;
            case 4:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_D_TEXT").text);
                break;
        }
    }

    /// <summary>
    /// Shows one job panel, binds its click to NextButtonOn, sets its label in the current language
    /// and flags it in ga_State. The house type fixes both the child offset and the text offset.
    /// Job 34 is sent to children 50, 51 and 52, because 34 plus an offset would land on another
    /// job's child: 34 is house-1 Worker (26 + 8) and 42 is house-2 Worker (26 + 16).
    /// </summary>
    private void Ending_Job(int jobnum, int tempnum)
    {
        // House type 0: the child is jobnum (26 to 33) and the text is common-set slot tempnum.
        if (PlayerStateManager.Instance.oldHouseType == 0)
        {
            if (jobnum != 34)
            {
                // Activation, then the click binding, then the label: the panel must exist and be
                // live before NextButtonOn can be reached from its click.
                ga_Obj.transform.GetChild(jobnum).gameObject.SetActive(true);
                // Clearing tweenTarget leaves UIButton's hover and press colour effect with no
                // object to act on.
                ga_Obj.transform.GetChild(jobnum).GetComponent<UIButton>().tweenTarget = null;
                // The panel passes itself as the argument, so NextButtonOn knows which object to
                // fade and later hide.
                AddOnClickEvent(this, ga_Obj.transform.GetChild(jobnum).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(jobnum).gameObject);
            }
            else
            {
                ga_Obj.transform.GetChild(50).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(50).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(50).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(50).gameObject);
            }
            // Language 0 and any unknown value read the base array. Values 1 to 6 read the same
            // slot in the matching language array.
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common[tempnum];
                    }
                    break;

                case 1:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common_eng[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common_eng[tempnum];
                    }
                    break;

                case 2:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common_jpn[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common_jpn[tempnum];
                    }
                    break;

                case 3:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common_chn_simple[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common_chn_simple[tempnum];
                    }
                    break;

                case 4:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common_chn_detail[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common_chn_detail[tempnum];
                    }
                    break;

                case 5:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common_por[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common_por[tempnum];
                    }
                    break;

                case 6:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common_spn[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common_spn[tempnum];
                    }
                    break;

                default:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum).GetChild(0).GetComponent<UILabel>().text = common[tempnum];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(50).GetChild(0).GetComponent<UILabel>().text = common[tempnum];
                    }
                    break;
            }

            if (jobnum != 34)
            {
                // ga_State is indexed by child index, so this records which job panel was shown.
                MainMenuManager.Instance.ga_State[jobnum] = true;
            }
            else
            {
                MainMenuManager.Instance.ga_State[50] = true;
            }
        }
        else if (PlayerStateManager.Instance.oldHouseType == 1)
        {
            // House type 1: the child is jobnum + 8 (34 to 41) and the text is tempnum + 1. For
            // example, Singer (30) shows child 38 with slot 16.
            if (jobnum != 34)
            {
                ga_Obj.transform.GetChild(jobnum + 8).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(jobnum + 8).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(jobnum + 8).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(jobnum + 8).gameObject);
            }
            else
            {
                {
                    // Job 34's shared panel for house type 1.
                    ga_Obj.transform.GetChild(51).gameObject.SetActive(true);
                    ga_Obj.transform.GetChild(51).GetComponent<UIButton>().tweenTarget = null;
                    AddOnClickEvent(this, ga_Obj.transform.GetChild(51).gameObject.GetComponent<UIButton>(),
                        "NextButtonOn", ga_Obj.transform.GetChild(51).gameObject);
                }
            }
            // Same language choice as the type-0 branch, one text slot further along.
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 1];
                    }
                    break;

                case 1:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common_eng[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common_eng[tempnum + 1];
                    }
                    break;

                case 2:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common_jpn[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common_jpn[tempnum + 1];
                    }
                    break;

                case 3:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common_chn_simple[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common_chn_simple[tempnum + 1];
                    }
                    break;

                case 4:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common_chn_detail[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common_chn_detail[tempnum + 1];
                    }
                    break;

                case 5:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common_por[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common_por[tempnum + 1];
                    }
                    break;

                case 6:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common_spn[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common_spn[tempnum + 1];
                    }
                    break;

                default:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 8).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 1];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(51).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 1];
                    }
                    break;
            }
            if (jobnum != 34)
            {
                MainMenuManager.Instance.ga_State[jobnum + 8] = true;
            }
            else
            {
                MainMenuManager.Instance.ga_State[51] = true;
            }
        }
        else
        {
            // Any house type other than 0 or 1 lands here. The child is jobnum + 16 (42 to 49) and
            // the text is tempnum + 2. For example, Police (33) shows child 49 with slot 23.
            if (jobnum != 34)
            {
                ga_Obj.transform.GetChild(jobnum + 16).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(jobnum + 16).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(jobnum + 16).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(jobnum + 16).gameObject);
            }
            else
            {
                {
                    // Job 34's shared panel for house types other than 0 and 1.
                    ga_Obj.transform.GetChild(52).gameObject.SetActive(true);
                    ga_Obj.transform.GetChild(52).GetComponent<UIButton>().tweenTarget = null;
                    AddOnClickEvent(this, ga_Obj.transform.GetChild(52).gameObject.GetComponent<UIButton>(),
                        "NextButtonOn", ga_Obj.transform.GetChild(52).gameObject);
                }
            }

            // Same language choice as the other branches, two text slots past the base.
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 2];
                    }
                    break;

                case 1:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common_eng[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common_eng[tempnum + 2];
                    }
                    break;

                case 2:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common_jpn[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common_jpn[tempnum + 2];
                    }
                    break;

                case 3:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common_chn_simple[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common_chn_simple[tempnum + 2];
                    }
                    break;

                case 4:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common_chn_detail[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common_chn_detail[tempnum + 2];
                    }
                    break;

                case 5:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common_por[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common_por[tempnum + 2];
                    }
                    break;

                case 6:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common_spn[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common_spn[tempnum + 2];
                    }
                    break;

                default:
                    if (jobnum != 34)
                    {
                        ga_Obj.transform.GetChild(jobnum + 16).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 2];
                    }
                    else
                    {
                        ga_Obj.transform.GetChild(52).GetChild(0).GetComponent<UILabel>().text = common[tempnum + 2];
                    }
                    break;
            }
            if (jobnum != 34)
            {
                MainMenuManager.Instance.ga_State[jobnum + 16] = true;
            }
            else
            {
                MainMenuManager.Instance.ga_State[52] = true;
            }
        }
    }
    // 소방관 전용
    private void EndingFireworkJob(int jobnum)
    {
        // House type 0, 1 or any other value selects fireEndingObj[0], [1] or [2] and common slot
        // 27, 28 or 29. Unlike Ending_Job, this method sets no ga_State flag.
        if (PlayerStateManager.Instance.oldHouseType == 0)
        {
            // Uses the same activation, click binding and tweenTarget clearing as Ending_Job, so a
            // click here also leads through NextButtonOn and Dell into step 1.
            fireEndingObj[0].SetActive(true);
            fireEndingObj[0].GetComponent<UIButton>().tweenTarget = null;
            AddOnClickEvent(this, fireEndingObj[0].GetComponent<UIButton>(),
                "NextButtonOn", fireEndingObj[0].gameObject);
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    // GetComponentInChildren checks the object itself first and then its children
                    // in hierarchy order. The label it finds first is the one that receives the
                    // text.
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common[27];
                    break;

                case 1:
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common_eng[27];
                    break;

                case 2:
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common_jpn[27];
                    break;

                case 3:
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common_chn_simple[27];
                    break;

                case 4:
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common_chn_detail[27];
                    break;

                case 5:
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common_por[27];
                    break;

                case 6:
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common_spn[27];
                    break;

                default:
                    fireEndingObj[0].GetComponentInChildren<UILabel>().text = common[27];
                    break;
            }
        }
        else if(PlayerStateManager.Instance.oldHouseType == 1)
        {
            // House type 1 uses the second fire panel and common slot 28.
            fireEndingObj[1].SetActive(true);
            fireEndingObj[1].GetComponent<UIButton>().tweenTarget = null;
            AddOnClickEvent(this, fireEndingObj[1].GetComponent<UIButton>(),
                "NextButtonOn", fireEndingObj[1].gameObject);
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common[28];
                    break;

                case 1:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common_eng[28];
                    break;

                case 2:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common_jpn[28];
                    break;

                case 3:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common_chn_simple[28];
                    break;

                case 4:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common_chn_detail[28];
                    break;

                case 5:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common_por[28];
                    break;

                case 6:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common_spn[28];
                    break;

                default:
                    fireEndingObj[1].GetComponentInChildren<UILabel>().text = common[28];
                    break;
            }
        }
        else
        {
            // Any other house type uses the third fire panel and common slot 29.
            fireEndingObj[2].SetActive(true);
            fireEndingObj[2].GetComponent<UIButton>().tweenTarget = null;
            AddOnClickEvent(this, fireEndingObj[2].GetComponent<UIButton>(),
                "NextButtonOn", fireEndingObj[2].gameObject);
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common[29];
                    break;

                case 1:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common_eng[29];
                    break;

                case 2:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common_jpn[29];
                    break;

                case 3:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common_chn_simple[29];
                    break;

                case 4:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common_chn_detail[29];
                    break;

                case 5:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common_por[29];
                    break;

                case 6:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common_spn[29];
                    break;

                default:
                    fireEndingObj[2].GetComponentInChildren<UILabel>().text = common[29];
                    break;
            }
        }
    }

    /// <summary>
    /// Click handler bound to every panel. It starts the panel's fade-out and registers Dell to run
    /// when the fade finishes. An enabled TweenAlpha counts as a fade already in progress, so
    /// further clicks during the fade are ignored.
    /// </summary>
    private void NextButtonOn(GameObject obj)
    {
        if (!obj.GetComponent<TweenAlpha>().enabled)
        {
            // Dell reads off_Obj when the tween finishes, so it must point at this panel before
            // the fade starts.
            off_Obj = obj;
            obj.GetComponent<TweenAlpha>().PlayReverse();
            obj.GetComponent<TweenAlpha>().enabled = true;
            // Dell is appended to this tween's finish callbacks each time a fade starts here.
            obj.GetComponent<TweenAlpha>().AddOnFinished(Dell);
        }
    }

    /// <summary>
    /// Shows the panel for step count_num by calling ObjSetActive with a child index (first
    /// argument) and a text index (second argument). Most counters are banded as up to 3, 4 to 6,
    /// and 7 or more; fame uses 4 to 7 for its middle band.
    /// </summary>
    private void NextEndingMovie()
    {
        if (count_num == 1)
        {
            // Hobby 0 always shows child 7 with text 0, the same panel every other hobby shows for
            // an activeCount of 3 or less.
            if (player_Hobby == 0)
            {
                ObjSetActive(7, 0);
            }
            // Hobby 1: an activeCount of 5 falls in 4 to 6 and shows child 9 with text 1; 7 or
            // more shows child 13 with text 5.
            if (player_Hobby == 1)
            {
                if (PlayerStateManager.Instance.activeCount <= 3)
                {
                    ObjSetActive(7, 0);
                }
                else if (
                    PlayerStateManager.Instance.activeCount >= 4 && PlayerStateManager.Instance.activeCount <= 6)
                {
                    ObjSetActive(9, 1);
                }
                else
                {
                    ObjSetActive(13, 5);
                }
            }
            else if (player_Hobby == 2)
            {
                // Hobby 2: the middle band shows child 11 with text 3, and the high band shows
                // child 15 with text 7.
                if (PlayerStateManager.Instance.activeCount <= 3)
                {
                    ObjSetActive(7, 0);
                }
                else if (
                    PlayerStateManager.Instance.activeCount >= 4 && PlayerStateManager.Instance.activeCount <= 6)
                {
                    ObjSetActive(11, 3);
                }
                else
                {
                    ObjSetActive(15, 7);
                }

            }
            else if (player_Hobby == 3)
            {
                // Hobby 3: the middle band shows child 8 with text 2, and the high band shows
                // child 12 with text 6.
                if (PlayerStateManager.Instance.activeCount <= 3)
                {
                    ObjSetActive(7, 0);
                }
                else if (
                    PlayerStateManager.Instance.activeCount >= 4 && PlayerStateManager.Instance.activeCount <= 6)
                {
                    ObjSetActive(8, 2);
                }
                else
                {
                    ObjSetActive(12, 6);
                }
            }
            else if (player_Hobby == 4)
            {
                // Hobby 4: the middle band shows child 10 with text 4, and the high band shows
                // child 14 with text 8. A player_Hobby outside 0 to 4 matches no branch here.
                if (PlayerStateManager.Instance.activeCount <= 3)
                {
                    ObjSetActive(7, 0);
                }
                else if (
                    PlayerStateManager.Instance.activeCount >= 4 && PlayerStateManager.Instance.activeCount <= 6)
                {
                    ObjSetActive(10, 4);
                }
                else
                {
                    ObjSetActive(14, 8);
                }
            }
        }
        else if (count_num == 2)
        {
            // Step 2: friendCount picks child 16, 17 or 18 with texts 9, 10 or 11. For example, a
            // friendCount of 4 shows child 17 with text 10.
            if (PlayerStateManager.Instance.friendCount <= 3)
            {
                ObjSetActive(16, 9);

            }
            else if ((PlayerStateManager.Instance.friendCount >= 4 && PlayerStateManager.Instance.friendCount <= 6))
            {
                ObjSetActive(17, 10);

            }
            else
            {
                ObjSetActive(18, 11);
            }
        }
        else if (count_num == 3)
        {
            // Step 3: a girlFriendType of 0 shows child 0 with text 12 regardless of the family
            // fields. Otherwise, a babyType of 0 uses children 4 to 6 (texts 13 to 15), and any
            // other babyType uses children 1 to 3 (texts 16 to 18). Both groups are banded by
            // familyCount.
            if (PlayerStateManager.Instance.girlFriendType == 0)
            {
                ObjSetActive(0, 12);
            }
            else if (PlayerStateManager.Instance.babyType == 0)
            {
                if (PlayerStateManager.Instance.familyCount <= 3)
                {
                    // Example: a girlFriendType other than 0, babyType 0 and familyCount 2 show
                    // child 4 with text 13.
                    ObjSetActive(4, 13);

                }
                else if ((PlayerStateManager.Instance.familyCount >= 4 && PlayerStateManager.Instance.familyCount <= 6))
                {
                    ObjSetActive(5, 14);
                }
                else
                {
                    ObjSetActive(6, 15);
                }
            }
            else if (PlayerStateManager.Instance.familyCount <= 3)
            {
                // Example: a nonzero babyType with familyCount 5 skips this branch and shows child
                // 2 with text 17.
                ObjSetActive(1, 16);

            }
            else if ((PlayerStateManager.Instance.familyCount >= 4 && PlayerStateManager.Instance.familyCount <= 6))
            {
                ObjSetActive(2, 17);

            }
            else
            {
                ObjSetActive(3, 18);
            }
        }
        else if (count_num == 4)
        {
            // Step 4: fame bands are up to 3, 4 to 7, and 8 or more, showing children 19, 20 and
            // 21. The text index equals the child index in each case.
            if (PlayerStateManager.Instance.fame <= 3)
            {
                ObjSetActive(19, 19);

            }
            else if (PlayerStateManager.Instance.fame >= 4 && PlayerStateManager.Instance.fame <= 7)
            {
                ObjSetActive(20, 20);
            }
            else
            {
                ObjSetActive(21, 21);
            }
        }
        else if (count_num == 5)
        {
            // 0 ~ 2 
            if (PlayerStateManager.Instance.playerHappy * 12 <= 2)
            {
                // Step 5: playerHappy is multiplied by 12 and banded at 2, 5 and 9 to choose
                // children 22 to 25, all with text 22. For example, a playerHappy of 0 gives 0 and
                // child 22, and 1 gives 12 and child 25.
                ObjSetActive(22, 22);
            }
            else if (PlayerStateManager.Instance.playerHappy * 12 > 2 &&
                PlayerStateManager.Instance.playerHappy * 12 <= 5)
            {
                ObjSetActive(23, 22);
            }
            else if (PlayerStateManager.Instance.playerHappy * 12 > 5 &&
                PlayerStateManager.Instance.playerHappy * 12 <= 9)
            {
                ObjSetActive(24, 22);
            }
            else
            {
                ObjSetActive(25, 22);
            }
        }

        else
        {
            // Any count_num other than 1 to 5 ends the sequence by fading out the whole ga_Obj
            // root. Because off_Obj becomes ga_Obj, Dell will hide it when the fade ends without
            // advancing.
            ga_Obj.GetComponent<TweenAlpha>().PlayReverse();
            ga_Obj.GetComponent<TweenAlpha>().enabled = true;
            ga_Obj.GetComponent<TweenAlpha>().AddOnFinished(Dell);
            // Reset so that the next ending, started again through tt, counts its steps from the
            // job panel onward.
            count_num = 0;
            off_Obj = ga_Obj;
            // Adds ten per jewelryCount. For example, a jewelryCount of 3 adds 30 to Jewelry.
            MainMenuManager.Instance.Jewelry += (MainMenuManager.Instance.jewelryCount * 10);
            // Called right after the fade is started, without waiting for Dell to hide ga_Obj.
            RewindManager.Ins.Rewind();
        }
    }

    /// <summary>
    /// Shows child movienum with the text at strnum from the set chosen by char_num, in the current
    /// language, and flags the child in ga_State. char_num 4 uses normal_cha, 3 extrovert, 2
    /// introverted, 0 accidental and 1 emotional; any other char_num shows nothing. Callers pass
    /// strnum 0 to 22, which fits the 23-slot arrays.
    /// </summary>
    void ObjSetActive(int movienum, int strnum)
    {
        switch (MainButtonManager.Instance.char_num)
        {
            case 4:
                ga_Obj.transform.GetChild(movienum).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(movienum).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(movienum).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(movienum).gameObject);
                // Language 0 and unknown values fall back to the set's base array; 1 to 6 read the
                // matching language array.
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha[strnum];
                        break;

                    case 1:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha_eng[strnum];
                        break;

                    case 2:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha_jpn[strnum];
                        break;

                    case 3:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha_chn_simple[strnum];
                        break;

                    case 4:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha_chn_detail[strnum];
                        break;

                    case 5:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha_por[strnum];
                        break;

                    case 6:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha_spn[strnum];
                        break;

                    default:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = normal_cha[strnum];
                        break;
                }
                // movienum is always 0 to 25 from NextEndingMovie, so these flags stay clear of
                // the job-panel indices 26 to 52.
                MainMenuManager.Instance.ga_State[movienum] = true;
                break;
            // Same steps as the char_num 4 case, using the extrovert arrays.
            case 3:
                ga_Obj.transform.GetChild(movienum).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(movienum).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(movienum).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(movienum).gameObject);
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_cha[strnum];
                        break;

                    case 1:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_cha_eng[strnum];
                        break;

                    case 2:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_cha_jpn[strnum];
                        break;

                    case 3:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_cha_chn_simple[strnum];
                        break;

                    case 4:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_cha_detail[strnum];
                        break;

                    case 5:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_por[strnum];
                        break;

                    case 6:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_spn[strnum];
                        break;

                    default:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = extrovert_cha[strnum];
                        break;
                }
                MainMenuManager.Instance.ga_State[movienum] = true;
                break;
            // Same steps as the char_num 4 case, using the introverted arrays.
            case 2:
                ga_Obj.transform.GetChild(movienum).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(movienum).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(movienum).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(movienum).gameObject);
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_cha[strnum];
                        break;

                    case 1:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_cha_eng[strnum];
                        break;

                    case 2:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_cha_jpn[strnum];
                        break;

                    case 3:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_cha_chn_simple[strnum];
                        break;

                    case 4:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_cha_detail[strnum];
                        break;

                    case 5:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_por[strnum];
                        break;

                    case 6:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_spn[strnum];
                        break;

                    default:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = introverted_cha[strnum];
                        break;
                }
                MainMenuManager.Instance.ga_State[movienum] = true;
                break;
            // Same steps as the char_num 4 case, using the accidental arrays.
            case 0:
                ga_Obj.transform.GetChild(movienum).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(movienum).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(movienum).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(movienum).gameObject);
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_cha[strnum];
                        break;

                    case 1:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_cha_eng[strnum];
                        break;

                    case 2:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_cha_jpn[strnum];
                        break;

                    case 3:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_cha_simple[strnum];
                        break;

                    case 4:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_cha_detail[strnum];
                        break;

                    case 5:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_por[strnum];
                        break;

                    case 6:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_spn[strnum];
                        break;

                    default:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = accidental_cha[strnum];
                        break;
                }
                MainMenuManager.Instance.ga_State[movienum] = true;
                break;
            // Same steps as the char_num 4 case, using the emotional arrays.
            case 1:
                ga_Obj.transform.GetChild(movienum).gameObject.SetActive(true);
                ga_Obj.transform.GetChild(movienum).GetComponent<UIButton>().tweenTarget = null;
                AddOnClickEvent(this, ga_Obj.transform.GetChild(movienum).gameObject.GetComponent<UIButton>(),
                    "NextButtonOn", ga_Obj.transform.GetChild(movienum).gameObject);
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_cha[strnum];
                        break;

                    case 1:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_cha_eng[strnum];
                        break;

                    case 2:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_cha_jpn[strnum];
                        break;

                    case 3:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_cha_simple[strnum];
                        break;

                    case 4:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_cha_detail[strnum];
                        break;

                    case 5:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_por[strnum];
                        break;

                    case 6:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_spn[strnum];
                        break;

                    default:
                        ga_Obj.transform.GetChild(movienum).GetChild(0).GetComponent<UILabel>().text
                            = emotional_cha[strnum];
                        break;
                }
                MainMenuManager.Instance.ga_State[movienum] = true;
                break;
        }
    }

    /// <summary>
    /// Finish callback for every fade started in this class. It hides whatever off_Obj points at
    /// when the fade ends and, unless that is ga_Obj, advances count_num and shows the next step.
    /// This is the only place count_num increases, so each step appears only after the previous
    /// panel has fully faded.
    /// </summary>
    void Dell()
    {
        off_Obj.SetActive(false);
        // The ga_Obj check is what stops the chain: the final step fades ga_Obj itself, and hiding
        // it must not trigger another step.
        if (off_Obj != ga_Obj)
        {
            count_num++;
            NextEndingMovie();
        }
    }
}
