/*
 * Shows one shop entry, the item at index in NewMarketDataManager's list. Price and sprite are set
 * once in Start. The sold-out and in-use indicators are refreshed on every enable and whenever the
 * manager raises refreshState. Awake reads the data and subscribes, so
 * NewMarketDataManager.instance must exist before this object wakes.
 */
using UnityEngine;

public class MarketObject : MonoBehaviour {
    [Header("IndexOfNewMarket")]
    public int index;
    public NewMarketData data;
    public UILabel priceTag;
    public UI2DSprite uI2DSprite;
    public GameObject priceTagObj;
    public GameObject soldOutObj;
    public GameObject onObj;
    public GameObject offObj;

    private void Awake()
    {
        SettingData();
        NewMarketDataManager.instance.refreshState += Refresh;
    }

    private void Refresh()
    {
        SettingSoldOut();
        SettingUseOrNot();
    }

    void Start ()
    {
        // Price and sprite are set only here, so later changes to them are not shown.
        SettingPrice();
        SettingSprite();
    }

    private void OnEnable()
    {
        Refresh();
    }

    void SettingData()
    {
        data = NewMarketDataManager.instance.newMarketDatas[index];
    }

    public void SettingPrice()
    {
        priceTag.text = data.price.ToString();
    }

    public void SettingSprite()
    {
        uI2DSprite.sprite2D = data.spr;
        uI2DSprite.MakePixelPerfect();
    }

    public void SettingSoldOut()
    {
        if(data.isSoldout)
        {
            SoldOut();
        }
        else
        {
            SoldNot();
        }
        // The in-use state is applied whatever the sold-out state is, so Refresh runs
        // SettingUseOrNot twice with the same result.
        SettingUseOrNot();
    }

    void SoldOut()
    {
        priceTagObj.SetActive(false);
        soldOutObj.SetActive(true);
    }

    void SoldNot()
    {
        priceTagObj.SetActive(true);
        soldOutObj.SetActive(false);
    }

    public void SettingUseOrNot()
    {
        if (data.isUsing)
        {
            UseSetting();
        }
        else
        {
            UnUseSetting();
        }
    }

    void UseSetting()
    {
        onObj.SetActive(true);
        offObj.SetActive(false);
    }

    void UnUseSetting()
    {
        onObj.SetActive(false);
        offObj.SetActive(true);
    }
}
