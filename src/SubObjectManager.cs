/*
 * Holds an indexed set of SubObject animations and exposes the most recently started instance
 * through the static ins. Start hides every entry, SetObject shows one entry and starts its
 * animation, and DogJump pushes a child physics body upward when certain entries are visible.
 */
using UnityEngine;

public class SubObjectManager : MonoBehaviour
{
    public static SubObjectManager ins;
    public SubObject[] subObjects;
    // Start is called before the first frame update
    void Start()
    {
        // ins is assigned only in Start, so callers that reach it before this object starts see
        // null.
        ins = this;
        SetSubObjectsAllActiveFalse();
    }

    /// <summary>
    ///결말 오브젝트 설정
    /// </summary>
    public void ChangeSubObj()
    {
        this.transform.localPosition = new Vector3(0f, -160f, 0f);
    }

    //원하는 우는 피플 상태및 설정.
    /// <summary>
    /// 안에 객체를 켜주고,종료되고 오브젝트를 넣어두는건 알아서.
    /// </summary>
    /// <param name="i"></param>
    /// <param name="state"></param>
    public void SetObject(int i, bool state)
    {
        subObjects[i].gameObject.SetActive(state);


        // During rewind the frame rate is reset to its base value with multiplier 1 before
        // playing; otherwise the current rate is kept.
        if (GameStateManager.Instance.IsRewind)
        {
            subObjects[i].SettingFrameRate(1);
        }
        else
        {
            subObjects[i].PlayAnimation();
        }

    }

    //리퀴어럭 오브젝트 세팅.
    public void SetDogForRewind(int index)
    {
        subObjects[index].gameObject.SetActive(true);
    }

    public void SetActiveState()
    {
    }

    //점프.
    public void DogJump()
    {
        float jumnpForce = 3f;
        // GetComponentInChildren returns the first active Rigidbody2D on or under this object.
        // Each visible entry among 0, 13, 14 and 15 adds another upward impulse of 3 to that same
        // body.
        if (subObjects[0].gameObject.activeInHierarchy == true)
        {
            this.GetComponentInChildren<Rigidbody2D>().AddForce(Vector2.up * jumnpForce, ForceMode2D.Impulse);
        }
        if (subObjects[13].gameObject.activeInHierarchy == true)
        {
            this.GetComponentInChildren<Rigidbody2D>().AddForce(Vector2.up * jumnpForce, ForceMode2D.Impulse);
        }
        if (subObjects[14].gameObject.activeInHierarchy == true)
        {
            this.GetComponentInChildren<Rigidbody2D>().AddForce(Vector2.up * jumnpForce, ForceMode2D.Impulse);
        }
        if (subObjects[15].gameObject.activeInHierarchy == true)
        {
            this.GetComponentInChildren<Rigidbody2D>().AddForce(Vector2.up * jumnpForce, ForceMode2D.Impulse);
        }

    }

    /// <summary>
    /// 팝업창 닫혔을시 객체들 초기화
    /// </summary>
    public void SetSubObjectsAllActiveFalse()
    {
        for (int i = 0; i < subObjects.Length; i++)
        {
            subObjects[i].gameObject.SetActive(false);
        }
    }
}
