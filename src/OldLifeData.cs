/*
 * The save record of the previous version (newUser.gd): the fields of LifeisaGameJsonData.
 * ServerManager.SecondDataToThirdData reads it with JsonUtility and ValuesSetting writes its values
 * into the managers, from where the current save (VELDEZADataClass) takes them. Flags are stored
 * as 1/0; arrays missing from an old file leave the managers' values as they are.
 */
using System;
using UnityEngine;

/// <summary>
/// Serializable so that JsonUtility can read the old record; ValuesSetting writes into the
/// managers' instances, so those instances must exist when it runs.
/// </summary>
[Serializable]
public class OldLifeData : LifeisaGameJsonData
{
    /// <summary>
    /// Order matters here: list_state is copied before achieved entries are raised to their end
    /// values, and both buy arrays are copied before buy_State_2 is masked by buy_State_1.
    /// </summary>
    public void ValuesSetting()
    {
        GameStateManager.Instance.clearCount = gameClearCount;
        // Slots 0-7 of list_data all take the clear count, so 3 clears sets each of them to 3
        // before achieved slots are raised below.
        for (int i = 0; i < 8; i++)
        {
            MainMenuManager.Instance.list_data[i] = gameClearCount;
        }
        MainMenuManager.Instance.list_data[30] = dogeChoiceTime;
        MainMenuManager.Instance.police_buy = policeBuyState;
        MainMenuManager.Instance.movie_State = movieState == 1;
        MainMenuManager.Instance.Jewelry = jewelry;
        Copy(girlFriendType, GameStateManager.Instance.historyGirl);
        GameStateManager.Instance.ex_GirlType = ex_girlFriendType;
        Copy(historyHouse, GameStateManager.Instance.historyHouse);
        Copy(historyFlower, GameStateManager.Instance.historyFlower);
        Copy(historyCar, GameStateManager.Instance.historyCar);
        Copy(historyHobby, GameStateManager.Instance.historyHobby);
        MainButtonManager.Instance.movie_count = adLevel;
        MainButtonManager.Instance.char_num = charNum;
        MainMenuManager.Instance.movie_skip_count = adSkipCount;
        // The flag follows the ticket count: 20 tickets give true and 0 gives false.
        MainMenuManager.Instance.movie_skip = adSkipCount > 0;
        MainButtonManager.Instance.noInterstitialAd = noInterstitialAd == 1;
        MainMenuManager.Instance.share_state = facebookReward == 1;
        MainButtonManager.Instance.lastADView = movieAdLastView;
        GameStateManager.Instance.reviewCount = reviewCount;

        Copy(achievements, MainMenuManager.Instance.list_state);
        for (int i = 0; i < MainMenuManager.Instance.list_state.Length; i++)
        {
            // For achieved slots among 0-7 this replaces the clear count written above.
            if (MainMenuManager.Instance.list_state[i])
            {
                MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
            }
        }
        Copy(gallerys, MainMenuManager.Instance.ga_State);
        Copy(buyStatePurchase, MainMenuManager.Instance.buy_State_1);
        Copy(buyStateOn, MainMenuManager.Instance.buy_State_2);
        // For example, buyStateOn[i] = 1 with buyStatePurchase[i] = 0 ends as false.
        for (int i = 0; i < MainMenuManager.Instance.buy_State_2.Length; i++)
        {
            // 구매하지 않은 아이템은 사용할 수 없다.
            MainMenuManager.Instance.buy_State_2[i] &= MainMenuManager.Instance.buy_State_1[i];
        }
        Copy(coupon, MainMenuManager.Instance.localCoupon);
    }

    static void Copy(int[] from, int[] to)
    {
        // A null source leaves the target as it is. Copying stops at the shorter array, so a
        // longer old array loses its tail and a shorter one leaves the later target slots
        // unchanged.
        if (from == null) return;
        for (int i = 0; i < from.Length && i < to.Length; i++)
        {
            to[i] = from[i];
        }
    }

    static void Copy(int[] from, bool[] to)
    {
        if (from == null) return;
        for (int i = 0; i < from.Length && i < to.Length; i++)
        {
            // Only exactly 1 becomes true; 0, 2 or -1 all become false.
            to[i] = from[i] == 1;
        }
    }
}
