/*
 * Chooses a family portrait for a UI2DSprite from the player's life stage, then removes its own
 * GameObject about 1.5 seconds later. Start reads the age state, partner, child and house fields
 * of PlayerStateManager, and in some branches the result of
 * GameStateManager.Percent_Calculation(50). Each chosen sprite comes either from the
 * ResourceManager on the same GameObject or from the inspector array sprites, and is then resized
 * with MakePixelPerfect. Start then launches CallEffect, which uses the calltheEffetct flag to let
 * one wait pass before destroying the object.
 */
using UnityEngine;
using System.Collections;

public class FamliyCallEvent : MonoBehaviour {
    public Sprite[] sprites;
    UI2DSprite mySpr;
    /// <summary>
    /// Starts false so that the first pass of CallEffect only arms it; the destroy happens on the
    /// pass after one wait.
    /// </summary>
    bool calltheEffetct = false;
    ResourceManager resourceManager;
	// Use this for initialization
	void Start () {
        mySpr = GetComponent<UI2DSprite>();
        // GetComponent only searches this GameObject, so the ResourceManager must sit beside the
        // UI2DSprite for the GetSprite calls below to work.
        resourceManager = GetComponent<ResourceManager>();
        switch (PlayerStateManager.Instance.playerAgeState)
        {
            case "Adult":
                // A girlFriendType of 0 leaves the sprite the prefab already has. Any other value
                // maps to a ResourceManager index one lower, so type 2 reads index 1.
                if (PlayerStateManager.Instance.girlFriendType != 0)
                {
                    mySpr.sprite2D = resourceManager.GetSprite(PlayerStateManager.Instance.girlFriendType - 1);
                    mySpr.MakePixelPerfect();
                }
                break;
            case "Middle":
                // A babyType other than 0, 1 or 2 matches no case and leaves the prefab sprite
                // unchanged.
                switch(PlayerStateManager.Instance.babyType)
                {
                    case 0:
                        // Middle-age partner images sit eight slots after the adult ones, so
                        // girlFriendType 2 reads index (2 + 8) - 1 = 9.
                        mySpr.sprite2D = resourceManager.GetSprite((PlayerStateManager.Instance.girlFriendType + 8) - 1);
                        mySpr.MakePixelPerfect();
                        break;
                    case 1:
                        // When Percent_Calculation(50) returns true, the partner image is kept;
                        // otherwise the fixed child image sprites[6] is used. babyType 2 does the
                        // same with sprites[7].
                        if (GameStateManager.Instance.Percent_Calculation(50))
                        {
                            mySpr.sprite2D = resourceManager.GetSprite((PlayerStateManager.Instance.girlFriendType + 8) - 1);
                            mySpr.MakePixelPerfect();
                        }
                        else
                        {
                            mySpr.sprite2D = sprites[6];
                            mySpr.MakePixelPerfect();
                        }
                        break;
                    case 2:
                        if (GameStateManager.Instance.Percent_Calculation(50))
                        {
                            mySpr.sprite2D = resourceManager.GetSprite((PlayerStateManager.Instance.girlFriendType + 8) - 1);
                            mySpr.MakePixelPerfect();
                        }
                        else
                        {
                            mySpr.sprite2D = sprites[7];
                            mySpr.MakePixelPerfect();
                        }
                        break;
                }
                break;
            case "Old":
                // Every house type shows sprites[8] when the wife is dead. Otherwise
                // Percent_Calculation(50) chooses between a house-specific image (sprites[3], [2]
                // or [4] for types 0, 1 and 2) and sprites[8], so the array needs at least nine
                // entries.
                switch(PlayerStateManager.Instance.oldHouseType)
                {
                    case 0:
                        if(PlayerStateManager.Instance.isWifeDead)
                        {
                            mySpr.sprite2D = sprites[8];
                            mySpr.MakePixelPerfect();
                        }
                        else
                        {
                            if (GameStateManager.Instance.Percent_Calculation(50))
                            {
                                mySpr.sprite2D = sprites[3];
                                mySpr.MakePixelPerfect();
                            }
                            else
                            {
                                mySpr.sprite2D = sprites[8];
                                mySpr.MakePixelPerfect();
                            }

                        }

                        break;
                    case 1:
                        if (PlayerStateManager.Instance.isWifeDead)
                        {
                            mySpr.sprite2D = sprites[8];
                            mySpr.MakePixelPerfect();
                        }
                        else
                        {
                            if (GameStateManager.Instance.Percent_Calculation(50))
                            {
                                mySpr.sprite2D = sprites[2];
                                mySpr.MakePixelPerfect();
                            }
                            else
                            {
                                mySpr.sprite2D = sprites[8];
                                mySpr.MakePixelPerfect();
                            }

                        }
                        break;
                    case 2:
                        if (PlayerStateManager.Instance.isWifeDead)
                        {
                            mySpr.sprite2D = sprites[8];
                            mySpr.MakePixelPerfect();
                        }
                        else
                        {
                            if (GameStateManager.Instance.Percent_Calculation(50))
                            {
                                mySpr.sprite2D = sprites[4];
                                mySpr.MakePixelPerfect();
                            }
                            else
                            {
                                mySpr.sprite2D = sprites[8];
                                mySpr.MakePixelPerfect();
                            }

                        }
                        break;
                }
                break;
            

        }
        // Runs even when no branch above changed the sprite, so the object is always destroyed on
        // the same timing.
        StartCoroutine(CallEffect());
	}
	


    /// <summary>
    /// At time 0 the loop sets the flag and waits 1.5 s. At 1.5 s it sees the flag and calls
    /// Destroy, and the coroutine ends along with the object.
    /// </summary>
    IEnumerator CallEffect()
    {
        while (true)
        {
            if (calltheEffetct)
            {
                Destroy(this.gameObject);
            }
            else
            {
                calltheEffetct = true;
            }
            yield return new WaitForSeconds(1.5f);
        }
    }
}
