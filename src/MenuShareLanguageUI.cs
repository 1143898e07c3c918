/*
 * Fills a share prompt label in the current language each time the panel is enabled.
 */
using UnityEngine;

public class MenuShareLanguageUI : MonoBehaviour
{
    public UILabel label;

    /// <summary>
    /// Runs on every enable, so a change of language or share_state shows up the next time the
    /// panel opens.
    /// </summary>
    void OnEnable()
    {
        switch(MainButtonManager.Instance.veldeza_language)
        {
            case 0:
                // Only Korean depends on share_state: the reward offer appears before sharing and
                // a different message after. Every other language always shows the reward text.
                if(!MainMenuManager.Instance.share_state)
                {
                    label.text = "이 게시물을 공유 해주시면\r\n보석10개를 드립니다.";
                }
                else
                {
                    label.text = "이 게시물을 공유 해주시면\r\n개발자에게 큰 힘이 됩니다.";
                }
                break;

            case 1:
                label.text = "Share this post with 10 gems.";
                break;

            case 2:
                label.text = "SNSにシェアすると, \r\nの宝石10個をいたします。";
                break;

            case 3:
                label.text = "分享到朋友圈 ，能获得10宝石奖励。";
                break;

            case 4:
                label.text = "分享到朋友圈 ，能獲得10寶石獎勵。";
                break;

            case 5:
                label.text = "Compartilhar este posto com 10 pedras preciosas.";
                break;

            case 6:
                label.text = "Compartir esta publicación con 10 gemas.";
                break;

            // Language values outside 0–6 fall back to the Korean reward text.
            default:
                label.text = "이 게시물을 공유 해주시면\r\n보석10개를 드립니다.";
                break;
        }

    }
}
