/*
 * Applies the result of the player touching a choice object. The touched collider's
 * InteractionObject supplies an interaction id, and a switch on that id changes the shared
 * singletons (PlayerStateManager, GameStateManager, MainMenuManager, UpdownEffect, PopUpManager
 * and others) and parentsObject. Before the switch, the state as it was before the event is pushed
 * onto RewindManager's stack. After the switch, the object is marked as a rewind object, a haptic
 * impact may play, and the object's hitbox is resized. Many results are chosen by
 * GameStateManager.Percent_Calculation with a percentage raised by bought items in buy_State_2,
 * and achievements compare counters in list_data against list_state.
 */
using MoreMountains.NiceVibrations;
using UnityEngine;
using UnityEngine.UI;

public partial class PlayerObjects : MonoBehaviour
{
    /// <summary>
    /// collision must carry an InteractionObject, and its interactionID picks the case. Ids that
    /// have no case still pass through the tail after the switch, which marks the object, may
    /// vibrate and resizes the object's BoxCollider2D. This object must also have a BoxCollider2D,
    /// because the tail reads its width.
    /// </summary>
    public void EventTriggerChoiceCheck(Collider2D collision)
    {
        // Any exception, such as a missing InteractionObject, FireRockFall or BoxCollider2D or a
        // null singleton, jumps to the empty catch. Steps already run in the case stay applied,
        // and the later steps and the whole tail are skipped without a message.
        try
        {
            // The id is read once. Later steps fetch the InteractionObject again through
            // GetComponent each time, so they all reach the same component on the touched object.
            int id = collision.GetComponent<InteractionObject>().interactionID;
            // Runs before the switch, so the choice button's sprite is changed with false for
            // every id, including ids that have no case.
            ChoiceButtonManager.instance.ChangeSprite(false);
            //선택된 오브젝트가 이전 되감기에 없으면 되감기 스택 매니저에 추가
            if (!RewindManager.Ins.stack.Contains(new RewindStateStruct(PlayerObjectManager.ins.playerAppearance, collision.GetComponent<InteractionObject>().state,
                collision.GetComponent<InteractionObject>(), PlayerStateManager.Instance.playerAgeState, PlayerStateManager.Instance.playerHappy, PlayerObjectManager.ins.playerActiveState)))
            {
                // The push happens only when Contains finds no equal entry, so touching an object
                // again in an identical situation adds no second rewind point. The entry is built
                // twice with the same arguments, once for the test and once for the push. Both
                // capture appearance, object state, the object, age, happiness and active state
                // before the case below changes any of them, so this block must stay ahead of the
                // switch.
                RewindManager.Ins.stack.Push(new RewindStateStruct(PlayerObjectManager.ins.playerAppearance, collision.GetComponent<InteractionObject>().state,
                collision.GetComponent<InteractionObject>(), PlayerStateManager.Instance.playerAgeState, PlayerStateManager.Instance.playerHappy, PlayerObjectManager.ins.playerActiveState));
            }
            // Several ids share one body (60002 with 60150-60152, and 60066-60073). Any id that is
            // not listed skips straight to the shared tail.
            switch (id)
            {
                //화재사건들 : id 60137~60141
                case 60138: // 화재 진압 이벤트
                    // PlayerInvisible runs before the roll, so it happens on both the extinguished
                    // and the failed result.
                    PlayerInvisible();

                    // The switch body is one scope in C#, so this declaration also serves 60140
                    // and 60141, which only assign percent. Removing or moving it into braces
                    // would break those cases.
                    float percent = 70;
                    // Percent_Calculation receives 70 and decides between the success block and
                    // the else block.
                    if (GameStateManager.Instance.Percent_Calculation(percent))
                    {
                        // On success the object goes to SUCCESS and the map stops. Money rises by
                        // 100, fame by 3 and happiness by 0.08, and moneyIncreasement is set to
                        // 36.
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);

                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        // 화재1 성공시 명성_+3 // 상금 100원
                        UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        // fireEvent_1 counts extinguished fires in this run. The rescue cases
                        // 60140 and 60141 grant their first-time achievement only once this value
                        // is at least 1.
                        parentsObject.fireEvent_1++;

                        PlayerStateManager.Instance.money += 100;
                        PlayerStateManager.Instance.fame += 3;

                        UpdownEffect.ins.HappyIncreament(0.08f);
                        // moneyIncreasement is only set here; this case adds no money from it.
                        PlayerStateManager.Instance.moneyIncreasement = 36;
                        SoundManager.PlaySound("Extinguish_soundauthor1");
                    }

                    else
                    {
                        // On failure only the object state, the map speed and the sound change;
                        // money, fame and happiness stay as they were.
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);

                        //화재2
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        //기쁨 행복 하락 없음. 
                        SoundManager.PlaySound("Bigfireexplosive_soundauthor2");
                    }

                    break;

                // Reporting the fire has no roll: the object goes to SUCCESS, the map stops and
                // the extinguish sound plays, with no change to stats.
                case 60137: // 화재 화재신고 선택
                    PlayerInvisible();

                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);

                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    //명성 x 취업/인사평가 0 기쁨 행복 0 다른 틸일 0
                    SoundManager.PlaySound("Extinguish_soundauthor1");

                    break;

                // Rescue case: both branches set the object to SUCCESS and put parentsObject into
                // active state 13 with isHorseMiddle and isJumpAble off. The 70 percent roll only
                // decides between reward and death.
                case 60140: // 화재 구조 선택
                    //70% 소방관 구조, 성공시 명성 +3, 돈 +200
                    percent = 70;

                    // percent was declared in case 60138 and is reassigned here, with the same
                    // value of 70.
                    if (GameStateManager.Instance.Percent_Calculation(percent))
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                        // Active state 13 belongs to this rescue; 60141 uses 12.
                        parentsObject.playerActiveState = 13;
                        parentsObject.isHorseMiddle = false;
                        parentsObject.isJumpAble = false;
                        PlayerStateManager.Instance.moneyIncreasement = 70;

                        // The first-time achievement needs at least one extinguished fire this run
                        // and fireArchievementData[0] still at 0. The increment below makes it 1,
                        // so the achievement is granted once in total, shared with 60141.
                        if (parentsObject.fireEvent_1 >= 1 && MainButtonManager.Instance.fireArchievementData[0] == 0)
                        {
                            // The reward is 10 Jewelry added directly, unlike most achievements in
                            // this method, which add 1 to jewelryCount.
                            MainButtonManager.Instance.fireArchievementData[0]++;

                            string str = string.Empty;

                            // veldeza_language 0-6 picks the popup text; any other value falls
                            // back to the text of case 0.
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "나만 믿어!";
                                    break;
                                case 1:
                                    str = "Trust me!";
                                    break;
                                case 2:
                                    str = "僕だけを信じて!";
                                    break;
                                case 3:
                                    str = "放心！有我！";
                                    break;
                                case 4:
                                    str = "放心！有我！";
                                    break;
                                case 5:
                                    str = "Confie em mim!";
                                    break;
                                case 6:
                                    str = "¡Confía en mí!";
                                    break;
                                default:
                                    str = "나만 믿어!";
                                    break;
                            }

                            // PopUpManager shows the localized achievement name before the reward
                            // is added.
                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.Jewelry += 10;

