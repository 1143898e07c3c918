/*
 * Places one coin on every child ItemPosition except the last, then scrolls the group and switches
 * coin visibility each frame. Movement runs only while the player's age state is "Baby", the game
 * has started and gameState equals IndexManager.게임_진행. It uses the base speed, or entireMapSpeed.x
 * during rewind. This object is not destroyed on rewind; instead, its uneaten coins inside the
 * visible band are hidden until the rewind ends.
 */
using System.Collections.Generic;
using UnityEngine;

public class BabyCoinPattern : MonoBehaviour
{
    public GameObject coin;
    public GameObject cash;
    private ItemPosition[] positions;
    private List<GameObject> coins = new List<GameObject>();
    void Start()
    {
        positions = this.GetComponentsInChildren<ItemPosition>();
        SetItems(); //아이템을 놓아줌
    }
    void Update()
    {
        if (PlayerStateManager.Instance.playerAgeState == "Baby" && GameStateManager.Instance.isGameStart == true)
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
                    transform.Translate(new Vector2(GameStateManager.mapSpeedX_1, 0f) * Time.deltaTime);
                }
            }
        }
        for (int i = 0; i < coins.Count; i++)
        {
            if (coins[i].gameObject.GetComponent<Items>().isEat == false)
            {
                Vector3 pos = coins[i].transform.position;
                if (pos.x <= -3.0f || coins[i].transform.position.x >= 4f)
                {
                    coins[i].gameObject.SetActive(false);
                }
                else if (GameStateManager.Instance.IsRewind == false)
                {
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
    private void SetItems()
    {
        for (int i = 0; i < positions.Length; i++)
        {
            // The last slot in hierarchy order gets no coin; only Percent_Calculation(40f) is
            // evaluated there.
            if ((i) == positions.Length - 1)
            {
                if (GameStateManager.Instance.Percent_Calculation(40f))
                {

                }
            }
            else
            {
                GameObject _coin = Instantiate(coin);
                // Each coin is parented to its slot at local (0,0) and activated at once, so it
                // moves with the slot.
                _coin.transform.SetParent(positions[i].transform);
                _coin.transform.localPosition = new Vector2(0, 0);
                _coin.transform.localScale = new Vector3(1, 1, 1);
                _coin.gameObject.SetActive(true);
                coins.Add(_coin);
            }
        }
    }
}
