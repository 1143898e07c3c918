/*
 * Writes main menu label texts from the JSON MAIN_000 array, parsed through JsonUtility, into
 * textObjs by position.
 */
using UnityEngine;

public class LanguageManager : MonoBehaviour
{
    public UILabel[] textObjs;

    private void Awake()
    {

    }

    public void SettingMainMenuLangauge(int index)
    {
        string fileName = index + "_MAINMENUTEXT";

        foreach (var obj in textObjs)
        {
        }

        if (fileName != null)
        {
            string jsonStr = Resources.Load<TextAsset>(fileName).text;
            SettingLanguage(jsonStr);
        }
    }

    /// <summary>
    /// MAIN_000 needs at least as many entries as there are textObjs; entry i goes to label i.
    /// </summary>
    private void SettingLanguage(string data)
    {
        string jsonStr = data;
        LanguageMainMenuText lmText = JsonUtility.FromJson<LanguageMainMenuText>(jsonStr);
        string[] MAIN_STR = lmText.MAIN_000;
        for (int i = 0; i < textObjs.Length; i++)
        {
            textObjs[i].text = MAIN_STR[i];
        }
    }
}
