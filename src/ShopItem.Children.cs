/*
 * At start, overwrites the three references with children 0, 1 and 2, so the child order must
 * match.
 */
using UnityEngine;

public partial class ShopItem : MonoBehaviour {


    public GameObject List_yes;
    public GameObject Sold_out;

    void Start()
    {
        List_no = gameObject.transform.GetChild(0).gameObject;
        List_yes = gameObject.transform.GetChild(1).gameObject;
        Sold_out = gameObject.transform.GetChild(2).gameObject;
    }

}
