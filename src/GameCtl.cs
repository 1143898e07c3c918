/*
 * Caps rendering at 60 frames per second and switches to full screen when the scene starts.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Purchasing.MiniJSON;

public class GameCtl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Application.targetFrameRate = 60;
        Screen.fullScreen = true;
    }
}
