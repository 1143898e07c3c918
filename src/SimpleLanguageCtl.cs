/*
 * Sets the labels of one small screen (ServerManager.processInitial, the popup shown while the
 * data is being set up) in the chosen language, from the JSON text asset "<n>_SIMPLETEXT" whose
 * "text" list holds one entry per label, in order.
 */
using UnityEngine;

public class SimpleLanguageCtl : MonoBehaviour
{
    public UILabel[] labels;

    /// <summary>
    /// Language indexes 0 to 6 pick "&lt;n&gt;_SIMPLETEXT"; any other value falls back to 0.
    /// </summary>
    public void ChangeText(int type)
    {
        string file_name = string.Empty;

        switch (type)
        {
            case 0: file_name = "0_SIMPLETEXT"; break;
            case 1: file_name = "1_SIMPLETEXT"; break;
            case 2: file_name = "2_SIMPLETEXT"; break;
            case 3: file_name = "3_SIMPLETEXT"; break;
            case 4: file_name = "4_SIMPLETEXT"; break;
            case 5: file_name = "5_SIMPLETEXT"; break;
            case 6: file_name = "6_SIMPLETEXT"; break;
            default: file_name = "0_SIMPLETEXT"; break;
        }

        string jsonStr = Resources.Load<TextAsset>(file_name).text;

        SIMPLEText text = JsonUtility.FromJson<SIMPLEText>(jsonStr);
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].text = text.text[i];
        }
    }

    [System.Serializable]
    class SIMPLEText
    {
        public string[] text;
    }
}
