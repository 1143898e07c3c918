/*
 * Localises the shop when it is enabled. Whenever the language index has changed, ChangeText loads
 * that language's JSON text asset into SHOPText, and SettingTextData copies its entries into
 * MainMenuManager.shop_text_list and sets three fixed labels. ChangeText must run before
 * SettingTextData, because the second reads the data the first parsed.
 */
using UnityEngine;

public class ShopLanguageUI : MonoBehaviour
{
    /// <summary>
    /// Holds the data parsed by the most recent ChangeText call.
    /// </summary>
    private SHOPText SHOPText;

    /// <summary>
    /// Starts at -1, which matches no language, so the first enable always loads text.
    /// </summary>
    int tmpLanguageIndex = -1;

    public UILabel extraLabel;

    public UILabel shopPurchased;

    public UILabel shopPurchaseFail;
   
    
    void OnEnable()
    {
        // If the language is the same as on the last enable, loading is skipped and the labels
        // keep their earlier text.
        if (tmpLanguageIndex != MainButtonManager.Instance.veldeza_language)
        {
            tmpLanguageIndex = MainButtonManager.Instance.veldeza_language;
            ChangeText(tmpLanguageIndex);
            SettingTextData();
        }
    }

	void ChangeText(int type)
	{
		string readString = string.Empty;

		// For 0–6 the name is the index followed by "_SHOPTEXT", for example 3 gives "3_SHOPTEXT".
		// Any other value uses the language-0 asset.
		switch(type)
		{
		case 0:
            readString = "0_SHOPTEXT";
                break;
		case 1:
            readString = "1_SHOPTEXT";
                break;
            case 2:
                readString = "2_SHOPTEXT";
                break;
            case 3:
                readString = "3_SHOPTEXT";
                break;
            case 4:
                readString = "4_SHOPTEXT";
                break;
            case 5:
                readString = "5_SHOPTEXT";
                break;
            case 6:
                readString = "6_SHOPTEXT";
                break;
            default:
                readString = "0_SHOPTEXT";
                break;

        }

        // Resources.Load returns null when the asset does not exist, and the next line would then
        // throw a NullReferenceException.
        TextAsset json = Resources.Load<TextAsset>(readString);
        string txt = json.text;
        SHOPText = JsonUtility.FromJson<SHOPText>(txt);
    }

    void SettingTextData()
	{
		// Runs to the length of shop_text_list, so SHOPText.texts needs at least that many
		// entries. With a list of 20 and 18 texts, it throws at i = 18; extra texts are ignored.
		for(int i=0; i<MainMenuManager.Instance.shop_text_list.Length; ++i)
		{
            MainMenuManager.Instance.shop_text_list[i] = SHOPText.texts[i];
		}

        // This reads the same language value that OnEnable just cached. In each of the three
        // switches, the default case repeats case 0.
        switch(MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                extraLabel.text = "최초 결제 시 배너 제거 및 특전 배경을 드립니다.";
                break;
            case 1:
                extraLabel.text = "For the first purchase, banner Ads removed and special background will be provided.";
                break;
            case 2:
                extraLabel.text = "初回決済時、バナー広告削除と特典背景をプレゼントします。";
                break;
            case 3:
                extraLabel.text = "第一次购买时，送去横条广告功能及特殊背景。";
                break;
            case 4:
                extraLabel.text = "第一次購買時，送去橫條廣告功能及特殊背景。";
                break;
            case 5:
                extraLabel.text = "Para a primeira compra, banners de Ad removidos e receba um fundo de tela especial.";
                break;
            case 6:
                extraLabel.text = "Con la primera compra se eliminan los carteles de anuncios y conseguirás un fondo especial.";
                break;
            default:
                extraLabel.text = "최초 결제 시 배너 제거 및 특전 배경을 드립니다.";
                break;
        }

        switch(MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                shopPurchased.text = "구매되었습니다.";
                break;
            case 1:
                shopPurchased.text = "Purchased.";
                break;
            case 2:
                shopPurchased.text = "購入しました。";
                break;
            case 3:
                shopPurchased.text = "购买成功。";
                break;
            case 4:
                shopPurchased.text = "購買成功。";
                break;
            case 5:
                shopPurchased.text = "Comprado.";
                break;
            case 6:
                shopPurchased.text = "Comprado.";
                break;
            default:
                shopPurchased.text = "구매되었습니다.";
                break;
        }


        switch (MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                shopPurchaseFail.text = "보석이 부족하여 구매에 실패하였습니다.";
                break;
            case 1:
                shopPurchaseFail.text = "There is not enough gems.";
                break;
            case 2:
                shopPurchaseFail.text = "宝石が不足しています。";
                break;
            case 3:
                shopPurchaseFail.text = "宝石不足，购买失败！";
                break;
            case 4:
                shopPurchaseFail.text = "寶石不足，購買失敗！";
                break;
            case 5:
                shopPurchaseFail.text = "Não é não o bastante pedras preciosas.";
                break;
            case 6:
                shopPurchaseFail.text = "No hay gemas suficientes.";
                break;
            default:
                shopPurchaseFail.text = "보석이 부적하여 구매에 실패하였습니다.";
                break;
        }
    }
}
