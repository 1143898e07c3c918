/*
 * Per-row shop data; MainButtonManager reads List_no's sprite name to identify items.
 */
using UnityEngine;

public partial class ShopItem : MonoBehaviour {
	
	public int ItemNo;
	public GameObject List_no;
	public GameObject Buy_mask;
	public GameObject Buy_glitter;
}
