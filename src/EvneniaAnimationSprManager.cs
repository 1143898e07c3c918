/*
 * Extends the single-sprite loader to animations. On enable it loads every sprite under sprPath
 * from Resources, feeds them to a UI2DSpriteAnimation, and applies size, depth, loop and rate
 * settings. On disable it drops the references, so each enable loads the sprites again.
 */
using UnityEngine;

public class EvneniaAnimationSprManager : EvneniaIndividualSprManger
{
    Sprite[] sprites;
    UI2DSprite uI2DSprite;
    UI2DSpriteAnimation uI2DSpriteAnimation;
    public int frameRate;
    public int frameCount;
    public bool isLoop;
    public bool isIgnoreTimeScale;

    /// <summary>
    /// When empty, all loaded sprites play in order. Otherwise each entry picks a sprite by its
    /// position in the loaded set.
    /// </summary>
    public int[] frameIndex;
    void OnEnable()
    {
        uI2DSprite = this.gameObject.GetComponent<UI2DSprite>();
        uI2DSpriteAnimation = this.gameObject.GetComponent<UI2DSpriteAnimation>();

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

    void Update()
    {
        // During rewind the rate is tripled. It returns to frameRate only when AttachmentSpr runs
        // again on the next enable.
        if (GameStateManager.Instance.IsRewind)
        {
            uI2DSpriteAnimation.framesPerSecond = frameRate * 3;
        }
    }


    void AttachmentSpr()
    {
        uI2DSprite.sprite2D = sprites[0];

        // A non-zero sprSize.x sets width and height from sprSize, truncated to ints. Otherwise
        // the sprite keeps its native pixel size.
        if (sprSize.x != 0)
        {
            uI2DSprite.width = (int)sprSize.x;
            uI2DSprite.height = (int)sprSize.y;
            EvneniaDebug.Log("sprSize.x == 0");
        }
        else
        {
            uI2DSprite.MakePixelPerfect();
            EvneniaDebug.Log("sprSize.x != 0");
        }

        // With an empty frameIndex the whole loaded array becomes the frame list.
        if (frameIndex.Length != 0)
        {
            EvneniaDebug.Log("frameIndex.Length != 0");
            SettingSprWithFrameIndex();
        }
        else
        {
            EvneniaDebug.Log("frameIndex.Length == 0");
            uI2DSpriteAnimation.frames = sprites;
        }


        if (GameStateManager.Instance.IsRewind)
        {
            uI2DSpriteAnimation.framesPerSecond = frameRate * 3;
        }
        else
        {
            uI2DSpriteAnimation.framesPerSecond = frameRate;
        }

        uI2DSpriteAnimation.loop = isLoop;
        uI2DSpriteAnimation.ignoreTimeScale = isIgnoreTimeScale;
        uI2DSprite.depth = depth;
        uI2DSprite.Update();
    }

    /// <summary>
    /// Writes into the existing frames array, so it must be at least as long as frameIndex. For
    /// example, frameIndex {0, 2, 1} makes frames[1] = sprites[2].
    /// </summary>
    void SettingSprWithFrameIndex()
    {
        for (int i = 0; i < frameIndex.Length; i++)
        {
            uI2DSpriteAnimation.frames[i] = sprites[frameIndex[i]];
        }
    }

    bool CallSprData()
    {
        // For language codes 1, 5 and 6 the path is rewritten in the field itself, so the swap
        // stays for later enables.
        if (sprPath == "DIE_CLEAR/MOVIE_17")
        {
            if (MainButtonManager.Instance.veldeza_language == 1 || MainButtonManager.Instance.veldeza_language == 5 || MainButtonManager.Instance.veldeza_language == 6)
            {
                sprPath = "DIE_CLEAR/MOVIE_53";
            }
        }
        // Loads every sprite at the path. An empty result makes OnEnable skip attachment.
        sprites = Resources.LoadAll<Sprite>(sprPath);
        if (sprites.Length == 0)
        {
            return false;
        }
        return true;
    }

    void CloseSprData()
    {
        sprites = null;
        uI2DSprite = null;
        uI2DSpriteAnimation = null;
    }
}
