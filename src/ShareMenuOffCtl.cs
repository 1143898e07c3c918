/*
 * Each time it is enabled, this object is repositioned from the shared share_state: when that is
 * set, the object moves right and hides the target; otherwise it returns to its own spot.
 */
using UnityEngine;

public class ShareMenuOffCtl : MonoBehaviour {


    public GameObject target;

    Vector3 targetVector3 = new Vector3(208f, -135, 0);
    Vector3 ownVector3 = new Vector3(140f, -135f, 0);

    void OnEnable()
    {
        ShareMenuoff();
    }

    public void ShareMenuoff()
    {
        if (MainMenuManager.Instance.share_state == true)
        {
            this.transform.localPosition = targetVector3;
            target.SetActive(false);
        }
        else
        {
            this.transform.localPosition = ownVector3;
        }
    }
}
