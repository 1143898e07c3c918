/*
 * Switches among three popup panels (buy, failed and succeeded) so that each method leaves one or
 * none of them active. NewMarketDataManager calls these as a purchase opens, ends or closes.
 */
using UnityEngine;

public class NewPurchaseCtl : MonoBehaviour
{

	public GameObject purchaseObj;
	public GameObject purchaseFailObj;
	public GameObject purchaseSuccessObj;
	

	// Use this for initialization
	void Start () {
		
	}
	
	public void FailToPurchase()
	{
		purchaseObj.SetActive(false);
		purchaseFailObj.SetActive(true);
		purchaseSuccessObj.SetActive(false);
	}

	public void SuccessToPurchase()
	{
		purchaseObj.SetActive(false);
		purchaseFailObj.SetActive(false);
		purchaseSuccessObj.SetActive(true);
	}

	public void ShowPurchasePopup()
	{
		purchaseObj.SetActive(true);
		purchaseFailObj.SetActive(false);
		purchaseSuccessObj.SetActive(false);
	}

	public void ClosePurchasePopup()
	{
		purchaseObj.SetActive(false);
		purchaseFailObj.SetActive(false);
		purchaseSuccessObj.SetActive(false);
	}
}
