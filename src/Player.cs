/*
 * Keeps one player object alive across scene loads, tracks its hp, happiness and age, and spawns
 * the character prefab under the UI root when it starts. Every frame it watches the character's x
 * position and switches the scene state once the character moves far enough right.
 */
using UnityEngine;

//플레이어 스테이터스, 캐릭터 프리팹의 행동 제외 HP 등등 수치관련.
public class Player : MonoBehaviour
{
    private static Player instance;
    public SkillState skillState;
    public GameObject UI_ROOT;
    public bool hpBlankActive;
    public bool happyBlankActive;
    public int age;

    // 캐릭터 프리팹
    public GameObject nowCharacterPrerfab;

    // 현재 생성된 캐릭터
    public GameObject nowCharacter;

    public float hp = 1;
    public float happy = 1;

    public PlayerData playerData = new PlayerData();

    void Awake()
    {
        // A second copy destroys itself before claiming the slot, so the first instance is the one
        // that survives scene loads.
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(transform.gameObject);
    }

    void Start()
    {

        playerData.state = (int)PlayerState.Younth;
        playerData.myCharacter = (int)MyCharacterState.smoke;
        SettingInit();
    }

    void Update()
    {
        // 캐릭터 위치에 따른 씬 변경. 
        if (nowCharacter.transform.localPosition.x > -120f && VariableManager.Instance.sceneState != 2)
        {
            // The sceneState != 2 check makes this switch fire only once, not every frame.
            VariableManager.Instance.sceneState = 2;
            VariableManager.Instance.SetMapSpeed(3000);
        }
    }

    // 셋팅 초기화
    private void SettingInit()
    {
        nowCharacter = Instantiate(nowCharacterPrerfab, Vector3.zero, Quaternion.identity);
        nowCharacter.transform.SetParent(UI_ROOT.transform);
        // The x of -270 starts the character 150 units left of the -120 threshold that Update
        // checks.
        nowCharacter.transform.localPosition = new Vector3(-270f, -65f, 0f);
        nowCharacter.transform.localScale = new Vector3(1f, 1f, 1f);
        nowCharacter.transform.name = "Player_Character";
        DontDestroyOnLoad(nowCharacter);
        age = 0;
    }

}
