/*
 * Shows or hides the coupon panel by switching its active state.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {
	public GameObject CouponPanel;

	public void CouponPanelOn()
	{
		CouponPanel.SetActive(true);
	}

	public void CouponPanelOff()
	{
		CouponPanel.SetActive(false);
	}
}
