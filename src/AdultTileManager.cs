/*
 * Builds an adult-stage tile's job-specific props when the scene starts. Start reads the player's
 * job and the purchase flags in MainMenuManager.Instance.buy_State_2, then places each owned
 * prop's prefab under one of the child AdultObjectPosition anchors via CreateObject. For the
 * Police job outside the middle stage, it also rolls random outfit colors for three suspects and
 * stores them in PlayerStateManager. It then copies those colors into the tint of three
 * PoliceColorObject children and into every frame of the suspects' normal, success and fail
 * animations. SetBoksagiActive and SetTribute later find props by interactionID among all
 * children, including the ones spawned here.
 */
using UnityEngine;

public class AdultTileManager : MonoBehaviour
{
    /// <summary>
    /// Prefabs for the current job's props; each job case gives its own meaning to index 0, 1 and
    /// so on, so the Inspector order must match the case that uses it.
    /// </summary>
    public GameObject[] adultInteractiveObjects;
    /// <summary>
    /// Anchor points found in Start in hierarchy order; the job cases index up to [3], so the tile
    /// needs as many anchors as its job case reads.
    /// </summary>
    AdultObjectPosition[] adultInteractiveObjectsPositions;

    /// <summary>
    /// Tint targets for the Police job: [0] gets the head color, [1] the middle color and [2] the
    /// bottom color of the suspect picked by buminNumber.
    /// </summary>
    PoliceColorObject[] policeColors;

    /// <summary>
    /// Each of the nine suspector arrays needs at least three entries, one per suspect, because
    /// Start writes indices 0, 1 and 2 of each.
    /// </summary>
    public PoliceColorController[] suspectorSpriteHead;
    public PoliceColorController[] suspectorSpriteMiddle;
    public PoliceColorController[] suspectorSpriteBottom;
    public PoliceColorController[] suspectorSpriteSuccessHead;
    public PoliceColorController[] suspectorSpriteSuccessMiddle;
    public PoliceColorController[] suspectorSpriteSuccessBottom;
    public PoliceColorController[] suspectorSpriteFailHead;
    public PoliceColorController[] suspectorSpriteFailMiddle;
    public PoliceColorController[] suspectorSpriteFailBottom;


    /// <summary>
    /// Sprite tables indexed by the values stored in colorRandomArrayHead, colorRandomArrayMiddle
    /// and colorRandomArrayBottom, so each table must be at least as long as the largest value
    /// those arrays can hold. Success and fail animations share the Active middle and bottom tables
    /// and differ only in their head tables.
    /// </summary>
    public Sprite[] policeClothColorSpritesHead;
    public Sprite[] policeClothColorSpritesMiddle;
    public Sprite[] policeClothColorSpritesBottom;
    public Sprite[] policeClothColorSpritesSuccessHead;
    public Sprite[] policeClothColorSpritesFailHead;
    public Sprite[] policeClothColorSpritesActiveBottom;
    public Sprite[] policeClothColorSpritesActiveMiddle;
    /// <summary>
    /// Tint colors indexed by the same color values as the sprite tables, so color[k] and the
    /// sprites at index k must show the same outfit color.
    /// </summary>
    public Color[] color;

