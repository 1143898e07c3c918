/*
 * Resolves a proposal to a wife character and the bookkeeping that follows. MarrigeWoman freezes
 * input, moves the player beside the target and picks an outcome: interaction ID 60072 always
 * succeeds, any other ID succeeds only if GameStateManager.Percent_Calculation passes with
 * marryPercent, and otherwise the proposal fails. Success goes through GetMarry and FlowerPlayer,
 * failure through NoMarry and FlowerPlayerNone, and each sets the target's state and the player's
 * active state on parentsObject. Success also updates achievement counters in MainMenuManager,
 * shows a localized popup and reports to Social. Every outcome ends with MoveColliderPos on the
 * target.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public partial class PlayerObjects : MonoBehaviour
{
    /// <summary>
    /// Coroutine, so it must be run through StartCoroutine. The first pass sets timer to 1 and
    /// waits 2 seconds. The second pass reaches 2, so the restore happens once, about 2 seconds
    /// after the start, and then the coroutine ends.
    /// </summary>
    public IEnumerator WheelchairEnd(Collider2D collision)
    {
        int timer = 0;
        while (true)
        {
            timer++;
            // The restore does not run on the first pass, because timer is only 1 there.
            if (timer >= 2)
            {
                parentsObject.playerActiveState = 1;
                parentsObject.isJumpAble = true;
                parentsObject.isWheelchairEnd = false;
                // Runs after the flags above are set, so the shared jump-state refresh comes after
                // active state 1, jump enabled and the cleared wheelchair flag.
                JumpStateCtl.Instance.SettingActiveState();
                yield break;
            }
            yield return new WaitForSeconds(2f);

        }
    }
    /// <summary>
    /// Entry point for a proposal to the object in collision. On success wifeType is stored as the
    /// girlfriend type. The steps run in a fixed order: input lockdown, repositioning, outcome,
    /// achievements, and last the collider shift, which runs whatever the outcome.
    /// </summary>
    void MarrigeWoman(GameObject collision, int wifeType)
    {

        // Hides the time-scale touch control and sets the time scale back to 1, so the event plays
        // at normal speed even if the game was slowed down or sped up.
        PlayerStateManager.Instance.timeScaleTouch.SetActive(false);
        Time.timeScale = 1;
        PlayerStateManager.Instance.isEvnetDoing = true;//이벤트 진행중으로 표시
        // The ID is read before any branching, so the target must carry an InteractionObject.
        int lastLoverID = collision.GetComponent<InteractionObject>().interactionID;
        // Saves the position from before the event, before the next line overwrites it.
        parentsObject.tmpMarriedPostion = transform.position;
        // Places the player 0.7 units left of the target on x and keeps the player's own y. For a
        // target at x = 5.0 the player moves to x = 4.3.
        transform.position = new Vector2(collision.transform.position.x - 0.7f, transform.position.y);
        parentsObject.isSkillAble = false;//스킬은 불가능하도록
        parentsObject.isJumpAble = false;//점프도 되지 않도록
        // ID 60072 skips the success roll and always marries. It is the only path that sets
        // isMarredWithFirstLove, can unlock achievement 39 and updates historyGirl slot 6.
        if (lastLoverID == 60072)
        {
            PlayerStateManager.Instance.isMarredWithFirstLove = true;
            // GetMarry runs first, so by the achievement checks below girlFriendType already
            // equals wifeType.
            GetMarry(collision.GetComponent<InteractionObject>(), wifeType);
            // Achievement 39 unlocks only on this path, and only once wife_Ac39, which the failure
            // branch raises, has reached 3. For example, three failed proposals followed by this
            // marriage unlock it. list_state marks an achievement as earned, and list_data is set
            // to its list_data_end target.
            if (!MainMenuManager.Instance.list_state[39]
                && GameStateManager.Instance.wife_Ac39 >= 3)
            {
                MainMenuManager.Instance.list_data[39] = MainMenuManager.Instance.list_data_end[39];
                MainMenuManager.Instance.list_state[39] = true;
                string text = string.Empty;
                // Language index 0 to 6 picks the title text, and any other value falls back to
                // the same text as index 0. Every popup below follows the same pattern.
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        text = "절망의 끝에서";
                        break;
                    case 1:
                        text = "At the end of despair";
                        break;
                    case 2:
                        text = "絶望の淵で";
                        break;
                    case 3:
                        text = "在绝望的低谷";
                        break;
                    case 4:
                        text = "在絕望的低谷";
                        break;
                    case 5:
                        text = "No final do desespero";
                        break;
                    case 6:
                        text = "Al límite de la desesperación";
                        break;
                    default:
                        text = "절망의 끝에서";
                        break;
                }

                PopUpManager.Instance.PopUpCreate(text);
                // Reports full progress of 100 for this achievement ID, with no completion
                // callback.
                Social.ReportProgress("ACHIEVEMENT_ID_END_OF_DESPAIR", 100.0, null);
            }
            // historyGirl slots flag which wife types have been married at least once. The
            // Casanova counter below advances only on the first marriage that moves a slot from 0
            // to 1.
            if (GameStateManager.Instance.historyGirl[6] == 0)
            {
                GameStateManager.Instance.historyGirl[6] = 1;
                if (!MainMenuManager.Instance.list_state[29])
                {
                    MainMenuManager.Instance.list_data[29]++;
                    MainMenuManager.Instance.list_data[29] = MainMenuManager.Instance.list_data_end[29];
                    MainMenuManager.Instance.list_state[29] = true;

                    string text = string.Empty;
                    switch (MainButtonManager.Instance.veldeza_language)
                    {
                        case 0:
                            text = "첫사랑...";
                            break;
                        case 1:
                            text = "First love....";
                            break;
                        case 2:
                            text = "初恋…";
                            break;
                        case 3:
                            text = "初恋…";
                            break;
                        case 4:
                            text = "初戀…";
                            break;
                        case 5:
                            text = "Primeiro amor...";
                            break;
                        case 6:
                            text = "Primer amor";
                            break;
                        default:
                            text = "첫사랑...";
                            break;

                    }

                    PopUpManager.Instance.PopUpCreate(text);
                    // Earning this achievement also grants one jewel, as Casanova and Romanticist
                    // do below.
                    MainMenuManager.Instance.jewelryCount++;
                    Social.ReportProgress("ACHIEVEMENT_ID_FIRST_LOVE", 100.0, null);
                    GameStateManager.Instance.historyGirl[6] = 1;

                }
                // list_data[23] counts distinct wives married, and the 8th distinct one unlocks
                // Casanova. Example: with the count at 7, the increment gives 8, so the count is
                // set to its end value and the achievement is marked earned.
                if (!MainMenuManager.Instance.list_state[23])
                {
                    MainMenuManager.Instance.list_data[23]++;
                    if (MainMenuManager.Instance.list_data[23] >= 8)
                    {
                        MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                        MainMenuManager.Instance.list_state[23] = true;

                        string text = string.Empty;
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                text = "카사노바";
                                break;
                            case 1:
                                text = "Casanova";
                                break;
                            case 2:
                                text = "カサノバ";
                                break;
                            case 3:
                                text = "花花公子";
                                break;
                            case 4:
                                text = "花花公子";
                                break;
                            case 5:
                                text = "Casanova";
                                break;
                            case 6:
                                text = "Casanova";
                                break;
                            default:
                                text = "카사노바";
                                break;
                        }


                        PopUpManager.Instance.PopUpCreate(text);
                        MainMenuManager.Instance.jewelryCount += 1;
                        Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                    }

                }
            }
            // Romanticist tracks consecutive marriages to the same type. If this type matches
            // ex_GirlType the streak grows. Otherwise ex_GirlType is replaced and the streak
            // restarts at 1. Marrying type 3 five times in a row counts 1, 2, 3, 4, 5 and unlocks
            // on the fifth.
            if (!MainMenuManager.Instance.list_state[24])
            {
                // girlFriendType was just set by GetMarry, so this compares the new wife's type
                // with the type stored from earlier marriages.
                if (PlayerStateManager.Instance.girlFriendType == GameStateManager.Instance.ex_GirlType)
                {
                    MainMenuManager.Instance.list_data[24]++;
                    if (MainMenuManager.Instance.list_data[24] >= 5)
                    {
                        MainMenuManager.Instance.list_data[24] = MainMenuManager.Instance.list_data_end[24];
                        MainMenuManager.Instance.list_state[24] = true;
                        string text = string.Empty;
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                text = "로맨티스트";
                                break;
                            case 1:
                                text = "Romanticist";
                                break;
                            case 2:
                                text = "ロマンティスト";
                                break;
                            case 3:
                                text = "浪漫爱人";
                                break;
                            case 4:
                                text = "浪漫愛人";
                                break;
                            case 5:
                                text = "Romantico";
                                break;
                            case 6:
                                text = "Romántico";
                                break;
                            default:
                                text = "로맨티스트";
                                break;
                        }


                        PopUpManager.Instance.PopUpCreate(text);
                        MainMenuManager.Instance.jewelryCount += 1;
                        Social.ReportProgress("ACHIEVEMENT_ID_ROMANTICIST", 100.0, null);
                    }
                }
                else
                {
                    // A different type starts a new streak, with this marriage as its first.
                    GameStateManager.Instance.ex_GirlType = PlayerStateManager.Instance.girlFriendType;
                    MainMenuManager.Instance.list_data[24] = 1;
                }
            }


            // Calls SetActiveMarrageTime on the ProposeTileManager found on the target or one of
            // its parents. Both success paths end with this call; the failure path does not make
            // it.
            collision.GetComponentInParent<ProposeTileManager>().SetActiveMarrageTime();

        }
        else if (GameStateManager.Instance.Percent_Calculation(PlayerStateManager.Instance.marryPercent))
        {
            // Reached only when the percentage roll on marryPercent passes.
            GetMarry(collision.GetComponent<InteractionObject>(), wifeType);
            // Same Romanticist streak update as in the ID 60072 path.
            if (!MainMenuManager.Instance.list_state[24])
            {
                if (PlayerStateManager.Instance.girlFriendType == GameStateManager.Instance.ex_GirlType)
                {
                    MainMenuManager.Instance.list_data[24]++;
                    if (MainMenuManager.Instance.list_data[24] >= 5)
                    {
                        MainMenuManager.Instance.list_data[24] = MainMenuManager.Instance.list_data_end[24];
                        MainMenuManager.Instance.list_state[24] = true;

                        string text = string.Empty;
                        switch (MainButtonManager.Instance.veldeza_language)
                        {
                            case 0:
                                text = "로맨티스트";
                                break;
                            case 1:
                                text = "Romanticist";
                                break;
                            case 2:
                                text = "ロマンティスト";
                                break;
                            case 3:
                                text = "浪漫爱人";
                                break;
                            case 4:
                                text = "浪漫愛人";
                                break;
                            case 5:
                                text = "Romantico";
                                break;
                            case 6:
                                text = "Romántico";
                                break;
                            default:
                                text = "로맨티스트";
                                break;
                        }




                        PopUpManager.Instance.PopUpCreate(text);
                        MainMenuManager.Instance.jewelryCount += 1;
                        Social.ReportProgress("ACHIEVEMENT_ID_ROMANTICIST", 100.0, null);
                    }
                }
                else
                {
                    GameStateManager.Instance.ex_GirlType = PlayerStateManager.Instance.girlFriendType;
                    MainMenuManager.Instance.list_data[24] = 1;
                }
            }

            // Each wife type maps to one historyGirl slot: types 1 to 6 use slots 0 to 5, and type
            // 8 uses slot 7. Type 7 and any other type have no branch here, so they never advance
            // the Casanova counter on this path.
            if (PlayerStateManager.Instance.girlFriendType == 1)
            {
                // The slot is flagged before the counter is raised, so one type can advance the
                // Casanova count only once.
                if (GameStateManager.Instance.historyGirl[0] == 0)//드라큘라
                {
                    GameStateManager.Instance.historyGirl[0] = 1;
                    if (!MainMenuManager.Instance.list_state[23])
                    {
                        MainMenuManager.Instance.list_data[23]++;
                        if (MainMenuManager.Instance.list_data[23] >= 8)
                        {
                            MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                            MainMenuManager.Instance.list_state[23] = true;

                            string textKR = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    textKR = "카사노바";
                                    break;
                                case 1:
                                    textKR = "Casanova";
                                    break;
                                case 2:
                                    textKR = "カサノバ";
                                    break;
                                case 3:
                                    textKR = "花花公子";
                                    break;
                                case 4:
                                    textKR = "花花公子";
                                    break;
                                case 5:
                                    textKR = "Casanova";
                                    break;
                                case 6:
                                    textKR = "Casanova";
                                    break;
                                default:
                                    textKR = "카사노바";
                                    break;
                            }



                            PopUpManager.Instance.PopUpCreate(textKR);
                            MainMenuManager.Instance.jewelryCount += 1;
                            Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                        }
                    }
                }
            }
            else if (PlayerStateManager.Instance.girlFriendType == 2)
            {
                if (GameStateManager.Instance.historyGirl[1] == 0)//미라이
                {
                    GameStateManager.Instance.historyGirl[1] = 1;
                    if (!MainMenuManager.Instance.list_state[23])
                    {
                        MainMenuManager.Instance.list_data[23]++;
                        if (MainMenuManager.Instance.list_data[23] >= 8)
                        {
                            MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                            MainMenuManager.Instance.list_state[23] = true;

                            string textKR = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    textKR = "카사노바";
                                    break;
                                case 1:
                                    textKR = "Casanova";
                                    break;
                                case 2:
                                    textKR = "カサノバ";
                                    break;
                                case 3:
                                    textKR = "花花公子";
                                    break;
                                case 4:
                                    textKR = "花花公子";
                                    break;
                                case 5:
                                    textKR = "Casanova";
                                    break;
                                case 6:
                                    textKR = "Casanova";
                                    break;
                                default:
                                    textKR = "카사노바";
                                    break;
                            }



                            PopUpManager.Instance.PopUpCreate(textKR);
                            MainMenuManager.Instance.jewelryCount += 1;
                            Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                        }
                    }
                }
            }
            else if (PlayerStateManager.Instance.girlFriendType == 3)
            {
                if (GameStateManager.Instance.historyGirl[2] == 0)//메비우
                {
                    GameStateManager.Instance.historyGirl[2] = 1;
                    if (!MainMenuManager.Instance.list_state[23])
                    {
                        MainMenuManager.Instance.list_data[23]++;
                        if (MainMenuManager.Instance.list_data[23] >= 8)
                        {
                            MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                            MainMenuManager.Instance.list_state[23] = true;

                            string textKR = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    textKR = "카사노바";
                                    break;
                                case 1:
                                    textKR = "Casanova";
                                    break;
                                case 2:
                                    textKR = "カサノバ";
                                    break;
                                case 3:
                                    textKR = "花花公子";
                                    break;
                                case 4:
                                    textKR = "花花公子";
                                    break;
                                case 5:
                                    textKR = "Casanova";
                                    break;
                                case 6:
                                    textKR = "Casanova";
                                    break;
                                default:
                                    textKR = "카사노바";
                                    break;
                            }


                            PopUpManager.Instance.PopUpCreate(textKR);
                            MainMenuManager.Instance.jewelryCount += 1;
                            Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                        }
                    }
                }
            }
            else if (PlayerStateManager.Instance.girlFriendType == 4)
            {
                if (GameStateManager.Instance.historyGirl[3] == 0)//실비
                {
                    GameStateManager.Instance.historyGirl[3] = 1;
                    if (!MainMenuManager.Instance.list_state[23])
                    {
                        MainMenuManager.Instance.list_data[23]++;
                        if (MainMenuManager.Instance.list_data[23] >= 8)
                        {
                            MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                            MainMenuManager.Instance.list_state[23] = true;

                            string textKR = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    textKR = "카사노바";
                                    break;
                                case 1:
                                    textKR = "Casanova";
                                    break;
                                case 2:
                                    textKR = "カサノバ";
                                    break;
                                case 3:
                                    textKR = "花花公子";
                                    break;
                                case 4:
                                    textKR = "花花公子";
                                    break;
                                case 5:
                                    textKR = "Casanova";
                                    break;
                                case 6:
                                    textKR = "Casanova";
                                    break;
                                default:
                                    textKR = "카사노바";
                                    break;
                            }


                            PopUpManager.Instance.PopUpCreate(textKR);
                            MainMenuManager.Instance.jewelryCount += 1;
                            Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                        }
                    }
                }
            }
            else if (PlayerStateManager.Instance.girlFriendType == 5)
            {
                if (GameStateManager.Instance.historyGirl[4] == 0)//엘리제
                {
                    GameStateManager.Instance.historyGirl[4] = 1;
                    if (!MainMenuManager.Instance.list_state[23])
                    {
                        MainMenuManager.Instance.list_data[23]++;
                        if (MainMenuManager.Instance.list_data[23] >= 8)
                        {
                            MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                            MainMenuManager.Instance.list_state[23] = true;

                            string textKR = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    textKR = "카사노바";
                                    break;
                                case 1:
                                    textKR = "Casanova";
                                    break;
                                case 2:
                                    textKR = "カサノバ";
                                    break;
                                case 3:
                                    textKR = "花花公子";
                                    break;
                                case 4:
                                    textKR = "花花公子";
                                    break;
                                case 5:
                                    textKR = "Casanova";
                                    break;
                                case 6:
                                    textKR = "Casanova";
                                    break;
                                default:
                                    textKR = "카사노바";
                                    break;
                            }



                            PopUpManager.Instance.PopUpCreate(textKR);
                            MainMenuManager.Instance.jewelryCount += 1;
                            Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                        }
                    }
                }
            }
            else if (PlayerStateManager.Instance.girlFriendType == 6)
            {
                if (GameStateManager.Instance.historyGirl[5] == 0)//소피아
                {
                    GameStateManager.Instance.historyGirl[5] = 1;
                    if (!MainMenuManager.Instance.list_state[23])
                    {
                        MainMenuManager.Instance.list_data[23]++;
                        if (MainMenuManager.Instance.list_data[23] >= 8)
                        {
                            MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                            MainMenuManager.Instance.list_state[23] = true;

                            string textKR = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    textKR = "카사노바";
                                    break;
                                case 1:
                                    textKR = "Casanova";
                                    break;
                                case 2:
                                    textKR = "カサノバ";
                                    break;
                                case 3:
                                    textKR = "花花公子";
                                    break;
                                case 4:
                                    textKR = "花花公子";
                                    break;
                                case 5:
                                    textKR = "Casanova";
                                    break;
                                case 6:
                                    textKR = "Casanova";
                                    break;
                                default:
                                    textKR = "카사노바";
                                    break;
                            }

                            PopUpManager.Instance.PopUpCreate(textKR);
                            MainMenuManager.Instance.jewelryCount += 1;
                            Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                        }
                    }
                }
            }
            else if (PlayerStateManager.Instance.girlFriendType == 8)
            {
                // Type 8 uses slot 7, because slot 6 is updated only on the ID 60072 path.
                if (GameStateManager.Instance.historyGirl[7] == 0)//벨루나
                {
                    GameStateManager.Instance.historyGirl[7] = 1;
                    if (!MainMenuManager.Instance.list_state[23])
                    {
                        MainMenuManager.Instance.list_data[23]++;
                        if (MainMenuManager.Instance.list_data[23] >= 8)
                        {
                            MainMenuManager.Instance.list_data[23] = MainMenuManager.Instance.list_data_end[23];
                            MainMenuManager.Instance.list_state[23] = true;

                            string textKR = string.Empty;
                            switch (MainButtonManager.Instance.veldeza_language)
                            {
                                case 0:
                                    textKR = "카사노바";
                                    break;
                                case 1:
                                    textKR = "Casanova";
                                    break;
                                case 2:
                                    textKR = "カサノバ";
                                    break;
                                case 3:
                                    textKR = "花花公子";
                                    break;
                                case 4:
                                    textKR = "花花公子";
                                    break;
                                case 5:
                                    textKR = "Casanova";
                                    break;
                                case 6:
                                    textKR = "Casanova";
                                    break;
                                default:
                                    textKR = "카사노바";
                                    break;
                            }



                            PopUpManager.Instance.PopUpCreate(textKR);
                            MainMenuManager.Instance.jewelryCount += 1;
                            Social.ReportProgress("ACHIEVEMENT_ID_CASANOVA", 100.0, null);
                        }
                    }
                }
            }
            // Same SetActiveMarrageTime call as on the ID 60072 path.
            collision.GetComponentInParent<ProposeTileManager>().SetActiveMarrageTime();
        }
        else
        {
            // A failed proposal raises wife_Ac39 only while achievement 39 is still unearned. Once
            // it is earned, the counter stays where it is.
            if (!MainMenuManager.Instance.list_state[39])
            {
                GameStateManager.Instance.wife_Ac39++;
            }
            // NoMarry sets the target to the refused state and switches the player to the flower
            // failure state.
            NoMarry(collision.GetComponent<InteractionObject>());
            // Clearing ex_GirlType breaks any Romanticist streak. The next success compares its
            // type against 0, so for any nonzero type the count restarts at 1.
            GameStateManager.Instance.ex_GirlType = 0;
        }

        // Runs after every outcome, so the target's hit area moves away whether the proposal
        // succeeded or failed.
        MoveColliderPos(collision);
    }
    /// <summary>
    /// Hides every player object through the PlayerObjectManager found on this object or a parent,
    /// and sets map_option. The sub-objects are hidden too, but only when isBullyWith is true and
    /// the age state is exactly "Student".
    /// </summary>
    private void PlayerInvisible()
    {
        base.GetComponentInParent<PlayerObjectManager>().PlayerAllSetActiveFalse();
        GameStateManager.Instance.map_option = true;
        if (PlayerStateManager.Instance.isBullyWith && PlayerStateManager.Instance.playerAgeState == "Student")
        {
            SubObjectManager.ins.SetSubObjectsAllActiveFalse();
        }
    }
    /// <summary>
    /// Applies a new state to an interaction object. When interActiveState is true, the player
    /// loses jump and skill. When it is false, the object's collider is shifted away instead. In
    /// both cases the state and the interaction flag are written and the choice flag is cleared.
    /// </summary>
    void InterActiveObjectStateChange(InteractionObject interActiveObject, int changeState, bool interActiveState)
    {

        if (interActiveState)
        {
            parentsObject.isJumpAble = false;
            parentsObject.isSkillAble = false;
        }
        else
        {
            MoveColliderPos(interActiveObject.gameObject);
        }
        interActiveObject.state = changeState;
        interActiveObject.isInterActive = interActiveState;
        interActiveObject.isChoiceActive = false;
    }

    /// <summary>
    /// Shifts the target's BoxCollider2D offset 100.5 units toward negative x, which moves its hit
    /// area far from where the object is drawn. An offset of (0, 0) becomes (-100.5, 0). Each call
    /// subtracts again, so repeated calls add up. The target must carry a BoxCollider2D.
    /// </summary>
    private void MoveColliderPos(GameObject target)
    {
        BoxCollider2D boxCollider;
        boxCollider = target.GetComponent<BoxCollider2D>();
        boxCollider.offset -= new Vector2(100.5f, 0.0f);

    }
    /// <summary>
    /// Success handler. State 1 marks an accepted proposal (NoMarry uses 2), and the lover choice
    /// on the tile is removed. The player switches to the flower success state, and the method
    /// records the wife type, sets isPetalsState to 4 and sets the married flag.
    /// </summary>
    void GetMarry(InteractionObject target, int type)
    {
        SoundManager.PlaySound("64_sfx_ProposeSuccess");
        target.GetComponent<InteractionObject>().state = 1;
        target.GetComponentInParent<ProposeTileManager>().SetLoverChoiceFalse();//첫사랑 선택지에 대한 제거
        // Zeroes the x component of the shared map speed; NoMarry does the same.
        GameStateManager.Instance.entireMapSpeed.x = 0.0f;
        FlowerPlayer();
        target.isInterActive = true;
        PlayerStateManager.Instance.girlFriendType = type;//결혼한 여자를 체크해야함..
        PlayerStateManager.Instance.isPetalsState = 4;
        PlayerStateManager.Instance.isMarried = true;
        // Marrying type 8 removes friend skill ID 11, and type 7 removes ID 3. List.Remove drops
        // only the first matching entry. When no friend skills are left, the friend skill flag on
        // PlayerSkillManager is turned off.
        if (type == 8)
        {
            for (int i = 0; i < PlayerStateManager.Instance.friendData.Count; i++)
            {
                if (PlayerStateManager.Instance.friendData[i] == 11)
                {
                    PlayerStateManager.Instance.friendData.Remove(11);//코치 스킬 제거
                    if (PlayerStateManager.Instance.friendData.Count == 0)
                    {
                        PlayerSkillManager.instance.isFreindSkill = false;
                    }
                }
            }
        }
        else if (type == 7)
        {
            for (int i = 0; i < PlayerStateManager.Instance.friendData.Count; i++)
            {
                if (PlayerStateManager.Instance.friendData[i] == 3)
                {
                    PlayerStateManager.Instance.friendData.Remove(3);//츤데레 스킬 제거
                    if (PlayerStateManager.Instance.friendData.Count == 0)
                    {
                        PlayerSkillManager.instance.isFreindSkill = false;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Failure handler. State 2 marks a refused proposal, the choice flag is cleared, the map
    /// speed's x is zeroed and the player switches to the flower failure state.
    /// </summary>
    void NoMarry(InteractionObject target)
    {
        SoundManager.PlaySound("65_sfx_ProposeFailure");
        target.state = 2;
        target.isChoiceActive = false;
        GameStateManager.Instance.entireMapSpeed.x = 0.0f;
        FlowerPlayerNone();
        target.isInterActive = true;
    }
    /// <summary>
    /// Maps flowerType 0, 1 and 2 to player active states 12, 13 and 14. Any other flowerType
    /// leaves playerActiveState unchanged.
    /// </summary>
    void FlowerPlayer()
    {
        switch (PlayerStateManager.Instance.flowerType)
        {
            case 0:
                parentsObject.playerActiveState = 12;
                break;
            case 1:
                parentsObject.playerActiveState = 13;
                break;
            case 2:
                parentsObject.playerActiveState = 14;
                break;
        }

    }
    /// <summary>
    /// Failure counterpart of FlowerPlayer: flowerType 0, 1 and 2 give active states 15, 16 and 17,
    /// and any other value changes nothing.
    /// </summary>
    void FlowerPlayerNone()
    {
        switch (PlayerStateManager.Instance.flowerType)
        {
            case 0:
                parentsObject.playerActiveState = 15;
                break;
            case 1:
                parentsObject.playerActiveState = 16;
                break;
            case 2:
                parentsObject.playerActiveState = 17;
                break;
        }
    }


}
