/*
 * Opens the slide menu only when none of the listed objects is active in the hierarchy, and closes
 * it on request.
 */
using UnityEngine;

public class SlideMenuManager : MonoBehaviour
{
    public GameObject slideMenuObject;
    public GameObject[] objs;

    // Use this for initialization
    void Start()
    {

    }

    public void ShowSideMenu()
    {
        foreach (var itemObj in objs)
        {
            if (itemObj.activeInHierarchy == true)
            {
                return;
            }
        }
        slideMenuObject.SetActive(true);
    }

    public void CloseSideMenu()
    {
        slideMenuObject.SetActive(false);
    }
}
