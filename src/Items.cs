/*
 * Handles one collectible item. On contact with an object tagged "Character" outside a rewind, it
 * plays an effect and a sound, hides itself and sets isEat, which the coin pattern scripts read so
 * they stop showing it again. Items whose ownType equals IndexManager.아이템_보석 also drift each frame
 * and update the jewel counts and achievement progress. Start must run before SettingAnimation,
 * because Start caches the sprite animation component.
 */
using UnityEngine;
using DG.Tweening;

public class Items : MonoBehaviour
{
    public float speed;
    private Character character;
    private ResourceManager itemResource;
    private ResourceManager itemResource_;
    private CoinEffectManager coinManager;
    private UpdownEffect updownEffectManager;

    [HideInInspector] public float tickNextTimer = 1f;
    [HideInInspector] public float tickTimer;

    /// <summary>
    /// Compared with IndexManager item codes; only 아이템_보석 changes behavior in this class.
    /// </summary>
    public int ownType;

    /// <summary>
    /// Set on pickup; the pattern scripts skip items with this flag, so an eaten item stays hidden.
    /// </summary>
    public bool isEat = false;

    public int positionNumber;

    private float RewindItemSpeed;

    public bool IsRewindApplied = false;

    /// <summary>
    /// Reused each frame as the movement offset; only x is written, so y and z stay zero.
    /// </summary>
    private Vector3 vector3; // 이동 속도
    private Quaternion quaternion;

    UISpriteAnimation iSpriteAnimation;
    private void Start()
    {
        iSpriteAnimation = GetComponent<UISpriteAnimation>();
        quaternion = Quaternion.identity;
        vector3 = new Vector3();
    }
    public void SettingAnimation(string value)
    {
        iSpriteAnimation.namePrefix = value;
    }
    private void Update()
    {
        if (ownType == IndexManager.아이템_보석 && !OptionButtonManager.Instance.isGamePause)
        {
            // Adds 0.8 times the base map speed per second on top of any movement of the parent
            // pattern; with mapSpeedX_1 at -2, this adds 1.6 units left per second. The rotation
            // is reset to identity every frame.
            vector3.x = (float)(GameStateManager.mapSpeedX_1 * 0.8 * Time.deltaTime);
            this.transform.SetPositionAndRotation(transform.position + vector3, quaternion);

        }

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Pickups are ignored entirely while rewinding.
        if (GameStateManager.Instance.IsRewind == false)
        {
            if (collision.tag == "Character")
            {
                if (ownType == IndexManager.아이템_보석)
                {
                    CoinEffectManager.ins.OccurEffectCash(this.transform.position);
                    UpdownEffect.ins.OccurEffect(ownType);
                    SoundManager.PlaySound("13_sfx_GetShootingStar");
                    // Hiding the item triggers OnDisable, which cancels the timed Invoke that
                    // OnEnable scheduled.
                    this.gameObject.SetActive(false);
                    isEat = true;
                    MainMenuManager.Instance.Jewelry += 1;
                    NewVariableManager.instance.tmpJewerly += 1;
                    // Counts gems toward a one-time goal: a counter of 3 becomes 4 on this pickup
                    // and meets the threshold. The counter is then set to its end value, and the
                    // flag stops any further counting.
                    if (MainMenuManager.Instance.list_state[40] == false)
                    {
                        MainMenuManager.Instance.list_data[40] += 1;
                        if (MainMenuManager.Instance.list_data[40] >= 4)
                        {
                            MainMenuManager.Instance.list_data[40] = MainMenuManager.Instance.list_data_end[40];
                            MainMenuManager.Instance.list_state[40] = true;
                            string title_dt = string.Empty;
                            // Language indices 0 to 6 pick the popup title, and any other value
                            // falls back to the Korean text; indices 1, 5 and 6 share one string.
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    title_dt = "인디아나 존스";
                                    break;
                                case 1:
                                    title_dt = "Indiana Jones";
                                    break;
                                case 2:
                                    title_dt = "インディアナ・ジョーンズ";
                                    break;
                                case 3:
                                    title_dt = "夺宝奇兵";
                                    break;
                                case 4:
                                    title_dt = "奪寶奇兵";
                                    break;
                                case 5:
                                    title_dt = "Indiana Jones";
                                    break;
                                case 6:
                                    title_dt = "Indiana Jones";
                                    break;
                                default:
                                    title_dt = "인디아나 존스";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(title_dt);
                            // Reports 100 percent progress for the achievement through Unity's
                            // Social API, passing no callback.
                            Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, null);
                        }
                    }
                }
                else
                {
                    CoinEffectManager.ins.OccurEffect(this.transform.position);
                    UpdownEffect.ins.OccurEffect(ownType);
                    SoundManager.PlaySound("08_sfx_CoinNew");
                    this.gameObject.SetActive(false);
                    isEat = true;
                }
            }
        }
    }
    public void OnEnable()
    {
        // Invoke looks the method up by name, so this schedules this class's private Destroy
        // method, not UnityEngine.Object.Destroy.
        Invoke("Destroy", 3.0f);
    }
    private void Destroy()
    {

    }
    public void OnDisable()
    {
        CancelInvoke();
    }
}
