/*
 * The save record of the previous version (newUser.gd), with the fields of LifeisaGameJsonData.
 * ServerManager.SecondDataToThirdData reads it with JsonUtility and ValuesSetting writes its values
 * into the managers, from where the current save (VELDEZADataClass) takes them. Flags are stored
 * as 1/0; arrays missing from an old file leave the managers' values as they are.
 */
using System;
using UnityEngine;

[Serializable]
public class OldLifeData
{
    public int gameClearCount;           //게임 클리어 횟수
    public int dogeChoiceTime;           //도게자 타임 횟수
    public int policeBuyState;           //경찰 구매 상태
    public int movieState;               //영화를 봤는지의 상태
    public int jewelry;                  //보석 개수
    public int cropState;                //아이템 요소 확인
    public int[] girlFriendType;         //여자 친구 타입
    public int ex_girlFriendType;        //전 여자친구 타입
    public int[] historyHouse;           //집 선택 기록
    public int[] historyFlower;          //꽃 사진 선택 기록
    public int[] historyCar;             //자동차 선택 기록
    public int[] historyHobby;           //취미 선택 기록
    public int adLevel;                  //광고 제거 단계
    public int charNum;                  //현재 선택된 캐릭터의 ID값
    public int adSkipCount;              //광고 스킵 보유 카운트
    public int noInterstitialAd;         //전면 광고 게임오버 카운트
    public int facebookReward;           //페이스북 팔로우 Mission
    public int[] achievements;           //획득한 성과
    public int[] gallerys;               //획득한 갤러리
    public int movieAdLastView;          //마지막 광고 시청
    public int[] buyStateOn;             //구매한 아이템 사용 여부
    public int[] buyStatePurchase;       //아이템 구매 여부
    public int reviewCount;              //리뷰 체크
    public int[] coupon = new int[4];    //쿠폰 arr

    public void ValuesSetting()
    {
        GameStateManager.Instance.clearCount = gameClearCount;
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
        MainMenuManager.Instance.movie_skip = adSkipCount > 0;
        MainButtonManager.Instance.noInterstitialAd = noInterstitialAd == 1;
        MainMenuManager.Instance.share_state = facebookReward == 1;
        MainButtonManager.Instance.lastADView = movieAdLastView;
        GameStateManager.Instance.reviewCount = reviewCount;

        Copy(achievements, MainMenuManager.Instance.list_state);
        for (int i = 0; i < MainMenuManager.Instance.list_state.Length; i++)
        {
            if (MainMenuManager.Instance.list_state[i])
            {
                MainMenuManager.Instance.list_data[i] = MainMenuManager.Instance.list_data_end[i];
            }
        }
        Copy(gallerys, MainMenuManager.Instance.ga_State);
        Copy(buyStatePurchase, MainMenuManager.Instance.buy_State_1);
        Copy(buyStateOn, MainMenuManager.Instance.buy_State_2);
        for (int i = 0; i < MainMenuManager.Instance.buy_State_2.Length; i++)
        {
            // 구매하지 않은 아이템은 사용할 수 없다.
            MainMenuManager.Instance.buy_State_2[i] &= MainMenuManager.Instance.buy_State_1[i];
        }
        Copy(coupon, MainMenuManager.Instance.localCoupon);
    }

    static void Copy(int[] from, int[] to)
    {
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
            to[i] = from[i] == 1;
        }
    }
}
