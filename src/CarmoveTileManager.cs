/*
 * Spawns one car prop under the tile's single AdultObjectPosition anchor when
 * PurchaseCarAndCreateCar is called, with the prefab chosen from
 * PlayerStateManager.Instance.carType and one coupon flag.
 */
using UnityEngine;

public class CarmoveTileManager : MonoBehaviour
{
    /// <summary>
    /// Found in Start, so PurchaseCarAndCreateCar must not run before this component's Start.
    /// </summary>
    AdultObjectPosition carPosition;
    public InteractionObject[] carObjects;
    void Start()
    {
        carPosition = GetComponentInChildren<AdultObjectPosition>();
    }

    /// <summary>
    /// Each call adds another clone; it does not remove a car spawned by an earlier call.
    /// </summary>
    public void PurchaseCarAndCreateCar()
    {
        // carType 0 uses prefab 1 when localCoupon[1] is set, otherwise prefab 0. Types 1 to 4 map
        // to prefabs 2 to 5, so carType 3 gives carObjects[4]. Any other value spawns nothing.
        if (PlayerStateManager.Instance.carType == 0)
        {
            if (MainMenuManager.Instance.localCoupon[1])
            {
                // Every car is placed 35 units below the anchor's local position.
                CreateObject(carObjects[1].gameObject, carPosition.gameObject, new Vector2(0f, -35f));
            }
            else
            {
                CreateObject(carObjects[0].gameObject, carPosition.gameObject, new Vector2(0f, -35f));
            }
        }
        else if (PlayerStateManager.Instance.carType == 1)
        {
            CreateObject(carObjects[2].gameObject, carPosition.gameObject, new Vector2(0f, -35f));
        }
        else if (PlayerStateManager.Instance.carType == 2)
        {
            CreateObject(carObjects[3].gameObject, carPosition.gameObject, new Vector2(0f, -35f));
        }
        else if (PlayerStateManager.Instance.carType == 3)
        {
            CreateObject(carObjects[4].gameObject, carPosition.gameObject, new Vector2(0f, -35f));
        }
        else if (PlayerStateManager.Instance.carType == 4)
        {
            CreateObject(carObjects[5].gameObject, carPosition.gameObject, new Vector2(0f, -35f));
        }
    }

    /// <summary>
    /// The local position becomes the anchor's own local position plus the offset, and the clone's
    /// scale is reset to 1.
    /// </summary>
    void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {
        GameObject oc = Instantiate(obj);
        oc.transform.SetParent(positions.transform);
        oc.transform.localScale = new Vector2(1f, 1f);
        oc.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
    }
}
