// The run's HUD in scene "Main": the bars and counters on the top panel that slides in at Start (hp, happiness, money,
// gems), the skill bar's level icons and blinking, the hobby effects' own scripts (an animation gone at its last frame,
// the soccer ball), with blank placeholder art.
using System.Linq;
using UnityEngine;
using static SceneKit;

public partial class MainScene
{
    public UI2DSprite HpBar, HappyBar;
    public UILabel MoneyLabel, CashLabel;
    public UI2DSprite HobbyLevel, FriendLevel, FamilyLevel;

    // The top panel (MainButtonManager.topObj): the hp and happiness bars (their fill), the money and gem counters.
    void BuildHud()
    {
        GameObject hud = Go("Hud", Buttons.topObj.gameObject);
        hud.AddComponent<AgeIndexControllerManager>();
        HpBar = Add<UI2DSprite>("Hp", hud);
        HpBar.gameObject.AddComponent<HpControll>();
        HappyBar = Add<UI2DSprite>("Happy", hud);
        HappyBar.gameObject.AddComponent<HappyControll>();
        MoneyLabel = Label("Money", hud, "0");
        MoneyLabel.gameObject.AddComponent<MoneyControll>();
        CashLabel = Label("Cash", hud, "0");
        CashLabel.gameObject.AddComponent<CashControll>();
    }

    // The skill bar: a level icon (eight sprites, levels 0-7) on each skill button, the bar's blinking, and the scripts of
    // the hobby effects (0 drawing, 1 guitar, 2 saxophone: animations gone at their last frame; 3 the soccer ball).
    void BuildSkillHud(GameObject bar, HobbySkillManager hobbies)
    {
        bar.AddComponent<AllSkillBrinkingConrtroller>();
        HobbyLevel = Add<UI2DSprite>("Level", Hobby.gameObject);
        HobbyLevel.gameObject.AddComponent<ActiveSkillLevel>().levelSprites = Sprites("hobbyLevel", 8);
        FriendLevel = Add<UI2DSprite>("Level", Rewind.friendSkill.gameObject);
        FriendLevel.gameObject.AddComponent<FriendSkillLevel>().levelSprites = Sprites("friendLevel", 8);
        FamilyLevel = Add<UI2DSprite>("Level", Rewind.familySkill.gameObject);
        FamilyLevel.gameObject.AddComponent<FamilySkillLevel>().levelSprites = Sprites("familyLevel", 8);

        hobbies.activeSKillObjects = Enumerable.Range(0, 4).Select(i =>
        {
            GameObject effect = i < 3 ? Anim("hobbyEffect" + i, Prefabs, 6, loop: false).gameObject : Add<UI2DSprite>("hobbyEffect3", Prefabs).gameObject;
            if (i < 3) effect.AddComponent<NormalSkill>();
            else effect.AddComponent<Rigidbody2D>().gameObject.AddComponent<SoccerSkill>();
            effect.AddComponent<SkillEffect>();
            return effect;
        }).ToArray();
        hobbies.gameObject.AddComponent<SkillEffectManager>().skillEffectPrefabs = hobbies.activeSKillObjects;
    }
}
