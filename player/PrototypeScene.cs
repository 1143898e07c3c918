// The older map prototype's scene (build index 4), with blank placeholder art: the shared variables (VariableManager), UI
// Root with the title, the choice button, the ground and a life event (a nurse) where the baby is made, the scene manager
// that lays the tiles of the map pattern (8 tiles, then 4; an event on the third) and builds the menu from its templates on
// the first tap, the CharacterManager, and the Player that makes the baby (tagged Character) falling onto the ground.
using System.Linq;
using UnityEngine;
using static SceneKit;

public class PrototypeScene
{
    public GameObject UiRoot, Prefabs, Title, Ground, Choice;
    public VariableManager Vars;
    public ScenesManager Map;
    public MapPatternManager Pattern;
    public Character Manager;
    public Player Player;
    public LifeEvent Nurse;

    /// <summary>Builds the scene switched off and wakes it, so that every Awake sees its references set.</summary>
    public static PrototypeScene Build()
    {
        var s = new PrototypeScene();
        s.Prefabs = Go("Prefabs", null, false);                       // templates, as prefabs are: never woken
        GameObject vars = Go("Variables", null, false);
        s.Vars = vars.AddComponent<VariableManager>();
        s.UiRoot = Go("UI Root", null, false);
        s.BuildMap();
        s.BuildCharacter();
        foreach (GameObject root in new[] { vars, s.UiRoot, s.Pattern.gameObject, s.Manager.gameObject, s.Player.gameObject })
            root.SetActive(true);
        return s;
    }

    void BuildMap()
    {
        GameObject tile = Go("Tile", Prefabs);
        tile.AddComponent<UI2DSprite>();
        tile.AddComponent<TileMove>();
        EventObjectManager events = Add<EventObjectManager>("Event", Prefabs);
        events.position = new Vector2(10, 20);
        events.eventObjectType = 1;
        events.tmpA = new[] { EventSprite(events.gameObject, 1, 4), EventSprite(events.gameObject, 2, 3) };

        Pattern = Add<MapPatternManager>("Pattern", null, false);
        Pattern.tileType = tile;
        Pattern.lenghIndexCounts = new[] { 8, 4 };
        Pattern.spriteResources = Sprites("tile_", 2);
        Pattern.eventObjects = new[] { events.gameObject };
        Pattern.eventIndexes = new[] { 2 };

        Title = Go("Title_Logo", UiRoot);
        Title.AddComponent<UI2DSprite>();
        TweenAlpha fade = Title.AddComponent<TweenAlpha>();
        fade.from = 0; fade.to = 1; fade.tweenFactor = 1; fade.enabled = false;
        GameObject jump = Go("Menu_Jump", Prefabs);
        jump.AddComponent<UIButton>();
        GameObject letter = Go("Letter_Intro", Prefabs);
        letter.AddComponent<UI2DSprite>();
        Map = Add<ScenesManager>("Scenes", UiRoot);
        Map.mapPatternManager = Pattern;
        Map.sceneEssentialObject = new[] { Title, jump, letter };
    }

    static GameObject EventSprite(GameObject parent, int type, int frames)
    {
        GameObject go = Go("Sprite" + type, parent);
        go.AddComponent<UI2DSprite>();
        go.AddComponent<EventObject>().eventType = type;
        go.AddComponent<ResourceManager>().skillResource = Sprites("event" + type + "_", frames);
        return go;
    }

    void BuildCharacter()
    {
        Manager = Add<Character>("CharacterManager", null, false);
        Manager.characterTypeAnimator = Enumerable.Range(0, 3).Select(i => new RuntimeAnimatorController { name = "look" + i }).ToArray();
        GameObject baby = Go("Baby", Prefabs);
        baby.tag = "Character";
        baby.AddComponent<UI2DSprite>();
        baby.AddComponent<Animator>().runtimeAnimatorController = Manager.characterTypeAnimator[0];
        baby.AddComponent<Rigidbody2D>().gravityScale = 50;
        baby.AddComponent<BoxCollider2D>().size = new Vector2(40, 40);
        baby.AddComponent<TweenAlpha>().enabled = false;
        baby.AddComponent<Baby>();
        Player = Add<Player>("Player", null, false);
        Player.UI_ROOT = UiRoot;
        Player.nowCharacterPrerfab = baby;

        Ground = Go("Ground", UiRoot);
        Ground.tag = "Ground";
        Ground.transform.localPosition = new Vector3(-270, -105, 0);
        Ground.AddComponent<BoxCollider2D>().size = new Vector2(2000, 40);
        Choice = Wire(Go("Menu_Choice", UiRoot), Manager, "ChoiceCheck");   // its name is the one ButtonManager reads
        Choice.transform.localPosition = new Vector3(155, -145, 0);
        Choice.AddComponent<ButtonManager>();

        Nurse = Add<LifeEvent>("Nurse", UiRoot);                      // eventType 0, where Player.SettingInit puts the baby
        Nurse.transform.localPosition = new Vector3(-270, -65, 0);
        Nurse.gameObject.AddComponent<UI2DSprite>();
        Nurse.gameObject.AddComponent<Animator>();
        BoxCollider2D box = Nurse.gameObject.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(60, 60);
    }
}
