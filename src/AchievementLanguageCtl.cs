/*
 * Loads the achievement strings for the current language from a JSON text asset in Resources and
 * writes them into the labels under each entry of textObj. OnEnable compares MainButtonManager's
 * language index with the last one applied, so the asset is parsed and the labels are rewritten
 * only after the language changes. ChangeText must run before SettingTextData, because
 * SettingTextData reads the parsed object.
 */
using UnityEngine;
	
public class AchievementLanguageCtl : MonoBehaviour
{

	private ARCHIEVEMENTText aRCHIEVEMENTText;
    public GameObject[] textObj;
    
	/// <summary>
	/// Starting at -1 makes the first enable load text, unless the stored language index is itself
	/// -1.
	/// </summary>
	private int tmpLanguageIndex = -1;
	void OnEnable()
	{
        
        if(tmpLanguageIndex != MainButtonManager.Instance.veldeza_language)
        {
            tmpLanguageIndex = MainButtonManager.Instance.veldeza_language;
            
            ChangeText(tmpLanguageIndex);
            SettingTextData();
        }
	}
	void ChangeText(int type)
		{
			string fileName = string.Empty;
			switch (type)	
			{
				case 0:
					fileName = "0_ARCHIEVEMENTText";
					break;
				case 1:
					fileName = "1_ARCHIEVEMENTText";
					break;
				case 2:
					fileName = "2_ARCHIEVEMENTText";
					break;
				case 3:
					fileName = "3_ARCHIEVEMENTText";
					break;
				case 4:
					fileName = "4_ARCHIEVEMENTText";
					break;
				case 5:
					fileName = "5_ARCHIEVEMENTText";
					break;
				case 6:
					fileName = "6_ARCHIEVEMENTText";
                    break;
				// An index outside 0 to 6 falls back to the index-0 asset, so 7 loads
				// 0_ARCHIEVEMENTText.
				default:
					fileName = "0_ARCHIEVEMENTText";
					break;
			}
			string LoadJson = Resources.Load<TextAsset>(fileName).text;
			aRCHIEVEMENTText = JsonUtility.FromJson<ARCHIEVEMENTText>(LoadJson);
		}
    void SettingTextData()
    {
        for(int i=0;i<textObj.Length;i++)
        {
            // Entry i writes title[i] to its first child UILabel and value[i] to its third. The
            // second label is left as it is, so each entry needs at least three labels and both
            // arrays need at least textObj.Length items.
            textObj[i].GetComponentsInChildren<UILabel>()[0].text = aRCHIEVEMENTText.title[i];
            textObj[i].GetComponentsInChildren<UILabel>()[2].text = aRCHIEVEMENTText.value[i];
        }
    }
}
[System.Serializable]
public class ARCHIEVEMENTText
{
    public string[] title;
    public string[] value;
}
