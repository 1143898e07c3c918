/*
 * Buys the shop's real-money products through the store: 0-3 are the 10, 60, 150 and 600 gem
 * packs, 4 the police pack and 5 the fireman pack (each pack: 150 gems, its job and 20 ad-skip
 * tickets, as the shop's texts say). Only a purchase the store reports as paid grants anything;
 * the first one also removes the interstitial ads. PurchasePoliceInApp / PurchaseFireworkInApp
 * grant a pack without payment, for mail and coupons.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class InAppPurchaser : MonoBehaviour, IStoreListener
{
    public static InAppPurchaser Instance;

    public GameObject j_text;
    public bool _iapInitComplete;

    private static readonly string[] productIds = { "jewelry_10", "jewelry_60", "jewelry_150", "jewelry_600", "package_police", "package_fireman" };
    private static readonly int[] jewelryCounts = { 10, 60, 150, 600, 150, 150 };
    private const int PACKAGE_AD_SKIP = 20;
    private const int POLICE_JOB = 24;  // buy_State_2 index that unlocks the police job (GameStateManager.JungDDa)
    private const int FIRE_JOB = 21;    // buy_State_2 index that unlocks the fireman job

    private IStoreController storeController;
    private GameObject buyButton;

    void Awake()
    {
        Instance = this;
    }

    public void initProductList()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        for (int i = 0; i < productIds.Length; i++)
        {
            builder.AddProduct(productIds[i], ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public void OnInitialized(IStoreController controller)
    {
        storeController = controller;
        _iapInitComplete = true;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("IAP init failed : " + error);
    }

    /// <summary>
    /// button is the shop's price button of the pack; it turns sold out once the pack is bought.
    /// </summary>
    public void clickBuyBtn(int index, GameObject button = null)
    {
        if (!_iapInitComplete)
        {
            Debug.Log("NOT PURCHASE INIT");
            return;
        }
        buyButton = button;
        ServerManager.instance.ShowPurchaseProcessPopup(true);
        storeController.InitiatePurchase(productIds[index]);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        ServerManager.instance.ShowPurchaseProcessPopup(false);
        int index = System.Array.IndexOf(productIds, e.purchasedProduct.definition.id);
        if (index == 4)
        {
            PurchasePoliceInApp();
        }
        else if (index == 5)
        {
            PurchaseFireworkInApp();
        }
        else
        {
            MainMenuManager.Instance.Jewelry += jewelryCounts[index];
        }
        j_text.GetComponent<UILabel>().text = MainMenuManager.Instance.Jewelry.ToString();
        if (index >= 4)
        {
            SetSoldOut(buyButton);
        }
        MainButtonManager.Instance.noInterstitialAd = true;
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        ServerManager.instance.UserDataBackup();
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        ServerManager.instance.ShowPurchaseProcessPopup(false);
        Debug.Log("IAP failed : " + product.definition.id + " " + reason);
    }

    public void PurchasePoliceInApp()
    {
        MainMenuManager.Instance.police_buy = 1;
        GrantPackage(POLICE_JOB);
    }

    public void PurchaseFireworkInApp()
    {
        MainMenuManager.Instance.isFireWork = true;
        GrantPackage(FIRE_JOB);
    }

    void GrantPackage(int job)
    {
        MainMenuManager.Instance.Jewelry += jewelryCounts[4];
        MainMenuManager.Instance.movie_skip_count += PACKAGE_AD_SKIP;
        MainMenuManager.Instance.movie_skip = true;
        MainMenuManager.Instance.buy_State_1[job] = true;
        MainMenuManager.Instance.buy_State_2[job] = true;
    }

    /// <summary>
    /// Shows the packs already bought as sold out in the shop (as MainButtonManager.Jewelry_Button
    /// does for the police pack).
    /// </summary>
    public void ProductPurchaseCheck()
    {
        if (MainMenuManager.Instance.police_buy == 1)
        {
            SetSoldOut(GameObject.Find("J_Set_Money"));
        }
        if (MainMenuManager.Instance.isFireWork)
        {
            SetSoldOut(GameObject.Find("J_Fire_Money"));
        }
    }

    void SetSoldOut(GameObject button)
    {
        if (button == null || !button.GetComponent<UIButton>().enabled)
        {
            return;
        }
        button.transform.GetChild(3).gameObject.SetActive(true);
        button.transform.GetChild(2).gameObject.SetActive(false);
        button.GetComponent<UIButton>().enabled = false;
    }
}
