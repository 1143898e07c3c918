/*
 * Opens the marathon object on request and stores a server time string; the comparison with
 * MainMenuManager's serverTime has an empty body.
 */
using UnityEngine;

public class MarathonManager : MonoBehaviour
{
    public GameObject marathon;
    public string localServerTime;
    public GameObject character;
    public int clearTime;

    private void Start()
    {
    }

    public void SettingServerTime(string value)
    {
        localServerTime = value;

        if (MainMenuManager.Instance.serverTime != localServerTime)
        {

        }
    }

    //무한모드 열기
    public void OnMarathon()
    {
        marathon.SetActive(true);
    }
}
