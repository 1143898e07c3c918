/*
 * Gates house choices on the player's money and records a purchase. CheckPriceHouse enables each
 * house by a price threshold keyed to its interactionID. PurchaseHouse closes both choices and
 * sets the chosen house and madamObject to state 1.
 */
using UnityEngine;

public class RealEstateManager : MonoBehaviour {
    public InteractionObject[] houseObjects;
    public InteractionObject madamObject;

    public static RealEstateManager instance;
    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    public void CheckPriceHouse() {
        for(int i = 0; i < houseObjects.Length; i++) {
            // ID 60101 needs 1800 money and ID 60100 needs 800, so with 1000 money only the 60100
            // house can be chosen. Houses with other IDs keep their current flag.
            if(houseObjects[i].interactionID == 60101) {
                if (PlayerStateManager.Instance.money >= 1800)
                {
                    houseObjects[i].isChoiceActive = true;
                }else {
                    houseObjects[i].isChoiceActive = false;
                }
            }else if (houseObjects[i].interactionID == 60100)
            {
                if (PlayerStateManager.Instance.money >= 800)
                {
                    houseObjects[i].isChoiceActive = true;
                }
                else {
                    houseObjects[i].isChoiceActive = false;
                }
            }
        }
    }

    public void PurchaseHouse(int i)
    {
        houseObjects[0].isChoiceActive = false;
        houseObjects[1].isChoiceActive = false;
        houseObjects[i].state = 1;
        madamObject.state = 1;
    }
}
