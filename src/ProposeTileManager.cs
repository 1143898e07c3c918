/*
 * Builds the proposal tile at startup. Start places a random selection of candidate objects on
 * child anchors, adds a bus stop where certain candidates land, and adds optional and fixed
 * decorations. Every copy goes through CreateObject, which records its InteractionObject in
 * tmpWifeObjects. SetLoverChoiceFalse and SetActiveMarrageTime then set isChoiceActive on that
 * list. CreateFirstLove relies on the anchors that Start gathers.
 */
using UnityEngine;
using System.Collections.Generic;


public class ProposeTileManager : MonoBehaviour {
    AdultObjectPosition[] tilePostion;

    public InteractionObject[] objects;
    public InteractionObject firstLove;
    public InteractionObject busstationObject;
    public bool isCreateFirstLove;
    public GameObject marriedObjects;
    public GameObject[] marriedObjectTreeAndBike;
    private InteractionObject[] interObjects;


    int[] randomArry;
    public static ProposeTileManager instance;
    List<InteractionObject> tmpWifeObjects = new List<InteractionObject>();


    // Use this for initialization
    void Start () {
        tmpWifeObjects.Clear();
        instance = this;
        tilePostion = GetComponentsInChildren<AdultObjectPosition>();
        // Draws six indices into objects from GetRandomInt; when list_state[16] is true, the
        // call's upper argument rises from 6 to 7.
        randomArry = GameStateManager.Instance.GetRandomInt(6, 0, 6);
        if (MainMenuManager.Instance.list_state[16] == true)
        {
            randomArry = GameStateManager.Instance.GetRandomInt(6, 0, 7);
        }
        // Five candidates are placed by default and six when list_state[3] is true; randomArry has
        // six entries, so six is the most this loop can read.
        int value = 5;
        if (MainMenuManager.Instance.list_state[3] == true) {
            value = 6;
        }
        for(int i = 0; i <  value; i++)
        {
            CreateObject(objects[randomArry[i]].gameObject, tilePostion[i].gameObject, new Vector2(0f, 0f));
            // Candidates at index 2 or 3 also get a bus stop 15 units above their anchor, and that
            // copy is recorded in tmpWifeObjects too.
            if (randomArry[i] == 2) {
                CreateObject(busstationObject.gameObject, tilePostion[i].gameObject, new Vector2(0f, 15f));
            }
            else if (randomArry[i] == 3) {
                CreateObject(busstationObject.gameObject, tilePostion[i].gameObject, new Vector2(0f, 15f));
            }
        }

        if (MainMenuManager.Instance.buy_State_2[48] == true)
        {
            // The flag is cleared on the source object before copying, so the copy starts with
            // isChoiceActive false. It goes on the last anchor.
            marriedObjects.GetComponent<InteractionObject>().isChoiceActive = false;
            CreateObject(marriedObjects, tilePostion[tilePostion.Length - 1].gameObject, new Vector2(0f, 25f));
        }

        // Anchors 6 and 8 are indexed directly, so the tile needs at least nine
        // AdultObjectPosition children.
        CreateObject(marriedObjectTreeAndBike[0], tilePostion[8].gameObject, new Vector2(0f, -110f));
        CreateObject(marriedObjectTreeAndBike[1], tilePostion[6].gameObject, new Vector2(0f, -110f));

    }

    public void SetLoverChoiceFalse()
    {
        for (int i = 0; i < tmpWifeObjects.Count; i++)
        {
            tmpWifeObjects[i].isChoiceActive = false;
        }
    }

    private void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {
        GameObject tmpObj = Instantiate<GameObject>(obj);
        tmpObj.transform.SetParent(positions.transform);
        tmpObj.transform.localScale = new Vector2(1f, 1f);
        tmpObj.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
        // Every created copy is recorded, so the list holds candidates, bus stops and decorations
        // alike.
        tmpWifeObjects.Add(tmpObj.GetComponent<InteractionObject>());
    }

    public void CreateFirstLove()
    {
        // Requires buy_State_2[10] and a firstLoveCount of at least 2, then places firstLove at
        // anchor 7 with no offset.
        if(MainMenuManager.Instance.buy_State_2[10] == true && PlayerStateManager.Instance.firstLoveCount >= 2)
        CreateObject(firstLove.gameObject, tilePostion[7].gameObject, new Vector2(0f, 0f));
    }

    public void SetActiveMarrageTime()
    {
        interObjects = GetComponentsInChildren<InteractionObject>();
        // Only entries with interactionID 60115, 60116 or 60117 are switched on; all other entries
        // keep their current flag.
        foreach(InteractionObject obj in tmpWifeObjects)
        {
            if (obj.interactionID == 60115)
            {
                obj.isChoiceActive = true;
            }
            else if (obj.interactionID == 60116)
            {
                obj.isChoiceActive = true;
            }
            else if (obj.interactionID == 60117)
            {
                obj.isChoiceActive = true;
            }
        }
    }
}
