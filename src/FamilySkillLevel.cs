/*
 * Shows the family skill level as a sprite, copying levelSprites[familySkillLevel] onto this
 * UI2DSprite whenever they differ; levels 0 to 7 index the array, so it needs eight sprites.
 */
using UnityEngine;

public class FamilySkillLevel : MonoBehaviour {
    public Sprite[] levelSprites;
    UI2DSprite mySpr;
	// Use this for initialization
	void Start () {
        mySpr = this.GetComponent<UI2DSprite>();
    }
	
	// Update is called once per frame
	void Update () {
		if(PlayerSkillManager.instance.familySkillLevel < 8 && mySpr.sprite2D != levelSprites[PlayerSkillManager.instance.familySkillLevel])
        {
            if(PlayerSkillManager.instance.familySkillLevel < 8)
                mySpr.sprite2D = levelSprites[PlayerSkillManager.instance.familySkillLevel];
        }
	}
}
