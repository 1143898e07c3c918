using System.Collections;
using UnityEngine;

/// <summary>
/// Puts the tile's items one after another on its ItemPosition children once the player reaches
/// the "StartItem" trigger, until they are all placed or the "OverItem" trigger sets isCoinStop.
/// </summary>
public class CoinPatternManager : MonoBehaviour
{
    public GameObject coin;
    public float createTime = 0.2f;
    public bool isCoinStop;
    public bool isCoinCreated;

    public void StartCreatingItmeCourutine()
    {
        isCoinCreated = true;
        StartCoroutine(CreatingItem());
    }

    IEnumerator CreatingItem()
    {
        ItemPosition[] positions = GetComponentsInChildren<ItemPosition>();
        for (int i = 0; i < positions.Length && !isCoinStop && !GameStateManager.Instance.IsRewind; i++)
        {
            GameObject _coin = Instantiate(coin);
            _coin.transform.SetParent(positions[i].transform);
            _coin.transform.localPosition = new Vector2(0, 0);
            _coin.transform.localScale = new Vector3(1, 1, 1);
            yield return new WaitForSeconds(createTime);
        }
    }
}
