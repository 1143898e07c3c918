/*
 * The popup shown while a purchase is being processed (ServerManager.ShowPurchaseProcessPopup).
 * Like ProcessDoingCtl, if it is still up after 15 seconds it hides itself and tells the player
 * that the network failed.
 */
using System.Collections;
using UnityEngine;

public class PurchaseProcessDoingCtl : MonoBehaviour
{

    private void OnEnable()
    {
        StartCoroutine("OnOffCtl");
    }

    private void OnDisable()
    {
        StopCoroutine("OnOffCtl");
    }

    IEnumerator OnOffCtl()
    {
        yield return new WaitForSeconds(15.0f);

        //구매 실패시.
        gameObject.SetActive(false);
        switch (MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                ServerManager.instance.ShowPopup("네트워크 상황이 좋지 않습니다.\n 다시 시도해주세요.");
                break;
            case 1:
                ServerManager.instance.ShowPopup("The network connection is lost. please try again.");
                break;
            case 2:
                ServerManager.instance.ShowPopup("ネットワークが不安定です。");
                break;
            case 3:
                ServerManager.instance.ShowPopup("网络连接不畅，请再试一次。");
                break;
            case 4:
                ServerManager.instance.ShowPopup("網路連接不暢，請再試一次。");
                break;
            case 5:
                ServerManager.instance.ShowPopup("A ligação à rede está perdido. por favor tente de novo.");
                break;
            case 6:
                ServerManager.instance.ShowPopup("Se ha perdido la conexión a la red. Vuelve a intentarlo.");
                break;
            default:
                ServerManager.instance.ShowPopup("네트워크 상황이 좋지 않습니다.\n 다시 시도해주세요.");
                break;
        }
    }
}
