/*
 * Runs the jewel shop for the entries in newMarketDatas. PurchasePopup must come first: it stores
 * the chosen index in nowIndex, fills both labels in the player's language, and opens either the
 * sold-out panel or the buy popup. PurchaseItem and ClosePurchasePopup then use that index and
 * reset it to -1. Buying and toggling change the isSoldout and isUsing flags, keep at most one of
 * entries 0 to 2 in use, and fire refreshState so listeners redraw. NewPurchaseCtl only switches
 * the panels.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// One shop entry set in the Inspector. isSoldout marks it bought, isUsing marks it active, and
/// SettingText picks one text field by language.
/// </summary>
[Serializable]
public class NewMarketData
{
    public string itemName;
    public int price;
    public bool isSoldout;
    public bool isUsing;
    public Sprite spr;
    public string korText;
    public string engText;
    public string jpnText;
    public string chnSimpleText;
    public string chnDetailText;
    public string portuText;
    public string spnText;
}

public class NewMarketDataManager : MonoBehaviour
{
    public delegate void RefreshState();

    public static NewMarketDataManager instance;

    public NewMarketData[] newMarketDatas;

    public NewPurchaseCtl newPurchaseCtl;

    public GameObject informationObj;

    public UILabel purchaseText;

    public UILabel informationText;

    private int nowIndex = -1;

    /// <summary>
    /// Invoked directly after purchases and toggles, so a listener must be assigned first or the
    /// call throws NullReferenceException.
    /// </summary>
    public RefreshState refreshState;

    public UILabel jewrlyText;

    
	void Awake () 
    {
        instance = this;
	}

	void Start ()
	{
	}

    public void PurchasePopup(int index)
    {
        nowIndex = index;

        SettingText();

        if (newMarketDatas[index].isSoldout == true)
        {
            informationObj.SetActive(true);
        }
        else
        {
            newPurchaseCtl.ShowPurchasePopup();
        }

        SoundManager.PlaySound("15_sfx_MenuPick");
    }

    void SettingText()
    {
        // Cases 0 to 6 follow the field order korText to spnText, and any other value shows
        // engText. Both labels always get the same text.
        int languageIndex = MainButtonManager.Instance.veldeza_language;
        switch (languageIndex) {
            case 0:
                purchaseText.text = newMarketDatas[nowIndex].korText;
                informationText.text = newMarketDatas[nowIndex].korText;
                break;
            case 1:
                purchaseText.text = newMarketDatas[nowIndex].engText;
                informationText.text = newMarketDatas[nowIndex].engText;
                break; 
            case 2:
                purchaseText.text = newMarketDatas[nowIndex].jpnText;
                informationText.text = newMarketDatas[nowIndex].jpnText;
                break;
            case 3:
                purchaseText.text = newMarketDatas[nowIndex].chnSimpleText;
                informationText.text = newMarketDatas[nowIndex].chnSimpleText;
                break;
            case 4:
                purchaseText.text = newMarketDatas[nowIndex].chnDetailText;
                informationText.text = newMarketDatas[nowIndex].chnDetailText;
                break;
            case 5:
                purchaseText.text = newMarketDatas[nowIndex].portuText;
                informationText.text = newMarketDatas[nowIndex].portuText;
                break;
            case 6:
                purchaseText.text = newMarketDatas[nowIndex].spnText;
                informationText.text = newMarketDatas[nowIndex].spnText;
                break;
            default:
                purchaseText.text = newMarketDatas[nowIndex].engText;
                informationText.text = newMarketDatas[nowIndex].engText;
                break;
        }
    }
    
    public void ClosePurchasePopup()
    {
        nowIndex = -1;
        newPurchaseCtl.ClosePurchasePopup();
        MainButtonManager.Instance.BabyRoomInit(); 
    }

    public void PurchaseItem()
    {
        //구매 불가능
        if(newMarketDatas[nowIndex].price > MainMenuManager.Instance.Jewelry)
        {
            nowIndex = -1;            
            newPurchaseCtl.FailToPurchase();
        }
        else
        {
            MainMenuManager.Instance.Jewelry -= newMarketDatas[nowIndex].price;

            newMarketDatas[nowIndex].isSoldout = true;
            // A first purchase finds isUsing false, so this toggle switches the item on.
            // OnOffChange ignores entry 3, which is set in use just below instead.
            OnOffChange(nowIndex);

            if(nowIndex == 3)
            {
                newMarketDatas[nowIndex].isUsing = true;
            }
            
            // For entries 0 to 2, only the bought one stays in use.
            switch (nowIndex) {
                case 0:
                    CheckPuppyCheck(nowIndex);
                    break;
                case 1:
                    CheckPuppyCheck(nowIndex);
                    break;
                case 2:
                    CheckPuppyCheck(nowIndex);
                    break;
            }

            nowIndex = -1;
            newPurchaseCtl.SuccessToPurchase();
        }

        refreshState();
        RefreshPrice();
        
        SoundManager.PlaySound("15_sfx_MenuPick");
    }

    public void OnOffChange(int index)
    {
        //꾸미기 아이템은 끄기 불가능
        if(index == 3)
            return;

        // After the flip, entries 0 to 2 that are now in use go through CheckPuppyCheck, which sets their final flags.
        if (newMarketDatas[index].isUsing == true) {
            newMarketDatas[index].isUsing = false;
        }
        else {
            newMarketDatas[index].isUsing = true;    
        }

        if (newMarketDatas[index].isUsing == true)
        switch (index) {
            case 0:
                CheckPuppyCheck(index);
                break;
            case 1:
                CheckPuppyCheck(index);
                break;
            case 2:
                CheckPuppyCheck(index);
                break;
        }
        
        refreshState();        
        SoundManager.PlaySound("15_sfx_MenuPick");
    }

    public void CheckPuppyCheck(int puppy)
    {
        // Clears all three companions. If buy_State_2[46] is set, it is cleared and
        // Shop_Onoff_Check is called. Then only the given entry is marked in use.
        for (int i = 0; i < 3; i++) {
            newMarketDatas[i].isUsing = false;
        }

        if (MainMenuManager.Instance.buy_State_2[46] == true) 
        {
            MainMenuManager.Instance.buy_State_2[46] = false;
            MainButtonManager.Instance.Shop_Onoff_Check();
        }
        
        newMarketDatas[puppy].isUsing = true;
    }

    public void BasicPuppyCheck()
    {
        // Entries 0 and 1 are cleared only when buy_State_2[46] is set, but listeners refresh
        // either way.
        if (MainMenuManager.Instance.buy_State_2[46] == true) {
            for (int i = 0; i < 2; ++i) {
                newMarketDatas[i].isUsing = false;

            }
        }
        refreshState();
    }

    public void CloseNewPuppys()
    {
        for(int i = 0; i < 2; ++i)
        {
            newMarketDatas[i].isUsing = false;
            
        }
        refreshState();
    }

    public void RefreshPrice()
    {
        // Shows the jewel count after each purchase attempt.
        jewrlyText.text = MainMenuManager.Instance.Jewelry.ToString();
    }
}
