using UnityEngine;

public partial class PlayerObjects : MonoBehaviour
{
    void RewindInterAction(InteractionObject target, RewindStateStruct rewindStateStruct)
    {
        if (tmpInteractiveId == target.interactionID)
        {
            if (!IsReallyInteractionObject(target.interactionID))
            {
                return;
            }
            switch (target.interactionID)
            {
                case 60002:
                    SubObjectManager.ins.SetSubObjectsAllActiveFalse();
                    RewindLabelString(target, rewindStateStruct);
                    Time.timeScale = 0;

                    if (PlayerStateManager.playerCharacterType == 0)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 1)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 2)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 3)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 4)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복하_한국;
                        }
                    }

                    break;
                case 60019:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (rewindStateStruct.objectState == 1)
                        {
                            if (PlayerStateManager.playerCharacterType == 0)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 2)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 4)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_성공_행복하_한국;
                                }
                            }
                        }
                        else
                        {
                            if (PlayerStateManager.playerCharacterType == 0)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_청년_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_청년_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 2)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_청년_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_청년_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 4)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_청년_실패_행복하_한국;
                                }
                            }

                        }
                        break;
                    }

                case 60021:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_대성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_대성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_대성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_대성공_행복하_한국;
                                }
                            }
                            else if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_프레젠테이션_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_대성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_대성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_대성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_대성공_행복하_한국;
                                }
                            }
                            else if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_프레젠테이션_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_대성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_대성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_대성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_대성공_행복하_한국;
                                }
                            }
                            else if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_프레젠테이션_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_대성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_대성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_대성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_대성공_행복하_한국;
                                }
                            }
                            else if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_프레젠테이션_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_대성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_대성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_대성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_대성공_행복하_한국;
                                }
                            }
                            else if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_프레젠테이션_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60026:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_청년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60048:
                    {
                        RewindLabelString(target, rewindStateStruct);

                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_청년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60051:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60028:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {

                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60138:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (rewindStateStruct.objectState == 2)
                        {

                            if (PlayerStateManager.playerCharacterType == 0)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 2)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_실패_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 4)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_실패_행복하_한국;
                                }
                            }
                        }
                        else
                        {
                            if (PlayerStateManager.playerCharacterType == 0)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_소방관_화재진압_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_소방관_화재진압_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 2)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_소방관_화재진압_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_소방관_화재진압_성공_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.playerCharacterType == 4)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_소방관_화재진압_성공_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60033:
                    {

                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_청년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60041:
                    {
                        RewindLabelString(target, rewindStateStruct);


                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_청년_실패_행복하_한국;
                                }
                            }
                        }
                        Debug.Log(RewindManager.Ins.RewindLabel.text);
                        break;
                    }
                case 60037:
                    {
                        RewindLabelString(target, rewindStateStruct);


                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_청년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }

                case 60066:
                case 60067:
                case 60068:
                case 60069:
                case 60070:
                case 60071:
                case 60072:
                case 60073:
                    RewindLabelString(target, rewindStateStruct);
                    RewindGirlFriend(target, rewindStateStruct);
                    Time.timeScale = 0;
                    break;

                case 60086:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_물통아저씨_행복최상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_물통아저씨_행복상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_물통아저씨_행복중_한국;
                            }
                            else
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_물통아저씨_행복하_한국;
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_물통아저씨_행복최상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_물통아저씨_행복상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_물통아저씨_행복중_한국;
                            }
                            else
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_물통아저씨_행복하_한국;
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_물통아저씨_행복최상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_물통아저씨_행복상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_물통아저씨_행복중_한국;
                            }
                            else
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_물통아저씨_행복하_한국;
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_물통아저씨_행복최상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_물통아저씨_행복상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_물통아저씨_행복중_한국;
                            }
                            else
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_물통아저씨_행복하_한국;
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_물통아저씨_행복최상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_물통아저씨_행복상_한국;
                            }
                            else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_물통아저씨_행복중_한국;
                            }
                            else
                            {
                                RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_물통아저씨_행복하_한국;
                            }
                        }
                        break;
                    }
                case 60087:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_회사원_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_회사원_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_회사원_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_회사원_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_회사원_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60090:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_화가_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_화가_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_화가_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_화가_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_화가_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60091:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_의사_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_의사_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_의사_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_의사_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_의사_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60092:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_가수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_가수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_가수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_가수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_가수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60093:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_경찰_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_경찰_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_경찰_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_경찰_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_경찰_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60094:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_축구선수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_축구선수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_축구선수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_축구선수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_축구선수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60095:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_교수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_교수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_교수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_교수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 3)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_교수_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60097:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_노동자_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_노동자_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_노동자_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_노동자_중년_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_성공_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.83f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_실패_행복최상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.5f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.25f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_노동자_중년_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }

                case 60150:
                    SubObjectManager.ins.SetSubObjectsAllActiveFalse();
                    RewindLabelString(target, rewindStateStruct);
                    Time.timeScale = 0;
                    if (PlayerStateManager.playerCharacterType == 0)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 1)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 2)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 3)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 4)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복하_한국;
                        }
                    }
                

                    break;
                case 60151:
                    SubObjectManager.ins.SetSubObjectsAllActiveFalse();
                    RewindLabelString(target, rewindStateStruct);
                    Time.timeScale = 0;
                    if (PlayerStateManager.playerCharacterType == 0)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 1)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 2)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 3)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 4)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복하_한국;
                        }
                    }
                    
                    break;
                case 60152:
                    SubObjectManager.ins.SetSubObjectsAllActiveFalse();
                    RewindLabelString(target, rewindStateStruct);
                    Time.timeScale = 0;
                    if (PlayerStateManager.playerCharacterType == 0)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 1)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 2)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 3)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_강아지_행복하_한국;
                        }
                    }
                    else if (PlayerStateManager.playerCharacterType == 4)
                    {
                        if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복상_한국;
                        }
                        else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복중_한국;
                        }
                        else
                        {
                            RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_강아지_행복하_한국;
                        }
                    }
                    break;

                case 60121:
                    {
                        RewindLabelString(target, rewindStateStruct);

                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_밥차려주기_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_밥차려주기_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_밥차려주기_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_밥차려주기_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_밥차려주기_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_밥차려주기_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_밥차려주기_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_밥차려주기_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_밥차려주기_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_밥차려주기_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_밥차려주기_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_밥차려주기_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_밥차려주기_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_밥차려주기_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_밥차려주기_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_밥차려주기_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_밥차려주기_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_밥차려주기_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_밥차려주기_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_밥차려주기_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_밥차려주기_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_밥차려주기_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_밥차려주기_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_밥차려주기_실패_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (rewindStateStruct.objectState == 1 || rewindStateStruct.objectState == 2)
                            {

                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_밥차려주기_성공_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_밥차려주기_성공_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_밥차려주기_성공_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_밥차려주기_실패_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_밥차려주기_실패_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_밥차려주기_실패_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                case 60128:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        parentsObject.isWifeCreate = true;
                        break;
                    }
                case 60129:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        parentsObject.isWifeCreate = true;
                        break;
                    }
                case 60130:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (PlayerSkillManager.instance.familySkillLevel >= 5)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬상_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_아내의죽음_가난_스킬하_행복하_한국;
                                }
                            }
                        }
                        parentsObject.isWifeCreate = true;
                        break;
                    }
                case 60107:
                    {
                        RewindLabelString(target, rewindStateStruct);
                        if (PlayerStateManager.playerCharacterType == 0)
                        {
                            if (PlayerStateManager.Instance.fame >= 0.66f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판상_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.Instance.fame >= 0.33f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판중_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판중_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판중_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_장례식_평판하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 1)
                        {
                            if (PlayerStateManager.Instance.fame >= 0.66f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판상_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.Instance.fame >= 0.33f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판중_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판중_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판중_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_장례식_평판하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 2)
                        {
                            if (PlayerStateManager.Instance.fame >= 0.66f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판상_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.Instance.fame >= 0.33f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판중_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판중_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판중_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_장례식_평판하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 3)
                        {
                            if (PlayerStateManager.Instance.fame >= 0.66f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판상_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.Instance.fame >= 0.33f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판중_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판중_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판중_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_장례식_평판하_행복하_한국;
                                }
                            }
                        }
                        else if (PlayerStateManager.playerCharacterType == 4)
                        {
                            if (PlayerStateManager.Instance.fame >= 0.66f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판상_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판상_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판상_행복하_한국;
                                }
                            }
                            else if (PlayerStateManager.Instance.fame >= 0.33f)
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판중_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판중_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판중_행복하_한국;
                                }
                            }
                            else
                            {
                                if (PlayerStateManager.Instance.playerHappy >= 0.66f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판하_행복상_한국;
                                }
                                else if (PlayerStateManager.Instance.playerHappy >= 0.33f)
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판하_행복중_한국;
                                }
                                else
                                {
                                    RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_장례식_평판하_행복하_한국;
                                }
                            }
                        }
                        break;
                    }
                default:

                    PlayerInvisible();
                    GameStateManager.Instance.entireMapSpeed.x = 0;
                    target.state = rewindStateStruct.objectState;
                    parentsObject.StartInteractive(target, rewindStateStruct.objectState);
                    break;


            }
        }
        else
        {
            Debug.Log("REWIND ERROR");
        }
    }
}
