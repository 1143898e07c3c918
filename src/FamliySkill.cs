/*
 * Runs the family skill button. Child IndividualFriendSkill 0 is shown from the start, and child 1
 * appears once PlayerSkillManager unlocks the family skill and then stays shown.
 */
using UnityEngine;

public class FamliySkill : MonoBehaviour {
    IndividualFriendSkill[] skills;
    // Use this for initialization
    void Start () {
        skills = this.GetComponentsInChildren<IndividualFriendSkill>();
        skills[0].gameObject.SetActive(true);
        skills[1].gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		if(PlayerSkillManager.instance.isFamilySkill == true)
        {
            if (skills[1].gameObject.activeInHierarchy == false)
            {
                skills[1].gameObject.SetActive(true);
            }
        }
	}

    public void UseFamliySkill()
    {
        // Shares isUseActiveSkill and the cooldown with the hobby skill, so neither can run while
        // the other is in use. On success it raises happiness by 0.12, fame by 1, and the family
        // level by one up to 7.
        if (PlayerObjectManager.ins.isSkillAble == true && PlayerSkillManager.instance.isUseActiveSkill == false && PlayerSkillManager.instance.isFamilySkill == true)
        {
            PlayerSkillManager.instance.isUseActiveSkill = true;
            PlayerSkillManager.instance.playerSkillCooltime = 1f;
            PlayerStateManager.Instance.familyCount++;

            UpdownEffect.ins.HappyIncreament(0.12f);

            PlayerStateManager.Instance.fame++;
            FamliySkillManager.instance.OccurCallEffect(0);
            if (PlayerSkillManager.instance.familySkillLevel != 7)
            {
                PlayerSkillManager.instance.familySkillLevel++;
            }
        }
    }
}
