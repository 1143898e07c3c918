/*
 * Drives the consent window. The link button opens the privacy text, and the accept checkbox
 * toggles the agreement flag and its checkmark. Ticking the box starts a one-second wait that, if it is still ticked,
 * closes the window and saves local data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GDPRCtl : MonoBehaviour
{
    public GameObject window;
    public GameObject checkButtonObj;
    private void Awake()
    {
        
    }

    public void CheckMoveLink()
    {
        Application.OpenURL("https://privacy.example/privacy_eu.txt");
    }

    public void CheckAccept()
    {
       
        if (MainButtonManager.Instance.isGPGRAgree == true)
        {
            MainButtonManager.Instance.isGPGRAgree = false;
            checkButtonObj.SetActive(false);
        }
        else
        {
            MainButtonManager.Instance.isGPGRAgree = true;
            checkButtonObj.SetActive(true);
            StartCoroutine(WaitSecond(1f));
        }
    }

    public void ShowWindow()
    {
        window.SetActive(true);
    }

    IEnumerator WaitSecond(float time)
    {
        yield return new WaitForSeconds(time);
        if (MainButtonManager.Instance.isGPGRAgree == false)
        {
            yield break;
        }
        window.SetActive(false);
        // Sets the flag to true just before the save, so the stored data records agreement.
        MainButtonManager.Instance.isGPGRAgree = true;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
    }
}
