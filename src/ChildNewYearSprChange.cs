/*
 * At startup, replaces the animation's first frame with blackBoot whenever MainMenuManager's
 * buy_State_2[13] is true.
 */
using UnityEngine;

public class ChildNewYearSprChange : MonoBehaviour {
    public Sprite blackBoot;
    public UI2DSpriteAnimation myAnim;
    // Use this for initialization
    void Start () {
        if(MainMenuManager.Instance.buy_State_2[13] == true) {
            myAnim.frames[0] = blackBoot;
        }
	}
}
