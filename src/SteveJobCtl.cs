/*
 * Shows the ppt object when entry 4 of NewMarketDataManager's data is in use; otherwise its scene
 * state is kept.
 */
using UnityEngine;

public class SteveJobCtl : MonoBehaviour {
    public GameObject ppt;
	// Use this for initialization
	void Start ()
    {
        if(NewMarketDataManager.instance.newMarketDatas[4].isUsing)
        {
            ppt.SetActive(true);
        }
	}
}
