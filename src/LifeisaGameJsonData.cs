/*
 * Serializable save-data record of int counters, states and int arrays covering the game's
 * progress, purchases, ad settings and unlocks. It has only public fields and no logic, so Unity's
 * serializer can write it to JSON and read it back. Other code reads and updates these fields.
 */
using System;
using UnityEngine;

[Serializable]
public class LifeisaGameJsonData
{
    public int gameClearCount;           //게임 클리어 횟수
    public int dogeChoiceTime;           //도게자 타임 횟수
    public int policeBuyState;           //경찰 구매 상태 (일단 여성 캐릭 한정으로)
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
    public int movieAdLastView;          //영화를 얼마만에 봤는가를 제어하기 위한 plus년 plus월 plus일의 연결 숫자
    public int[] buyStateOn;             //구매높은 대저택을 구매버튼을 눌러서 구매했는가 여부 체크
    public int[] buyStatePurchase;       //구매높은 대저택을 진짜 구매했는가 여부 체크
    public int reviewCount;              //리뷰 체크
    /// <summary>
    /// Only coupon gets a default size, four entries; the other arrays stay null until they are
    /// assigned or filled by deserialization.
    /// </summary>
    public int[] coupon = new int[4];    //쿠폰 arr
}
