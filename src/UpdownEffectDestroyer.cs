/*
 * Animates one indicator spawned by UpdownEffect and then removes it. Each unpaused frame moves it
 * one unit, up when id is 0 and down otherwise. It is destroyed at local y 70 or above, or -10 or
 * below. Starting at 30, either limit takes 40 frames.
 */
using UnityEngine;

public class UpdownEffectDestroyer : MonoBehaviour
{
    /// <summary>
    /// Holds the current y and is copied from localPosition in Start, so it follows the position
    /// CreateEffect set.
    /// </summary>
    float decreasementY;
    public int id;

    [HideInInspector]
    public float tickTimer;

    [HideInInspector]
    public float tickNextTimer = 0.1f;

    [HideInInspector]
    public float decreaseValue = 10f;
    UI2DSprite mySpr;

    void Start()
    {
        decreasementY = transform.localPosition.y;
        mySpr = GetComponent<UI2DSprite>();
    }

    // Update is called once per frame
    void Update()
    {

        // Moves once per frame, so the speed depends on frame rate.
        if (id == 0) UpdateMoveUp();
        else UpdateMoveDown();
    }

    public void SetSprite(Sprite sprite)
    {
        mySpr.sprite2D = sprite;
    }
    void TimeDelta()
    {
        if (Time.time > tickTimer)
        {
            tickTimer = Time.time + tickNextTimer;
            Debug.Log(transform.localPosition.y);

            if (id == 0) UpdateMoveUp();
            else UpdateMoveDown();

        }
    }

    void UpdateMoveUp()
    {
        // While paused, the indicator stays in place and is not destroyed.
        if (OptionButtonManager.Instance.isGamePause)
        {
        }
        else
        {
            decreasementY += 1;
            transform.localPosition = new Vector3(transform.localPosition.x, decreasementY, transform.localPosition.z);
            if (transform.localPosition.y >= 70)
            {
                Destroy(gameObject);
            }
        }
    }

    void UpdateMoveDown()
    {
        if (OptionButtonManager.Instance.isGamePause)
        {
        }
        else
        {
            decreasementY -= 1;
            transform.localPosition = new Vector3(transform.localPosition.x, decreasementY, transform.localPosition.z);
            // Moving down, the indicator is removed once it reaches local y -10 or below.
            if (transform.localPosition.y <= -10)
            {
                Destroy(gameObject);
            }
        }
    }
}
