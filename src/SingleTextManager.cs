/*
 * Shows one of several translations in a label, choosing the entry by the selected language both
 * at start and whenever the object is re-enabled.
 */
using UnityEngine;

public class SingleTextManager : MonoBehaviour {
    public string[] texts;
    public UILabel text;
    void Start () {
        ChangeText();
    }

    void OnEnable()
    {
        ChangeText();
    }

    void ChangeText()
    {
        // texts needs seven entries ordered by language index 0 to 6, and any other index shows
        // the literal "NONE". Running again in OnEnable picks up a language change made while the
        // object was inactive.
        switch (MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                text.text = texts[0];
                break;
            case 1:
                text.text = texts[1];
                break;
            case 2:
                text.text = texts[2];
                break;
            case 3:
                text.text = texts[3];
                break;
            case 4:
                text.text = texts[4];
                break;
            case 5:
                text.text = texts[5];
                break;
            case 6:
                text.text = texts[6];
                break;
            default:
                text.text = "NONE";
                break;
        }
    }
}
