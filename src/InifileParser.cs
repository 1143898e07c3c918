/*
 * Applies the save read from the cloud to the game. PlayCloudDataManager.ProcessCloudData leaves
 * it in strDataList as key, value, key, value ...: the save is the JSON of VELDEZADataClass, split
 * at ':' and ',' with its quotes and braces removed, so an array's items follow its key one by one
 * ("[1", "0", "1]"). GetLocalData puts the pairs back into a VELDEZADataClass over the current
 * values, hands them to the managers (VELDEZADataClass.ValuesSetting) and saves them locally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public class InifileParser : MonoBehaviour
{
    public static InifileParser Ins;

    void Awake()
    {
        Ins = this;
    }

    public void GetLocalData()
    {
        string[] list = PlayCloudDataManager.Instance.strDataList;
        StringBuilder json = new StringBuilder("{");
        int i = 0;
        while (i + 1 < list.Length)
        {
            string key = list[i++];
            FieldInfo field = typeof(VELDEZADataClass).GetField(key);
            bool isText = field != null && (field.FieldType == typeof(string) || field.FieldType == typeof(string[]));
            string value = list[i++];
            if (json.Length > 1) json.Append(',');
            json.Append('"').Append(key).Append("\":");
            if (value.StartsWith("["))
            {
                List<string> items = new List<string>();
                value = value.Substring(1);
                while (!value.EndsWith("]") && i < list.Length)
                {
                    items.Add(value);
                    value = list[i++];
                }
                if (value.EndsWith("]")) value = value.Substring(0, value.Length - 1);
                if (items.Count > 0 || value.Length > 0) items.Add(value);
                json.Append('[');
                for (int n = 0; n < items.Count; n++)
                {
                    if (n > 0) json.Append(',');
                    json.Append(JsonValue(items[n], isText));
                }
                json.Append(']');
            }
            else
            {
                json.Append(JsonValue(value, isText));
            }
        }
        json.Append('}');

        VELDEZADataClass data = new VELDEZADataClass();
        data.SettingValues();
        JsonUtility.FromJsonOverwrite(json.ToString(), data);
        data.ValuesSetting();
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        MainButtonManager.Instance.BabyRoomInit();
        GoogleManager.instance.stateText3.GetComponent<UILabel>().text = MainMenuManager.Instance.Jewelry.ToString();
    }

    static string JsonValue(string value, bool isText)
    {
        double number;
        if (!isText && (value == "true" || value == "false" || double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)))
        {
            return value;
        }
        return "\"" + value.Replace("\\", "\\\\") + "\"";
    }
}
