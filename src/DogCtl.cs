/*
 * Shows only the pets the player has in use. All three models are hidden first, then entries 0, 1
 * and 2 of NewMarketDataManager's list turn on the husky, retriever and gold pig. Several pets can
 * show at once if several entries are flagged.
 */
using UnityEngine;

public class DogCtl : MonoBehaviour
{
    public GameObject husky;
    public GameObject retriever;
    public GameObject goldPig;
   
    void Start()
    {
        husky.SetActive(false);
        retriever.SetActive(false);
        goldPig.SetActive(false);

        if (NewMarketDataManager.instance.newMarketDatas[0].isUsing)
        {
            husky.SetActive(true);
        }
        if (NewMarketDataManager.instance.newMarketDatas[1].isUsing)
        {
            retriever.SetActive(true);
        }
        if (NewMarketDataManager.instance.newMarketDatas[2].isUsing)
        {
            goldPig.SetActive(true);
        }
    }
}
