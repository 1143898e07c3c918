/*
 * Loads a single sprite from Resources at sprPath when enabled and attaches it to the UI2DSprite,
 * with either a forced size or its native size and a given depth. When disabled it drops both
 * references.
 */
using UnityEngine;

public class EvneniaIndividualSprManger : MonoBehaviour
{
    Sprite spr;
    UI2DSprite sprite;
    public string sprPath = string.Empty;
    public Vector2 sprSize = new Vector2();
    public int depth;

    void OnEnable()
    {
        sprite = this.gameObject.GetComponent<UI2DSprite>();
        if (CallSprData())
        {
            AttachmentSpr();
        }
        else
        {
            EvneniaDebug.Log(this.GetType().Name, "CallSprData() false");
        }
    }

    void OnDisable()
    {
        CloseSprData();
    }

    //img, sprite data
    bool CallSprData()
    {
        // An empty path is treated as "nothing to load", and OnEnable then only logs.
        if (sprPath == string.Empty)
        {
            return false;
        }
        spr = Resources.Load<Sprite>(sprPath);
        if (spr == null)
        {
            return false;
        }
        return true;
    }
    //img, sprite data
    void CloseSprData()
    {
        // Clearing these means the sprite is looked up and loaded again on every enable.
        sprite = null;
        spr = null;
    }

    void AttachmentSpr()
    {
        sprite.sprite2D = spr;

        // Any non-zero sprSize.x forces both dimensions from sprSize, so y must be set too.
        if (sprSize.x != 0)
        {
            sprite.width = (int)sprSize.x;
            sprite.height = (int)sprSize.y;
            EvneniaDebug.Log("sprSize.x == 0");
        }
        else
        {
            sprite.MakePixelPerfect();
            EvneniaDebug.Log("sprSize.x != 0");
        }
        sprite.depth = depth;
        // Refreshes the widget straight away so the new sprite, size and depth show this frame.
        sprite.Update();
    }
}
