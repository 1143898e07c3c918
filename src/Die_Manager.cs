using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Die_Manager : MonoBehaviour
{
    private const string AchievementSmokeAddictId = "YOUR_ACHIEVEMENT_ID_SMOKE_ADDICT";
    private const string AchievementEnoughNowId = "YOUR_ACHIEVEMENT_ID_ENOUGH_NOW";

    private static Die_Manager s_instance; // 유일성이 보장된다
    public static Die_Manager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(Die_Manager)) as Die_Manager;
            }

            return s_instance;
        }
    }

    public string kind_die = string.Empty;

    public GameObject fade;

    public bool ch_Dying = false;
    public bool ch_Nodie = false;

    private bool isOwnerDead;

    void Update()
    {
        if (ch_Dying)
        {
            Dying("담배청년");
            ch_Dying = false;
        }
        if (ch_Nodie)
        {
            NoDie();
            ch_Nodie = false;
        }

        if (transform.GetChild(4).GetComponent<UI2DSpriteAnimation>().frameIndex >= 16)
            transform.GetChild(4).GetComponent<BoxCollider>().enabled = true;
    }

    private void LoadTextFromJson()
    {
        switch (PlayerStateManager.playerCharacterType)
        {
            case 0:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_A_TEXT").text);
                break;
            case 1:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_B_TEXT").text);
                break;
            case 2:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_C_TEXT").text);
                break;
            case 3:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_E_TEXT").text);
                break;
            case 4:
                TextManager.Ins.ASetJson(Resources.Load<TextAsset>("0_D_TEXT").text);
                break;
        }
    }
    public bool die = false;
    // 죽음 처리
    public void Dying(string str)
    {
        if (PlayerStateManager.Instance.playerAgeState != "Old")
        {
            die = true;
            kind_die = str;
            transform.GetChild(0).gameObject.SetActive(true);
            fade.transform.GetComponent<TweenAlpha>().enabled = true;
            if (str == "순직")
            {
                fade.transform.GetComponent<TweenAlpha>().duration = 0.1f;
                fade.transform.GetComponent<TweenAlpha>().delay = 0.1f;

                isOwnerDead = true;
            }
            else if (str == "순직_걸음")
            {
                fade.transform.GetComponent<TweenAlpha>().duration = 0.5f;
                fade.transform.GetComponent<TweenAlpha>().delay = 0.5f;
                isOwnerDead = true;
            }
            else if (str == "청년_순직")
            {
                fade.transform.GetComponent<TweenAlpha>().duration = 0.3f;
                fade.transform.GetComponent<TweenAlpha>().delay = 0.3f;
                isOwnerDead = true;
            }
            fade.transform.GetComponent<TweenAlpha>().ResetToBeginning();
            fade.transform.GetComponent<TweenAlpha>().PlayForward();
            EventDelegate.Add(fade.transform.GetComponent<TweenAlpha>().onFinished, Die);
        }
    }

    // 죽음 처리
    public void Die()
    {
        PlayerObjectManager.ins.playStyle = 0;
        GameStateManager.Instance.entireMapSpeed.x = 0;
        GameStateManager.Instance.isGameStart = false;
        StartCoroutine(autoReStart());

        switch (kind_die)
        {
            case "담배청년":

                transform.GetChild(1).gameObject.SetActive(true);
                transform.GetChild(1).GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(this, "ButtonSet"));
                if (MainMenuManager.Instance.list_state[25] == false)
                {
                    MainMenuManager.Instance.list_data[25]++;
                    if (MainMenuManager.Instance.list_data[25] >= 5)
                    {
                        MainMenuManager.Instance.list_data[25] = MainMenuManager.Instance.list_data_end[25];
                        MainMenuManager.Instance.list_state[25] = true;
                        string popUpStr = string.Empty;
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                popUpStr = "골초";
                                break;
                            case 1:
                                popUpStr = "Chain smoker";
                                break;
                            case 2:
                                popUpStr = "ヘビースモーカー";
                                break;
                            case 3:
                                popUpStr = "烟鬼";
                                break;
                            case 4:
                                popUpStr = "煙鬼";
                                break;
                            case 5:
                                popUpStr = "Fumante";
                                break;
                            case 6:
                                popUpStr = "Fumador empedernido";
                                break;
                            default:
                                popUpStr = "골초";
                                break;
                        }
                        PopUpManager.Instance.PopUpCreate(popUpStr);
                        MainMenuManager.Instance.jewelryCount += 1;
                        #if UNITY_ANDROID
                        Social.ReportProgress(AchievementSmokeAddictId, 100, null);
                        #endif
                    }
                }
                break;
            case "담배중년뚱뚱":
                transform.GetChild(2).gameObject.SetActive(true);
                transform.GetChild(2).GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(this, "ButtonSet"));
                if (MainMenuManager.Instance.list_state[25] == false)
                {
                    MainMenuManager.Instance.list_data[25]++;
                    if (MainMenuManager.Instance.list_data[25] >= 5)
                    {
                        MainMenuManager.Instance.list_data[25] = MainMenuManager.Instance.list_data_end[25];
                        MainMenuManager.Instance.list_state[25] = true;
                        string popUpStr = string.Empty;
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                popUpStr = "골초";
                                break;
                            case 1:
                                popUpStr = "Chain smoker";
                                break;
                            case 2:
                                popUpStr = "ヘビースモーカー";
                                break;
                            case 3:
                                popUpStr = "烟鬼";
                                break;
                            case 4:
                                popUpStr = "煙鬼";
                                break;
                            case 5:
                                popUpStr = "Fumante";
                                break;
                            case 6:
                                popUpStr = "Fumador empedernido";
                                break;
                            default:
                                popUpStr = "골초";
                                break;
                        }
                        PopUpManager.Instance.PopUpCreate(popUpStr);
                        MainMenuManager.Instance.jewelryCount += 1;
#if UNITY_ANDROID
                        Social.ReportProgress(AchievementSmokeAddictId, 100, null);
                        #endif
                    }
                }
                break;
            case "담배중년마름":
                transform.GetChild(3).gameObject.SetActive(true);
                transform.GetChild(3).GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(this, "ButtonSet"));
                if (MainMenuManager.Instance.list_state[25] == false)
                {
                    MainMenuManager.Instance.list_data[25]++;
                    if (MainMenuManager.Instance.list_data[25] >= 5)
                    {
                        MainMenuManager.Instance.list_data[25] = MainMenuManager.Instance.list_data_end[25];
                        MainMenuManager.Instance.list_state[25] = true;
                        string popUpStr = string.Empty;
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                popUpStr = "골초";
                                break;
                            case 1:
                                popUpStr = "Chain smoker";
                                break;
                            case 2:
                                popUpStr = "ヘビースモーカー";
                                break;
                            case 3:
                                popUpStr = "烟鬼";
                                break;
                            case 4:
                                popUpStr = "煙鬼";
                                break;
                            case 5:
                                popUpStr = "Fumante";
                                break;
                            case 6:
                                popUpStr = "Fumador empedernido";
                                break;
                            default:
                                popUpStr = "골초";
                                break;
                        }
                        PopUpManager.Instance.PopUpCreate(popUpStr);
                        MainMenuManager.Instance.jewelryCount += 1;
#if UNITY_ANDROID
                        Social.ReportProgress(AchievementSmokeAddictId, 100, null);
#endif
                    }
                }
                break;
            case "자살":
                if (PlayerStateManager.Instance.playerAgeState != "Old")
                {
                    transform.GetChild(4).gameObject.SetActive(true);


                    if (MainMenuManager.Instance.list_state[26] == false)
                    {
                        MainMenuManager.Instance.list_data[26]++;
                        if (MainMenuManager.Instance.list_data[26] >= 5)
                        {
                            MainMenuManager.Instance.list_data[26] = MainMenuManager.Instance.list_data_end[26];
                            MainMenuManager.Instance.list_state[26] = true;
                            string popUpStr = string.Empty;
                            switch(MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    popUpStr = "이제 그만";
                                    break;
                                case 1:
                                    popUpStr = "No more";
                                    break;
                                case 2:
                                    popUpStr = "もうやめて";
                                    break;
                                case 3:
                                    popUpStr = "别再…";
                                    break;
                                case 4:
                                    popUpStr = "別再…";
                                    break;
                                case 5:
                                    popUpStr = "Chega";
                                    break;
                                case 6:
                                    popUpStr = "Nunca más";
                                    break;
                                default:
                                    popUpStr = "이제 그만";
                                    break;
                            }
                            PopUpManager.Instance.PopUpCreate(popUpStr);
                            MainMenuManager.Instance.jewelryCount += 1;
#if UNITY_ANDROID
                            Social.ReportProgress(AchievementEnoughNowId, 100, null);
#endif
                        }
                    }
                }
                break;
            case "순직":
                transform.GetChild(5).gameObject.SetActive(true);
                transform.GetChild(5).GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(this, "ButtonSet"));
                break;
            case "순직_걸음":
                transform.GetChild(5).gameObject.SetActive(true);
                transform.GetChild(5).GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(this, "ButtonSet"));
                break;
            case "청년_순직":
                transform.GetChild(5).gameObject.SetActive(true);
                transform.GetChild(5).GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(this, "ButtonSet"));
                break;
        }
        MainMenuManager.Instance.Jewelry += MainMenuManager.Instance.jewelryCount * 10;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
    }

    // 죽음 취소 처리.
    public void NoDie()
    {
        if (kind_die == "자살")
        {
            transform.GetChild(0).gameObject.SetActive(false);
            die = false;
            fade.transform.GetComponent<TweenAlpha>().enabled = false;
            fade.transform.GetComponent<UI2DSprite>().alpha = 0;
        }
    }

    public void ButtonSet()
    {
        for (int i = 0; i < 3; i++)
        {
            transform.GetChild(i+1).GetComponent<BoxCollider>().enabled = true;
        }
    }

    public void ButtonSetOff()
    {
        for (int i = 0; i < 3; i++)
        {
            transform.GetChild(i+1).GetComponent<BoxCollider>().enabled = false;
        }
    }

    IEnumerator autoReStart()
    {
        while (true)
        {
            yield return new WaitForSeconds(10f);
            if (!isOwnerDead)
            {
                RewindManager.Ins.SetCloseCurtain();
            }
        }
    }
}
