/*
 * Watches its sprite animation every frame and activates the label when playback reaches the
 * second-to-last frame.
 */
using UnityEngine;

public class AcPopupTextCtl : MonoBehaviour
{
    UI2DSpriteAnimation uI2DSpriteAnimation;
    public UILabel uILabel;
    void Start()
    {
        uI2DSpriteAnimation = this.GetComponent<UI2DSpriteAnimation>();
    }

    void Update()
    {
        // With 10 frames, the label appears when frameIndex reaches 8.
        if (uI2DSpriteAnimation.frameIndex == uI2DSpriteAnimation.frames.Length - 2)
        {
            this.uILabel.gameObject.SetActive(true);
        }
    }
}