                            // Reports 100 percent progress for this achievement id through Unity's
                            // Social API; the null callback ignores the result.
                            Social.ReportProgress("ACHIEVEMENT_ID_TRUST_ME", 100.0f, null);
                        }

                        // Reward: fame +3, happiness +0.08 and money +200, plus the effects, text
                        // effect 80022 at the player's position and the good-event sound.
                        PlayerStateManager.Instance.fame += 3;
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        PlayerStateManager.Instance.money += 200;
                        UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        FontEffectManager.instance.OccerEffect(transform.position, 80022, new Vector2(0.3f, -0.2f));
                        SoundManager.PlaySound("09_sfx_GoodEvent");
                    }

                    else
                    {
                        // Failure still sets the object to SUCCESS and the same active state as
                        // success. The death comes from the FireRockFall above the object and from
                        // Die_Manager.
                        SoundManager.PlaySound("Distroy_soundauthor3");

                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                        parentsObject.playerActiveState = 13;
                        parentsObject.isHorseMiddle = false;
                        parentsObject.isJumpAble = false;

                        //소방관 구조 주인공 순직 이벤트 발생
                        collision.GetComponentInParent<FireRockFall>().StartRollingRock(1);
                        // Dying runs only if the StartRollingRock call just above found a
                        // FireRockFall on a parent of the object; without one the catch ends the
                        // handling here.
                        Die_Manager.Instance.Dying("순직_걸음");

                        // fireArchievementData[1] counts rescue deaths and is shared with 60141.
                        // The == 5 test grants the achievement on exactly the fifth death, and
                        // later counts never match again.
                        MainButtonManager.Instance.fireArchievementData[1]++;
                        //불난집에 도끼들고 뛰어 들기

                        if (MainButtonManager.Instance.fireArchievementData[1] == 5)
                        {
                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "희생";
                                    break;
                                case 1:
                                    str = "Sacrifice";
                                    break;
                                case 2:
                                    str = "犠牲";
                                    break;
                                case 3:
                                    str = "牺牲";
                                    break;
                                case 4:
                                    str = "牺牲";
                                    break;
                                case 5:
                                    str = "Sacrifício";
                                    break;
                                case 6:
                                    str = "Sacrificio";
                                    break;
                                default:
                                    str = "희생";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.Jewelry += 10;

                            Social.ReportProgress("ACHIEVEMENT_ID_SACRIFICE", 100.0f, null);
                        }

                    }

                    break;

                // Same pattern as 60140, but active state 12 and isFiremanDead: false on success
                // and true on failure. The rock call uses variant 0 instead of 1.
                case 60141: // 화재 구출 선택
                    //70% 주민과 함께 구출, 성공시 명성 +3, 돈 +200
                    percent = 70;

                    if (GameStateManager.Instance.Percent_Calculation(percent))
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                        parentsObject.playerActiveState = 12;
                        parentsObject.isHorseMiddle = false;
                        parentsObject.isJumpAble = false;
                        // isFiremanDead is cleared on success and set on failure, so it always
                        // reflects the latest 60141 result.
                        parentsObject.isFiremanDead = false;
                        PlayerStateManager.Instance.moneyIncreasement = 70;

                        // This shares fireArchievementData[0] with 60140, so whichever rescue
                        // succeeds first after an extinguished fire grants the achievement.
                        if (parentsObject.fireEvent_1 >= 1 && MainButtonManager.Instance.fireArchievementData[0] == 0)
                        {
                            MainButtonManager.Instance.fireArchievementData[0]++;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "나만 믿어!";
                                    break;
                                case 1:
                                    str = "Trust me!";
                                    break;
                                case 2:
                                    str = "僕だけを信じて!";
                                    break;
                                case 3:
                                    str = "放心！有我！";
                                    break;
                                case 4:
                                    str = "放心！有我！";
                                    break;
                                case 5:
                                    str = "Confie em mim!";
                                    break;
                                case 6:
                                    str = "¡Confía en mí!";
                                    break;
                                default:
                                    str = "나만 믿어!";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.Jewelry += 10;

                            Social.ReportProgress("ACHIEVEMENT_ID_TRUST_ME", 100.0f, null);
                        }

                        PlayerStateManager.Instance.fame += 3;
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        PlayerStateManager.Instance.money += 200;
                        UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        FontEffectManager.instance.OccerEffect(transform.position, 80022, new Vector2(0.3f, -0.2f));
                        SoundManager.PlaySound("09_sfx_GoodEvent");
                    }
                    else
                    {
                        // The failure path keeps the SUCCESS state and active state 12, then
                        // starts rock variant 0 and Dying.
                        SoundManager.PlaySound("Distroy_soundauthor3");

                        //소방관 구조 주인공 순직 이벤트 발생
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                        parentsObject.playerActiveState = 12;
                        parentsObject.isHorseMiddle = false;
                        parentsObject.isJumpAble = false;
                        parentsObject.isFiremanDead = true;

                        //불구덩이 속으로 구조요원과 함께 돌진함
                        collision.GetComponentInParent<FireRockFall>().StartRollingRock(0);
                        Die_Manager.Instance.Dying("순직_걸음");

                        // Together with 60140's failures, the fifth rescue death triggers the
                        // achievement below.
                        MainButtonManager.Instance.fireArchievementData[1]++;

                        if (MainButtonManager.Instance.fireArchievementData[1] == 5)
                        {
                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "희생";
                                    break;
                                case 1:
                                    str = "Sacrifice";
                                    break;
                                case 2:
                                    str = "犠牲";
                                    break;
                                case 3:
                                    str = "牺牲";
                                    break;
                                case 4:
                                    str = "牺牲";
                                    break;
                                case 5:
                                    str = "Sacrifício";
                                    break;
                                case 6:
                                    str = "Sacrificio";
                                    break;
                                default:
                                    str = "희생";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.Jewelry += 10;

                            Social.ReportProgress("ACHIEVEMENT_ID_SACRIFICE", 100.0f, null);
                        }
                    }
                    break;

                // Stair climb: no roll and no state change for the object, so apart from these
                // flags only the tail runs.
                case 60139: //오브젝트_불_계단021 : 올라가기

                    parentsObject.isFireworkSecond = true;
                    // Only the first UI2DSprite found in this object's children gets depth 1; the
                    // other sprites keep their depths.
                    GetComponentInChildren<UI2DSprite>().depth = 1;
                    PlayerStateManager.Instance.isSecondFloor = true;

                    break;

                // Pregnancy: the whole body applies once per life, because isParentsWith blocks
                // repeats, and never during a rewind. In either blocked case only the tail runs.
                case 60000:  // 임신
                    if (!PlayerStateManager.Instance.isParentsWith && !GameStateManager.Instance.IsRewind)
                    {
                        // An appearance of 0 on PlayerObjectManager.ins sends parentsObject to
                        // appearance 5.
                        if (PlayerObjectManager.ins.playerAppearance == 0)
                        {
                            parentsObject.playerAppearance = 5;
                        }
                        else
                        {
                            // For other appearances the PlayerObjectManager above this object
                            // changes. The lobby babies 35-43 gain 9, so 35 becomes 44, and 54
                            // gains 1 and becomes 55.
                            if (GetComponentInParent<PlayerObjectManager>().playerAppearance != 54)
                            {
                                GetComponentInParent<PlayerObjectManager>().playerAppearance += 9;
                            }
                            else
                            {
                                GetComponentInParent<PlayerObjectManager>().playerAppearance += 1;
                            }
                        }
                        //이벤트 성공
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                        // After the object is set to FAIL, isParentsWith blocks this case from
                        // running again and makes the 60001 meeting choose its FAIL state.
                        PlayerStateManager.Instance.isParentsWith = true;
                        // UpdownEffect.OccurEffect receives the event id itself, 60000.
                        UpdownEffect.ins.OccurEffect(id);
                        HearEffectManager.ins.OccerEffect(collision.gameObject.transform.position);
                        UpdownEffect.ins.HappyIncreament(0.1f);
                        UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        SoundManager.PlaySound("19_sfx_Baby");

                    }
                    break;
                case 60001:  // 만남
                    // Meeting case: outside a rewind, the object goes to FAIL if 60000 already set
                    // isParentsWith, and to SUCCESS otherwise. The map is then set to mapSpeedX_2
                    // instead of being stopped.
                    if (!GameStateManager.Instance.IsRewind)
                    {
                        PlayerInvisible();

                        if (PlayerStateManager.Instance.isParentsWith)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }

                        // The map keeps moving here at mapSpeedX_2, unlike most choices, which set
                        // the speed to 0.
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_2;
                        SoundManager.PlaySound("10_sfx_NormalEvent");
                        parentsObject.isJumpAble = false;
                        UpdownEffect.ins.HappyIncreament(0.018f);
                    }
                    else // 되감기 되돌아가기 상태에서는 화면 멈춰주기
                    {
                        // During a rewind, reaching this object halts the game: the pause flag,
                        // zero map speed, a hidden rewind label and Time.timeScale 0. The time
                        // scale stays at 0 until other code sets it again.
                        GameStateManager.Instance.IsPausedDuringRewind = true;
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        RewindManager.Ins.RewindLabel.gameObject.SetActive(false);
                        Time.timeScale = 0;
                    }
                    break;
                case 60003:  // 친구 인사하기
                    // Greeting a friend: no roll and no map stop, only SUCCESS, the effect and
                    // +0.028 happiness.
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    UpdownEffect.ins.HappyIncreament(0.028f);
                    //득남 조건
                    PlayerStateManager.Instance.childTileBaby += 1;
                    // childTileBaby counts greetings, and the == 3 test shows text effect 80002
                    // exactly once, on the third greeting. The same counter at 3 or more adds 15
                    // to the friend-event percentages further down.
                    if (PlayerStateManager.Instance.childTileBaby == 3)
                    {
                        FontEffectManager.instance.OccerEffect(transform.position, 80002, new Vector2(0.2f, -0.2f));
                    }
                    break;
                // Four dog ids share this body, and the id only picks dogType: 60002 gives 0,
                // 60150 gives 13, 60151 gives 14 and 60152 gives 15.
                case 60002:  // 강아지 데리고 산책하기
                case 60150:  // 강아지 데리고 산책하기
                case 60151:  // 강아지 데리고 산책하기
                case 60152:  // 강아지 데리고 산책하기

                    if (id == 60150)
                    {
                        MainMenuManager.Instance.dogType = 13;
                    }

                    if (id == 60151)
                    {
                        MainMenuManager.Instance.dogType = 14;
                    }

                    if (id == 60152)
                    {
                        MainMenuManager.Instance.dogType = 15;
                    }

                    if (id == 60002)
                    {
                        MainMenuManager.Instance.dogType = 0;
                    }

                    // The map stops, then the object goes to FAIL when the dog item
                    // buy_State_2[46] is on and to SUCCESS otherwise.
                    PlayerInvisible();
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.DOG] == true)
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                    }
                    else
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                    }

                    // Keeps the dog object so that the 60004 child greeting can slow its animation
                    // later.
                    parentsObject.tmpDogObject = collision.gameObject;
                    PlayerStateManager.Instance.isDogWith = true;

                    // Text effect 80000 appears at the dog object's position, not the player's.
                    FontEffectManager.instance.OccerEffect(collision.transform.position, 80000, new Vector2(0, 0));
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    parentsObject.isJumpAble = false;
                    UpdownEffect.ins.HappyIncreament(0.04f);
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);

                    //업적 - 반려견 50회 산책
                    if (!MainMenuManager.Instance.list_state[30])
                    {
                        // Walk counter for this achievement, raised only while the achievement is
                        // not granted. At 50 it jumps to list_data_end[30] and list_state[30] is
                        // set, so the outer test stops further counting. OldLifeData loads this
                        // slot from dogeChoiceTime.
                        MainMenuManager.Instance.list_data[30]++;

                        if (MainMenuManager.Instance.list_data[30] >= 50 && !MainMenuManager.Instance.list_state[30])
                        {
                            MainMenuManager.Instance.list_data[30] = MainMenuManager.Instance.list_data_end[30];
                            MainMenuManager.Instance.list_state[30] = true;
                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "든든한 파트너";
                                    break;
                                case 1:
                                    str = "Reliable partner";
                                    break;
                                case 2:
                                    str = "心強いパートナー";
                                    break;
                                case 3:
                                    str = "信得过的伙伴";
                                    break;
                                case 4:
                                    str = "信得過的夥伴";
                                    break;
                                case 5:
                                    str = "Parceiro confiável";
                                    break;
                                case 6:
                                    str = "Pareja fiable";
                                    break;
                                default:
                                    str = "든든한 파트너";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            // Like most achievements in this method, the reward adds 1 to
                            // jewelryCount rather than to Jewelry.
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_RELIABLE_PARTNER", 100.0f, null);
                        }
                    }
                    break;
                case 60004:  // 아이와 인사하기
                    // Child greeting: the same dog-item choice between FAIL and SUCCESS as the
                    // walk. The zero map speed set here is replaced by mapSpeedX_3 after the state
                    // change, so the map keeps moving.
                    PlayerInvisible();
                    GameStateManager.Instance.entireMapSpeed.x = 0;

                    if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.DOG] == true)
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                    }
                    else
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                    }

                    GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_3;
                    parentsObject.isJumpAble = false;
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);

                    UpdownEffect.ins.HappyIncreament(0.028f);
                    // childTileBoot counts child greetings, and only the third one shows text
                    // effect 80001.
                    PlayerStateManager.Instance.childTileBoot += 1;
                    if (PlayerStateManager.Instance.childTileBoot == 3)
                    {
                        FontEffectManager.instance.OccerEffect(transform.position, 80001, new Vector2(0.2f, -0.2f));
                    }

                    // tmpDogObject is set only by a dog walk. The dog needs a UI2DSpriteAnimation
                    // in its children, which is slowed to 3 frames per second.
                    if (parentsObject.tmpDogObject != null)
                    {
                        parentsObject.tmpDogObject.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = 3;
                    }
                    break;
                case 60008:  // 춤
                    // Each of the four hobby ids uses one hobby number for ChoiceHobby,
                    // playerHobby and player_Hobby, and gives parentsObject an active state: 60008
                    // gives 1 and 3, 60005 gives 2 and 4, 60007 gives 3 and 5, and 60006 gives 4
                    // and 6.
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.NORMAL, false);
                    ChoiceHobbyManager.instance.ChoiceHobby(1);
                    PlayerSkillManager.instance.playerHobby = 1;
                    ClearDieManager.Instance.player_Hobby = 1;
                    PlayerSkillManager.instance.isActiveSkill = true;
                    parentsObject.playerActiveState = 3;
                    isGetSkill = true;
                    // Each hobby stops the map and disables jumping after the object is set to
                    // NORMAL.
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    SoundManager.PlaySound("26_sfx_GetHobbyNew");
                    parentsObject.isJumpAble = false;

                    // historyHobby slots record hobbies ever taken (60008 uses slot 0, 60005 slot
                    // 1, 60007 slot 2, 60006 slot 3). Only the first pick of each hobby raises
                    // list_data[19], so reaching 4 means all four different hobbies have been
                    // taken.
                    if (GameStateManager.Instance.historyHobby[0] == 0)
                    {
                        GameStateManager.Instance.historyHobby[0] = 1;
                        MainMenuManager.Instance.list_data[19]++;

                        // At 4 the counter is replaced by list_data_end[19] and list_state[19] is
                        // set. The other three hobby cases test the same slot, so the achievement
                        // is granted once.
                        if (MainMenuManager.Instance.list_data[19] >= 4 && !MainMenuManager.Instance.list_state[19])
                        {
                            MainMenuManager.Instance.list_data[19] = MainMenuManager.Instance.list_data_end[19];
                            MainMenuManager.Instance.list_state[19] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "만능 재주꾼";
                                    break;
                                case 1:
                                    str = "Talented in everything";
                                    break;
                                case 2:
                                    str = "多才な人";
                                    break;
                                case 3:
                                    str = "多才多艺";
                                    break;
                                case 4:
                                    str = "多才多藝";
                                    break;
                                case 5:
                                    str = "Talentoso em tudo";
                                    break;
                                case 6:
                                    str = "Derroche de talento";
                                    break;
                                default:
                                    str = "만능 재주꾼";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_TALENTED", 100.0f, null);
                        }
                    }

                    // Each of the four hobby cases sets map_option once the hobby is taken.
                    GameStateManager.Instance.map_option = true;

                    break;
                // Exercise hobby: number 3, active state 5 and historyHobby slot 2. Active state 5
                // also blocks 60127 further down.
                case 60007:  //운동
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.NORMAL, false);
                    ChoiceHobbyManager.instance.ChoiceHobby(3);
                    PlayerSkillManager.instance.playerHobby = 3;
                    ClearDieManager.Instance.player_Hobby = 3;
                    PlayerSkillManager.instance.isActiveSkill = true;
                    parentsObject.playerActiveState = 5;
                    isGetSkill = true;
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    SoundManager.PlaySound("26_sfx_GetHobbyNew");
                    parentsObject.isJumpAble = false;

                    if (GameStateManager.Instance.historyHobby[2] == 0)
                    {
                        GameStateManager.Instance.historyHobby[2] = 1;
                        MainMenuManager.Instance.list_data[19]++;

                        if (MainMenuManager.Instance.list_data[19] >= 4 && !MainMenuManager.Instance.list_state[19])
                        {
                            MainMenuManager.Instance.list_data[19] = MainMenuManager.Instance.list_data_end[19];
                            MainMenuManager.Instance.list_state[19] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "만능 재주꾼";
                                    break;
                                case 1:
                                    str = "Talented in everything";
                                    break;
                                case 2:
                                    str = "多才な人";
                                    break;
                                case 3:
                                    str = "多才多艺";
                                    break;
                                case 4:
                                    str = "多才多藝";
                                    break;
                                case 5:
                                    str = "Talentoso em tudo";
                                    break;
                                case 6:
                                    str = "Derroche de talento";
                                    break;
                                default:
                                    str = "만능 재주꾼";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_TALENTED", 100.0f, null);
                        }
                    }

                    GameStateManager.Instance.map_option = true;

                    break;
                // Fishing hobby: number 4, active state 6 and historyHobby slot 3.
                case 60006:  //낚시
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.NORMAL, false);
                    ChoiceHobbyManager.instance.ChoiceHobby(4);
                    PlayerSkillManager.instance.playerHobby = 4;
                    ClearDieManager.Instance.player_Hobby = 4;
                    PlayerSkillManager.instance.isActiveSkill = true;
                    parentsObject.playerActiveState = 6;
                    isGetSkill = true;
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    SoundManager.PlaySound("26_sfx_GetHobbyNew");
                    parentsObject.isJumpAble = false;

                    if (GameStateManager.Instance.historyHobby[3] == 0)
                    {
                        GameStateManager.Instance.historyHobby[3] = 1;
                        MainMenuManager.Instance.list_data[19]++;

                        if (MainMenuManager.Instance.list_data[19] >= 4 && !MainMenuManager.Instance.list_state[19])
                        {
                            MainMenuManager.Instance.list_data[19] = MainMenuManager.Instance.list_data_end[19];
                            MainMenuManager.Instance.list_state[19] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "만능 재주꾼";
                                    break;
                                case 1:
                                    str = "Talented in everything";
                                    break;
                                case 2:
                                    str = "多才な人";
                                    break;
                                case 3:
                                    str = "多才多艺";
                                    break;
                                case 4:
                                    str = "多才多藝";
                                    break;
                                case 5:
                                    str = "Talentoso em tudo";
                                    break;
                                case 6:
                                    str = "Derroche de talento";
                                    break;
                                default:
                                    str = "만능 재주꾼";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_TALENTED", 100.0f, null);
                        }
                    }

                    GameStateManager.Instance.map_option = true;

                    break;
                // Game hobby: number 2, active state 4 and historyHobby slot 1.
                case 60005:  // 게임
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.NORMAL, false);
                    ChoiceHobbyManager.instance.ChoiceHobby(2);
                    PlayerSkillManager.instance.playerHobby = 2;
                    ClearDieManager.Instance.player_Hobby = 2;
                    PlayerSkillManager.instance.isActiveSkill = true;
                    parentsObject.playerActiveState = 4;
                    isGetSkill = true;
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    SoundManager.PlaySound("26_sfx_GetHobbyNew");
                    parentsObject.isJumpAble = false;

                    if (GameStateManager.Instance.historyHobby[1] == 0)
                    {
                        GameStateManager.Instance.historyHobby[1] = 1;
                        MainMenuManager.Instance.list_data[19]++;

                        if (MainMenuManager.Instance.list_data[19] >= 4 && !MainMenuManager.Instance.list_state[19])
                        {
                            MainMenuManager.Instance.list_data[19] = MainMenuManager.Instance.list_data_end[19];
                            MainMenuManager.Instance.list_state[19] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "만능 재주꾼";
                                    break;
                                case 1:
                                    str = "Talented in everything";
                                    break;
                                case 2:
                                    str = "多才な人";
                                    break;
                                case 3:
                                    str = "多才多艺";
                                    break;
                                case 4:
                                    str = "多才多藝";
                                    break;
                                case 5:
                                    str = "Talentoso em tudo";
                                    break;
                                case 6:
                                    str = "Derroche de talento";
                                    break;
                                default:
                                    str = "만능 재주꾼";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_TALENTED", 100.0f, null);
                        }
                    }

                    GameStateManager.Instance.map_option = true;

                    break;
                case 60009:
                    // No roll here: appearance 12, friends 4 and 5 join friendData, friend skill
                    // level and friend count each rise by 2, and isBullyWith turns on. isBullyWith
                    // changes the results of 60010-60015.
                    GetComponentInParent<PlayerObjectManager>().playerAppearance = 12; // 대딩
                    PlayerSkillManager.instance.isFreindSkill = true;
                    PlayerStateManager.Instance.friendData.Add(4);
                    PlayerStateManager.Instance.friendData.Add(5);
                    PlayerSkillManager.instance.friendSkillLevel += 2;
                    PlayerStateManager.Instance.friendCount += 2;
                    PlayerStateManager.Instance.isBullyWith = true;
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    //생일에 선물
                    PlayerStateManager.Instance.fame -= 2;
                    // Turns on sub-object 1 through SubObjectManager after fame drops by 2.
                    SubObjectManager.ins.SetObject(1, true);

                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                    break;

                // Gang fight, with no roll. With isBullyWith the object goes to state 6 with +100
                // money and -1 fame.
                case 60014: //학창시절_패싸움 선택
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    PlayerInvisible();

                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 6, true);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        PlayerStateManager.Instance.money += 100;
                        PlayerStateManager.Instance.fame -= 1;
                    }
                    else
                    {
                        // Without the bully, the friend skill rises by 1 and the object state
                        // follows the appearance: 7 gives SUCCESS, 8 gives 2, 9 gives 3, 10 gives
                        // 4 and 11 gives 5. Any other appearance leaves the state unchanged but
                        // still counts a friend.
                        PlayerSkillManager.instance.friendSkillLevel += 1; // 친구 스킬 레벨업

                        switch (GetComponentInParent<PlayerObjectManager>().playerAppearance)
                        {
                            case 7:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                                }
                                break;
                            case 8:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 2, true);
                                }
                                break;
                            case 9:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 3, true);
                                }
                                break;
                            case 10:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 4, true);
                                }
                                break;
                            case 11:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 5, true);
                                }
                                break;
                        }
                        PlayerStateManager.Instance.friendCount += 1;
                    }
                    // Both paths end with the same effect, +0.08 happiness and the normal-event
                    // sound.
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    UpdownEffect.ins.HappyIncreament(0.08f);
                    SoundManager.PlaySound("10_sfx_NormalEvent");

                    break;

                // 60015 repeats 60014 step for step, including the appearance table and the bully
                // branch.
                case 60015: // 성인_ 사건옵션 패거리 회유
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    PlayerInvisible();

                    if (PlayerStateManager.Instance.isBullyWith == true)
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 6, true);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        PlayerStateManager.Instance.money += 100;
                        PlayerStateManager.Instance.fame -= 1;
                    }
                    else
                    {
                        PlayerSkillManager.instance.friendSkillLevel += 1; // 친구 스킬 레벨업

                        switch (GetComponentInParent<PlayerObjectManager>().playerAppearance)
                        {
                            case 7:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                                }
                                break;
                            case 8:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 2, true);
                                }
                                break;
                            case 9:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 3, true);
                                }
                                break;
                            case 10:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 4, true);
                                }
                                break;
                            case 11:
                                {
                                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), 5, true);
                                }
                                break;
                        }
                        PlayerStateManager.Instance.friendCount += 1;
                    }
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    UpdownEffect.ins.HappyIncreament(0.08f);
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    break;

                //취업사건//
                case 60010: // 사건 : 교사
                    // Friend events 60010-60013 first check isBullyWith. Without it the percentage
                    // starts at 50, gains 5 with the cake item (slot 11), 5 with the rabbit item
                    // (slot 12) and 15 after three child greetings, reaching at most 75. For
                    // example, cake alone with two greetings gives 55.
                    if (!PlayerStateManager.Instance.isBullyWith)
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            // Success adds friend id 0 and switches on the friend skill;
                            // 60011-60013 add ids 1-3 the same way. Both school friend counters
                            // rise by 1.
                            PlayerStateManager.Instance.friendData.Add(0);
                            PlayerSkillManager.instance.isFreindSkill = true;

                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            PlayerStateManager.Instance.fame += 1;
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.schoolFriendCount += 1;
                            PlayerStateManager.Instance.oldSchoolFriendCount++;
                        }
                        else
                        {
                            // A failed roll sets FAIL, shows text effect 80005 at the object and
                            // counts a rejection.
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80005, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            // Each rejection, whether from a failed roll or from the bully path,
                            // adds 1 to friend_reject_Ac35. Once it reaches 4 while the
                            // achievement is unset, list_data[35] jumps to its end value. This
                            // achievement adds no jewels.
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    else // 에러 사건 : 교사
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                        SoundManager.PlaySound("11_sfx_BadEvent");
                        // With the bully there is no roll: FAIL, then a bully icon is instantiated
                        // under the object at its fourth child's position, so the object needs at
                        // least four children. Fame then drops by 1 and money rises by 50.
                        Instantiate(Bully_Item.Instance.bully_icon, collision.transform.GetChild(3).position, Quaternion.identity, collision.transform);
                        PlayerStateManager.Instance.fame -= 1;
                        PlayerStateManager.Instance.money += 50;
                        GameStateManager.Instance.friend_reject_Ac35++;
                        // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                        if (!MainMenuManager.Instance.list_state[35])
                        {
                            if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                            {
                                MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                MainMenuManager.Instance.list_state[35] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "나는 친구가 적다";
                                        break;
                                    case 1:
                                        str = "I’ve got little friends";
                                        break;
                                    case 2:
                                        str = "僕は友達が少ない";
                                        break;
                                    case 3:
                                        str = "我没有朋友";
                                        break;
                                    case 4:
                                        str = "我沒有朋友";
                                        break;
                                    case 5:
                                        str = "Eu tenho poucos amigos";
                                        break;
                                    case 6:
                                        str = "Tengo amiguitos";
                                        break;
                                    default:
                                        str = "나는 친구가 적다";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                            }
                        }
                    }
                    break;

                // Same as 60010 with friend id 1; the bully branch gives the same -1 fame and +50
                // money in a different order.
                case 60011: // 사건 : 교사
                    if (!PlayerStateManager.Instance.isBullyWith)
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerStateManager.Instance.friendData.Add(1);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            PlayerStateManager.Instance.fame += 1;
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.schoolFriendCount += 1;
                            PlayerStateManager.Instance.oldSchoolFriendCount++;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80005, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    else // 에러 사건 : 교사
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                        PlayerStateManager.Instance.fame -= 1;
                        SoundManager.PlaySound("11_sfx_BadEvent");
                        Instantiate(Bully_Item.Instance.bully_icon, collision.transform.GetChild(3).position, Quaternion.identity, collision.transform);
                        PlayerStateManager.Instance.money += 50;
                        GameStateManager.Instance.friend_reject_Ac35++;
                        // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                        if (!MainMenuManager.Instance.list_state[35])
                        {
                            if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                            {
                                MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                MainMenuManager.Instance.list_state[35] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "나는 친구가 적다";
                                        break;
                                    case 1:
                                        str = "I’ve got little friends";
                                        break;
                                    case 2:
                                        str = "僕は友達が少ない";
                                        break;
                                    case 3:
                                        str = "我没有朋友";
                                        break;
                                    case 4:
                                        str = "我沒有朋友";
                                        break;
                                    case 5:
                                        str = "Eu tenho poucos amigos";
                                        break;
                                    case 6:
                                        str = "Tengo amiguitos";
                                        break;
                                    default:
                                        str = "나는 친구가 적다";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                            }
                        }
                    }
                    break;

                // Same as 60010 with friend id 2.
                case 60012: // 사건 : 교사
                    if (!PlayerStateManager.Instance.isBullyWith)
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerStateManager.Instance.friendData.Add(2);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            PlayerStateManager.Instance.fame += 1;
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.schoolFriendCount += 1;
                            PlayerStateManager.Instance.oldSchoolFriendCount++;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80005, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    else // 에러 사건 : 교사
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                        PlayerStateManager.Instance.fame -= 1;
                        SoundManager.PlaySound("11_sfx_BadEvent");
                        Instantiate(Bully_Item.Instance.bully_icon, collision.transform.GetChild(3).position, Quaternion.identity, collision.transform);
                        PlayerStateManager.Instance.money += 50;
                        GameStateManager.Instance.friend_reject_Ac35++;
                        // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                        if (!MainMenuManager.Instance.list_state[35])
                        {
                            if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                            {
                                MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                MainMenuManager.Instance.list_state[35] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "나는 친구가 적다";
                                        break;
                                    case 1:
                                        str = "I’ve got little friends";
                                        break;
                                    case 2:
                                        str = "僕は友達が少ない";
                                        break;
                                    case 3:
                                        str = "我没有朋友";
                                        break;
                                    case 4:
                                        str = "我沒有朋友";
                                        break;
                                    case 5:
                                        str = "Eu tenho poucos amigos";
                                        break;
                                    case 6:
                                        str = "Tengo amiguitos";
                                        break;
                                    default:
                                        str = "나는 친구가 적다";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                            }
                        }
                    }
                    break;

                // Same as 60010 with friend id 3.
                case 60013: // 사건 : 교사
                    if (!PlayerStateManager.Instance.isBullyWith)
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerStateManager.Instance.friendData.Add(3);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            PlayerStateManager.Instance.fame += 1;
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.schoolFriendCount += 1;
                            PlayerStateManager.Instance.oldSchoolFriendCount++;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80005, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    else // 에러 사건 : 교사
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                        PlayerStateManager.Instance.fame -= 1;
                        SoundManager.PlaySound("11_sfx_BadEvent");
                        Instantiate(Bully_Item.Instance.bully_icon, collision.transform.GetChild(3).position, Quaternion.identity, collision.transform);
                        PlayerStateManager.Instance.money += 50;
                        GameStateManager.Instance.friend_reject_Ac35++;
                        // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                        if (!MainMenuManager.Instance.list_state[35])
                        {
                            if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                            {
                                MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                MainMenuManager.Instance.list_state[35] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "나는 친구가 적다";
                                        break;
                                    case 1:
                                        str = "I’ve got little friends";
                                        break;
                                    case 2:
                                        str = "僕は友達が少ない";
                                        break;
                                    case 3:
                                        str = "我没有朋友";
                                        break;
                                    case 4:
                                        str = "我沒有朋友";
                                        break;
                                    case 5:
                                        str = "Eu tenho poucos amigos";
                                        break;
                                    case 6:
                                        str = "Tengo amiguitos";
                                        break;
                                    default:
                                        str = "나는 친구가 적다";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                            }
                        }
                    }
                    break;

                case 60017://청년_의류점 사건에서 알바하기
                    // Part-time job at the clothing shop: no roll. The AdultTileManager above the
                    // object runs SetBoksagiActive before the object is set to FAIL.
                    collision.GetComponent<InteractionObject>().gameObject.GetComponentInParent<AdultTileManager>().SetBoksagiActive();

                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                    // The object is reparented under the player object of the current appearance,
                    // so it moves with the player. It is then placed 90 to the right of and 40
                    // below this object's local position.
                    collision.GetComponent<InteractionObject>().transform.SetParent(parentsObject.playerObjects[GetComponentInParent<PlayerObjectManager>().playerAppearance].transform);
                    collision.GetComponent<InteractionObject>().transform.localPosition = new Vector2(transform.localPosition.x + 90, transform.localPosition.y - 40);
                    parentsObject.playerActiveState = 18;
                    parentsObject.isJumpAble = false;
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    // clerk_Ac18 counts toward the achievement granted in 60086; this case raises
                    // the counter without checking it.
                    GameStateManager.Instance.clerk_Ac18++;

                    UpdownEffect.ins.HappyIncreament(0.16f);
                    //취업과 인사평가
                    PlayerStateManager.Instance.fame += 3;
                    break;

                case 60019: //노인_뺵빠른 노인 도와주기

                    // Runs only while parentsObject.isJumpAble is true; otherwise only the tail
                    // runs for this object.
                    if (parentsObject.isJumpAble)
                    {
                        // The base is 50, or 75 when the business item buy_State_2[22] is on.
                        float percentage2 = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.BUSINESS])
                        {
                            percentage2 += 25;
                        }

                        PlayerInvisible();
                        GameStateManager.Instance.entireMapSpeed.x = 0;

                        if (GameStateManager.Instance.Percent_Calculation(percentage2))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                    }

                    break;

                // Like the friend events, but with no bully check. It adds friend id 6, and on
                // failure text effect 80008 appears at the player's position instead of the
                // object's.
                case 60020: //청년_사건_학원생코치
                    {
                        int randomGymCash = UnityEngine.Random.Range(0, 2);   //상금 고액 저액

                        float percentage = 50;

                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }

                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }

                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(6);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;

                case 60153://청소년_사건_경호원
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    PlayerInvisible();

                    // A fixed 60 is passed in. Success gives +300 money, happiness +0.08 and
                    // isClerkBIgSuccess 2; failure gives MALFAIL, happiness -0.01 and
                    // isClerkBIgSuccess 3.
                    if (GameStateManager.Instance.Percent_Calculation(60))
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        FontEffectManager.instance.OccerEffect(transform.position, 80007, new Vector2(0.3f, 0.2f));
                        PlayerStateManager.Instance.isClerkBIgSuccess = 2;
                        SoundManager.PlaySound("78_jobs");
                        PlayerStateManager.Instance.money += 300;
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        UpdownEffect.ins.OccurEffect(id);
                    }
                    else
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0.3f, 0.2f));
                        PlayerStateManager.Instance.isClerkBIgSuccess = 3;
                        SoundManager.PlaySound("11_sfx_BadEvent");
                        UpdownEffect.ins.HappyDecreatment(0.01f);
                        UpdownEffect.ins.OccurEffect(id);
                    }
                    break;

                case 60021: //어린이_사건_행운의 전단지
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    PlayerInvisible();

                    // Two rolls in a row. The first passes 10 for the big result: state FAIL,
                    // isClerkBIgSuccess 1, +200 money, +3 fame and +0.24 happiness. The break
                    // inside it ends the case, so the second roll runs only when the first fails.
                    if (GameStateManager.Instance.Percent_Calculation(10))
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        FontEffectManager.instance.OccerEffect(transform.position, 80006, new Vector2(0.3f, 0.2f));
                        // Market item 4 being in use decides which sound plays.
                        if (NewMarketDataManager.instance.newMarketDatas[4].isUsing)
                        {
                            SoundManager.PlaySound("78_jobs");
                        }
                        else
                        {
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                        }
                        PlayerStateManager.Instance.isClerkBIgSuccess = 1;
                        PlayerStateManager.Instance.money += 200;
                        UpdownEffect.ins.HappyIncreament(0.24f);
                        PlayerStateManager.Instance.fame += 3;
                        UpdownEffect.ins.OccurEffect(id);
                        break;
                    }
                    // The second roll passes 60: SUCCESS with +100 money and isClerkBIgSuccess 2.
                    // Otherwise MALFAIL, isClerkBIgSuccess 3 and happiness -0.01.
                    if (GameStateManager.Instance.Percent_Calculation(60))
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        FontEffectManager.instance.OccerEffect(transform.position, 80007, new Vector2(0.3f, 0.2f));
                        PlayerStateManager.Instance.isClerkBIgSuccess = 2;
                        SoundManager.PlaySound("10_sfx_NormalEvent");
                        PlayerStateManager.Instance.money += 100;
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        UpdownEffect.ins.OccurEffect(id);
                        break;
                    }
                    else
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0.3f, 0.2f));
                        PlayerStateManager.Instance.isClerkBIgSuccess = 3;
                        SoundManager.PlaySound("11_sfx_BadEvent");
                        UpdownEffect.ins.HappyDecreatment(0.01f);
                        UpdownEffect.ins.OccurEffect(id);
                    }
                    break;

                // Hero item: the object is set to NORMAL and the HeroStorm above it swaps to the
                // hero sprite; no stats change.
                case 60022: //어린이_히어로 물품 획득하기
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.NORMAL, false);
                    collision.GetComponentInParent<HeroStorm>().SetSpriteHero();
                    FontEffectManager.instance.OccerEffect(transform.position, 80025, new Vector2(0.3f, 0.05f));
                    break;
                // A friend event with no bully check, friend id 7; the failure text appears at the
                // player's position.
                case 60024: // 사건 : 교사
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(7);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;
                case 60026:
                    {
                        // Before the roll, the time-scale touch object is hidden, isEvnetDoing is
                        // set and Time.timeScale goes back to 1, so this event plays at normal
                        // speed.
                        PlayerStateManager.Instance.timeScaleTouch.SetActive(false);
                        PlayerStateManager.Instance.isEvnetDoing = true;
                        Time.timeScale = 1;

                        // The base is 50, or 75 when buy_State_2[27] is on. Both results stop the
                        // map and pass true to the state change, differing only in state and
                        // sound.
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.ACTIVE])
                        {
                            percentage += 25;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))//도박 성공
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                            SoundManager.PlaySound("49_sfx_DoctorSuccess");
                        }
                        else
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                            SoundManager.PlaySound("50_sfx_DoctorFailure");
                        }
                    }
                    break;
                // Friend event with id 8, with the same bonuses as 60010 and no bully check.
                case 60027:
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(8);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;
                case 60028://어른_사건_치기훈
                    {
                        // The base is 50, or 75 with buy_State_2[16]. The sound plays before the
                        // roll, and both results stop the map.
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.GAMBLE])
                        {
                            percentage += 25;
                        }
                        SoundManager.PlaySound("10_sfx_NormalEvent");
                        if (GameStateManager.Instance.Percent_Calculation(percentage))//복권 성공
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        else
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                    }
                    break;
                case 60033://경찰_사건_증거품 팔기
                    {
                        // The base is 50, or 75 with buy_State_2[20].
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.POLICE])
                        {
                            percentage += 25;
                        }
                        SoundManager.PlaySound("10_sfx_NormalEvent");
                        if (GameStateManager.Instance.Percent_Calculation(percentage))//복권 성공
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        else
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                    }
                    break;
                // Friend event with id 9.
                case 60034:  // 사건 : 교사
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(9);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;
                case 60037: //사건_병원 선수
                    {
                        // The base is 50, or 75 with buy_State_2[28]; the success or failure sound
                        // plays before the state change.
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.SOCCER])
                        {
                            percentage += 25;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;
                            SoundManager.PlaySound("55_sfx_SoccerSuccess");
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        else
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;
                            SoundManager.PlaySound("56_sfx_SoccerFailure");
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                    }
                    break;
                // Friend event with id 10.
                case 60038:  // 사건 : 교사
                    {
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(10);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;
                case 60039:  // 사건 : 교사
                    {
                        // The base is 100 instead of 50, so with every bonus the percentage
                        // reaches 125. The event adds friend id 11 on success.
                        float percentage = 100;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(11);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;
                case 60041:  // 범인검거 성공
                    {
                        // Arrest: the touched suspect's suspectorID is compared with buminNumber,
                        // and there is no roll.
                        int id2 = collision.GetComponent<InteractionObject>().suspectorID;

                        if (id2 == PlayerStateManager.Instance.buminNumber) //범인숫자
                        {
                            // Each InteractionObject on the object and its children gets state 1
                            // and stops offering a choice. GetComponentsInChildren runs again for
                            // every test and access and returns the same set each time.
                            for (int i = 0; i < collision.GetComponentsInChildren<InteractionObject>().Length; i++)
                            {
                                collision.GetComponentsInChildren<InteractionObject>()[i].state = 1;
                                collision.GetComponentsInChildren<InteractionObject>()[i].isChoiceActive = false;
                            }

                            FontEffectManager.instance.OccerEffect(transform.position, 80019, new Vector2(0.3f, -0.2f));
                            // isInterActive is set only on the touched object, not on its
                            // children.
                            collision.GetComponent<InteractionObject>().isInterActive = true;
                            PlayerStateManager.Instance.isPoliceSuccess = 1;
                            PlayerStateManager.Instance.money += 108;
                            PlayerStateManager.Instance.fame += 3;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;
                            UpdownEffect.ins.OccurEffect(collision.GetComponent<InteractionObject>().interactionID);
                            // SuspectorIsGetcha above the object is told about the catch; the
                            // wrong-suspect path does not call it.
                            collision.GetComponentInParent<SuspectorIsGetcha>().GetSuspect();
                        }
                        else // 범인검거 실패
                        {
                            // A wrong suspect sets every InteractionObject in the group to state
                            // 2, with -1 fame, -0.1 happiness and isPoliceSuccess 2.
                            FontEffectManager.instance.OccerEffect(transform.position, 80014, new Vector2(0.3f, -0.2f));
                            for (int i = 0; i < collision.GetComponentsInChildren<InteractionObject>().Length; i++)
                            {
                                collision.GetComponentsInChildren<InteractionObject>()[i].state = 2;
                                collision.GetComponentsInChildren<InteractionObject>()[i].isChoiceActive = false;
                            }
                            collision.GetComponent<InteractionObject>().isInterActive = true;
                            PlayerStateManager.Instance.isPoliceSuccess = 2;
                            PlayerStateManager.Instance.fame -= 1;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;
                            UpdownEffect.ins.OccurEffect(collision.GetComponent<InteractionObject>().interactionID);
                        }
                    }
                    break;
                case 60045://어른_사건_말으로뛰어라
                    {
                        // Friend event with id 12 and the same three bonuses.
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }

                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(12);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;

                case 60136: // 사건 : 교사
                    {
                        // Friend event with id 14.
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(14);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;

                case 60048:  // 사건 : 복권 구매하기
                    {
                        // The base is 50, or 75 with the lottery item buy_State_2[23]; the
                        // normal-event sound plays before the roll.
                        float percentage = 50;

                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.LOTTERY])
                        {
                            percentage += 25;
                        }
                        SoundManager.PlaySound("10_sfx_NormalEvent");

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        else
                        {
                            PlayerInvisible();
                            GameStateManager.Instance.entireMapSpeed.x = 0;

                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                    }
                    break;

                case 60049:  // 사건 : 교사
                    {
                        // Friend event with id 13.
                        float percentage = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.CAKE])
                        {
                            percentage += 5;
                        }
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.RABBIT])
                        {
                            percentage += 5;
                        }
                        if (PlayerStateManager.Instance.childTileBaby >= 3)
                        {
                            percentage += 15;
                        }

                        if (GameStateManager.Instance.Percent_Calculation(percentage))
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            PlayerSkillManager.instance.isFreindSkill = true;
                            PlayerStateManager.Instance.friendData.Add(13);
                            FontEffectManager.instance.OccerEffect(collision.transform.position, 80004, new Vector2(0, 0));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            PlayerStateManager.Instance.fame += 1;
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            FontEffectManager.instance.OccerEffect(transform.position, 80008, new Vector2(0, 0));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            GameStateManager.Instance.friend_reject_Ac35++;
                            // 업적 -  친구야 미안!(친구랑 4번 이별하기)
                            if (!MainMenuManager.Instance.list_state[35])
                            {
                                if (GameStateManager.Instance.friend_reject_Ac35 >= 4)
                                {
                                    MainMenuManager.Instance.list_data[35] = MainMenuManager.Instance.list_data_end[35];
                                    MainMenuManager.Instance.list_state[35] = true;

                                    string str = string.Empty;

                                    switch (MainButtonManager.Instance.veldeza_language)
                                    {
                                        case 0:
                                            str = "나는 친구가 적다";
                                            break;
                                        case 1:
                                            str = "I’ve got little friends";
                                            break;
                                        case 2:
                                            str = "僕は友達が少ない";
                                            break;
                                        case 3:
                                            str = "我没有朋友";
                                            break;
                                        case 4:
                                            str = "我沒有朋友";
                                            break;
                                        case 5:
                                            str = "Eu tenho poucos amigos";
                                            break;
                                        case 6:
                                            str = "Tengo amiguitos";
                                            break;
                                        default:
                                            str = "나는 친구가 적다";
                                            break;
                                    }

                                    PopUpManager.Instance.PopUpCreate(str);
                                    Social.ReportProgress("ACHIEVEMENT_ID_LITTLE_FRIENDS", 100.0f, null);
                                }
                            }
                        }
                    }
                    break;

                case 60051:  // 사건 : 음악성
                    // Musician: a 50 percent roll. Both results stop the map and call
                    // SetTribute(1) on the AdultTileManager above the object.
                    if (GameStateManager.Instance.Percent_Calculation(50))  //예술가 회피확률 계산
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        //아내
                        collision.gameObject.GetComponentInParent<AdultTileManager>().SetTribute(1);
                        // Market item 5 being in use picks the success song.
                        if (NewMarketDataManager.instance.newMarketDatas[5].isUsing)
                        {
                            SoundManager.PlaySound("81_wearethe");
                        }
                        else
                        {
                            SoundManager.PlaySound("40_sfx_MusicianSuccess");
                        }
                        PlayerStateManager.Instance.fame += 4;
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        FontEffectManager.instance.OccerEffect(transform.position, 80018, new Vector2(0.3f, -0.2f));
                        UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        PlayerStateManager.Instance.isMusicanSuccess = (int)MUSICANRESULT.SUCCESS;

                        // money_kind_check[5] pays only on its first success, moving from 0 to 1:
                        // moneyIncreasement is 35 with the DJ item (slot 29) or 32 without it,
                        // paid five times, giving 175 or 160. Later successes pay nothing here;
                        // 60092 pays from the second time on.
                        if (PlayerStateManager.Instance.money_kind_check[5] == 0)
                        {
                            PlayerStateManager.Instance.money_kind_check[5]++;

                            if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.DJ])
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 35;
                            }
                            else
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 32;
                            }

                            PlayerStateManager.Instance.money += PlayerStateManager.Instance.moneyIncreasement * 5;
                        }
                    }
                    else
                    {
                        // Failure gives FAIL, fame -3, happiness -0.1 and isMusicanSuccess FAIL.
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        collision.gameObject.GetComponentInParent<AdultTileManager>().SetTribute(1);
                        FontEffectManager.instance.OccerEffect(transform.position, 80014, new Vector2(0.3f, -0.2f));
                        UpdownEffect.ins.CreateEffect(0, 1, 10012);
                        PlayerStateManager.Instance.isMusicanSuccess = (int)MUSICANRESULT.FAIL;
                        PlayerStateManager.Instance.fame -= 3;
                        UpdownEffect.ins.HappyDecreatment(0.1f);
                        SoundManager.PlaySound("41_sfx_MusicianFailure");
                    }
                    break;
                case 60053: // 꽃_ 장미_장미 사기
                    // Rose: needs at least 100 money, then MoneyDecreatment receives 300. It sets
                    // flowerType 2 and active state 11 and re-enables jumping.
                    if (PlayerStateManager.Instance.money >= 100)
                    {
                        parentsObject.isJumpAble = true;
                        collision.gameObject.GetComponent<FlowerManager>().SetFlowerObjectFalse();
                        parentsObject.playerActiveState = 11;
                        UpdownEffect.ins.MoneyDecreatment(300);
                        UpdownEffect.ins.OccurEffect(60053);
                        collision.gameObject.GetComponentInParent<FlowerCarObjectManager>().CheckPrice();
                        PlayerStateManager.Instance.flowerType = 2;
                        FontEffectManager.instance.OccerEffect(transform.position, 80020, new Vector2(0.2f, -0.2f));
                        SoundManager.PlaySound("14_sfx_Cash");
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        PlayerStateManager.Instance.isPetalsState = 1;

                        // historyFlower[0] tracks flower purchases. A rose at 0 counts once toward
                        // list_data[22] and sets the value to 1.
                        if (GameStateManager.Instance.historyFlower[0] == 0)
                        {
                            MainMenuManager.Instance.list_data[22]++;

                            if (MainMenuManager.Instance.list_data[22] >= 2 && !MainMenuManager.Instance.list_state[22])
                            {
                                MainMenuManager.Instance.list_data[22] = MainMenuManager.Instance.list_data_end[22];
                                MainMenuManager.Instance.list_state[22] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "플로리스트";
                                        break;
                                    case 1:
                                        str = "Florist";
                                        break;
                                    case 2:
                                        str = "フローリスト";
                                        break;
                                    case 3:
                                        str = "花商";
                                        break;
                                    case 4:
                                        str = "花商";
                                        break;
                                    case 5:
                                        str = "Florista";
                                        break;
                                    case 6:
                                        str = "Florista";
                                        break;
                                    default:
                                        str = "플로리스트";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                MainMenuManager.Instance.jewelryCount += 1;

                                Social.ReportProgress("ACHIEVEMENT_ID_FLORIST", 100.0f, null);
                            }
                            // Set after the achievement check, so the count above sees the old
                            // value.
                            GameStateManager.Instance.historyFlower[0] = 1;
                        }
                    }
                    break;
                case 60054://꽃_무_꽃파는 트럭
                    // Flower truck: needs more than 5 money, costs 10, and sets flowerType 1 and
                    // active state 10.
                    if (PlayerStateManager.Instance.money > 5)
                    {
                        parentsObject.isJumpAble = true;
                        collision.gameObject.GetComponent<FlowerManager>().SetFlowerObjectFalse();
                        parentsObject.playerActiveState = 10;
                        UpdownEffect.ins.MoneyDecreatment(10);
                        UpdownEffect.ins.OccurEffect(20023);
                        collision.gameObject.GetComponentInParent<FlowerCarObjectManager>().CheckPrice();
                        PlayerStateManager.Instance.flowerType = 1;
                        PlayerStateManager.Instance.isPetalsState = 1;
                        UpdownEffect.ins.HappyIncreament(0.04f);
                        FontEffectManager.instance.OccerEffect(transform.position, 80020, new Vector2(0.2f, -0.2f));
                        SoundManager.PlaySound("14_sfx_Cash");
                        // The truck counts only when historyFlower[0] is 1, then sets it to 2. A
                        // rose followed by the truck therefore reaches 2 and grants the
                        // achievement, while a truck first counts nothing.
                        if (GameStateManager.Instance.historyFlower[0] == 1)
                        {
                            MainMenuManager.Instance.list_data[22]++;

                            if (MainMenuManager.Instance.list_data[22] >= 2 && !MainMenuManager.Instance.list_state[22])
                            {
                                MainMenuManager.Instance.list_data[22] = MainMenuManager.Instance.list_data_end[22];
                                MainMenuManager.Instance.list_state[22] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "플로리스트";
                                        break;
                                    case 1:
                                        str = "Florist";
                                        break;
                                    case 2:
                                        str = "フローリスト";
                                        break;
                                    case 3:
                                        str = "花商";
                                        break;
                                    case 4:
                                        str = "花商";
                                        break;
                                    case 5:
                                        str = "Florista";
                                        break;
                                    case 6:
                                        str = "Florista";
                                        break;
                                    default:
                                        str = "플로리스트";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                MainMenuManager.Instance.jewelryCount += 1;

                                Social.ReportProgress("ACHIEVEMENT_ID_FLORIST", 100.0f, null);
                            }
                            GameStateManager.Instance.historyFlower[0] = 2;
                        }
                    }
                    break;
                // Car purchase with no roll and no money check: carType 4, a cost of 1200 and
                // carSpeed 1. historyCar slot 3 marks this model.
                case 60055:  // 자동차 구매
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    PlayerStateManager.Instance.carType = 4;
                    collision.GetComponentInParent<FlowerCarObjectManager>().BuyCar(PlayerStateManager.Instance.carType, id);
                    UpdownEffect.ins.HappyIncreament(0.16f);
                    UpdownEffect.ins.OccurEffect(id);
                    SoundManager.PlaySound("14_sfx_Cash");
                    UpdownEffect.ins.MoneyDecreatment(1200);
                    FontEffectManager.instance.OccerEffect(transform.position, 80020, new Vector2(0.2f, -0.2f));
                    GameStateManager.Instance.carSpeed = 1;

                    // Each model's historyCar slot counts toward list_data[20] only the first
                    // time. Buying all four models (slots 0-3) reaches 4 and grants the
                    // achievement.
                    if (GameStateManager.Instance.historyCar[3] == 0)
                    {
                        MainMenuManager.Instance.list_data[20]++;

                        if (MainMenuManager.Instance.list_data[20] >= 4 && !MainMenuManager.Instance.list_state[20])
                        {
                            MainMenuManager.Instance.list_data[20] = MainMenuManager.Instance.list_data_end[20];
                            MainMenuManager.Instance.list_state[20] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "자동차 수집가";
                                    break;
                                case 1:
                                    str = "Car collector";
                                    break;
                                case 2:
                                    str = "自動車コレクター";
                                    break;
                                case 3:
                                    str = "汽车收藏家";
                                    break;
                                case 4:
                                    str = "汽車收藏家";
                                    break;
                                case 5:
                                    str = "Coletor de carros";
                                    break;
                                case 6:
                                    str = "Coleccionista de coches";
                                    break;
                                default:
                                    str = "자동차 수집가";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_CAR_COLLECTOR", 100.0f, null);
                        }

                        GameStateManager.Instance.historyCar[3] = 1;
                    }

                    break;
                // carType 3, a cost of 600, carSpeed 0.7 and historyCar slot 2.
                case 60056:  // 자동차 구매
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    PlayerStateManager.Instance.carType = 3;
                    collision.GetComponentInParent<FlowerCarObjectManager>().BuyCar(PlayerStateManager.Instance.carType, id);
                    SoundManager.PlaySound("14_sfx_Cash");
                    UpdownEffect.ins.MoneyDecreatment(600);
                    UpdownEffect.ins.HappyIncreament(0.12f);
                    UpdownEffect.ins.OccurEffect(id);
                    FontEffectManager.instance.OccerEffect(transform.position, 80020, new Vector2(0.2f, -0.2f));
                    GameStateManager.Instance.carSpeed = 0.7f;
                    if (GameStateManager.Instance.historyCar[2] == 0)
                    {
                        MainMenuManager.Instance.list_data[20]++;

                        if (MainMenuManager.Instance.list_data[20] >= 4 && !MainMenuManager.Instance.list_state[20])
                        {
                            MainMenuManager.Instance.list_data[20] = MainMenuManager.Instance.list_data_end[20];
                            MainMenuManager.Instance.list_state[20] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "자동차 수집가";
                                    break;
                                case 1:
                                    str = "Car collector";
                                    break;
                                case 2:
                                    str = "自動車コレクター";
                                    break;
                                case 3:
                                    str = "汽车收藏家";
                                    break;
                                case 4:
                                    str = "汽車收藏家";
                                    break;
                                case 5:
                                    str = "Coletor de carros";
                                    break;
                                case 6:
                                    str = "Coleccionista de coches";
                                    break;
                                default:
                                    str = "자동차 수집가";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_CAR_COLLECTOR", 100.0f, null);
                        }

                        GameStateManager.Instance.historyCar[2] = 1;
                    }
                    break;
                // carType 1, a cost of 400 and historyCar slot 1; carSpeed is left unchanged.
                case 60057:  // 자동차 구매
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    PlayerStateManager.Instance.carType = 1;
                    collision.GetComponentInParent<FlowerCarObjectManager>().BuyCar(PlayerStateManager.Instance.carType, id);
                    UpdownEffect.ins.MoneyDecreatment(400);
                    SoundManager.PlaySound("14_sfx_Cash");
                    UpdownEffect.ins.OccurEffect(id);
                    FontEffectManager.instance.OccerEffect(transform.position, 80020, new Vector2(0.2f, -0.2f));
                    UpdownEffect.ins.HappyIncreament(0.04f);
                    if (GameStateManager.Instance.historyCar[1] == 0)
                    {
                        MainMenuManager.Instance.list_data[20]++;

                        if (MainMenuManager.Instance.list_data[20] >= 4 && !MainMenuManager.Instance.list_state[20])
                        {
                            MainMenuManager.Instance.list_data[20] = MainMenuManager.Instance.list_data_end[20];
                            MainMenuManager.Instance.list_state[20] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "자동차 수집가";
                                    break;
                                case 1:
                                    str = "Car collector";
                                    break;
                                case 2:
                                    str = "自動車コレクター";
                                    break;
                                case 3:
                                    str = "汽车收藏家";
                                    break;
                                case 4:
                                    str = "汽車收藏家";
                                    break;
                                case 5:
                                    str = "Coletor de carros";
                                    break;
                                case 6:
                                    str = "Coleccionista de coches";
                                    break;
                                default:
                                    str = "자동차 수집가";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_CAR_COLLECTOR", 100.0f, null);
                        }

                        GameStateManager.Instance.historyCar[1] = 1;
                    }
                    break;
                // carType 2, a cost of 400 and historyCar slot 0; carSpeed is left unchanged.
                case 60058:  // 자동차 구매
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    PlayerStateManager.Instance.carType = 2;
                    collision.GetComponentInParent<FlowerCarObjectManager>().BuyCar(PlayerStateManager.Instance.carType, id);
                    UpdownEffect.ins.MoneyDecreatment(400);
                    SoundManager.PlaySound("14_sfx_Cash");
                    UpdownEffect.ins.OccurEffect(id);
                    FontEffectManager.instance.OccerEffect(transform.position, 80020, new Vector2(0.2f, -0.2f));
                    UpdownEffect.ins.HappyIncreament(0.04f);

                    if (GameStateManager.Instance.historyCar[0] == 0)
                    {
                        MainMenuManager.Instance.list_data[20]++;

                        if (MainMenuManager.Instance.list_data[20] >= 4 && !MainMenuManager.Instance.list_state[20])
                        {
                            MainMenuManager.Instance.list_data[20] = MainMenuManager.Instance.list_data_end[20];
                            MainMenuManager.Instance.list_state[20] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "자동차 수집가";
                                    break;
                                case 1:
                                    str = "Car collector";
                                    break;
                                case 2:
                                    str = "自動車コレクター";
                                    break;
                                case 3:
                                    str = "汽车收藏家";
                                    break;
                                case 4:
                                    str = "汽車收藏家";
                                    break;
                                case 5:
                                    str = "Coletor de carros";
                                    break;
                                case 6:
                                    str = "Coleccionista de coches";
                                    break;
                                default:
                                    str = "자동차 수집가";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_CAR_COLLECTOR", 100.0f, null);
                        }

                        GameStateManager.Instance.historyCar[0] = 1;
                    }
                    break;
                case 60066: // 연애_사건_차오리
                case 60067: // 연애_사건_차오리
                case 60068: // 연애_사건_차오리
                case 60069: // 연애_사건_차오리
                case 60070: // 연애_사건_차오리
                case 60071: // 연애_사건_차오리
                case 60072: // 연애_사건_차오리
                case 60073: // 연애_사건_차오리
                            //결혼 옵션
                    if (!PlayerStateManager.Instance.isProposeFail)
                    {
                        // The eight ids map to 1-8 by subtracting 60065, so 60066 gives 1 and
                        // 60073 gives 8. The call is skipped once isProposeFail is set.
                        MarrigeWoman(collision.gameObject, id - 60065);
                    }
                    break;
                case 60082:  // 잠들어 있는 성인얼굴  선택
                    // Only the SUCCESS state and the tail apply to this id.
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    break;
                case 60080:  // 오브젝트_화재계단_알바사건21 : 올라가기
                    // Like 60139 but without isFireworkSecond. The tail gives this id a new
                    // collider offset instead of a resize.
                    GetComponentInChildren<UI2DSprite>().depth = 1;
                    PlayerStateManager.Instance.isSecondFloor = true;
                    break;
                case 60086:  // 알바검사 떡볶이
                    // Job check with no roll: the short fat, tall fat and short slim sizes get
                    // FAIL, and all other sizes get SUCCESS.
                    PlayerStateManager.Instance.isMiddleClerkMoolTong = true;

                    if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT
                     || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTSLIM)
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true); //잠입했을때
                    }
                    else
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                    }
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    PlayerInvisible();
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    //취업과 인사평가
                    PlayerStateManager.Instance.fame += 3;
                    UpdownEffect.ins.HappyIncreament(0.16f);
                    FontEffectManager.instance.OccerEffect(transform.position, 80022, new Vector2(0.2f, -0.2f));
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    GameStateManager.Instance.clerk_Ac18++;

                    // clerk_Ac18 was just raised, so it is at least 1 and the first visit grants
                    // the achievement if list_state[18] is still unset.
                    if (GameStateManager.Instance.clerk_Ac18 >= 1 && !MainMenuManager.Instance.list_state[18])
                    {
                        MainMenuManager.Instance.list_data[18] = MainMenuManager.Instance.list_data_end[18];
                        MainMenuManager.Instance.list_state[18] = true;

                        string str = string.Empty;

                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                str = "압도적 감사";
                                break;
                            case 1:
                                str = "Overwhelming gratitude";
                                break;
                            case 2:
                                str = "圧倒的な感謝";
                                break;
                            case 3:
                                str = "压倒性的 感谢";
                                break;
                            case 4:
                                str = "壓倒性的 感謝";
                                break;
                            case 5:
                                str = "Gratidão";
                                break;
                            case 6:
                                str = "Gratitud abrumadora";
                                break;
                            default:
                                str = "압도적 감사";
                                break;
                        }

                        PopUpManager.Instance.PopUpCreate(str);
                        MainMenuManager.Instance.jewelryCount += 1;

                        Social.ReportProgress("ACHIEVEMENT_ID_GRATITUDE", 100.0f, null);
                    }

                    // The TileInteractiveObjectController above the object turns off the other
                    // interactive objects on the tile.
                    collision.GetComponentInParent<TileInteractiveObjectController>().SetOthersInteractiveObjectFalse();

                    break;
                case 60087:  // 알바검사 옷장정리
                    // 100 is passed in here. A success gives MALFAIL to the three sizes and
                    // SUCCESS to others; a failure gives MALMALFAIL or FAIL.
                    if (GameStateManager.Instance.Percent_Calculation(100))//성공
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT
                            || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTSLIM)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }

                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }
                    else//실패
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT
                            || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTSLIM)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALMALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }

                    collision.GetComponentInParent<TileInteractiveObjectController>().SetOthersInteractiveObjectFalse();
                    break;
                case 60088:  // 사건 : 농땡이 관리자 노래
                    // 60088 and 60089 do the same thing: SUCCESS, the effect, +1 fame and the
                    // normal-event sound, with no roll.
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    PlayerStateManager.Instance.fame += 1;
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    break;
                case 60089:  // 사건 : 농땡이 관리자 물품정리
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    PlayerStateManager.Instance.fame += 1;
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    break;
                case 60090:  // 사건 : 카우프킹
                    // A 50 percent roll; here only the short fat and tall fat sizes shift to
                    // MALFAIL or MALMALFAIL.
                    if (GameStateManager.Instance.Percent_Calculation(50))
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }
                    else
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALMALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }
                    break;
                case 60091:  // 사건 : 농땡이 제공받기
                    // Like 60026 but with a fixed 50: the time scale goes back to 1 before the
                    // roll and both results stop the map.
                    PlayerStateManager.Instance.timeScaleTouch.SetActive(false);
                    Time.timeScale = 1;
                    PlayerStateManager.Instance.isEvnetDoing = true;

                    if (GameStateManager.Instance.Percent_Calculation(50))
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        SoundManager.PlaySound("49_sfx_DoctorSuccess");
                    }
                    else
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        SoundManager.PlaySound("50_sfx_DoctorFailure");
                    }
                    break;
                case 60092:  // 사건 : 뮤지션 파이널
                    // Musician final, with 100 passed in; the two fat sizes get MALFAIL or
                    // MALMALFAIL instead of SUCCESS or FAIL.
                    if (GameStateManager.Instance.Percent_Calculation(100))  //예술가 회피확률 계산
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        //아내
                        collision.gameObject.GetComponentInParent<AdultTileManager>().SetTribute(1);
                        if (NewMarketDataManager.instance.newMarketDatas[5].isUsing)
                        {
                            SoundManager.PlaySound("80_bohemian");
                        }
                        else
                        {
                            SoundManager.PlaySound("40_sfx_MusicianSuccess");
                        }
                        PlayerStateManager.Instance.fame += 4;
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        FontEffectManager.instance.OccerEffect(transform.position, 80018, new Vector2(0.3f, -0.2f));
                        UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        PlayerStateManager.Instance.isMusicanSuccess = (int)MUSICANRESULT.SUCCESS;

                        // The first paid success moves money_kind_check[5] from 0 to 1 and pays 36
                        // or 32 times five, giving 180 or 160.
                        if (PlayerStateManager.Instance.money_kind_check[5] == 0)
                        {
                            PlayerStateManager.Instance.money_kind_check[5]++;

                            if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.DJ])
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 36;
                            }
                            else
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 32;
                            }

                            PlayerStateManager.Instance.money += PlayerStateManager.Instance.moneyIncreasement * 5;
                        }
                        else if (PlayerStateManager.Instance.money_kind_check[5] >= 1)
                        {
                            // From the second paid success on, the pay is 264 with the DJ item or
                            // 240 without it, times five, giving 1320 or 1200. The singer
                            // achievement is granted once, on the first such payment.
                            PlayerStateManager.Instance.money_kind_check[5]++;

                            if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.DJ])
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 264;
                            }
                            else
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 240;
                            }

                            PlayerStateManager.Instance.money += PlayerStateManager.Instance.moneyIncreasement * 5;

                            //업적 - 국민가수
                            if (!MainMenuManager.Instance.list_state[12])
                            {
                                MainMenuManager.Instance.list_data[12] = MainMenuManager.Instance.list_data_end[12];
                                MainMenuManager.Instance.list_state[12] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "국민가수";
                                        break;
                                    case 1:
                                        str = "Most influential singer";
                                        break;
                                    case 2:
                                        str = "国民的歌手";
                                        break;
                                    case 3:
                                        str = "国民歌手";
                                        break;
                                    case 4:
                                        str = "國民歌手";
                                        break;
                                    case 5:
                                        str = "o melhor cantor";
                                        break;
                                    case 6:
                                        str = "Cantante más influyente";
                                        break;
                                    default:
                                        str = "국민가수";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                MainMenuManager.Instance.jewelryCount += 1;

                                Social.ReportProgress("ACHIEVEMENT_ID_SINGER", 100.0f, null);
                            }
                        }
                    }
                    else  //예술가 회피확률 계산
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALMALFAIL, true);
                        }   
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                        
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        //아내
                        collision.gameObject.GetComponentInParent<AdultTileManager>().SetTribute(1);
                        FontEffectManager.instance.OccerEffect(transform.position, 80014, new Vector2(0.3f, -0.2f));
                        UpdownEffect.ins.CreateEffect(0, 1, 10012);
                        PlayerStateManager.Instance.isMusicanSuccess = (int)MUSICANRESULT.FAIL;
                        PlayerStateManager.Instance.fame -= 3;
                        UpdownEffect.ins.HappyDecreatment(0.01f);
                        SoundManager.PlaySound("41_sfx_MusicianFailure");
                    }
                    break;
                case 60093:  // 사건 : 진상 고객 파이널
                    // A 50 percent roll; the two fat sizes shift the state as in the other finals.
                    if (GameStateManager.Instance.Percent_Calculation(50))  //진상 고객 회피확률 계산
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        //명예 + 회복 + 기회
                        PlayerStateManager.Instance.fame += 3;
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        FontEffectManager.instance.OccerEffect(transform.position, 80022, new Vector2(0.3f, -0.2f));
                        SoundManager.PlaySound("09_sfx_GoodEvent");

                        // Pays only when money_kind_check[7] is exactly 1, then moves it to 2, so
                        // this pays at most once. The pay is 77 with buy_State_2[26] or 70 without
                        // it, times three, giving 231 or 210.
                        if (PlayerStateManager.Instance.money_kind_check[7] == 1)
                        {
                            PlayerStateManager.Instance.money_kind_check[7]++;

                            if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.ANGRY])
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 77;
                            }
                            else
                            {
                                PlayerStateManager.Instance.moneyIncreasement = 70;
                            }

                            PlayerStateManager.Instance.money += PlayerStateManager.Instance.moneyIncreasement * 3;
                            // The same amount is added to ClearDieManager.money_accumulate as well
                            // as to money.
                            ClearDieManager.Instance.money_accumulate += PlayerStateManager.Instance.moneyIncreasement * 3;

                            //업적 - 피스메이커
                            if (!MainMenuManager.Instance.list_state[16])
                            {
                                MainMenuManager.Instance.list_data[16] = MainMenuManager.Instance.list_data_end[16];
                                MainMenuManager.Instance.list_state[16] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "피스메이커";
                                        break;
                                    case 1:
                                        str = "Peacemaker";
                                        break;
                                    case 2:
                                        str = "ピースメーカー";
                                        break;
                                    case 3:
                                        str = "调停人";
                                        break;
                                    case 4:
                                        str = "調停人";
                                        break;
                                    case 5:
                                        str = "Pacificador";
                                        break;
                                    case 6:
                                        str = "Pacifista";
                                        break;
                                    default:
                                        str = "피스메이커";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                MainMenuManager.Instance.jewelryCount += 1;

                                Social.ReportProgress("ACHIEVEMENT_ID_PEACEMAKER", 100.0f, null);
                            }
                        }
                    }
                    else  //진상 고객 회피확률 계산
                    {
                        // Failure gives MALMALFAIL or FAIL, fame -1 and happiness -0.1.
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALMALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }

                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                        PlayerStateManager.Instance.fame -= 1;
                        UpdownEffect.ins.HappyDecreatment(0.1f);
                        UpdownEffect.ins.CreateEffect(0, 1, 10012);
                        FontEffectManager.instance.OccerEffect(transform.position, 80014, new Vector2(0.3f, -0.2f));
                        SoundManager.PlaySound("11_sfx_BadEvent");
                    }
                    break;
                case 60094:  // 사건 : 축구 감독 파이널
                    // Soccer final: a 50 percent roll and the fat-size shift; the sound plays
                    // before PlayerInvisible.
                    if (GameStateManager.Instance.Percent_Calculation(50))
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        SoundManager.PlaySound("55_sfx_SoccerSuccess");
                        PlayerInvisible();
                    }
                    else
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALMALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        SoundManager.PlaySound("56_sfx_SoccerFailure");
                        PlayerInvisible();
                    }
                    break;
                case 60095:  // 사건 : 음악감독 파이널
                    // A 50 percent roll with the fat-size shift and no sound or stat change.
                    if (GameStateManager.Instance.Percent_Calculation(50))
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }
                    else
                    {
                        if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALMALFAIL, true);
                        }
                        else
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        }
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }
                    break;
                case 60097: //추천으로 취직하기
                    // A 50 percent roll between SUCCESS and FAIL; the size has no effect here.
                    if (GameStateManager.Instance.Percent_Calculation(50))
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }
                    else
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();
                    }
                    break;

                case 60100: //오른쪽 집 구매

                    // Right house: PurchaseHouse(0), oldHouseType 1, a cost of 1000 and
                    // historyHouse slot 1.
                    collision.GetComponentInParent<RealEstateManager>().PurchaseHouse(0);

                    //집 변수
                    PlayerStateManager.Instance.oldHouseType = 1;

                    //구매 효과음
                    SoundManager.PlaySound("14_sfx_Cash");

                    //행복지수+16
                    UpdownEffect.ins.HappyIncreament(0.16f);

                    //기회_+1
                    UpdownEffect.ins.CreateEffect(0, 1, 10019);
                    UpdownEffect.ins.MoneyDecreatment(1000);

                    // The first purchase of each house counts toward list_data[21]. Owning both
                    // houses over time reaches 2 and grants the achievement.
                    if (GameStateManager.Instance.historyHouse[1] == 0)
                    {
                        MainMenuManager.Instance.list_data[21]++;

                        if (MainMenuManager.Instance.list_data[21] >= 2 && !MainMenuManager.Instance.list_state[21])
                        {
                            MainMenuManager.Instance.list_data[21] = MainMenuManager.Instance.list_data_end[21];
                            MainMenuManager.Instance.list_state[21] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "투기꾼";
                                    break;
                                case 1:
                                    str = "Speculator";
                                    break;
                                case 2:
                                    str = "投機家";
                                    break;
                                case 3:
                                    str = "投机者";
                                    break;
                                case 4:
                                    str = "投機者";
                                    break;
                                case 5:
                                    str = "Speculador";
                                    break;
                                case 6:
                                    str = "Especulador";
                                    break;
                                default:
                                    str = "투기꾼";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_SPECULATOR", 100.0f, null);
                        }

                        GameStateManager.Instance.historyHouse[1] = 1;
                    }

                    break;

                case 60101: //왼쪽 집 구매

                    // Left house: PurchaseHouse(1), oldHouseType 2, a cost of 2000 and
                    // historyHouse slot 0.
                    collision.GetComponentInParent<RealEstateManager>().PurchaseHouse(1);

                    //집 변수
                    PlayerStateManager.Instance.oldHouseType = 2;

                    //구매 효과음
                    SoundManager.PlaySound("14_sfx_Cash");

                    //기회+1
                    UpdownEffect.ins.CreateEffect(0, 1, 10019);
                    UpdownEffect.ins.MoneyDecreatment(2000);

                    //행복지수+16
                    UpdownEffect.ins.HappyIncreament(0.16f);

                    if (GameStateManager.Instance.historyHouse[0] == 0)
                    {
                        MainMenuManager.Instance.list_data[21]++;

                        if (MainMenuManager.Instance.list_data[21] >= 2 && !MainMenuManager.Instance.list_state[21])
                        {
                            MainMenuManager.Instance.list_data[21] = MainMenuManager.Instance.list_data_end[21];
                            MainMenuManager.Instance.list_state[21] = true;

                            string str = string.Empty;

                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    str = "투기꾼";
                                    break;
                                case 1:
                                    str = "Speculator";
                                    break;
                                case 2:
                                    str = "投機家";
                                    break;
                                case 3:
                                    str = "投机者";
                                    break;
                                case 4:
                                    str = "投機者";
                                    break;
                                case 5:
                                    str = "Speculador";
                                    break;
                                case 6:
                                    str = "Especulador";
                                    break;
                                default:
                                    str = "투기꾼";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(str);
                            MainMenuManager.Instance.jewelryCount += 1;

                            Social.ReportProgress("ACHIEVEMENT_ID_SPECULATOR", 100.0f, null);
                        }

                        GameStateManager.Instance.historyHouse[0] = 1;
                    }

                    break;

                case 60114: // 초반일상 부끄러운 선택지 선택하기

                    // SUCCESS with the map stopped, +0.08 happiness and +50 money.
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    PlayerInvisible();
                    SoundManager.PlaySound("10_sfx_NormalEvent");
                    UpdownEffect.ins.HappyIncreament(0.08f);
                    PlayerStateManager.Instance.money += 50;
                    // 60114 goes onto RewindManager.EventStack, which is separate from the state
                    // stack pushed before the switch.
                    RewindManager.Ins.EventStack.Push(60114);

                    break;
                case 60115: // 장년_친구_하이파이브
                    // 60115-60117 each show two love effects on the object, type 1 and type 0 at
                    // fixed offsets, then stop it offering a choice; the object state does not
                    // change.
                    HearEffectManager.ins.OccerEffectLove(new Vector2(-0.15f, -0.1f), collision.transform, 1);
                    HearEffectManager.ins.OccerEffectLove(new Vector2(-0.4f, -0.1f), collision.transform, (int)LOVEEFFECCTYPE.NOT);
                    collision.GetComponent<InteractionObject>().isChoiceActive = false;
                    break;
                case 60116://장년_낡은물건_함께사용하기
                    HearEffectManager.ins.OccerEffectLove(new Vector2(-0.15f, -0.1f), collision.transform, 1);
                    HearEffectManager.ins.OccerEffectLove(new Vector2(-0.4f, -0.1f), collision.transform, (int)LOVEEFFECCTYPE.NOT);
                    collision.GetComponent<InteractionObject>().isChoiceActive = false;
                    break;
                case 60117://장년_자녀_교육하기
                    HearEffectManager.ins.OccerEffectLove(new Vector2(-0.15f, -0.1f), collision.transform, 1);
                    HearEffectManager.ins.OccerEffectLove(new Vector2(-0.4f, -0.1f), collision.transform, (int)LOVEEFFECCTYPE.NOT);
                    // Only 60117 also sets percentBaby to 80.
                    PlayerStateManager.Instance.percentBaby = 80;
                    collision.GetComponent<InteractionObject>().isChoiceActive = false;
                    break;
                case 60120://가정주부_사건_요리하기
                    {
                        //알바 성공 할 수도 있음
                        float percentage2 = 50;
                        // percentage2 becomes 70 with the cook item (slot 30) and 50 otherwise,
                        // replacing its starting value either way.
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.COOK])
                        {
                            percentage2 = 70;
                        }
                        else
                        {
                            percentage2 = 50;
                        }

                        // A housewife_Ac15 above 6 skips the roll and succeeds. Each success adds
                        // 1, so after 7 successes this always succeeds.
                        if (GameStateManager.Instance.housewife_Ac15 > 6)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            GameStateManager.Instance.housewife_Ac15 += 1;
                            FontEffectManager.instance.OccerEffect(transform.position, 80009, new Vector2(0.3f, -0.1f));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("19_sfx_Baby");
                        }
                        else if (GameStateManager.Instance.Percent_Calculation(percentage2)) //요리 성공 확륙
                        {
                            // isInteractiveSuccess is set only on rolled results; the automatic
                            // path above leaves it unchanged.
                            collision.GetComponent<InteractionObject>().isInteractiveSuccess = true;
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                            GameStateManager.Instance.housewife_Ac15 += 1;
                            FontEffectManager.instance.OccerEffect(transform.position, 80009, new Vector2(0.3f, -0.1f));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("19_sfx_Baby");
                        }
                        else
                        {
                            // Failure leaves the counter unchanged and lowers happiness by 0.08.
                            collision.GetComponent<InteractionObject>().isInteractiveSuccess = false;
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(transform.position, 80024, new Vector2(0.3f, 0.2f));
                            UpdownEffect.ins.HappyDecreatment(0.08f);
                            SoundManager.PlaySound("11_sfx_BadEvent");
                        }
                        collision.GetComponent<InteractionObject>().isChoiceActive = false;
                        break;
                    }
                case 60121://가정주부_사건_쿠킹박스 알바하기
                    {
                        //알바 성공 할 수도 있음
                        float percentage2 = 50;
                        if (MainMenuManager.Instance.buy_State_2[(int)MAINOPTION.COOK])
                        {
                            percentage2 = 70;
                        }
                        else
                        {
                            percentage2 = 50;
                        }

                        // The map stops before any outcome, so the failure branch stops it too.
                        GameStateManager.Instance.entireMapSpeed.x = 0;
                        PlayerInvisible();

                        // Above 7 the roll is skipped. The counter is raised before the
                        // achievement test below.
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                            GameStateManager.Instance.housewife_Ac15 += 1;
                            FontEffectManager.instance.OccerEffect(transform.position, 80016, new Vector2(0.3f, 0.2f));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("09_sfx_GoodEvent");

                            // The achievement needs the counter at 2 or more right after the
                            // increment, for example on the second success overall.
                            if (GameStateManager.Instance.housewife_Ac15 >= 2 && !MainMenuManager.Instance.list_state[15])
                            {
                                MainMenuManager.Instance.list_data[15] = MainMenuManager.Instance.list_data_end[15];
                                MainMenuManager.Instance.list_state[15] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "쿠킹파파";
                                        break;
                                    case 1:
                                        str = "Cooking papa";
                                        break;
                                    case 2:
                                        str = "クッキングパパ";
                                        break;
                                    case 3:
                                        str = "烹饪爸爸";
                                        break;
                                    case 4:
                                        str = "烹飪爸爸";
                                        break;
                                    case 5:
                                        str = "Chefe de cozinha da casa";
                                        break;
                                    case 6:
                                        str = "Papá cocinero";
                                        break;
                                    default:
                                        str = "쿠킹파파";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                MainMenuManager.Instance.jewelryCount += 1;

                                Social.ReportProgress("ACHIEVEMENT_ID_COOKING_PAPA", 100.0f, null);
                            }
                        }
                        else if (GameStateManager.Instance.Percent_Calculation(percentage2))//박스 제작 성공
                        {
                            // A rolled success with a fat size shows FAIL but still raises the
                            // counter and gives the rewards.
                            if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                            {
                                InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, true);
                            }
                            else
                            {
                                InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, true);
                            }
                            GameStateManager.Instance.housewife_Ac15 += 1;
                            FontEffectManager.instance.OccerEffect(transform.position, 80016, new Vector2(0.3f, 0.2f));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("09_sfx_GoodEvent");

                            if (GameStateManager.Instance.housewife_Ac15 >= 2 && !MainMenuManager.Instance.list_state[15])
                            {
                                MainMenuManager.Instance.list_data[15] = MainMenuManager.Instance.list_data_end[15];
                                MainMenuManager.Instance.list_state[15] = true;

                                string str = string.Empty;

                                switch (MainButtonManager.Instance.veldeza_language)
                                {
                                    case 0:
                                        str = "쿠킹파파";
                                        break;
                                    case 1:
                                        str = "Cooking papa";
                                        break;
                                    case 2:
                                        str = "クッキングパパ";
                                        break;
                                    case 3:
                                        str = "烹饪爸爸";
                                        break;
                                    case 4:
                                        str = "烹飪爸爸";
                                        break;
                                    case 5:
                                        str = "Chefe de cozinha da casa";
                                        break;
                                    case 6:
                                        str = "Papá cocinero";
                                        break;
                                    default:
                                        str = "쿠킹파파";
                                        break;
                                }

                                PopUpManager.Instance.PopUpCreate(str);
                                MainMenuManager.Instance.jewelryCount += 1;

                                Social.ReportProgress("ACHIEVEMENT_ID_COOKING_PAPA", 100.0f, null);
                            }
                        }
                        else
                        {
                            if (PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.SHORTFAT || PlayerObjectManager.ins.playerWeakFat == (int)SIZETYPE.TALLFAT)
                            {
                                InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALMALFAIL, true);
                            }
                            else
                            {
                                InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.MALFAIL, true);
                            }
                            // Failure shows MALMALFAIL for the fat sizes and MALFAIL otherwise,
                            // without raising the counter.
                            FontEffectManager.instance.OccerEffect(transform.position, 80010, new Vector2(0.3f, 0.2f));
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            UpdownEffect.ins.HappyDecreatment(0.08f);
                            SoundManager.PlaySound("11_sfx_BadEvent");
                        }
                        collision.GetComponent<InteractionObject>().isChoiceActive = false;
                        break;
                    }

                case 60122: // 애인 만나기
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    UpdownEffect.ins.HappyIncreament(0.04f);
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    UpdownEffect.ins.CreateEffect(1, 0, 10018);
                    SoundManager.PlaySound("14_sfx_Cash");

                    // Pay depends on girlFriendType 1-8 and is higher once housewife_Ac15 exceeds
                    // 4. For example, type 2 with a counter of 5 gets 880, and with 4 gets 800.
                    // Type 0 or any type above 8 adds no money.
                    if (PlayerStateManager.Instance.girlFriendType == 1)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 550;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 500;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 2)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 880;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 800;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 3)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 300;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 250;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 4)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 500;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 450;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 5)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 440;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 400;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 6)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 330;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 300;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 7)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 550;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 500;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 8)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 4)
                        {
                            PlayerStateManager.Instance.money += 770;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 600;
                        }
                    }
                    break;
                // The same table with a threshold of 7 and larger sums. For example, type 6 gets
                // 1800 above 7 and 900 otherwise.
                case 60123: // 애인 만나기
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    UpdownEffect.ins.HappyIncreament(0.04f);
                    UpdownEffect.ins.CreateEffect(0, 0, 10011);
                    UpdownEffect.ins.CreateEffect(1, 0, 10018);
                    SoundManager.PlaySound("14_sfx_Cash");

                    if (PlayerStateManager.Instance.girlFriendType == 1)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 700;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 600;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 2)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 1600;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 1500;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 3)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 400;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 300;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 4)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 700;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 600;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 5)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 550;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 500;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 6)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 1800;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 900;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 7)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 880;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 800;
                        }
                    }
                    else if (PlayerStateManager.Instance.girlFriendType == 8)
                    {
                        if (GameStateManager.Instance.housewife_Ac15 > 7)
                        {
                            PlayerStateManager.Instance.money += 1600;
                        }
                        else
                        {
                            PlayerStateManager.Instance.money += 800;
                        }
                    }
                    break;
                case 60125: // 노인_사건_휠체어 탑승하기
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    parentsObject.playerActiveState = 5;
                    // The WheelchairEnd coroutine receives the collider. Active state 5 and
                    // isWheelchairEnd are set and jumping is disabled.
                    StartCoroutine(WheelchairEnd(collision));
                    parentsObject.isWheelchairEnd = true;
                    parentsObject.isJumpAble = false;
                    // OldTileForGameManager above the object disables its poor object. Happiness
                    // then falls by 0.16 and money by 100, and playerHp rises by 0.36.
                    collision.GetComponentInParent<OldTileForGameManager>().SettingPoorObjectEnable(false);

                    UpdownEffect.ins.HappyDecreatment(0.16f);
                    UpdownEffect.ins.MoneyDecreatment(100);
                    PlayerStateManager.Instance.playerHp += 0.36f;
                    break;
                case 60127:
                    // Skipped while the active state is 5, which 60125 and the exercise hobby
                    // 60007 both set.
                    if (parentsObject.playerActiveState != 5)
                    {
                        InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.FAIL, false);
                        UpdownEffect.ins.HappyIncreament(0.08f);
                        UpdownEffect.ins.MoneyDecreatment(150);
                        PlayerStateManager.Instance.fame += 2;
                    }
                    break;
                case 60124://노인_카드보드를 파유 짐 줍기
                    // SUCCESS and +1 fame with no roll.
                    InterActiveObjectStateChange(collision.GetComponent<InteractionObject>(), (int)InteractionObject.STATE.SUCCESS, false);
                    PlayerStateManager.Instance.fame += 1;
                    break;
            }

            //리와인드 물품 선택 불가 상태
            collision.GetComponent<InteractionObject>().isRewindObject = true;

            //햅틱 효과 :: 진동 설정 On 일때만 진동
            if (PlayerPrefs.GetInt("VIBRATE") == 0)//진동 설정 On 일때만 진동
            {
                // PlayerPrefs.GetInt returns 0 when VIBRATE was never saved, so vibration is on by
                // default.
                NiceVibrationsDemoManager.instance.TriggerHeavyImpact();
            }

            //조건에 따른 인터렉션 객체 히트렉스 사이즈 조정해주기
            if (collision.GetComponent<InteractionObject>().interactionID != 60080)
            {
                // Every id except 60080 gets a hitbox as wide as this object's BoxCollider2D plus
                // 100, and 530 tall. For example, a player collider 40 wide gives the touched
                // object 140 by 530.
                collision.GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x + 100, 530);
            }
            else
            {
                // 60080 keeps its size; only the offset moves, to (-78, -94).
                collision.GetComponent<BoxCollider2D>().offset = new Vector2(-78f, -94f);
            }
        }
        catch(System.Exception e)
        {
            
        }
    }
}
