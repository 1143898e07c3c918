/*
 * Returns a localized string picked from one of seven Inspector-filled arrays. The language code
 * read from MainButtonManager chooses the array, and the caller's index chooses the entry within
 * it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

public class AC_Str : MonoBehaviour
{
    public string[] korText;
    public string[] engText;
    public string[] jpnText;
    public string[] taiText;
    public string[] chnText;
    public string[] porText;
    public string[] spnText;

    void Start()
    {

    }
    /// <summary>
    /// Codes 0 to 6 map in order to korText, engText, jpnText, taiText, chnText, porText and
    /// spnText. For example, code 2 with index 1 returns jpnText[1]. The index must be valid for
    /// whichever array is chosen.
    /// </summary>
    public string GetStrWithIndex(int index)
    {
        switch (MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                return korText[index];
            case 1:
                return engText[index];
            case 2:
                return jpnText[index];
            case 3:
                return taiText[index];
            case 4:
                return chnText[index];
            case 5:
                return porText[index];
            case 6:
                return spnText[index];
            // Any language code outside 0 to 6 falls back to this fixed literal instead of reading
            // an array.
            default:
                return "title";
        }
    }
}
