/*
 * Swaps the gallery entry to its success sprite and enables its button when SettingSuccessObj is
 * called.
 */
using UnityEngine;

public class GallaryCtl : MonoBehaviour {
    public UI2DSprite spriteObj;
    public Sprite successSpr;
    public UIButton button;
    public int checker;

    // Use this for initialization
    void Start () {
	
	}

    public void SettingSuccessObj()
    {
        spriteObj.sprite2D = successSpr;
        button.enabled = true;
    }
}
