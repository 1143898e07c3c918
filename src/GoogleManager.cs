/*
 * Holds the sign-in labels (user id, gem count) and the alert popups of the lobby: save, load,
 * no ad ready, data being set and the review request. Each alert is a popup the scene assigns,
 * switched on here; its own buttons close it. The instance is published in Awake, which runs when
 * ServerManager.InitSetting switches this object on.
 */
using UnityEngine;

public class GoogleManager : MonoBehaviour
{
    public static GoogleManager instance;

    public UILabel userId;
    public string _IDtoken;
    public GameObject stateText3;

    [Header("알림창")]
    public GameObject alertSave;
    public GameObject alertLoad;
    public GameObject alertAdmob;
    public GameObject alertDataSetting;
    public GameObject reviewPopup;

    void Awake()
    {
        instance = this;
    }

    public void OnAlertSave()
    {
        alertSave.SetActive(true);
    }

    public void OnAlertLoad()
    {
        alertLoad.SetActive(true);
    }

    public void OffAlertLoad()
    {
        alertLoad.SetActive(false);
    }

    public void OnAlertAdmob()
    {
        alertAdmob.SetActive(true);
    }

    public void OnAlertDataSetting()
    {
        alertDataSetting.SetActive(true);
    }

    /// <summary>
    /// Asks for a review on entering the lobby once a life has been cleared, until the review
    /// button (OptionButtonManager.Review_Button, which adds 2 to reviewCount) has been pressed.
    /// </summary>
    public void ShowReview()
    {
        if (GameStateManager.Instance.clearCount > 0 && GameStateManager.Instance.reviewCount < 2)
        {
            reviewPopup.SetActive(true);
        }
    }

    /// <summary>
    /// Closes the review request; Review_Button has already opened the store page.
    /// </summary>
    public void ReviewOut()
    {
        reviewPopup.SetActive(false);
    }
}
