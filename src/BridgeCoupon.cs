/*
 * On start, shows or hides two markers to match coupon flags two and three of the main menu's
 * local coupon list.
 */
using UnityEngine;

public class BridgeCoupon : MonoBehaviour {
    /// <summary>
    /// Needs at least two entries.
    /// </summary>
    public GameObject[] target;
	// Use this for initialization
	void Start () {

        if (MainMenuManager.Instance.localCoupon[2] == true)
        {
            target[0].SetActive(true);
        }
        else
        {
            target[0].SetActive(false);
        }

        if (MainMenuManager.Instance.localCoupon[3] == true)
        {
            target[1].SetActive(true);
        }
        else
        {
            target[1].SetActive(false);
        }
    }
}
