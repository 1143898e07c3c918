using UnityEngine;

public class CashItem : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (!GameStateManager.Instance.IsRewind)
        {
            if (collision.tag == "Character")
            {
                CoinEffectManager.ins.OccurEffectCash(transform.position);
                SoundManager.PlaySound("08_sfx_CoinNew");
                gameObject.SetActive(false);
            }
        }
    }
}
