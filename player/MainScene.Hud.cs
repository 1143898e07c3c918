// The run's HUD in scene "Main": the bars and counters on the top panel that slides in at Start (hp, happiness, money,
// gems), the skill bar's level icons and blinking, the hobby effects' own scripts (an animation gone at its last frame,
// the soccer ball), and the skins that the player's appearances wear, with blank placeholder art.
using System.Collections.Generic;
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

    // The skins the market sells, on each state animation of the appearance that wears them (PlayerSkinCtl.index: 0 the
    // penguin on the baby, 1 the market's entry 4 on the clerk, 2 entry 5 on the singer, 3 either on the house husband, by
    // the job he had), with their alpha material (AlphaSprite, from MaterialManager by texture name, so their frames are
    // textured placeholders); the clerk's presentation shows with entry 4 (SteveJobCtl).
    void BuildSkins(GameObject body)
    {
        var textured = new List<Sprite>();
        Sprite[] Frames(string name, int n)
        {
            Sprite[] frames = Enumerable.Range(0, n).Select(i => Resources.Load<Sprite>(name + i)).ToArray();
            textured.AddRange(frames);
            return frames;
        }
        foreach ((int look, int index) in new[] { (0, 0), (13, 1), (18, 2), (30, 3) })
            foreach (UI2DSpriteAnimation anim in body.transform.GetChild(look).GetComponent<PlayerObjects>().stateAnimations)
            {
                string name = "look" + look + "_" + anim.name + "_";
                anim.frames = Frames(name, anim.frames.Length);
                anim.GetComponent<UI2DSprite>().sprite2D = anim.frames[0];
                anim.gameObject.AddComponent<AlphaSprite>();
                PlayerSkinCtl skin = anim.gameObject.AddComponent<PlayerSkinCtl>();
                skin.index = index;
                skin.sprs = Frames(name + "skin", anim.frames.Length);
                skin.sprs_ = index == 3 ? Frames(name + "skin_", anim.frames.Length) : new Sprite[0];
            }
        GameObject clerk = body.transform.GetChild(13).gameObject;
        clerk.AddComponent<SteveJobCtl>().ppt = Add<UI2DSprite>("Presentation", clerk, false).gameObject;

        if (MaterialManager.instance != null) return;      // kept from an earlier load of the scene
        MaterialManager materials = Add<MaterialManager>("MaterialManager", null, false);
        materials.sprs = textured.ToArray();
        materials.shader = Shader.Find("Unlit/Transparent Colored");
        materials.gameObject.SetActive(true);
    }
}
