/*
 * Rotates a lobby banner among the target objects and opens a localized purchase dialog for the
 * package on show. Every 2.5 seconds it draws a random index different from the current one.
 * TargetSwitching hides every target, then CheckEachState uses MainMenuManager's isFireWork and
 * police_buy to decide what to show, and it may overwrite nowIndex with 0 or 1. nowIndex is the
 * shared state: the switching path writes it, and OpenPurchaseAlert and PurchasePackage read it to
 * choose the text and the purchase call.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LobyAdCtl : MonoBehaviour
{
    /// <summary>
    /// CheckEachState only shows index 0 (firework) and index 1 (police); any other entry is only
    /// ever hidden.
    /// </summary>
    public GameObject[] targets;
    public GameObject purchaseAlert;
    public UILabel uILabel;
    /// <summary>
    /// Index of the package on show, read when the dialog opens and when a purchase is made.
    /// </summary>
    int nowIndex;

    void Start()
    {
        StartLobyAd();
    }

    private void StartLobyAd ()
    {
        // With int arguments Random.Range excludes the upper bound, so the result lies in 0 to
        // targets.Length - 1.
        int randIndex = Random.Range(0, targets.Length);
        nowIndex = randIndex;
        TargetSwitching(nowIndex);
        StartCoroutine(Switch());
    }

    IEnumerator Switch ()
    {
        while (true)
        {
            // The loop has no exit, so a switch happens every 2.5 seconds while the coroutine
            // runs.
            yield return new WaitForSeconds(2.5f);
            ChangeFade();
        }
    }

    void ChangeFade ()
    {
        int _randIndex = GetRandomIndex(targets.Length);

        // Redraws until the index differs from nowIndex, so the banner always changes; for
        // example, with three targets and nowIndex 1, draws of 1 are rejected and the first 0 or 2
        // is taken.
        while (true)
        {
            if(_randIndex != nowIndex)
            {
                nowIndex = _randIndex;
                break;
            }
            else
            {
                _randIndex = GetRandomIndex(targets.Length);
            }
        }
        TargetSwitching(nowIndex);
    }

    int GetRandomIndex (int arrayLength)
    {
        return Random.Range(0, arrayLength);
    }

    void CheckEachState (int activeIndex)
    {
        // When isFireWork is true and police_buy is 1, no branch matches, so every target stays
        // hidden.
        if (!MainMenuManager.Instance.isFireWork && MainMenuManager.Instance.police_buy == 0)
        {
            switch(activeIndex)
            {
                case 0:
                    targets[activeIndex].SetActive(true);
                    break;
                case 1:
                    targets[activeIndex].SetActive(true);
                    break;
            }
        }
        else if (MainMenuManager.Instance.isFireWork && MainMenuManager.Instance.police_buy == 0)
        {
            // If isFireWork is true and police_buy is 0, the drawn index is replaced by 1, so the
            // police banner stays up and the dialog and purchase follow it.
            nowIndex = 1;
            targets[nowIndex].SetActive(true);
        }
        else if (!MainMenuManager.Instance.isFireWork && MainMenuManager.Instance.police_buy == 1)
        {
            // If isFireWork is false and police_buy is 1, the firework banner at index 0 is always
            // the one shown.
            nowIndex = 0;
            targets[nowIndex].SetActive(true);
        }
    }


    void TargetSwitching(int activeIndex)
    {
        // Everything is hidden first, so at most one banner is active after CheckEachState.
        foreach (GameObject target in targets)
        {
            target.SetActive(false);
        }
        CheckEachState(activeIndex);
    }

    /// <summary>
    /// Fades the target at index activeLength in and every other visible target out with NGUI alpha
    /// tweens, touching only objects not already in the wanted state.
    /// </summary>
    void TargetSwitchingWithTween (int activeLength)
    {
        for (int i = 0; i < targets.Length; i++)
        {
            if(i == activeLength)
            {
                if(!targets[i].activeInHierarchy)
                {
                    TurnOn(targets[i]);
                }
            }
            else
            {
                if (targets[i].activeInHierarchy)
                {
                    TurnOff(targets[i]);
                }
            }
        }
    }
    void TurnOff(GameObject target)
    {
        TweenAlpha.Begin(target, 1f, 0f, 0.5f);
    }
    void TurnOn(GameObject target)
    {
        TweenAlpha.Begin(target, 0f, 1f, 0.5f);
    }

    //PURCHASE
    public void StartGame()
    {
        StopAllCoroutines();

        // Deactivates every banner so none stays visible once the game starts.
        foreach (GameObject g in targets)
        {
            g.SetActive(false);
        }
    }

    public void OpenPurchaseAlert()
    {
        // The text is picked from nowIndex at the moment of the call.
        purchaseAlert.SetActive(true);

        switch (nowIndex) {
            case 0: //FIREWORK

                // veldeza_language selects the text: 0 Korean, 1 English, 2 Japanese, 3 Simplified
                // Chinese, 4 Traditional Chinese, 5 Portuguese, 6 Spanish; any other value falls
                // back to Korean.
                switch (MainButtonManager.Instance.veldeza_language) {
                    case 0:
                        uILabel.text = "루비 150개, 소방관 직업\\n동영상 광고 20회 스킵권을 구매합니다.";
                        break;
                    case 1:
                        uILabel.text = "Purchase 150 Gems + Fireman \\n+ 20 Skip Ad tickets.";
                        break;
                    case 2:
                        uILabel.text = "宝石150個+消防官\\n+動画広告20回passチケット配布。";
                        break;
                    case 3:
                        uILabel.text = "领取宝石 150个+ 消防员\\n+视频 广告 20次 pass卷。 ";
                        break;
                    case 4:
                        uILabel.text = "領取寶石 150個+ 消防員\\n+視頻 廣告 20次 pass卷。";
                        break;
                    case 5:
                        uILabel.text = "Compre 150 Gemas+ Bombeiro\\n+20 Tickets de pular Ad";
                        break;
                    case 6:
                        uILabel.text = "Comprar 150 gemas + Bombero\\n+ 20 vales de omisión de anuncios.";
                        break;
                    default: //<- Default Text : KOR
                        uILabel.text = "루비 150개, 소방관 직업\\n동영상 광고 20회 스킵권을 구매합니다.";
                        break;

                }

                break;
            case 1: //POLICE

                switch(MainButtonManager.Instance.veldeza_language) {
                    case 0:
                        uILabel.text = "루비 150개, 경찰관 직업\\n동영상 광고 20회 스킵권을 구매합니다.";
                        break;
                    case 1:
                        uILabel.text = "Purchase 150 Gems + Police officer\\n+ 20 Skip Ad tickets.";
                        break;
                    case 2:
                        uILabel.text = "宝石150個+警察官\\n+動画広告20回passチケット配布。";
                        break;
                    case 3:
                        uILabel.text = "保湿150个 + 警官\\n + 视频广告20次Pass卷";
                        break;
                    case 4:
                        uILabel.text = "保濕150個 + 警官\\n+ 視頻廣告20次Pass卷";
                        break;
                    case 5:
                        uILabel.text = "Compre 150 Gemas + Policial\\n+ 20 Tickets de pular Ad";
                        break;
                    case 6:
                        uILabel.text = "Comprar 150 gemas + Policía\\n+ 20 vales de omisión de anuncios.";
                        break;
                    default: //<- Default Text : KOR
                        uILabel.text = "루비 150개, 경찰관 직업\\n동영상 광고 20회 스킵권을 구매합니다.";
                        break;
                }
                
                break;
            // A nowIndex other than 0 or 1 leaves the label text as it was and only logs.
            default:
                Debug.Log("SOMETHING WRONG?!!");
                break;
        }
    }

    public void ClosePurchaseAlert()
    {
        purchaseAlert.SetActive(false);
    }

    public void PurchasePackage()
    {
        // A purchase is started only after InAppPurchaser reports its initialization complete;
        // otherwise only a log line is written.
        if(InAppPurchaser.Instance._iapInitComplete)
        {
            switch (nowIndex)
            {
                case 0: //FIREWORK
                    MainButtonManager.Instance.PurchaseFirework();
                    break;
                case 1: //POLICE
                    MainButtonManager.Instance.PurchasePolice();
                    break;
                default:
                    Debug.Log("LobyAdCtl Error : PurchasePackage ERROR");
                    break;
            }
        }
        else
        {
            Debug.Log("NOT PURCHASE INIT");
        }
        // The dialog closes in every case, whether or not a purchase call was made.
        ClosePurchaseAlert();
    }
}
