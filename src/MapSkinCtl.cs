/*
 * Each time it is enabled, swaps its UI2DSprite to spr if the matching market item is in use and
 * exception is false.
 */
using UnityEngine;

public class MapSkinCtl : MonoBehaviour {

    private UI2DSprite target;

    public int index;
    public Sprite spr;
    public bool exception;

    private void OnEnable()
    {
        Refresh();
    }

    void Refresh()
    {
        if (target == null)
        {
            target = GetComponent<UI2DSprite>();
        }

        // index 0 checks market entry 4 and index 1 checks entry 5; any other index, or an item
        // not in use, leaves the sprite unchanged.
        switch(index)
        {
            case 0: //HOUSE
                if(NewMarketDataManager.instance.newMarketDatas[4].isUsing && !exception)
                {
                    target.sprite2D = spr;
                }
                break;
            case 1: //FLOWER
                if (NewMarketDataManager.instance.newMarketDatas[5].isUsing && !exception)
                {
                    target.sprite2D = spr;
                }
                break;
        }
    }
}
