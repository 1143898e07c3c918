/*
 * Shows and hides a two-line popup. On press it fills the popup label from an AC_Str and restarts
 * the popup's sprite animation. AcPopupTextCtl reveals the label later, once the animation nears
 * its end.
 */
using UnityEngine;

public class ACposPopupManager : MonoBehaviour
{
    public AcPopupTextCtl acPopupTextCtl;
    UI2DSpriteAnimation uI2DSpriteAnimation;
    void Start()
    {

    }

    public void OnPressPopup(AC_Str aC_Str)
    {
        // Looks up the animation component only once and caches it for later presses and for
        // OnReleasePopup.
        if (uI2DSpriteAnimation == null)
        {
            uI2DSpriteAnimation = acPopupTextCtl.gameObject.GetComponent<UI2DSpriteAnimation>();
        }
        acPopupTextCtl.gameObject.SetActive(true);
        // Rewinds to the first frame so each press replays the whole animation.
        uI2DSpriteAnimation.frameIndex = 0;

        string veldeza_msg1 = string.Empty;
        string veldeza_msg2 = string.Empty;
        string msg = string.Empty;

        veldeza_msg1 = aC_Str.GetStrWithIndex(0);
        veldeza_msg2 = aC_Str.GetStrWithIndex(1);
        // Entries 0 and 1 of the current language are joined, so each language array needs at
        // least two entries.
        msg = veldeza_msg1 + "\n" + veldeza_msg2;
        acPopupTextCtl.uILabel.text = msg;
        uI2DSpriteAnimation.enabled = true;
    }

    /// <summary>
    /// Reads the cached animation, so OnPressPopup must have run at least once first. Hiding the
    /// label here keeps it hidden until AcPopupTextCtl shows it again on the next play.
    /// </summary>
    public void OnReleasePopup()
    {
        uI2DSpriteAnimation.frameIndex = 0;
        acPopupTextCtl.gameObject.SetActive(false);
        acPopupTextCtl.uILabel.gameObject.SetActive(false);
    }
}
