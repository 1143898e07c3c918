using UnityEngine;

public class FreindSkill : MonoBehaviour {
    IndividualFriendSkill[] skills;

    int[] check = new int[6];
    // Use this for initialization
    void Start () {
        skills = this.GetComponentsInChildren<IndividualFriendSkill>();
        skills[0].gameObject.SetActive(true);
        skills[1].gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		if(PlayerSkillManager.instance.isFreindSkill == true)
        {
            if (skills[1].gameObject.activeInHierarchy == false)
            {
                skills[1].gameObject.SetActive(true);
            }
        }
        else
        {
            if (skills[1].gameObject.activeInHierarchy == true)
            {
                skills[1].gameObject.SetActive(false);
            }
        }
	}

    public void UseFriendSkill()
    {
        if (PlayerObjectManager.ins.isSkillAble == true && PlayerSkillManager.instance.isUseActiveSkill == false && PlayerSkillManager.instance.isFreindSkill == true)
        {
            PlayerSkillManager.instance.isUseActiveSkill = true;
            PlayerSkillManager.instance.playerSkillCooltime = 1f;
            PlayerStateManager.Instance.friendCount++;
            UpdownEffect.ins.HappyIncreament(0.08f);

            PlayerStateManager.Instance.fame++;
            //친구 스킬은 리스트 중 하나를 고르도록 해준다.
            int index = Random.Range(0, PlayerStateManager.Instance.friendData.Count);
            if (!MainMenuManager.Instance.list_state[46])
            {
                if (index == 0)
                    Ac46_Check(0);
                else if (index == 1)
                    Ac46_Check(1);
                else if (index == 2)
                    Ac46_Check(2);
                else if (index == 3)
                    Ac46_Check(3);
                else if (index == 4)
                    Ac46_Check(4);
                else if (index == 5)
                    Ac46_Check(5);
            }
            FriendSkillManager.instance.OccurCallEffect(PlayerStateManager.Instance.friendData[index]);
            if (PlayerSkillManager.instance.friendSkillLevel != 7)
            {
                PlayerSkillManager.instance.friendSkillLevel++;
            }
        }
    }

    void Ac46_Check(int num)
    {
        check[num]++;
        if(check[num]>=11)
        {
            MainMenuManager.Instance.list_data[46] = MainMenuManager.Instance.list_data_end[46];
            MainMenuManager.Instance.list_state[46] = true;
            string a = string.Empty;
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    a = "송신탑";
                    break;

                case 1:
                    a = "Transmitting tower";
                    break;

                case 2:
                    a = "送信塔";
                    break;

                case 3:
                    a = "信号塔";
                    break;

                case 4:
                    a = "信號塔";
                    break;

                case 5:
                    a = "Torre de transmissão";
                    break;

                case 6:
                    a = "Torre eléctrica";
                    break;

                default:
                    a = "송신탑";
                    break;

            }
            PopUpManager.Instance.PopUpCreate(a);
#if UNITY_ANDROID
            Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, null);
#endif
        }
    }
}
