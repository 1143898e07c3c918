/*
 * Runs the on-screen choice button. It sets a localized label sprite from ChoiceSprManager, gives
 * press feedback, and raises isChoiceButtonCliked for other code to read when a choice is allowed.
 * Start stores this component as the static instance and lays out the label for language indices 0
 * to 6; the cases differ only by sprite index. PressChoice swaps the background, lowers and greys
 * the label, and releases it after 0.05 seconds. ChangeSprite toggles the background between the
 * lit and plain images.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChoiceButtonManager : MonoBehaviour {
    /// <summary>
    /// Set in Start, so it is null until this component's Start runs, and a later instance's Start
    /// replaces it.
    /// </summary>
    public static ChoiceButtonManager instance;
    /// <summary>
    /// Only ever set true here; ActChoice never clears it.
    /// </summary>
    public bool isChoiceButtonCliked;
    public UILabel debugText;
    UI2DSprite mySpr;

    public Sprite buttonImageLight;
    public Sprite buttonImageNone;

    //눌려진 버튼 바꾸기
    public Sprite pressedTarget;
    public Sprite releaseTarget;

    /// <summary>
    /// The sprite on child 0. It and the four pose fields are set only for languages 0 to 6, and
    /// PressChoice and ReleaseChoice depend on them.
    /// </summary>
    UI2DSprite choiceSpr;
    /// <summary>
    /// The resting label offset is (0, 4, 0); pushedPos (0, 2, 0) lowers the label by 2 units while
    /// it is pressed.
    /// </summary>
    Vector3 initPos;
    Vector3 pushedPos;
    Color initColor;
    Color pushedColor;

    // Use this for initialization
    void Start () {
        mySpr = this.GetComponent<UI2DSprite>();
        instance = this;
        switch (MainButtonManager.Instance.veldeza_language )
        {
            case 0:
                choiceSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                choiceSpr.sprite2D = ChoiceSprManager.instance.choiceSpr[0];
                choiceSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                choiceSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                choiceSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 1:
                choiceSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                choiceSpr.sprite2D = ChoiceSprManager.instance.choiceSpr[1];
                choiceSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                choiceSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                choiceSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 2:
                choiceSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                choiceSpr.sprite2D = ChoiceSprManager.instance.choiceSpr[2];
                choiceSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                choiceSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                choiceSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 3:
                choiceSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                choiceSpr.sprite2D = ChoiceSprManager.instance.choiceSpr[3];
                choiceSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                choiceSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                choiceSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 4:
                choiceSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                choiceSpr.sprite2D = ChoiceSprManager.instance.choiceSpr[4];
                choiceSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                choiceSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                choiceSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 5:
                choiceSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                choiceSpr.sprite2D = ChoiceSprManager.instance.choiceSpr[5];
                choiceSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                choiceSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                choiceSpr.color = initColor;
                pushedColor = Color.gray;
                break;

            case 6:
                choiceSpr = transform.GetChild(0).GetComponent<UI2DSprite>();
                choiceSpr.sprite2D = ChoiceSprManager.instance.choiceSpr[6];
                choiceSpr.MakePixelPerfect();
                initPos = new Vector3(0f, 4f, 0f);
                choiceSpr.transform.localPosition = initPos;
                pushedPos = new Vector3(0f, 2f, 0f);
                initColor = Color.white;
                choiceSpr.color = initColor;
                pushedColor = Color.gray;
                break;
        }


    }
	
    public void PressChoice()
    {
        mySpr.sprite2D = pressedTarget;
        choiceSpr.transform.localPosition = pushedPos;
        choiceSpr.color = pushedColor;
        // The release is timed, so a tap shows the pressed look for 0.05 seconds even if no
        // release event follows.
        StartCoroutine(DelayReleaseChoice());
    }

    IEnumerator DelayReleaseChoice()
    {
        yield return new WaitForSeconds(0.05f);
        ReleaseChoice();
    }


    public void ReleaseChoice()
    {
        mySpr.sprite2D = releaseTarget;
        choiceSpr.transform.localPosition = initPos;
        choiceSpr.color = initColor;
    }



    public void ActChoice()
    {
        // When a player object is present, isTriggerEnter is checked first, and the job-selection
        // check runs only when it is false. Only the trigger path also sets noChoice_Ac37.
        if(PlayerObjectManager.ins.GetComponentInChildren<PlayerObjects>() != null)
        {
            if (PlayerObjectManager.ins.GetComponentInChildren<PlayerObjects>().isTriggerEnter)
            {
                isChoiceButtonCliked = true;
                GameStateManager.Instance.noChoice_Ac37 = true;
            }
            else if (GameStateManager.Instance.start_job_sellect)
            {
                isChoiceButtonCliked = true;
            }
        }
        else
        {
            if (GameStateManager.Instance.start_job_sellect)
            {
                isChoiceButtonCliked = true;
            }
        }
    }

    //디버그할때
    public void DebugGameStart()
    {
        GameStateManager.Instance.GameStart();
    }

    /// <summary>
    /// false shows the lit image and true shows the plain one.
    /// </summary>
    public void ChangeSprite(bool a)
    {
        if (a == false)
        {
            mySpr.sprite2D = buttonImageLight;
        }
        else
        {
            mySpr.sprite2D = buttonImageNone;
        }
    }
}
