/*
 * Loads gallery strings for the current language from a JSON text asset into
 * MainMenuManager.ga_str_text, reloading only when the language index changes.
 */
using UnityEngine;

public class GallaryLanguageCtl : MonoBehaviour
{
    private GALLARYText text;

    /// <summary>
    /// -1 matches no language, so the first OnEnable always loads.
    /// </summary>
    private int tmpLanguageIndex = -1;

    private void OnEnable()
    {
        if (tmpLanguageIndex != MainButtonManager.Instance.veldeza_language)
        {
            tmpLanguageIndex = MainButtonManager.Instance.veldeza_language;
            ChangeText(tmpLanguageIndex);
            SettingTextData();
        }
    }

    /// <summary>
    /// Indexes 0 to 6 pick "&lt;n&gt;_GALLARYText"; other values fall back to 0.
    /// </summary>
    private void ChangeText(int type)
    {
        string file_name = string.Empty;

        switch (type)
        {
            case 0: file_name = "0_GALLARYText"; break;
            case 1: file_name = "1_GALLARYText"; break;
            case 2: file_name = "2_GALLARYText"; break;
            case 3: file_name = "3_GALLARYText"; break;
            case 4: file_name = "4_GALLARYText"; break;
            case 5: file_name = "5_GALLARYText"; break;
            case 6: file_name = "6_GALLARYText"; break;
            default: file_name = "0_GALLARYText"; break;
        }

        string jsonStr = Resources.Load<TextAsset>(file_name).text;

        text = JsonUtility.FromJson<GALLARYText>(jsonStr);
    }

    private void SettingTextData()
    {
        for (int i = 0; i < MainMenuManager.Instance.ga_str_text.Length; i++)
        {
            // Adds a line break after every "]", for example "[A]b" becomes "[A]\r\nb". The array
            // is freshly parsed before each call, so breaks are never doubled.
            text.value[i] = text.value[i].Replace("]", "]\r\n");
            MainMenuManager.Instance.ga_str_text[i] = text.value[i];
        }
    }
}
