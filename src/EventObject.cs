/*
 * Steps a scene object through the sprites of its child ResourceManager on a timed coroutine,
 * while the parent EventObjectManager decides which sibling is active. On each tick an active
 * object shows its current frame and then advances eventDoingState by its eventType rule. An inactive object
 * rewinds to frame 0 and clears its sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventObject : MonoBehaviour
{
    ResourceManager resource;

    UI2DSprite mySqr;
    
    public bool isObjectActive;
    public int eventType;
    public int depth;

    private int eventDoingState;

    public int returnCode;

    private void Start()
    {
        InitSetting();
    }

    void InitSetting()
    {
        resource = GetComponentInChildren<ResourceManager>();
        mySqr = GetComponent<UI2DSprite>();

        eventDoingState = 0;
        StartCoroutine(TimeSetSprite());
    }

    /// <summary>
    /// Runs forever at the VariableManager.Instance.timer interval, so a deactivated object starts
    /// again from frame 0 when it is reactivated.
    /// </summary>
    IEnumerator TimeSetSprite()
    {
        while (true)
        {
            if (isObjectActive)
            {
                SetSprite(resource.GetSprite(eventDoingState));
                EventObjectRoutine();
            }
            else
            {
                eventDoingState = 0;
                DefaultSetSprite();
            }
            yield return new WaitForSeconds(VariableManager.Instance.timer);
        }
    }

    /// <summary>
    /// With four frames, type 1 shows 0,1,2,3 and then holds 3, type 2 cycles 0,1,2,3,0, and type 3
    /// plays 0 to 3 with the player disabled.
    /// </summary>
    void EventObjectRoutine()
    {
        if (eventType == 0) //Fix
        {
            eventDoingState = 0;
        }
        else if (eventType == 1)
        {
            if (eventDoingState != resource.GetCount() - 1)
            {
                eventDoingState++;
            }
        }
        else if (eventType == 2)
        {
            if (eventDoingState != resource.GetCount() - 1)
            {
                eventDoingState++;
            }
            else if (eventDoingState == resource.GetCount() - 1)
            {
                eventDoingState = 0;
            }
        }
        else if (eventType == 3) // Ani End & Player Deactive
        {
            if (eventDoingState != resource.GetCount() - 1)
            {
                SetPlayerActive(false);
                eventDoingState++;
            }
            else
            {
                SetPlayerActive(true);
                GetComponentInParent<EventObjectManager>().state = returnCode;
            }
        }
        else if (eventType == 4)
        {

        }
    }

    void SetPlayerActive(bool a)
    {
        VariableManager.Instance.SetActivePlayer(a);
    }
    
    void SetSprite(Sprite a)
    {
        if (mySqr != a)
        {
            mySqr.sprite2D = a;
            mySqr.depth = depth;
            mySqr.MakePixelPerfect();
        }
    }

    void DefaultSetSprite()
    {
        mySqr.sprite2D = null;
        mySqr.depth = depth;
    }
}
