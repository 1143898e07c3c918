/*
 * Restarts a click animation on a child sprite and hands control back to its parent. Once the
 * animation component has disabled itself, the child rewinds it, re-enables the parent's collider,
 * tween and sprites, hides itself and releases the parent BabyAi's temp_obj.
 */
using UnityEngine;

public class Click_Animation : MonoBehaviour
{
    public int check;

    //처음에 누를 때 Animation을 재생시키고, 다 재생된 다음에 오브젝트를 false 시킨다.
    void Update()
    {

        // Copied every frame so that this overlay keeps the parent's drawing depth as that depth
        // changes.
        transform.GetComponent<UI2DSprite>().depth = transform.parent.GetComponent<UI2DSprite>().depth;

        if (transform.GetComponent<UI2DSpriteAnimation>().enabled == false)
        {
            transform.GetComponent<UI2DSpriteAnimation>().ResetToBeginning();
            transform.GetComponent<UI2DSpriteAnimation>().Play();
            transform.parent.GetComponent<BoxCollider>().enabled = true;
            transform.parent.GetComponent<TweenPosition>().enabled = true;
            transform.GetComponent<UI2DSprite>().enabled = true;
            transform.parent.GetComponent<UI2DSprite>().enabled = true;
            gameObject.SetActive(false);

            // temp_obj is shown once and then cleared, so baby_3 plays at most once per assignment
            // and only when check is 10.
            if (transform.parent.GetComponent<BabyAi>().temp_obj != null)
            {
                transform.parent.GetComponent<BabyAi>().temp_obj.SetActive(true);
                transform.parent.GetComponent<BabyAi>().temp_obj = null;
                if (check == 10)
                {
                    if (GameStateManager.Instance.babySoundInt == 0)
                    {
                        SoundManager.PlaySound("baby_3");
                    }
                }
            }


        }
    }
}
