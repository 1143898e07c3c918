/*
 * Start collects the child AdultObjectPosition anchors. If the player has a dog, it places the old
 * dog variant that matches MainMenuManager's dogType at the first anchor; types other than 0, 13,
 * 14 and 15 add nothing.
 */
using UnityEngine;

public class NonMarrageTileManager : MonoBehaviour {
    AdultObjectPosition[] objectPositions;

    public InteractionObject oldDog;
    public InteractionObject oldHusky;
    public InteractionObject oldRetriever;
    public InteractionObject oldGoldPig;

    private void Start() {
        objectPositions = GetComponentsInChildren<AdultObjectPosition>();
        if (PlayerStateManager.Instance.isDogWith) {
            if (MainMenuManager.Instance.dogType == 0) {
                CreateObject(oldDog.gameObject, objectPositions[0].gameObject, new Vector2(0f, 0f));
            }
            if (MainMenuManager.Instance.dogType == 13) {
                CreateObject(oldHusky.gameObject, objectPositions[0].gameObject, new Vector2(0f, 0f));
            }
            if (MainMenuManager.Instance.dogType == 14) {
                CreateObject(oldRetriever.gameObject, objectPositions[0].gameObject, new Vector2(0f, 0f));
            }
            if (MainMenuManager.Instance.dogType == 15) {
                CreateObject(oldGoldPig.gameObject, objectPositions[0].gameObject, new Vector2(0f, 0f));
            }
        }
    }

    /// <summary>
    /// Parents the copy to the anchor with unit scale and sets its local position to the anchor's
    /// localPosition plus the offset. With the zero offset used here, that is the anchor's
    /// localPosition alone.
    /// </summary>
    private void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition) {
        GameObject tmpObj = Instantiate<GameObject>(obj);
        tmpObj.transform.SetParent(positions.transform);
        tmpObj.transform.localScale = new Vector2(1f, 1f);
        tmpObj.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
    }
}
