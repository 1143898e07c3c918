/*
 * Keeps a static reference to itself and a handle to the old-wife object in oldWife. SetWifeIsDead
 * sets that object's InteractionObject to state 1, makes it interactive and stops map scrolling by
 * setting entireMapSpeed.x to zero.
 */
using UnityEngine;

public class OldTileManager : MonoBehaviour {
    public InteractionObject[] oldWifes;
    public GameObject UI_ROOT;
    public GameObject oldWife;
    public static OldTileManager instance;


    // Use this for initialization
    void Start () {
        instance = this;
    }

    /// <summary>
    /// Places the copy at the anchor and then moves it under TopPlayer.instance. SetParent keeps
    /// the world position, so the anchor-based placement carries over; the copy is stored in
    /// oldWife.
    /// </summary>
    private void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition) {
        GameObject tmpObj = Instantiate<GameObject>(obj);
        tmpObj.transform.SetParent(positions.transform);
        tmpObj.transform.localScale = new Vector2(1f, 1f);
        tmpObj.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
        tmpObj.transform.SetParent(TopPlayer.instance.transform);
        oldWife = tmpObj;
    }

    public void SetWifeIsDead() {
        if (oldWife.GetComponent<InteractionObject>() != null) {
            oldWife.GetComponent<InteractionObject>().state = 1;
            oldWife.GetComponent<InteractionObject>().isInterActive = true;
            GameStateManager.Instance.entireMapSpeed.x = 0f;
        }
    }
}
