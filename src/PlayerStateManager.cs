/*
 * Holds the state of the life being played: age stage, job and pay, hp, happiness, money, fame,
 * family, friends, the tiles met on the way and the flags of each event. One instance lives in the
 * Main scene; a new run reloads Main, so every field starts again from the values below.
 * playerCharacterType (0 Basic, 1 Outside, 2 Inside, 3 Analyst, 4 Emotion) is static and is set
 * from the chosen character before each run.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerStateManager : MonoBehaviour
{
    private static PlayerStateManager s_instance;
    public static PlayerStateManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(PlayerStateManager)) as PlayerStateManager;
            }
            return s_instance;
        }
    }

    public static int playerCharacterType;

    [Header("상태")]
    public string playerAgeState = "Baby";
    public string playerJobName = string.Empty;
    public float playerHp = 1f;
    public float playerHappy = 1f;
    public int money;
    public int moneyIncreasement;
    public int[] money_kind_check = new int[8];
    public float fame;
    public int playerHobby;
    public bool playerIsgetSkill;
    public bool isDead;
    public bool isEnding;
    public bool isDebugMode;
    public bool isEvnetDoing;
    public bool isCarProcessGoing;
    public bool isBackFalseCheck;

    [Header("시간 배속")]
    public GameObject timeScaleTouch;
    public bool isTimeScaleAble = true;

    [Header("타일 카운트")]
    public int childTileBaby;
    public int childTileBoot;
    public int childTileCoin;
    public int studentTileBook;
    public int studentTileDoctor;
    public int studentTileDrawing;
    public int studentTileSoccer;
    public int studentTileMusic;
    public int isPetalsState;
    public int activeCount;
    public int FatItemCheck;
    public int aduleTabaco;

    [Header("가족, 친구")]
    public List<int> friendData = new List<int>();
    public int friendCount;
    public int schoolFriendCount;
    public int oldSchoolFriendCount;
    public int familyCount;
    public int firstLoveCount;
    public int girlFriendType;
    public int flowerType;
    public int babyType;
    public float percentBaby = 50f;
    public float marryPercent = 50f;
    public bool isMarried;
    public bool isMarredWithFirstLove;
    public bool isProposeFail;
    public bool isWifeDead;
    public bool isOldWifeWith;
    public int isOldWifeWithOneLife;
    public bool isParentsWith;
    public bool isDogWith;
    public bool isBullyWith;

    [Header("직업 사건")]
    public int isClerkBIgSuccess;
    public int isDoctorSuccess;
    public int isProfessorSuccess;
    public int isArtistSuccess;
    public int isSoccerSuccess;
    public int isMusicanSuccess;
    public int isPoliceSuccess;
    public int isWorkerSuccess;
    public bool isMiddleClerkMoolTong;
    public bool isSuspectorMove;
    public bool isSuspectorFastMove;
    public bool isSuspectorGetcha;
    public int buminNumber;
    public int[] colorRandomArrayHead = new int[3];
    public int[] colorRandomArrayMiddle = new int[3];
    public int[] colorRandomArrayBottom = new int[3];
    public bool isFireRealstateCraete;
    public bool isSecondFloor;
    public bool isSecondFloorGoing;
    public bool isSecondFloorDone;

    [Header("중년, 노년")]
    public bool isMiddle;
    public int carType;
    public int oldHouseType;
    public bool isOldHouseCreate;
    public int oldIsGameingType;

    void Awake()
    {
        s_instance = this;
    }

    /// <summary>
    /// Ends a rewind text shown without the player's part (PlayerObjects.RewindLabelStringNoneinteractive):
    /// the next tap closes it through PlayerObjectManager.RewindLabelTextingEnd, as for the other
    /// rewind texts.
    /// </summary>
    public void SettingRewindLabelEnd()
    {
        PlayerObjectManager.ins.isRewindSetting = true;
    }
}
