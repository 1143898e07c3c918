/*
 * Manages the flower-car shop tile, enabling or disabling each purchasable car's choice by the
 * player's money and purchase flags. Start optionally spawns a truck and records every
 * InteractionObject under the tile in tmpFlowerCarObjects. SetInitFlowerCar and CheckPrice reapply
 * the price thresholds, SetInitFlowerCar on the recorded list and CheckPrice on the FCobjects
 * array. BuyCar marks the rail, and for buyCarType 4 the 60055 object, as changed, then disables
 * every choice. A static instance lets other code reach the last-started manager.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlowerCarObjectManager : MonoBehaviour
{
    /// <summary>
    /// Anchor for the truck, found as the first AdultObjectPosition in the children.
    /// </summary>
    AdultObjectPosition truckposition;
    public InteractionObject truckObject;


    /// <summary>
    /// Snapshot of the child InteractionObjects; it is refreshed in Start after spawning and again
    /// in BuyCar, so its order and length can change between calls.
    /// </summary>
    InteractionObject[] FCobjects;

    /// <summary>
    /// Set in Start, so it is null until a manager starts, and a second manager would replace it.
    /// </summary>
    public static FlowerCarObjectManager instance;


    private InteractionObject[] flowerObjects;
    /// <summary>
    /// Holds the objects that SetInitFlowerCar and BuyCar search by interactionID.
    /// </summary>
    private List<InteractionObject> tmpFlowerCarObjects = new List<InteractionObject>();
    // Start is called before the first frame update
    void Start()
    {
        // Assigned first so other scripts can reach this manager as soon as Start runs.
        instance = this;
        truckposition = GetComponentInChildren<AdultObjectPosition>();

        // The next lines index [2], so the tile must start with at least three InteractionObject
        // children.
        FCobjects = GetComponentsInChildren<InteractionObject>();


        if(MainMenuManager.Instance.buy_State_2[47])
        {
            FCobjects[2].isChoiceActive = false;
        }
        else
        {
            FCobjects[2].isChoiceActive = false;
        }
        

        // When list_state[1] is set, the truck is spawned and the children are fetched again so
        // FCobjects includes it.
        if(MainMenuManager.Instance.list_state[1])
        {
            CreateObject(truckObject.gameObject, truckposition.gameObject, new Vector2(0, 0));
            FCobjects = GetComponentsInChildren<InteractionObject>();
        }

        // CreateObject already added the truck to this list, so clearing before copying FCobjects
        // keeps the truck from being listed twice.
        tmpFlowerCarObjects.Clear();
        for(int i = 0; i < FCobjects.Length; i++)
        {
            tmpFlowerCarObjects.Add(FCobjects[i]);
        }

    }

    /// <summary>
    /// Thresholds by ID: 60053 needs at least 100 money, 60056 needs 400, 60057 and 60058 need 200.
    /// 60055 needs buy_State_2[47] and 1000. Example: with 300 money, 60057 and 60058 are enabled
    /// and 60056 is disabled.
    /// </summary>
    public void SetInitFlowerCar()
    {
        for(int i = 0; i < tmpFlowerCarObjects.Count; i++)
        {
            // Objects with any other interactionID keep their current isChoiceActive value.
            if(tmpFlowerCarObjects[i].interactionID == 60053)
            {
                if(PlayerStateManager.Instance.money >=100)
                {
                    tmpFlowerCarObjects[i].isChoiceActive = true;
                }
                else
                {
                    tmpFlowerCarObjects[i].isChoiceActive = false;
                }
            }
            else if (tmpFlowerCarObjects[i].interactionID == 60054)
            {
                if (PlayerStateManager.Instance.money >= -190)
                {
                    tmpFlowerCarObjects[i].isChoiceActive = true;
                }
                else
                {
                    tmpFlowerCarObjects[i].isChoiceActive = false;
                }
            }
            else if (tmpFlowerCarObjects[i].interactionID == 60055)
            {
                // Without the purchase flag this car stays disabled whatever the money.
                if(MainMenuManager.Instance.buy_State_2[47])
                {
                    if (PlayerStateManager.Instance.money >= 1000)
                    {
                        tmpFlowerCarObjects[i].isChoiceActive = true;
                    }
                    else
                    {
                        tmpFlowerCarObjects[i].isChoiceActive = false;
                    }
                }
                else
                {
                    tmpFlowerCarObjects[i].isChoiceActive = false;
                }
            }
            else if (tmpFlowerCarObjects[i].interactionID == 60056)
            {
                if (PlayerStateManager.Instance.money >= 400)
                {
                    tmpFlowerCarObjects[i].isChoiceActive = true;
                }
                else
                {
                    tmpFlowerCarObjects[i].isChoiceActive = false;
                }
            }
            else if(tmpFlowerCarObjects[i].interactionID == 60057)
            {
                if (PlayerStateManager.Instance.money >= 200)
                {
                    tmpFlowerCarObjects[i].isChoiceActive = true;
                }
                else
                {
                    tmpFlowerCarObjects[i].isChoiceActive = false;
                }
            }
            else if(tmpFlowerCarObjects[i].interactionID == 60058)
            {
                if (PlayerStateManager.Instance.money >= 200)
                {
                    tmpFlowerCarObjects[i].isChoiceActive = true;
                }
                else
                {
                    tmpFlowerCarObjects[i].isChoiceActive = false;
                }
            }
        }
    }
    /// <summary>
    /// Reapplies only the 60055 to 60058 thresholds, using the same values as SetInitFlowerCar, and
    /// leaves 60053 and 60054 unchanged.
    /// </summary>
    public void CheckPrice()
    {
        // The loop count comes from tmpFlowerCarObjects, while the checks read FCobjects.
        for (int i = 0; i < tmpFlowerCarObjects.Count; i++)
        {

            if (FCobjects[i].interactionID == 60055)
            {
                if (MainMenuManager.Instance.buy_State_2[47])
                {
                    if (PlayerStateManager.Instance.money >= 1000)
                    {
                        FCobjects[i].isChoiceActive = true;
                    }
                    else
                    {
                        FCobjects[i].isChoiceActive = false;
                    }
                }
                else
                {
                    FCobjects[i].isChoiceActive = false;
                }
            }
            else if (FCobjects[i].interactionID == 60056)
            {
                if (PlayerStateManager.Instance.money >= 400)
                {
                    FCobjects[i].isChoiceActive = true;
                }
                else
                {
                    FCobjects[i].isChoiceActive = false;
                }
            }
            else if (FCobjects[i].interactionID == 60057)
            {
                if (PlayerStateManager.Instance.money >= 200)
                {
                    FCobjects[i].isChoiceActive = true;
                }
                else
                {
                    FCobjects[i].isChoiceActive = false;
                }
            }
            else if (FCobjects[i].interactionID == 60058)
            {
                if (PlayerStateManager.Instance.money >= 200)
                {
                    FCobjects[i].isChoiceActive = true;
                }
                else
                {
                    FCobjects[i].isChoiceActive = false;
                }
            }
        }
    }

    /// <summary>
    /// Also records the clone in tmpFlowerCarObjects before parenting, so the clone must carry an
    /// InteractionObject.
    /// </summary>
    void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {
        GameObject oc = Instantiate(obj);
        // This is the entry that Start's Clear removes before the list is rebuilt.
        tmpFlowerCarObjects.Add(oc.GetComponent<InteractionObject>());
        oc.transform.SetParent(positions.transform);
        oc.transform.localScale = new Vector2(1f, 1f);
        oc.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
    }

    /// <summary>
    /// Expects a recorded object with ID 60059, and also one with ID 60055 when buyCarType is 4,
    /// because both are used without a null check.
    /// </summary>
    public void BuyCar(int buyCarType, int interactiveID)
    {
        InteractionObject railRoad= null;
        InteractionObject yeti = null;

        FCobjects = GetComponentsInChildren<InteractionObject>();

        // When several objects share an ID, the last match in list order is the one kept.
        for (int i = 0; i < tmpFlowerCarObjects.Count; i++)
        {
            if (tmpFlowerCarObjects[i].GetComponent<InteractionObject>().interactionID == 60059)
            {
                railRoad = tmpFlowerCarObjects[i].GetComponent<InteractionObject>();
            }
            else if (tmpFlowerCarObjects[i].GetComponent<InteractionObject>().interactionID == 60055)
            {
                yeti = tmpFlowerCarObjects[i].GetComponent<InteractionObject>();
            }
        }
        // The rail's state changes for every purchase; only buyCarType 4 also changes the 60055
        // object.
        railRoad.state = 1;
        if (buyCarType == 4)
        {
            yeti.state = 1;
            // Lowers the rail 24 local units from where it stands, so repeated type-4 purchases
            // keep lowering it.
            railRoad.transform.localPosition = new Vector2(railRoad.transform.localPosition.x, railRoad.transform.localPosition.y -24);//예티일 때 레일 위치
        }


        // Uses the FCobjects array refreshed at the top of this method, so every current child
        // InteractionObject has its choice turned off after a purchase.
        for (int i = 0; i < FCobjects.Length; i++)
        {
            FCobjects[i].isChoiceActive = false;
        }
    }


}
