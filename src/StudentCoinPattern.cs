/*
 * Places a copy of the coin prefab on each ItemPosition found under this object at start, then
 * each frame shows every uneaten coin only while its x is between -3 and 4 and no rewind runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class StudentCoinPattern : MonoBehaviour
{
    public GameObject coin;
    private ItemPosition[] positions;
    private List<GameObject> coins = new List<GameObject>();
    void Start()
    {
        positions = this.GetComponentsInChildren<ItemPosition>();
        SetItems(); //아이템을 놓아줌
    }
    void Update()
    {
        for (int i = 0; i < coins.Count; i++)
        {
            // Eaten coins are skipped, so their active state is left as it is.
            if (coins[i].GetComponent<Items>().isEat == false)
            {
                Vector3 pos = coins[i].transform.position;
                coins[i].SetActive(pos.x > -3.0f && pos.x < 4f && GameStateManager.Instance.IsRewind == false);
            }
        }
    }
    private void SetItems()
    {
        for (int i = 0; i < positions.Length; i++)
        {
            GameObject _coin = Instantiate(coin);
            _coin.transform.SetParent(positions[i].transform);
            _coin.transform.localPosition = new Vector2(0, 0);
            _coin.transform.localScale = new Vector3(1, 1, 1);
            coins.Add(_coin);
        }
    }
}
