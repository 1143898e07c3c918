/*
 * Localizes pause menu labels from JSON. On each enable, if MainButtonManager's language index has
 * changed since the last load, ChangeText picks a resource by that index and JsonUtility fills
 * PAUSEMENUText. SettingTextData then copies its strings into the labels in order.
 */
using UnityEngine;

[System.Serializable]
public class PAUSEMENUText
{
    /// <summary>
    /// Entry i fills textObj[i], so this needs at least as many entries as textObj has labels;
    /// individualText pairs with individualObj the same way.
    /// </summary>
    public string[] text;
    public string[] individualText;
}


public class PauseLanguageUI : MonoBehaviour
{
    public UILabel[] textObj;
    public UILabel[] individualObj;
    private PAUSEMENUText pAUSEMENUText;

    /// <summary>
    /// Starts at -1, which forces a load on the first enable for any non-negative language index.
    /// </summary>
    private int tmpLanguageIndex = -1;

    void OnEnable()
    {
        if (tmpLanguageIndex != MainButtonManager.Instance.veldeza_language)
        {
            tmpLanguageIndex = MainButtonManager.Instance.veldeza_language;

            ChangeText(tmpLanguageIndex);
            SettingTextData();
        }
            
    }

    void ChangeText(int type)
    {
        string str = string.Empty;

        switch (type)
        {
            case 0:
                str = "0_PAUSETEXT";
                break;
            case 1:
                str = "1_PAUSETEXT";
                break;
            case 2:
                str = "2_PAUSETEXT";
                break;
            case 3:
                str = "3_PAUSETEXT";
                break;
            case 4:
                str = "4_PAUSETEXT";
                break;
            case 5:
                str = "5_PAUSETEXT";
                break;
            case 6:
                str = "6_PAUSETEXT";
                break;

            // Indexes outside 0 to 6 fall back to the index 0 resource.
            default:
                str = "0_PAUSETEXT";
                break;
        }

        string jsonData = Resources.Load<TextAsset>(str).text;

        pAUSEMENUText = JsonUtility.FromJson<PAUSEMENUText>(jsonData);

    }

    void SettingTextData()
    {
        for (int i = 0; i < textObj.Length; i++)
        {
            textObj[i].text = pAUSEMENUText.text[i];
        }

        for(int i = 0; i < individualObj.Length; i++)
        {
            individualObj[i].text = pAUSEMENUText.individualText[i];
        }
    }

}
