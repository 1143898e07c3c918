/*
 * Sets up an old-age tile. Start collects the child pattern and anchor components and hides every
 * pattern. It then either clears PlayerObjectManager.isOldTile or, when that flag is false, runs
 * InitOldtileGaming. That method spawns characters, shows one pattern and sets the flag back to
 * true, so successive old tiles alternate between full setup and bare patterns.
 * PlayerStateManager's oldIsGameingType counter decides whether the nurse and poor-door objects
 * still appear.
 */
using UnityEngine;
using System.Collections.Generic;

public class OldTileForGameManager : MonoBehaviour
{
    [SerializeField]
    public GameObject[] oldFriendObjects;
    public GameObject nurseObject; //기픔
    public GameObject poorDoorObject; //가난행운
    public GameObject[] wifeDeadObject; //배우자가 죽어있는 씬이 출현할 확률이 있음

    /// <summary>
    /// Both lists are filled in GetComponentsInChildren order. Later code indexes patterns 0 to 2
    /// and anchors 0 to 4, so the tile needs that many children.
    /// </summary>
    public List<OldItemPattern> listOldPattern = new List<OldItemPattern>();
    public List<AdultObjectPosition> listAdultObjectPosition = new List<AdultObjectPosition>();

    // Use this for initialization
    void Start()
    {
        int i = Random.Range(0, 3);
        OldItemPattern[] tmp = GetComponentsInChildren<OldItemPattern>();
        for (int j = 0; j < tmp.Length; j++)
        {
            listOldPattern.Add(tmp[j]);
            // Every pattern starts hidden, so at most the one chosen later becomes visible.
            listOldPattern[j].gameObject.SetActive(false);
        }

        AdultObjectPosition[] positions = GetComponentsInChildren<AdultObjectPosition>();
        for (int j = 0; j < positions.Length; j++)
        {
            listAdultObjectPosition.Add(positions[j]);
        }

        if (PlayerObjectManager.ins.isOldTile == true)
        {
            PlayerObjectManager.ins.isOldTile = false;
        }
        else
        {
            InitOldtileGaming();
        } 
    }

    private void InitOldtileGaming()
    {

        if (PlayerStateManager.Instance.oldSchoolFriendCount > 0)
        {
            // When the player married the first love, no old friend is spawned and the friend
            // count is only logged.
            if (PlayerStateManager.Instance.isMarredWithFirstLove == true)
            {
                Debug.Log(PlayerStateManager.Instance.schoolFriendCount);
            }
            else
            {
                // The int overload of Random.Range excludes its upper bound, so the index lies in
                // [0, schoolFriendCount). A friendData value of 3 spawns nobody; any other value
                // selects the oldFriendObjects prefab.
                int randomIndex = Random.Range(0, PlayerStateManager.Instance.schoolFriendCount);
                if (PlayerStateManager.Instance.friendData[randomIndex] != 3)
                {
                    CreateObject(oldFriendObjects[PlayerStateManager.Instance.friendData[randomIndex]], listAdultObjectPosition[0].gameObject, new Vector2(0f, -55f));
                }
            }
        }

        ////기품 행운
        if (PlayerStateManager.Instance.oldIsGameingType == 0)
        {
            CreateObject(nurseObject, listAdultObjectPosition[1].gameObject, new Vector2(0f, 0f));
            // Raising the counter to 1 makes the next check pass too, so a counter of 0 spawns
            // both the nurse and the poor door in one call and ends at 2.
            PlayerStateManager.Instance.oldIsGameingType += 1;
        }

        // A counter of 1 adds only the poor door; at 2 or more, neither object is added.
        if(PlayerStateManager.Instance.oldIsGameingType == 1)
        {
            CreateObject(poorDoorObject, listAdultObjectPosition[2].gameObject, new Vector2(-60f, 0f));
            PlayerStateManager.Instance.oldIsGameingType += 1;
        }

        ////배우자 사망
        if (PlayerStateManager.Instance.isOldWifeWithOneLife >= 1)
        {
            if (PlayerStateManager.Instance.isWifeDead == false)
            {
                // Passes 30 to Percent_Calculation and spawns only on a true result. The prefab
                // and offset follow oldHouseType 0 to 2 at anchor 4; other house types spawn
                // nothing.
                if (GameStateManager.Instance.Percent_Calculation(30f) == true)
                {
                    switch (PlayerStateManager.Instance.oldHouseType)
                    {
                        case 0:
                            CreateObject(wifeDeadObject[0], listAdultObjectPosition[4].gameObject, new Vector2(0f, -55f));
                            break;
                        case 1:
                            CreateObject(wifeDeadObject[1], listAdultObjectPosition[4].gameObject, new Vector2(0f, -55f));
                            break;
                        case 2:
                            CreateObject(wifeDeadObject[2], listAdultObjectPosition[4].gameObject, new Vector2(0f, -55f));
                            break;
                    }
                }
            }
        }
        //랜덤 포지션 play
        int randomInt = Random.Range(0, 3);
        // Random.Range(0, 3) returns 0, 1 or 2, so exactly one of the first three patterns is
        // shown.
        switch (randomInt)
        {
            case 0:
                listOldPattern[0].gameObject.SetActive(true);
                listOldPattern[1].gameObject.SetActive(false);
                listOldPattern[2].gameObject.SetActive(false);
                break;
            case 1:
                listOldPattern[0].gameObject.SetActive(false);
                listOldPattern[1].gameObject.SetActive(true);
                listOldPattern[2].gameObject.SetActive(false);
                break;
            case 2:
                listOldPattern[0].gameObject.SetActive(false);
                listOldPattern[1].gameObject.SetActive(false);
                listOldPattern[2].gameObject.SetActive(true);
                break;
            default:
                Debug.Log("디폴트의 경우");
                listOldPattern[0].gameObject.SetActive(false);
                listOldPattern[1].gameObject.SetActive(false);
                listOldPattern[2].gameObject.SetActive(false);
                break;
        }

        // Makes the next old tile's Start clear the flag instead of running this setup.
        PlayerObjectManager.ins.isOldTile = true;
    }

    /// <summary>
    /// Unlike the other tile managers, this sets the offset as the local position directly and does
    /// not add the anchor's own localPosition.
    /// </summary>
    private void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {
        GameObject tmpObj = Instantiate<GameObject>(obj);
        tmpObj.transform.SetParent(positions.transform);
        tmpObj.transform.localScale = new Vector2(1f, 1f);
        tmpObj.transform.localPosition = detailPosition;
    }
    /// <summary>
    /// Marks the first InteractionObject under anchor 2, where the poor door was placed, as
    /// entered.
    /// </summary>
    public void SettingPoorObjectEnable(bool tmpBool) {
        listAdultObjectPosition[2].GetComponentInChildren<InteractionObject>().isEnter = true;
    }
    public void SetWifeDeadObject() {
        
    }
}
