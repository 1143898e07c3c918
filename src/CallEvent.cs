/*
 * Shows an age-specific sprite for a call effect and then removes its own GameObject. Start picks
 * sprites 0 to 3 for Student, Adult, Middle or Old and sizes the sprite pixel-perfect, and
 * CallEffect destroys the object about 1.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CallEvent : MonoBehaviour {
    public Sprite[] sprites;
    UI2DSprite mySpr;
    /// <summary>
    /// False on the coroutine's first pass, which sets it true, so the second pass 1.5 seconds
    /// later destroys the object.
    /// </summary>
    bool calltheEffetct;
	// Use this for initialization
	void Start () {
        mySpr = this.GetComponent<UI2DSprite>();

        // An age state outside the four cases keeps the sprite already on the component, but the
        // object is still destroyed on schedule.
        switch (PlayerStateManager.Instance.playerAgeState)
        {
            case "Student":
                mySpr.sprite2D = sprites[0];
            mySpr.MakePixelPerfect();
                break;
            case "Adult":
                mySpr.sprite2D = sprites[1];
            mySpr.MakePixelPerfect();
                break;
            case "Middle":
                mySpr.sprite2D = sprites[2];
            mySpr.MakePixelPerfect();
                break;
            case "Old":
                mySpr.sprite2D = sprites[3];
            mySpr.MakePixelPerfect();
                break;
        }
        StartCoroutine(CallEffect());
    }
	
    IEnumerator CallEffect()
    {
        while (true)
        {
            if (calltheEffetct == true)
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
