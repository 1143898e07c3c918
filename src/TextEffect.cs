/*
 * Plays a four-sprite UI text effect once at 0.2-second steps and then destroys its own object.
 * The resource array needs at least four entries.
 */
using System.Collections;
using UnityEngine;

public class TextEffect : MonoBehaviour
{
    public Sprite[] resource;                                           // 아이템배열
    public int index;

    [HideInInspector]
    public float tickTimer;
    [HideInInspector]
    public float tickNextTimer = 0.1f;                                   // 임시 타이머
    private UI2DSprite mySpr;                                               // 이미지컴퍼넌트
    public bool isChoiceEffect = true;                                      // 효과떠있는지 판정변수
    // Use this for initialization
    void Start()
    {
        mySpr = GetComponent<UI2DSprite>();
        mySpr.depth = 1;
        StartCoroutine(TimeSetSprite());
    }

    /// <summary>
    /// Starting from index 0, the sprites shown are 1, 2 and 3. On the fourth tick the index wraps
    /// to 0 and the object is destroyed.
    /// </summary>
    IEnumerator TimeSetSprite()
    {
        while (true)
        {

            TimeTick();

            if (isChoiceEffect)
                SetSprite(resource[index]);

            else
                InableSprite();

            yield return new WaitForSeconds(0.2f);
        }
    }

    void Update()
    {

    }



    void InableSprite()
    {
        mySpr.sprite2D = null;
    }

    void SetSprite(Sprite a)
    {
        if (mySpr.sprite2D != a)
        {
            mySpr.sprite2D = a;
            mySpr.MakePixelPerfect();
        }
    }

    void TimeTick()
    {
        if (index == 3)
        {
            index = 0;
            // Destroy takes effect at the end of the frame, so resource[0] is still assigned in
            // this same tick before the object is removed.
            Destroy(this.gameObject);
        }

        else
            ++index;
    }
}
