/*
 * Opens a window of daily-mission slots and fills each slot from GoalContentManager data. Opening
 * first asks GoalContentManager to set up its data, then collects the DailyItem slots under the
 * parent. The first opening also fills in any missing slot references, and every opening redraws
 * all slots before showing the window.
 */
using UnityEngine;

public class DailyMissionCtl : MonoBehaviour {
    public GameObject itemsParent;
    public GameObject window;
    public Sprite emptySprite;
    public Sprite isProcessSprite;
    public Sprite isDoneSprite;

    private DailyItem[] items;
    /// <summary>
    /// Set after the first fill, so slot references are looked up only once.
    /// </summary>
    private bool isSettingDone = false;
    
    public void OpenDailyWindow()
    {
        GoalContentManager.instance.CheckTime();
        GoalContentManager.instance.SettingData();
        items = itemsParent.GetComponentsInChildren<DailyItem>();
        if(items == null)
        {
            Debug.Log("ERROR!! DaliyItem is null");
            return;
        }

        if(isSettingDone == false)
        {
            InitSetting();
        }
        else
        {
            SettingItems(items.Length);
        }

        window.SetActive(true);
    }
    private void InitSetting()
    {
        foreach (DailyItem item in items)
        {
            if (item.uiLabel == null)
            {
                item.uiLabel = item.GetComponentInChildren<UILabel>();
            }
            if (item.uI2DSprite == null)
            {
                item.uI2DSprite = item.GetComponentInChildren<UI2DSprite>();
            }
        }

        SettingItems(items.Length);
        isSettingDone = true;
    }
    /// <summary>
    /// Slot i matches index i of the mission arrays, so those arrays need at least as many entries
    /// as there are slots.
    /// </summary>
    private void SettingItems(int index)
    {
        Sprite itemImg = new Sprite();
        string itemText = string.Empty;
        for(int i = 0; i < index; i++)
        {
            if (GoalContentManager.instance.dailyMissionisAble[i])
            {
                itemImg = isProcessSprite;
                itemText = GoalContentManager.instance.goalContentDatas[i].purpose;
            }
            else
            {
                itemImg = emptySprite;
                itemText = "?";
            }
            // A non-empty clear time overrides the in-progress state, so a cleared mission always
            // shows the done sprite and the fixed completion text.
            if (GoalContentManager.instance.dailyMissionClearTime[i] != string.Empty
                && GoalContentManager.instance.dailyMissionClearTime[i] != null)
            {
                itemImg = isDoneSprite;
                itemText = "완료된 미션";
            }

            items[i].uI2DSprite.sprite2D = itemImg;
            items[i].uiLabel.text = itemText;
        }
    }

    public void CloseDailyWindow()
    {
        window.SetActive(false);
    }
}
