/*
 * Plays a group of sprite-animation children. Enabling the object starts every child's animation,
 * SetObject shows or hides one child by index, and SettingFrameRate rescales all the children and
 * replays them.
 */
using UnityEngine;

public class SubObject : MonoBehaviour
{
    //애니메이션 프레임 설정.
    public int frameRate;
    public UI2DSpriteAnimation[] childObjects;
    // Start is called before the first frame update
    void Start()
    {

    }

    //상태설정.
    public void SetObject(int i, bool state)
    {
        childObjects[i].gameObject.SetActive(state);
    }

    public void OnEnable()
    {
        PlayAnimation();
    }

    //프레임 설정.
    public void SettingFrameRate(int rate)
    {
        for (int i = 0; i < childObjects.Length; i++)
        {
            // Speed is the base frameRate times the multiplier, so frameRate 6 with rate 2 plays
            // at 12 frames per second.
            childObjects[i].framesPerSecond = this.frameRate * (rate);
            childObjects[i].Play();
        }
    }

    //애니메이션 재생. 
    public void PlayAnimation()
    {
        for (int i = 0; i < childObjects.Length; i++)
        {
            childObjects[i].Play();
        }
    }
}
