/*
 * Drives the hobby skill button. It keeps one of four child IndividualSkill objects visible,
 * switching from the placeholder at index 0 to the hobby-specific one once PlayerSkillManager
 * reports the active skill unlocked. UseActiveSkill is the gated entry point and calls UseSkill
 * only when every check passes. UseSkill raises happiness, starts the cooldown, plays the hobby
 * effect and sound, and raises the active skill level up to 7. The isUseActiveSkill flag is shared
 * with the family skill, so while it is true neither skill can run.
 */
using UnityEngine;

public class ActiveSkill : MonoBehaviour {
    /// <summary>
    /// Filled from the children in hierarchy order and indexed 0 to 3, so at least four active
    /// IndividualSkill children are needed when Start runs, because GetComponentsInChildren skips
    /// inactive ones by default.
    /// </summary>
    IndividualSkill[] individualSkill; 
    /// <summary>
    /// Latches true once the hobby icon is chosen, so the choice is made once and later changes to
    /// playerHobby are not shown.
    /// </summary>
    bool isSettingSkillType;
    // Use this for initialization
    void Start () {
        individualSkill = this.GetComponentsInChildren<IndividualSkill>();
        individualSkill[0].gameObject.SetActive(true);
        individualSkill[1].gameObject.SetActive(false);
        individualSkill[2].gameObject.SetActive(false);
        individualSkill[3].gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		if(isSettingSkillType == false)
        {
            if (PlayerSkillManager.instance.isActiveSkill == true)
            {
                // Example: playerHobby 2 hides index 0 and shows index 2. Hobbies 3 and 4 share
                // index 3, and any other value leaves no icon shown but still latches.
                individualSkill[0].gameObject.SetActive(false);
                if (PlayerSkillManager.instance.playerHobby == 1)
                {
                    individualSkill[1].gameObject.SetActive(true);
                }
                else if (PlayerSkillManager.instance.playerHobby == 2)
                {
                    individualSkill[2].gameObject.SetActive(true);
                }
                else if(PlayerSkillManager.instance.playerHobby == 3 || PlayerSkillManager.instance.playerHobby == 4)
                {
                    individualSkill[3].gameObject.SetActive(true);
                }
                isSettingSkillType = true;
            }
        }
	}

    public void UseActiveSkill()
    {
        // All five conditions must hold: the player object allows skills, no skill is in use, the
        // active skill is unlocked, job selection is not running and the player is not in the
        // get-skill state.
        if (PlayerObjectManager.ins.isSkillAble == true && PlayerSkillManager.instance.isUseActiveSkill == false && PlayerSkillManager.instance.isActiveSkill == true
            && GameStateManager.Instance.start_job_sellect == false
            && PlayerStateManager.Instance.playerIsgetSkill == false)
        {
            UseSkill();
        }
    }

    /// <summary>
    /// Has no checks of its own, so calling it directly bypasses the gates in UseActiveSkill.
    /// </summary>
    public void UseSkill()
    {
        UpdownEffect.ins.HappyIncreament(0.08f);

        // Marks a skill as in use and fills the cooldown display to 1; UseActiveSkill and the
        // family skill both refuse to run while this flag is true.
        PlayerSkillManager.instance.isUseActiveSkill = true;
        PlayerSkillManager.instance.playerSkillCooltime = 1f;
        PlayerStateManager.Instance.activeCount++;
        if (PlayerSkillManager.instance.playerHobby == 1 )
        {
            Vector2 targerPos = new Vector2(20f, 10f);
            HobbySkillManager.instance.OccurEffect(0, targerPos);
            SoundManager.PlaySound("06_sfx_ArtDrawing");

        }
        else if (PlayerSkillManager.instance.playerHobby == 2)
        {
            Vector2 targerPos = new Vector2(40f, 10f);
            HobbySkillManager.instance.OccurEffect(3, targerPos);            
            SoundManager.PlaySound("07_sfx_SoccerBall");
        }
        else if (PlayerSkillManager.instance.playerHobby == 3) // guitar
        {
            // Guitar: only the Student age state places the effect at y 10; every other age state
            // uses y 30.
            if (PlayerStateManager.Instance.playerAgeState == "Student")
            {
                Vector2 targerPos = new Vector2(5f, 10f);
                HobbySkillManager.instance.OccurEffect(1, targerPos);
                SoundManager.PlaySound("05_sfx_Guitar");
            }
            else
            {
                Vector2 targerPos = new Vector2(5f, 30f);
                HobbySkillManager.instance.OccurEffect(1, targerPos);
                SoundManager.PlaySound("05_sfx_Guitar");
            }
        }
        else if(PlayerSkillManager.instance.playerHobby == 4) // sax
        {
            // Starts at the origin, so an age state other than Adult, Middle or Old spawns the sax
            // effect at (0, 0).
            Vector2 targerPos = new Vector2(0f, 0f);
            if (PlayerStateManager.Instance.playerAgeState == "Adult")
            {
                targerPos = new Vector2(0f, 30f);
                if(PlayerStateManager.Instance.playerJobName == "FireWorker")
                    targerPos = new Vector2(7f, 30f);
            }
            else if (PlayerStateManager.Instance.playerAgeState == "Middle")
            {
                targerPos = new Vector2(0f, 30f);
                if (PlayerStateManager.Instance.playerJobName == "FireWorker")
                    targerPos = new Vector2(7f, 30f);
            }
            else if (PlayerStateManager.Instance.playerAgeState == "Old")
            {
                targerPos = new Vector2(0f, 30f);
            }
            HobbySkillManager.instance.OccurEffect(2, targerPos);
            // Integer Range excludes the upper bound and gives 0, 1 or 2, so one of the three sax
            // clips is picked and the default case is not reached.
            int index = UnityEngine.Random.Range(0, 3);
            switch (index)
            {
                case 0:
                    SoundManager.PlaySound("04_sfx_Sax1");
                    break;
                case 1:
                    SoundManager.PlaySound("04_sfx_Sax2");
                    break;
                case 2:
                    SoundManager.PlaySound("04_sfx_Sax3");
                    break;
                default:
                    break;
            }
        }

        // Caps the level at 7, which ActiveSkillLevel uses as a sprite index. For example, level 6
        // becomes 7 and then stays 7 on later uses.
        if(PlayerSkillManager.instance.activeSkillLevel != 7)
        {
            PlayerSkillManager.instance.activeSkillLevel++;
        }
    }
}
