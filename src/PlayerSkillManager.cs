/*
 * Holds the levels and flags of the hobby (active), friend and family skills of the life being
 * played, and runs the shared cooldown: using a skill sets isUseActiveSkill and puts 1 in
 * playerSkillCooltime (the fill of the cooldown sprite); it runs down in scaled time and at zero
 * the skills can be used again.
 */
using UnityEngine;

public class PlayerSkillManager : MonoBehaviour
{
    public static PlayerSkillManager instance;

    /// <summary>
    /// Seconds of scaled time a full cooldown (playerSkillCooltime 1) lasts.
    /// </summary>
    const float coolTimeSeconds = 5f;

    public int playerHobby;
    public bool isActiveSkill;
    public bool isFreindSkill;
    public bool isFamilySkill;
    public int activeSkillLevel;
    public int friendSkillLevel;
    public int familySkillLevel;
    public bool isUseActiveSkill;
    public float playerSkillCooltime;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (isUseActiveSkill)
        {
            playerSkillCooltime -= Time.deltaTime / coolTimeSeconds;
            if (playerSkillCooltime <= 0f)
            {
                playerSkillCooltime = 0f;
                isUseActiveSkill = false;
            }
        }
    }
}
