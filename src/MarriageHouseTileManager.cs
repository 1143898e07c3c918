/*
 * Fills the married-house tile with a wife and dog chosen from player state. SetMarrageHouse picks
 * a wife variant by babyType and girlFriendType, enables the stair for babyType 1 or 2, and then
 * adds the old dog variant for the current dogType. SetFirstFloorHouse adds a wife-with-baby
 * whenever babyType is not 0. Both methods place objects at child AdultObjectPosition anchors
 * gathered in Start, so they depend on Start having run.
 */
using UnityEngine;

public class MarriageHouseTileManager : MonoBehaviour {
    AdultObjectPosition[] objectPositions;

    public InteractionObject stairObject;
    public InteractionObject[] pragnentWifes;
    public InteractionObject[] withBabyWifes;
    public InteractionObject[] cleaningWifes;

    public InteractionObject oldDog;
    public InteractionObject oldHusky;
    public InteractionObject oldRetriever;
    public InteractionObject oldGoldPig;

    private void Start() {
        objectPositions = GetComponentsInChildren<AdultObjectPosition>();
    }

    public void SetMarrageHouse() {
        switch (PlayerStateManager.Instance.babyType) {
            // girlFriendType is read as 1-based: type 1 selects index 0, and type 0 would index -1
            // and throw.
            case 0: CreateObject(cleaningWifes[PlayerStateManager.Instance.girlFriendType - 1].gameObject, objectPositions[2].gameObject, new Vector2(0f, 5f)); break;
            // Cases 1 and 2 both place the pregnant wife at anchor 0, raise her sprite depth to 3
            // and enable the stair; babyType values outside 0 to 2 place no wife.
            case 1: CreateObject(pragnentWifes[PlayerStateManager.Instance.girlFriendType - 1].gameObject, objectPositions[0].gameObject, new Vector2(0f, 8f))
                    .GetComponentInChildren<UI2DSprite>().depth = 3;
                stairObject.isChoiceActive = true;
                break;
            case 2: CreateObject(pragnentWifes[PlayerStateManager.Instance.girlFriendType - 1].gameObject, objectPositions[0].gameObject, new Vector2(0f, 8f))
                    .GetComponentInChildren<UI2DSprite>().depth = 3;
                stairObject.isChoiceActive = true;
                break;
        }
        if (PlayerStateManager.Instance.isDogWith) {
            // The dog goes at anchor 1; dogType values other than 0, 13, 14 or 15 create no dog.
            if(MainMenuManager.Instance.dogType == 0) {  CreateObject(oldDog.gameObject, objectPositions[1].gameObject, new Vector2(0f, 8f));   }
            if(MainMenuManager.Instance.dogType == 13) {  CreateObject(oldHusky.gameObject, objectPositions[1].gameObject, new Vector2(0f, 8f));   }
            if(MainMenuManager.Instance.dogType == 14) {  CreateObject(oldRetriever.gameObject, objectPositions[1].gameObject, new Vector2(0f, 8f));   }
            if (MainMenuManager.Instance.dogType == 15) { CreateObject(oldGoldPig.gameObject, objectPositions[1].gameObject, new Vector2(0f, 8f)); }
        }
    }
    public void SetFirstFloorHouse() {
        if (PlayerStateManager.Instance.babyType != 0) {
            CreateObject(withBabyWifes[PlayerStateManager.Instance.girlFriendType - 1].gameObject, objectPositions[2].gameObject, new Vector2(0f, 8f));
        }
    }

    /// <summary>
    /// The local position is the anchor's localPosition plus the offset. An anchor at (10, 20) with
    /// offset (0, 8) gives (10, 28). The copy is returned so callers can adjust it, as the depth
    /// change above does.
    /// </summary>
    private GameObject CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition) {
        GameObject tmpObj = Instantiate<GameObject>(obj);
        tmpObj.transform.SetParent(positions.transform);
        tmpObj.transform.localScale = new Vector2(1f, 1f);
        tmpObj.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
        return tmpObj;
    }
}