    /// <summary>
    /// Runs once; every prop is spawned here, so props bought later in the scene do not appear
    /// until the tile starts again.
    /// </summary>
    void Start()
    {
        // Must run before any CreateObject call, since every case reads anchors from this array.
        adultInteractiveObjectsPositions = GetComponentsInChildren<AdultObjectPosition>();
        // A job name that matches no case spawns nothing and leaves the tile empty.
        switch (PlayerStateManager.Instance.playerJobName)
        {
            //판매원
            case "Clerk":
                // The middle stage moves the same props to other anchors: the first prop goes to
                // anchor 0 here but anchor 1 there, and the second goes to anchor 1 here but
                // anchor 3 there.
                if(!PlayerStateManager.Instance.isMiddle)
                {
                    //돌아온 거지
                    if (MainMenuManager.Instance.buy_State_2[19])
                    {
                        // Offsets are in the anchor parent's local units; the second prop is
                        // raised 60 units above its anchor in both stages.
                        CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f,0f));
                    }

                    //방석
                    if (MainMenuManager.Instance.buy_State_2[22])
                    {
                        CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[1].gameObject, new Vector2(0f, 60f));
                    }
                }
                else
                {
                    //돌아온 거지
                    if (MainMenuManager.Instance.buy_State_2[19])
                    {
                        // This branch reads anchors 0 to 3, so the middle-stage Clerk tile needs
                        // four AdultObjectPosition children.
                        CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[1].gameObject, new Vector2(0f, 0f));
                    }

                    //방석
                    if (MainMenuManager.Instance.buy_State_2[22])
                    {
                        CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[3].gameObject, new Vector2(0f, 60f));
                    }

                    //혼자 빅마트에 남았을 때 회사의 지배를 받는 토끼 생성
                    if(PlayerStateManager.Instance.isClerkBIgSuccess == 1)
                    {
                        // Both extra props appear only when isClerkBIgSuccess is exactly 1 and are
                        // lifted 25 units above anchors 0 and 2.
                        CreateObject(adultInteractiveObjects[2], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 25f));
                        CreateObject(adultInteractiveObjects[3], adultInteractiveObjectsPositions[2].gameObject, new Vector2(0f, 25f));
                    }

                }
                
                
                
                break;

            //의사
            case "Doctor":
                //파리채
                if (MainMenuManager.Instance.buy_State_2[14])
                {
                    CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                }
                //달력
                if (MainMenuManager.Instance.buy_State_2[27])
                {
                    CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[1].gameObject, new Vector2(0f, -6.5f));
                }
                break;

            //우주인
            case "Universe":
                //유화액자
                if (MainMenuManager.Instance.buy_State_2[16])
                {
                    CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                }
                //산타라클로스
                if (MainMenuManager.Instance.buy_State_2[31])
                {
                    CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[1].gameObject, new Vector2(0f, 0f));
                }
                break;

            //화가
            case "Artist":
                //그림
                if (MainMenuManager.Instance.buy_State_2[17])
                {
                    CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                }
                //피아노
                if (MainMenuManager.Instance.buy_State_2[20])
                {
                    // One purchase flag spawns the same prefab twice, at anchors 1 and 2.
                    CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[1].gameObject, new Vector2(0f, 0f));
                    CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[2].gameObject, new Vector2(0f, 0f));
                }
                break;


            //축구선수
            case "SoccerPlayer":
                //축구공
                if (MainMenuManager.Instance.buy_State_2[18])
                {
                    CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                }
                //골대
                if (MainMenuManager.Instance.buy_State_2[28])
                {
                    CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[1].gameObject, new Vector2(0f, 0f));
                }
                break;


            //경찰
            case "Police":
                // The suspect lineup is rebuilt only outside the middle stage; the middle stage
                // keeps whatever colors are already stored in PlayerStateManager.
                if (!PlayerStateManager.Instance.isMiddle)
                {
                    //석상
                    if (MainMenuManager.Instance.buy_State_2[26])
                    {
                        CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                    }

                    // Fetched after the statue may have been spawned, and the three tints below
                    // assume indices 0 to 2 are the head, middle and bottom targets in hierarchy
                    // order.
                    policeColors = GetComponentsInChildren<PoliceColorObject>();

                    // Each array is indexed 0 to 2 below, one slot per suspect, and each value
                    // picks an entry in color and in the matching sprite tables.
                    PlayerStateManager.Instance.colorRandomArrayHead = GameStateManager.Instance.GetRandomInt(3, 0, 5);
                    PlayerStateManager.Instance.colorRandomArrayMiddle = GameStateManager.Instance.GetRandomInt(3, 0, 5);
                    PlayerStateManager.Instance.colorRandomArrayBottom = GameStateManager.Instance.GetRandomInt(3, 0, 5);

                    // Random.Range with int arguments excludes the upper bound, so buminNumber is
                    // 0, 1 or 2 and always names one of the three suspects.
                    PlayerStateManager.Instance.buminNumber = UnityEngine.Random.Range(0, 3);

                    // Example: if buminNumber is 2 and colorRandomArrayHead is {4, 0, 3}, the head
                    // target is tinted color[3], the same index that suspect 2's head frames use
                    // below.
                    policeColors[0].GetComponent<UI2DSprite>().color = color[PlayerStateManager.Instance.colorRandomArrayHead[PlayerStateManager.Instance.buminNumber]];
                    policeColors[1].GetComponent<UI2DSprite>().color = color[PlayerStateManager.Instance.colorRandomArrayMiddle[PlayerStateManager.Instance.buminNumber]];
                    policeColors[2].GetComponent<UI2DSprite>().color = color[PlayerStateManager.Instance.colorRandomArrayBottom[PlayerStateManager.Instance.buminNumber]];


                    // Frame counts come from suspect 0 only, so suspects 1 and 2 need at least as
                    // many frames as suspect 0 in each body part.
                    int headLength = suspectorSpriteHead[0].GetComponent<UI2DSpriteAnimation>().frames.Length;
                    int middleLength = suspectorSpriteMiddle[0].GetComponent<UI2DSpriteAnimation>().frames.Length;
                    int bottomLength = suspectorSpriteBottom[0].GetComponent<UI2DSpriteAnimation>().frames.Length;

                    // Every frame gets the same sprite, so each animation shows a single still
                    // image in that suspect's color; the frames arrays are changed in place on the
                    // animation components.
                    for (int i = 0; i < headLength; i++)
                    {
                        suspectorSpriteHead[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesHead[PlayerStateManager.Instance.colorRandomArrayHead[0]];
                        suspectorSpriteHead[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesHead[PlayerStateManager.Instance.colorRandomArrayHead[1]];
                        suspectorSpriteHead[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesHead[PlayerStateManager.Instance.colorRandomArrayHead[2]];

                    }
                    for (int i = 0; i < middleLength; i++)
                    {
                        suspectorSpriteMiddle[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[0]];
                        suspectorSpriteMiddle[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[1]];
                        suspectorSpriteMiddle[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[2]];

                    }
                    for (int i = 0; i < bottomLength; i++)
                    {
                        suspectorSpriteBottom[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesBottom[PlayerStateManager.Instance.colorRandomArrayBottom[0]];
                        suspectorSpriteBottom[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesBottom[PlayerStateManager.Instance.colorRandomArrayBottom[1]];
                        suspectorSpriteBottom[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesBottom[PlayerStateManager.Instance.colorRandomArrayBottom[2]];

                    }


                    // The success set reuses the same color choices but swaps in the success head
                    // table and the Active middle and bottom tables.
                    headLength = suspectorSpriteSuccessHead[0].GetComponent<UI2DSpriteAnimation>().frames.Length;
                    middleLength = suspectorSpriteSuccessMiddle[0].GetComponent<UI2DSpriteAnimation>().frames.Length;
                    bottomLength = suspectorSpriteSuccessBottom[0].GetComponent<UI2DSpriteAnimation>().frames.Length;

                    for (int i = 0; i < headLength; i++)
                    {
                        suspectorSpriteSuccessHead[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesSuccessHead[PlayerStateManager.Instance.colorRandomArrayHead[0]];
                        suspectorSpriteSuccessHead[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesSuccessHead[PlayerStateManager.Instance.colorRandomArrayHead[1]];
                        suspectorSpriteSuccessHead[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesSuccessHead[PlayerStateManager.Instance.colorRandomArrayHead[2]];


                    }
                    // Middle and bottom parts of the success and fail animations read the same
                    // Active tables, so only the head differs between those two outcomes.
                    for (int i = 0; i < middleLength; i++)
                    {
                        suspectorSpriteSuccessMiddle[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[0]];
                        suspectorSpriteSuccessMiddle[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[1]];
                        suspectorSpriteSuccessMiddle[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[2]];

                    }
                    for (int i = 0; i < bottomLength; i++)
                    {
                        suspectorSpriteSuccessBottom[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveBottom[PlayerStateManager.Instance.colorRandomArrayBottom[0]];
                        suspectorSpriteSuccessBottom[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveBottom[PlayerStateManager.Instance.colorRandomArrayBottom[1]];
                        suspectorSpriteSuccessBottom[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveBottom[PlayerStateManager.Instance.colorRandomArrayBottom[2]];

                    }

                    // The fail set repeats the success pattern with the fail head table.
                    headLength = suspectorSpriteFailHead[0].GetComponent<UI2DSpriteAnimation>().frames.Length;
                    middleLength = suspectorSpriteFailMiddle[0].GetComponent<UI2DSpriteAnimation>().frames.Length;
                    bottomLength = suspectorSpriteFailBottom[0].GetComponent<UI2DSpriteAnimation>().frames.Length;

                    for (int i = 0; i < headLength; i++)
                    {
                        suspectorSpriteFailHead[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesFailHead[PlayerStateManager.Instance.colorRandomArrayHead[0]];
                        suspectorSpriteFailHead[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesFailHead[PlayerStateManager.Instance.colorRandomArrayHead[1]];
                        suspectorSpriteFailHead[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesFailHead[PlayerStateManager.Instance.colorRandomArrayHead[2]];


                    }
                    for (int i = 0; i < middleLength; i++)
                    {
                        // Same Active middle table as the success middle frames above.
                        suspectorSpriteFailMiddle[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[0]];
                        suspectorSpriteFailMiddle[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[1]];
                        suspectorSpriteFailMiddle[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveMiddle[PlayerStateManager.Instance.colorRandomArrayMiddle[2]];


                    }
                    for (int i = 0; i < bottomLength; i++)
                    {
                        suspectorSpriteFailBottom[0].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveBottom[PlayerStateManager.Instance.colorRandomArrayBottom[0]];
                        suspectorSpriteFailBottom[1].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveBottom[PlayerStateManager.Instance.colorRandomArrayBottom[1]];
                        suspectorSpriteFailBottom[2].GetComponent<UI2DSpriteAnimation>().frames[i] = policeClothColorSpritesActiveBottom[PlayerStateManager.Instance.colorRandomArrayBottom[2]];

                    }
                }
                else if (PlayerStateManager.Instance.isMiddle)
                {
                    //석상
                    if (MainMenuManager.Instance.buy_State_2[26])
                    {
                        CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                    }

                }
                break;
        
            //노동
            case "Worker":
                //헤드셋
                if (MainMenuManager.Instance.buy_State_2[25])
                {
                    CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                }
                //카메라
                if (MainMenuManager.Instance.buy_State_2[23])
                {
                    CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[1].gameObject, new Vector2(0f, 0f));
                }
                break;
            
            //가수
            case "Singer":
                //거울
                if (MainMenuManager.Instance.buy_State_2[15])
                {
                    // The mirror prefab is placed at anchors 0 and 2, while the trophy below takes
                    // anchor 1.
                    CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[0].gameObject, new Vector2(0f, 0f));
                    CreateObject(adultInteractiveObjects[0], adultInteractiveObjectsPositions[2].gameObject, new Vector2(0f, 0f));
                }
                //트로피
                if (MainMenuManager.Instance.buy_State_2[29])
                {
                    Debug.Log("Helloworld");
                    // The trophy is offset 185 units left and 130 units up from its anchor.
                    CreateObject(adultInteractiveObjects[1], adultInteractiveObjectsPositions[1].gameObject, new Vector2(-185, 130f));
                }
                break;
        }
  
    }

    /// <summary>
    /// Clones obj under positions and resets its scale to 1. Its local position becomes the
    /// anchor's own local position plus detailPosition. Example: an anchor at local (100, -50) with
    /// offset (0, 60) puts the clone at local (100, 10) inside that anchor. The z value is set to 0
    /// by the Vector2 conversion.
    /// </summary>
    void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {
        // The prefab must carry an InteractionObject, since its interactionID decides whether the
        // Clerk-only hiding step runs.
        if(obj.GetComponent<InteractionObject>().interactionID == 60016)
        {
            if (PlayerStateManager.Instance.playerJobName == "Clerk")
            {
                GameObject oc = Instantiate(obj);
                oc.transform.SetParent(positions.transform);
                oc.transform.localScale = new Vector2(1f, 1f);
                oc.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
                {
                    // The child search includes the clone itself if it has a UI2DSprite, so [1] is
                    // the second sprite found in hierarchy order, and the prefab needs at least
                    // two. Setting its alpha to 0 hides it only for the Clerk job.
                    UI2DSprite[] temp = oc.GetComponent<InteractionObject>().GetComponentsInChildren<UI2DSprite>();
                    temp[1].alpha = 0;
                }
                
            }
            else
            {
                GameObject oc = Instantiate(obj);
                oc.transform.SetParent(positions.transform);
                oc.transform.localScale = new Vector2(1f, 1f);
                oc.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
            }
        }
        else
        {
            // Same placement as the branches above, with no sprite hidden.
            GameObject oc = Instantiate(obj);
            oc.transform.SetParent(positions.transform);
            oc.transform.localScale = new Vector2(1f, 1f);
            oc.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
        }


    }

    /// <summary>
    /// Affects every child InteractionObject with ID 60019, including clones parented under the
    /// anchors, and turns off their choice option.
    /// </summary>
    public void SetBoksagiActive()
    {
        foreach (InteractionObject g in GetComponentsInChildren<InteractionObject>())
        {
            if (g.interactionID == 60019)
            {
                g.isChoiceActive = false;
            }
        }
    }


    /// <summary>
    /// Writes index into the state of every child InteractionObject with ID 60052; with none
    /// present nothing changes.
    /// </summary>
    public void SetTribute(int index)
    {
        foreach (InteractionObject g in GetComponentsInChildren<InteractionObject>())
        {
            if (g.interactionID == 60052)
            {
                Debug.Log(index);
                g.state = index;
            }
        }
    }


}
