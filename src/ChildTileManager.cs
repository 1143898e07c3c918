/*
 * Spawns up to two child-stage props at scene start, each gated by a purchase flag in buy_State_2,
 * under the tile's AdultObjectPosition anchors.
 */
using UnityEngine;

public class ChildTileManager : MonoBehaviour
{
    public GameObject childInteractiveObjects;
    public GameObject dogObject;
    AdultObjectPosition[] adultInteractiveObjectsPosition;

    void Start()
    {
        // Both props are placed from this array, so the tile needs at least two anchors in
        // hierarchy order.
        adultInteractiveObjectsPosition = GetComponentsInChildren<AdultObjectPosition>();
        if(MainMenuManager.Instance.buy_State_2[13])
        {
            // The child prop goes to anchor 1 and the dog to anchor 0, both 114 units below their
            // anchors; this prop is also shifted 91 units right.
            CreateObject(childInteractiveObjects, adultInteractiveObjectsPosition[1].gameObject, new Vector2(91f, -114));
        }

        if(MainMenuManager.Instance.buy_State_2[46])
        {
            CreateObject(dogObject, adultInteractiveObjectsPosition[0].gameObject, new Vector2(0, -114f));
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {
        GameObject oc = Instantiate(obj);
        oc.transform.SetParent(positions.transform);
        oc.transform.localScale = new Vector2(1f, 1f);
        oc.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
    }
}
