/*
 * Shows one achievement. SetArchievement draws progress as a clamped fill and a value/amount
 * label, and SetSuccessObj switches to the completed look.
 */
using UnityEngine;

public class ArchievementCtl : MonoBehaviour {
    public GameObject successobj;
    public GameObject successFillObj;
    public GameObject failObj;
    public UI2DSprite archievementImg;
    public UILabel archievementText;
    // Use this for initialization
    void Start () {
	
	}
    public void SetSuccessObj()
    {
        successobj.SetActive(true);
        failObj.SetActive(false);
        successFillObj.SetActive(true);
    }
    public void SetArchievement(int value,int amount)
    {
        float temp = 0;
        
        // A zero value skips the fill, so the previous fill amount stays.
        if (value != 0)
        {
             temp = (float)value / (float)amount;

            // For example, 7 of 5 gives 1.4, which is clamped to 1, while the label still reads
            // 7/5.
            if (temp >= 1)
            {
                temp = 1;
            }

            archievementImg.fillAmount = temp;


        }

        string tempstring = value.ToString() + "/" + amount.ToString();

        archievementText.text = tempstring;

    }
}
