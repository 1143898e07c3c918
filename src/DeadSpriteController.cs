/*
 * At Start, divides the shared fame by three in place and picks the funeral sprite from the
 * result. A value of 8 or more uses index 0, 4 to 7 uses index 1, exactly 3 uses index 2, and
 * below 3 leaves the sprite unchanged. Fame 20 becomes 6 and selects index 1.
 */
using UnityEngine;

public class DeadSpriteController : MonoBehaviour
{
    [SerializeField]
    private UI2DSprite mySpr;

    [SerializeField]
    public Sprite[] joMoonGakSprite;

    // Start is called before the first frame update
    void Start()
    {
        mySpr = this.GetComponent<UI2DSprite>();
        InitSetting();
    }

    private void InitSetting()
    {
        PlayerStateManager.Instance.fame = (int)(PlayerStateManager.Instance.fame / 3);
        if (PlayerStateManager.Instance.fame >= 8)
        {
            mySpr.sprite2D = joMoonGakSprite[0];
        }
        else if (PlayerStateManager.Instance.fame >= 4 && PlayerStateManager.Instance.fame <= 7)
        {
            mySpr.sprite2D = joMoonGakSprite[1];
        }
        else if (PlayerStateManager.Instance.fame >= 3)
        {
            mySpr.sprite2D = joMoonGakSprite[2];
        }
    }
}
