/*
 * Runs the jump button. It shows a localized label sprite from ChoiceSprManager, gives press
 * feedback, and on ActJump either jumps the player or triggers a petal skill, depending on
 * PlayerStateManager's isPetalsState. Press and release are separate calls with no timer. ActJump
 * does nothing while the game is rewinding or jumping is disallowed; otherwise it handles petal
 * states 0, 1, 2 and 4 and then vibrates unless the VIBRATE preference is nonzero.
 */
using MoreMountains.NiceVibrations;
using UnityEngine;

public class JumpButtonManager : MonoBehaviour {
    UI2DSprite mySpr;

    //눌려진 버튼 바꾸기
    public Sprite pressedTarget;
    public Sprite releaseTarget;
    
    UI2DSprite jumpSpr;
    Vector3 initPos;
    Vector3 pushedPos;
    Color initColor;
    Color pushedColor;
    // Use this for initialization
    void Start () {
        mySpr = this.GetComponent<UI2DSprite>();
        // Assigned before the switch, so jumpSpr exists for any language. A language outside 0 to
        // 6 leaves both positions at zero and both colours at their default value.
        jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();

        // The cases differ only in the sprite index: the label rests at y 4 in white and drops to
        // y 2 in grey while pressed.
        switch (MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                jumpSpr.sprite2D = ChoiceSprManager.instance.jumpSpr[0];
                jumpSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                jumpSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                jumpSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 1:
                jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                jumpSpr.sprite2D = ChoiceSprManager.instance.jumpSpr[1];
                jumpSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                jumpSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                jumpSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 2:
                jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                jumpSpr.sprite2D = ChoiceSprManager.instance.jumpSpr[2];
                jumpSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                jumpSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                jumpSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 3:
                jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                jumpSpr.sprite2D = ChoiceSprManager.instance.jumpSpr[3];
                jumpSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                jumpSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                jumpSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 4:
                jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                jumpSpr.sprite2D = ChoiceSprManager.instance.jumpSpr[4];
                jumpSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                jumpSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                jumpSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 5:
                jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                jumpSpr.sprite2D = ChoiceSprManager.instance.jumpSpr[5];
                jumpSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                jumpSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                jumpSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 6:
                jumpSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                jumpSpr.sprite2D = ChoiceSprManager.instance.jumpSpr[6];
                jumpSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                jumpSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                jumpSpr.color = initColor;
                pushedColor = Color.gray;
                break;
        }
    }

    /// <summary>
    /// No timed release follows, so the pressed look stays until ReleaseChoice runs.
    /// </summary>
    public void PressChoice()
    {
        mySpr.sprite2D = pressedTarget;
        jumpSpr.transform.localPosition = pushedPos;
        jumpSpr.color = pushedColor;
    }

    public void ReleaseChoice()
    {
        mySpr.sprite2D = releaseTarget;
        jumpSpr.transform.localPosition = initPos;
        jumpSpr.color = initColor;
    }

    public void ActJump()
    {
        // Rewinding or a disallowed jump blocks every branch, including the vibration.
        if (!GameStateManager.Instance.IsRewind && PlayerObjectManager.ins.isJumpAble)
        {
            //꽃잎 상태에 따라 회피기술로 전환
            if (PlayerStateManager.Instance.isPetalsState == 1)
            {
                // Petal states 1 and 2 replace the jump with an evasive effect, and state 2 also
                // plays a car horn first; state 3 and other unlisted values match no branch.
                PetalSkillManager.instance.CreateEffect();
            }
            else if (PlayerStateManager.Instance.isPetalsState == 2)
            {
                SoundManager.PlaySound("62_sfx_CarHorn");

                PetalSkillManager.instance.CreateEffect1();
            }
            else if (PlayerStateManager.Instance.isPetalsState == 0)//그 외는 기존 방식                                    
            {
                // Debug mode skips the TweenPosition check, so the player can jump while a tween
                // is moving it.
                if (PlayerStateManager.Instance.isDebugMode)
                {
                    if (!JumpStateCtl.Instance.jumpcut && !GameStateManager.Instance.start_job_sellect)
                    {                        
                        // Setting jumpcut before Jump makes further taps fail the check above
                        // until jumpcut is false again; job selection also blocks the jump.
                        JumpStateCtl.Instance.jumpcut = true;
                        PlayerObjectManager.ins.Jump();
                        // Set true on any successful jump; nothing here sets it back.
                        GameStateManager.Instance.noJump_Ac36 = true;
                    }
                }
                else
                {
                    // Outside debug mode, the jump also waits until the player object's
                    // TweenPosition is disabled, meaning no tween is moving it.
                    if (
                    !PlayerObjectManager.ins.gameObject.GetComponent<TweenPosition>().enabled
                    && !JumpStateCtl.Instance.jumpcut
                    && !GameStateManager.Instance.start_job_sellect)
                    {                        
                        JumpStateCtl.Instance.jumpcut = true;
                        PlayerObjectManager.ins.Jump();
                        GameStateManager.Instance.noJump_Ac36 = true;
                    }
                }
            }
            //튜토리얼 이동
            else if (PlayerStateManager.Instance.isPetalsState == 4)
            {
                PetalSkillManager.instance.CreateEffect2();
            }
            // GetInt returns 0 for a missing key, so vibration stays on until VIBRATE is saved as
            // nonzero. It fires after any branch, even when no jump or effect happened.
            if (PlayerPrefs.GetInt("VIBRATE") == 0)
            {                
                NiceVibrationsDemoManager.instance.TriggerLightImpact();
            }
        }        
    }
}
