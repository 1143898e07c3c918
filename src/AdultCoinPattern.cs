/*
 * Fills the child ItemPosition slots with randomly chosen coin prefabs and an optional cash
 * object, then scrolls the group and switches each item's visibility every frame. Start collects
 * the slots and runs SetItems once. Update moves the group only while the player's age state is
 * "Adult", the game has started and gameState equals IndexManager.게임_진행. It then shows items
 * inside the world x band from -3 to 4 and hides the rest. Only items that have not been eaten are
 * touched, so a collected item stays hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdultCoinPattern : MonoBehaviour
{
    public GameObject[] coinsPrefabs;
    /// <summary>
    /// Filled in Start by GetComponentsInChildren in hierarchy order, so the last entry is the slot
    /// that may receive cash.
    /// </summary>
    private ItemPosition[] positions;
    public float speed;
    public GameObject cash;
    private int[] itemCount = new int[5];
    /// <summary>
    /// Holds every instantiated item in creation order; Update walks this list to switch
    /// visibility.
    /// </summary>
    private List<GameObject> coins = new List<GameObject>();
    void Start()
    {
        positions = this.GetComponentsInChildren<ItemPosition>();
        for (int i = 0; i < itemCount.Length; i++)
        {
            itemCount[i] = 5;
        }
        SetItems();
    }
    void Update()
    {
        // Destroy is deferred to the end of the frame, so the rest of Update still runs once after
        // a rewind begins.
        if (GameStateManager.Instance.IsRewind == true) { Destroy(this.gameObject); } //이벤트 종료 시 파괴해서 회피

        if (PlayerStateManager.Instance.playerAgeState == "Adult" && GameStateManager.Instance.isGameStart == true)
        {
            if (GameStateManager.Instance.IsRewind == true)
            {
                if (GameStateManager.Instance.gameState == IndexManager.게임_진행)
                {
                    transform.Translate(new Vector2(GameStateManager.Instance.entireMapSpeed.x, 0f) * Time.deltaTime);
                }
            }
            else
            {
                if (GameStateManager.Instance.gameState == IndexManager.게임_진행)
                {
                    // Scrolls at 1.2 times the base speed; for example, if mapSpeedX_1 were -2,
                    // the group would move 2.4 units left per second.
                    transform.Translate(new Vector2(GameStateManager.mapSpeedX_1 * 1.2f, 0f) * Time.deltaTime);
                }
            }
        }
        if (GameStateManager.Instance.IsRewind == false)
        {
            for (int i = 0; i < coins.Count; i++)
            {
                // Eaten items are skipped, which keeps them hidden after pickup.
                if (coins[i].GetComponent<Items>().isEat == false)
                {
                    Vector3 pos = coins[i].transform.position;
                    // A world x outside -3 to 4 hides the item; for example, x = 1.5 shows it and
                    // x = -3.2 hides it.
                    if (pos.x <= -3.0f || coins[i].transform.position.x >= 4f)
                    {
                        coins[i].gameObject.SetActive(false);
                    }
                    else if (GameStateManager.Instance.IsRewind == false)
                    {
                        // This is checked before activation, so the gem sound plays only on the
                        // frame the gem turns visible, not on every frame.
                        if (!coins[i].activeInHierarchy && GameStateManager.Instance.IsRewind == false && coins[i].GetComponent<Items>().ownType == IndexManager.아이템_보석)
                        {
                            SoundManager.PlaySound("12_sfx_ShootingStar");
                        }
                        coins[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        coins[i].gameObject.SetActive(false);
                    }
                }

            }
        }
    }
    private void SetItems()
    {
        for (int i = 0; i < positions.Length; i++)
        {
            // With six slots, indices 0 to 4 get coins and index 5 is the cash slot.
            if ((i) == positions.Length - 1)
            {
                if (GameStateManager.Instance.Percent_Calculation(80f))
                {
                    if (cash != null)
                    {
                        // Cash is parented to the slot itself at local (0,0), so it follows the
                        // slot instead of copying the slot's offset.
                        GameObject _cash = Instantiate(cash);
                        _cash.transform.SetParent(positions[i].transform);
                        _cash.transform.localPosition = new Vector2(0, 0);
                        _cash.transform.localScale = new Vector3(1, 1, 1);
                        coins.Add(_cash);
                    }
                }
            }
            else
            {
                if (GameStateManager.Instance.Percent_Calculation(70f))
                {
                    // Copying the slot's localPosition onto a child of this object places the coin
                    // correctly only when the slot is a direct child of this object.
                    GameObject coin = Instantiate(coinsPrefabs[0]);
                    coin.transform.SetParent(this.transform);
                    coin.transform.localPosition = positions[i].transform.localPosition;
                    coin.transform.localScale = new Vector3(1, 1, 1);
                    coins.Add(coin);
                }
                else if (GameStateManager.Instance.Percent_Calculation(30f))
                {
                    // Requires coinsPrefabs to hold at least seven entries.
                    GameObject coin = Instantiate(coinsPrefabs[6]);
                    coin.transform.SetParent(this.transform);
                    coin.transform.localPosition = positions[i].transform.localPosition;
                    coin.transform.localScale = new Vector3(1, 1, 1);
                    coins.Add(coin);
                }
                else
                {
                    // The integer Random.Range excludes its upper bound, so this picks an index
                    // from 1 to 5.
                    int randomNumber = Random.Range(1, 6);
                    GameObject coin = Instantiate(coinsPrefabs[randomNumber]);
                    coin.transform.SetParent(this.transform);
                    coin.transform.localPosition = positions[i].transform.localPosition;
                    coin.transform.localScale = new Vector3(1, 1, 1);
                    coins.Add(coin);
                }
            }
        }
    }
}
