/*
 * Shows pooled coin and cash pickup effects at a world position, placed under the top UI root. The
 * static ins reference is set in Start.
 */
using UnityEngine;
using UI2D;
public class CoinEffectManager : MonoBehaviour
{
    public GameObject coinEffectPrefab;
    public GameObject cashEffectPrefab;
    public GameObject UI_ROOT;
    public static CoinEffectManager ins;
    // Start is called before the first frame update
    void Start()
    {
        // Pickups that fire before this Start runs would find ins still null.
        ins = this;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OccurEffect(Vector3 a)
    {
        // a is a copy, so this shift of 0.1 to the left does not change the caller's vector.
        a.x -= 0.1f;

        GameObject effect = CoinEffectPool.instance.GetPoolObject();
        // An empty pool returns null, and in that case the effect is simply skipped.
        if (effect == null) return;
        // Converting through Vector2 sets z to 0 whatever the input z was.
        effect.transform.position = new Vector2(a.x, a.y);
        effect.transform.SetParent(TopUIRoot.instance.transform);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        effect.gameObject.SetActive(true);
    }

    public void OccurEffectCash(Vector3 a)
    {
        a.x -= 0.1f;

        GameObject effect = CashEffectPool.instance.GetPoolObject();
        if (effect == null) return;
        effect.transform.position = new Vector2(a.x, a.y);
        effect.transform.SetParent(TopUIRoot.instance.transform);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        effect.gameObject.SetActive(true);
    }
}
