/*
 * Fills the character-test labels and three MainMenuManager string arrays from a JSON text asset
 * chosen by the current language index, reloading only when the index differs from the one loaded
 * last.
 */
using UnityEngine;

public class CharTestLanguageUI : MonoBehaviour
{
    private CHARText CHARText;
    public UILabel[] charTextLabel;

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
    /// Language indexes 0 to 6 pick "&lt;n&gt;_CHARTESTTEXT"; any other value falls back to index
    /// 0.
    /// </summary>
    private void ChangeText(int type)
    {
        string file_name = string.Empty;

        switch (type)
        {
            case 0: file_name = "0_CHARTESTTEXT"; break;
            case 1: file_name = "1_CHARTESTTEXT"; break;
            case 2: file_name = "2_CHARTESTTEXT"; break;
            case 3: file_name = "3_CHARTESTTEXT"; break;
            case 4: file_name = "4_CHARTESTTEXT"; break;
            case 5: file_name = "5_CHARTESTTEXT"; break;
            case 6: file_name = "6_CHARTESTTEXT"; break;
            default: file_name = "0_CHARTESTTEXT"; break;
        }

        string jsonStr = Resources.Load<TextAsset>(file_name).text;

        CHARText = JsonUtility.FromJson<CHARText>(jsonStr);
    }

    /// <summary>
    /// Takes slices of one flat array: labels from index 0, text01_list from 2, text02_list from 7
    /// and result_text from 32. For example, text01_list of length 5 reads entries 2 to 6. The
    /// array must hold at least 32 plus result_text.Length entries.
    /// </summary>
    private void SettingTextData()
    {
        for (int i = 0; i < charTextLabel.Length; i++)
        {
            charTextLabel[i].text = CHARText.text[i];
        }

        for (int i = 0; i < MainMenuManager.Instance.text01_list.Length; i++)
        {
            MainMenuManager.Instance.text01_list[i] = CHARText.text[i + 2];
        }

        for (int i = 0; i < MainMenuManager.Instance.text02_list.Length; i++)
        {
            MainMenuManager.Instance.text02_list[i] = CHARText.text[i + 7];
        }

        for (int i = 0; i < MainMenuManager.Instance.result_text.Length; i++)
        {
            MainMenuManager.Instance.result_text[i] = CHARText.text[i + 32];
        }
    }
}
