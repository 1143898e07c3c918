/*
 * Holds the daily goal records and the daily reset logic. GoalContent is a serializable record
 * parsed from JSON. GoalContentManager loads an array of these records from a Resources text asset
 * named for the current language. CheckTime compares today's date key with the stored one and
 * zeroes the daily counters when they differ.
 */
using System;
using UnityEngine;

[Serializable]
public class GoalContent
{
    public int index;
    public string purpose = string.Empty;
    public string condition = string.Empty;
    public int price;
    public bool isDone;
    public string clearTime = string.Empty;
    public bool isAble;
    public GoalContent()
    {
        index = 0;
        purpose = string.Empty;
        condition = string.Empty;
        price = 0;
        isDone = false;
        clearTime = string.Empty;
        isAble = false;
    }
}

public class GoalContentManager : Manager
{

    public static GoalContentManager instance;
    public bool isSetting;
    public GoalContent[] goalContentDatas;
    public string nowTime;
    private string savedTime;
    const string filePath = "goalContent_";

    public string[] dailyMissionClearTime;
    public bool[] dailyMissionisAble;

    void Awake()
    {
        instance = this;
        nowTime = null;
        savedTime = null;

        
       

    }

    public override void Init()
    {

    }

    public void CheckTime()
    {
        if (ServerManager.instance.IsNetwork())
        {
            nowTime = ServerManager.instance.serverTime;
        }
        else
        {
            // The offline key is the month and day joined with no separator; for example, March 5
            // gives "3" + "5" = "35".
            nowTime = DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();
        }

        // If the server returned an empty time, the local date key is used instead.
        if(nowTime == string.Empty)
        {
            nowTime = DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();
        }

        savedTime = MainMenuManager.Instance.serverTime;

        // On any mismatch, including an empty stored key, the new key is stored, clearTime and
        // dailyMissonClearTime are zeroed, and local data is saved.
        if (savedTime == string.Empty || savedTime != nowTime)
        {
            MainMenuManager.Instance.serverTime = nowTime;
            ServerManager.instance.clearTime = 0;
            EVNENIADataManager.instance.SaveVELDEZADataToLocal();
            ServerManager.instance.dailyMissonClearTime = 0;
        }
    }

    public void SettingData()
    {
        string tmpPath = filePath;

        // The asset path is "goalContent_" followed by the language value's string form.
        // Resources.Load takes this path without a file extension.
        tmpPath += MainButtonManager.Instance.veldeza_language.ToString();

        // A missing asset makes Resources.Load return null, and reading .text then throws. The
        // exception is logged, goalContentDatas and isSetting keep their previous values, and
        // nothing is rethrown.
        try
        {
            string tmp = Resources.Load<TextAsset>(tmpPath).text;
            goalContentDatas = JsonHelper.FromJson<GoalContent>(tmp);
            isSetting = true;
        }

        catch (Exception e)
        {
            Debug.Log("ERROR::"+e.ToString());
        }
    }
}
