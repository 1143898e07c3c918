/*
 * Resizes the coin sprite to each new animation frame's native size and hides the object on the
 * last frame.
 */
using UnityEngine;

public class CoinEffect : MonoBehaviour
{
    private UI2DSprite sprite;
    private UI2DSpriteAnimation anim;

    public int tmpFrame;

    private void Start()
    {
        tmpFrame = 0;
        sprite = GetComponent<UI2DSprite>();
        anim = GetComponent<UI2DSpriteAnimation>();
    }

    private void Update()
    {
        if (tmpFrame != anim.frameIndex)
        {
            // MakePixelPerfect runs only when the frame index changes, not on every Update.
            sprite.MakePixelPerfect();
            tmpFrame = anim.frameIndex;
        }
        if (anim.frameIndex == anim.frames.Length - 1)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rewinding to frame 0 on disable makes the animation start over the next time the object is
    /// activated.
    /// </summary>
    private void OnDisable()
    {
        sprite.MakePixelPerfect();
        anim.frameIndex = 0;
    }
}
