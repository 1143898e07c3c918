using DG.Tweening;
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;

public class PolicePopupManager : MonoBehaviour
{
    public GameObject popup;


    // Start is called before the first frame update
    void Start()
    {

    }
    public void SettingPolicePopUp()
    {


    }

    public void SetFalse()
    {

    }


}
