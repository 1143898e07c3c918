/*
 * Furnishes the school tile at startup and manages its coin patterns. Start places a random friend
 * prefab at each child FriendObject anchor and adds optional objects at SchoolTileObject anchors
 * according to menu and purchase flags. It then collects and hides every StudentCoinPattern.
 * CoinPatterManagement later shows subsets of the patterns based on the child's coin and boot
 * counts and sets isCoinActive. Start also sets the static instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SchoolTileManager : MonoBehaviour
{
    public GameObject[] friendObject;
    public GameObject[] schoolTileObject;

    FriendObject[] friendObjectPositions;
    SchoolTileObject[] schoolTileObjectPositions;
    public bool isCoinActive;
    public static SchoolTileManager instance;
    public List<StudentCoinPattern> coinPatterns = new List<StudentCoinPattern>();

    // Use this for initialization
    void Start()
    {
        instance = this;
        friendObjectPositions = GetComponentsInChildren<FriendObject>();
        schoolTileObjectPositions = GetComponentsInChildren<SchoolTileObject>();

        // Draws one index per friend anchor from GetRandomInt, with friendObject's length as the
        // upper argument; each index chooses the prefab for that anchor.
        int[] randomInt = GameStateManager.Instance.GetRandomInt(friendObjectPositions.Length, 0, friendObject.Length);
        for (int i = 0; i < friendObjectPositions.Length; i++)
        {
            GameObject tmp = Instantiate(friendObject[randomInt[i]]);
            tmp.transform.SetParent(friendObjectPositions[i].transform);
            tmp.transform.localScale = new Vector2(1f, 1f);
            // The copy's local position is set to the anchor's own localPosition, measured inside
            // the anchor's space.
            tmp.transform.localPosition = friendObjectPositions[i].transform.localPosition;
        }
        // When list_state[4] is true, schoolTileObject[0] is added at the first school anchor.
        if (MainMenuManager.Instance.list_state[4] == true)
        {
            CreateObject(schoolTileObject[0], schoolTileObjectPositions[0].gameObject);
        }

        //선생님 쵸코바 
        GameStateManager.Instance.schoolRandom = 0;
        if (GameStateManager.Instance.schoolRandom == 0)
        {
            // buy_State_2[11] places two copies of schoolTileObject[1], at anchors 1 and 3, each
            // with its own offset; buy_State_2[12] places schoolTileObject[2] at anchor 2.
            if (MainMenuManager.Instance.buy_State_2[11] == true)
            {
                CreateObject(schoolTileObject[1], schoolTileObjectPositions[1].gameObject, new Vector2(-25f, -20.6f));
                CreateObject(schoolTileObject[1], schoolTileObjectPositions[3].gameObject, new Vector2(10f, -20.6f));
            }
            if (MainMenuManager.Instance.buy_State_2[12] == true)
            {
                CreateObject(schoolTileObject[2], schoolTileObjectPositions[2].gameObject, new Vector2(0f, -40f));
            }

        }


        StudentCoinPattern[] tmpStudentCoinPattern = GetComponentsInChildren<StudentCoinPattern>();
        for (int i = 0; i < tmpStudentCoinPattern.Length; i++)
        {
            coinPatterns.Add(tmpStudentCoinPattern[i]);
            // Patterns are kept in GetComponentsInChildren order and start hidden.
            // CoinPatterManagement indexes 0 to 7, so at least eight patterns are needed.
            tmpStudentCoinPattern[i].gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// This overload uses the anchor's localPosition as the local position; the three-argument
    /// overload uses the offset alone.
    /// </summary>
    private void CreateObject(GameObject obj, GameObject positions)
    {
        GameObject tmpObj = Instantiate<GameObject>(obj);
        tmpObj.transform.SetParent(positions.transform);
        tmpObj.transform.localScale = new Vector2(1f, 1f);
        tmpObj.transform.localPosition = positions.transform.localPosition;
    }

    private void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {
        GameObject tmpObj = Instantiate<GameObject>(obj);
        tmpObj.transform.SetParent(positions.transform);
        tmpObj.transform.localScale = new Vector2(1f, 1f);
        tmpObj.transform.localPosition = detailPosition;
    }

    public void CoinPatterManagement() {
        ///여학생
        if (PlayerStateManager.Instance.childTileCoin <= 8)
        {
            // A childTileCoin of 8 or less hides patterns 1 and 3; 9 or more shows them.
            coinPatterns[1].gameObject.SetActive(false);
            coinPatterns[3].gameObject.SetActive(false);
        }else {
            coinPatterns[1].gameObject.SetActive(true);
            coinPatterns[3].gameObject.SetActive(true);
        }

        // A childTileBoot of 3 or more hides patterns 0, 2 and 4 and shows 5, 6 and 7; below 3 it
        // does the reverse. For example, coin 10 and boot 1 show patterns 0 to 4 and hide 5 to 7.
        if (PlayerStateManager.Instance.childTileBoot >= 3)
        {
            coinPatterns[0].gameObject.SetActive(false);
            coinPatterns[2].gameObject.SetActive(false);
            coinPatterns[4].gameObject.SetActive(false);

            coinPatterns[5].gameObject.SetActive(true);
            coinPatterns[6].gameObject.SetActive(true);
            coinPatterns[7].gameObject.SetActive(true);
        }else {
            coinPatterns[0].gameObject.SetActive(true);
            coinPatterns[2].gameObject.SetActive(true);
            coinPatterns[4].gameObject.SetActive(true);

            coinPatterns[5].gameObject.SetActive(false);
            coinPatterns[6].gameObject.SetActive(false);
            coinPatterns[7].gameObject.SetActive(false);
        }

        isCoinActive = true;
    }
}
