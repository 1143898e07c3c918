/*
 * Builds a horizontal strip of map tiles as children of this object, instantiating prefabs from
 * MapPatternStage fields and placing each one to the right of the one before it. A shared cursor,
 * lastStagesPosition, carries the x position between calls: the opening layout in CreateMapObject
 * sets it, and the later builders first add the width of the last child TileManager, then place
 * their tile there. The variant of a stage comes from purchase flags in
 * MainMenuManager.Instance.buy_State_2, the map kind, or the player's job name, house type or
 * appearance. The later builders need an earlier call to have created at least one active
 * TileManager child, and tiles appear in the order the builders are called.
 */
using UnityEngine;

public class NewMapPatternManager : MonoBehaviour
{
	public const string BABYTILE = "BABYTILE";
	public const string CHILDTILE = "CHILDTILE";

	/// <summary>
	/// Base stages in left-to-right order. CreateMapObject treats indices 0, 2 and 4 specially, and
	/// CreateChildMapTile, CreateSchoolMapTile, CreateSchoolMapTile2 and CreateBridgeTile place
	/// indices 1 to 4 again later.
	/// </summary>
	public MapPatternStage[] stages;
    /// <summary>
    /// Cursor shared by every builder. After CreateMapObject it holds the left edge of the last
    /// stage placed. Each later builder adds the last child's width, resets y to 10 or 270, and
    /// uses the result as the new tile's local position.
    /// </summary>
    private Vector2 lastStagesPosition;
    /// <summary>
    /// Job stages indexed 0 to 8 in the order of the switch in CreateAdultTile (Clerk through
    /// FireWorker), so every job case needs its index to exist.
    /// </summary>
    public MapPatternStage[] adultStages;

    /// <summary>
    /// Reloaded from the children before every width lookup and never reused afterwards. Each
    /// builder adds a child, and the last entry has to include the tile created just before.
    /// </summary>
    private TileManager[] tilesManagers;
    private Vector2 _finalMapPosition;

    // Using for Singletone
    static NewMapPatternManager instance;

    /// <summary>
    /// Keeps the first instance that wakes. A later copy destroys its whole GameObject and returns
    /// before it can replace the static reference.
    /// </summary>
    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        // Only set here, so Instance stays null until some copy has run Awake.
        instance = this;
    }

    /// <summary>
    /// Returns null when read before any instance has run Awake, for example from another object's
    /// Awake that happens to run first.
    /// </summary>
    public static NewMapPatternManager Instance
    {
        get
        {
            return instance;
        }
    }
    void Start()
    {

    }
    /// <summary>
    /// Builds the full opening row and sets the cursor. The int overload creates only one hidden
    /// stage-0 copy and leaves the cursor alone.
    /// </summary>
    public void InitSetting()
    {
        CreateMapObject();
    }
    public void InitSetting(int i)
    {
        CreateMapObject(i);
    }

    /// <summary>
    /// Stages laid out after the job tile in CreateAdultTile. Indices 0, 2 and 3 pick an indexed
    /// variant, and the others use the stage's default tile.
    /// </summary>
    public MapPatternStage[] stages2;
    /// <summary>
    /// Placed by CreateMarrageHouse. nonMarriageStaqge is the counterpart placed by
    /// CreateNonMarrageHouse, and both go on the lower row at y 10.
    /// </summary>
    public MapPatternStage marriageStaqge;
    public MapPatternStage nonMarriageStaqge;

    /// <summary>
    /// Polls every frame until the player's age state string is exactly "Adult", then builds the
    /// adult section once.
    /// </summary>
    void Update()
    {
        if (!createAdultTile)
        {
            if (PlayerStateManager.Instance.playerAgeState == "Adult")
            {
                CreateAdultTile();
                // Set only after CreateAdultTile returns, so the build runs on one frame and never
                // again for this instance, because nothing in this class clears the flag.
                createAdultTile = true;
            }
        }
    }
    bool createAdultTile = false;

    public int mapPattern;

    /// <summary>
    /// Places every entry of stages left to right on one row. Stage 0 goes at (-80, 11). Each later
    /// stage i goes after x is advanced by the summed sprite widths of pattern 0 of stage i - 1,
    /// and y stays 11. Example: if stage 0's pattern 0 has two tiles 800 wide, stage 1 lands at x =
    /// -80 + 1600 = 1520. lastStagesPosition ends as the left edge of the last stage placed.
    /// </summary>
    public void CreateMapObject()
    {
        // Replaced on the first pass (i == 0) before it is read. With an empty stages array no
        // tile is created and lastStagesPosition keeps its previous value.
        Vector2 position = new Vector2(-240.0f, 10.0f);
        for (int i = 0; i < stages.Length; i++)
        {
            // Variant index used for stage 0 only. mapKind 0, 1, 2, 3, 4 and 5 give variants 0, 1,
            // 4, 3, 5 and 2. Any other mapKind leaves variant 0.
            int dummy = 0;
            //기본 아이

            if (i == 0)
            {
                // Stage 0 fixes the row's start. It adds no width and does not write
                // lastStagesPosition, so with a single stage the cursor keeps its old value.
                position = new Vector2(-80f, 11f);
                switch (GameStateManager.Instance.mapKind)
                {
                    case 0:
                        dummy = 0;
                        break;
                    case 1:
                        dummy = 1;
                        break;
                    case 2:
                        dummy = 4;
                        break;
                    case 3:
                        dummy = 3;
                        break;
                    case 4:
                        dummy = 5;
                        break;
                    case 5:
                        dummy = 2;
                        break;
                }


                // Instantiate copies the chosen variant's GameObject. SetParent keeps the world
                // position by default, which is why scale and local position are set explicitly
                // afterwards.
                GameObject item = Instantiate(stages[i].GetMapTile(dummy).gameObject);
                item.transform.SetParent(this.transform);
                // The Vector2 converts implicitly to a Vector3 with z = 0, so the copy's local z
                // scale is 0. Likewise, the local z position set from a Vector2 is 0.
                item.transform.localScale = new Vector2(1f, 1f);
                item.transform.localPosition = position;
            }
            else if (i == 2)
            {
                // Flags are tested in order and the first true one wins. Flag 42 gives variant 1,
                // otherwise flag 34 gives variant 2, otherwise variant 0. With both 42 and 34 set,
                // variant 1 is used.
                if (MainMenuManager.Instance.buy_State_2[42])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(1).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);
                    // The offset is measured from pattern 0 of the previous stage, whatever
                    // variant of it was instantiated. Variants of one stage therefore need equal
                    // total widths for the tiles to meet.
                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        // Every tile in that pattern needs a UI2DSprite component. Its integer
                        // width is added to the float x.
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    // Overwritten on each later stage, so after the loop it points at the last
                    // stage's left edge, which CreateAdultTile then extends.
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[34])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(2).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);
                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(0).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);
                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
            }
            //Dest patterm
            else if (i == 4)
            {
                // Stage 4 checks flags 42, 34, 35, 36, 37, 39, 41 and 33 in that order and takes
                // the first true one. These give variants 1, 2, 3, 4, 7, 8, 6 and 5, and variant 0
                // when none is set. Variant numbers do not follow the flag order, so a new flag
                // needs both its flag index and its tile index checked.
                if (MainMenuManager.Instance.buy_State_2[42])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(1).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[34])
                {//서울의 경우
                    GameObject item = Instantiate(stages[i].GetMapTile(2).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[35])
                {//런던의 경우
                    GameObject item = Instantiate(stages[i].GetMapTile(3).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[36])
                {
                    //뉴욕의 경우
                    GameObject item = Instantiate(stages[i].GetMapTile(4).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[37])
                {//프랑스
                    // Flag 37 maps to variant 7 here, not 5. The next two branches likewise give 8
                    // for flag 39 and 6 for flag 41.
                    GameObject item = Instantiate(stages[i].GetMapTile(7).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[39])
                {//러시아
                    GameObject item = Instantiate(stages[i].GetMapTile(8).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }

                else if (MainMenuManager.Instance.buy_State_2[41])
                {//도쿄
                    GameObject item = Instantiate(stages[i].GetMapTile(6).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }

                else if (MainMenuManager.Instance.buy_State_2[33])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(5).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else
                {
                    // No listed flag is set, so stage 4 falls back to variant 0 like the plain
                    // stages.
                    GameObject item = Instantiate(stages[i].GetMapTile(0).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
            }
            else
            {
                // Any other stage (1, 3 and anything past 4) uses variant 0. Because i is at least
                // 1 in this branch, stages[i - 1] is always in range.
                GameObject item = Instantiate(stages[i].GetMapTile(0).gameObject);
                item.transform.SetParent(this.transform);
                item.transform.localScale = new Vector2(1f, 1f);

                int size = stages[i - 1].tilePattern[0].tiles.Length;
                for (int j = 0; j < size; j++)
                {
                    position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                }
                item.transform.localPosition = position;
                lastStagesPosition = position;
            }
        }
    }

    /// <summary>
    /// Creates only variant a of stage 0 at (-240, 10), then deactivates it at once.
    /// GetComponentsInChildren skips inactive objects by default, so this hidden copy is ignored by
    /// later width lookups, and lastStagesPosition is not touched.
    /// </summary>
    public void CreateMapObject(int a)
    {
        Vector2 position = new Vector2(-240.0f, 10.0f);

        // The variant index a is passed through unchecked, so it has to be valid for stage 0's
        // GetMapTile.
        GameObject item = Instantiate(stages[0].GetMapTile(a).gameObject);
        item.transform.SetParent(this.transform);
        item.transform.localScale = new Vector2(1f, 1f);
        position = new Vector2(-240.0f, 10.0f);
        item.transform.localPosition = position;

        item.SetActive(false);
    }

    public void SetJoobooStage()
    {

    }

    public GameObject baby_slider;
    public bool isJooboo = false;

    /// <summary>
    /// Hides baby_slider. It throws if the field has not been assigned.
    /// </summary>
    public void SetActiveFalseBabySlide()
    {
        baby_slider.SetActive(false);
    }

    /// <summary>
    /// Uses the same stage-by-stage layout as CreateMapObject() with three differences: the row
    /// starts at (75, 11), stage 0 always uses variant 0 whatever mapKind is, and several stage 4
    /// branches write a log line naming the variant taken.
    /// </summary>
    public void CreateMapObject(string value)
    {
        Vector2 position = new Vector2(-240.0f, 10.0f);

        for (int i = 0; i < stages.Length; i++)
        {
            int dummy = 0;
            //기본 아이

            if (i == 0)
            {

                // The start is 155 units to the right of the other overload's (-80, 11), so every
                // later stage in the row shifts by the same 155.
                position = new Vector2(75.0f, 11f);

                // dummy is never changed in this overload, so stage 0 always gets its variant 0.
                GameObject item = Instantiate(stages[i].GetMapTile(dummy).gameObject);
                item.transform.SetParent(this.transform);
                item.transform.localScale = new Vector2(1f, 1f);
                item.transform.localPosition = position;
            }
            else if (i == 2)
            {
                // Same precedence as stage 2 in the other overload: flag 42 gives variant 1, else
                // flag 34 gives variant 2, else variant 0.
                if (MainMenuManager.Instance.buy_State_2[42])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(1).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);
                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;

                }
                else if (MainMenuManager.Instance.buy_State_2[34])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(2).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);
                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;

                }
                else
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(0).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);
                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }

            }
            //Dest patterm
            else if (i == 4)
            {


                // Same flag order and variant mapping as the other overload's stage 4: 42→1, 34→2,
                // 35→3, 36→4, 37→7, 39→8, 41→6, 33→5, otherwise 0.
                if (MainMenuManager.Instance.buy_State_2[42])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(1).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);
                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[34])
                {//서울의 경우
                    // The log call adds no state change. The placement that follows matches the
                    // corresponding branch in CreateMapObject().
                    Debug.Log("서울의 경우");
                    GameObject item = Instantiate(stages[i].GetMapTile(2).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[35])
                {//런던의 경우
                    Debug.Log("런던의 경우");
                    GameObject item = Instantiate(stages[i].GetMapTile(3).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[36])
                {
                    //뉴욕의 경우
                    Debug.Log("뉴욕의 경우");
                    GameObject item = Instantiate(stages[i].GetMapTile(4).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[37])
                {//프랑스
                    Debug.Log("프랑스의 경우");
                    GameObject item = Instantiate(stages[i].GetMapTile(7).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else if (MainMenuManager.Instance.buy_State_2[39])
                {//러시아
                    Debug.Log("러시아의 경우");
                    GameObject item = Instantiate(stages[i].GetMapTile(8).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }

                else if (MainMenuManager.Instance.buy_State_2[41])
                {//도쿄
                    Debug.Log("도쿄의 경우");
                    GameObject item = Instantiate(stages[i].GetMapTile(6).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }

                else if (MainMenuManager.Instance.buy_State_2[33])
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(5).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
                else
                {
                    GameObject item = Instantiate(stages[i].GetMapTile(0).gameObject);
                    item.transform.SetParent(this.transform);
                    item.transform.localScale = new Vector2(1f, 1f);

                    int size = stages[i - 1].tilePattern[0].tiles.Length;
                    for (int j = 0; j < size; j++)
                    {
                        position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                    }
                    item.transform.localPosition = position;
                    lastStagesPosition = position;
                }
            }
            else
            {
                // Remaining stages use variant 0 and are spaced by the previous stage's pattern 0
                // width, as in the other overload.
                GameObject item = Instantiate(stages[i].GetMapTile(0).gameObject);
                item.transform.SetParent(this.transform);
                item.transform.localScale = new Vector2(1f, 1f);

                int size = stages[i - 1].tilePattern[0].tiles.Length;
                for (int j = 0; j < size; j++)
                {
                    position.x += stages[i - 1].tilePattern[0].tiles[j].GetComponent<UI2DSprite>().width;
                }
                item.transform.localPosition = position;
                lastStagesPosition = position;
            }
        }
    }

    /// <summary>
    /// 청소년 이상 + 직업에 따른 타일 제조
    /// </summary>
    void CreateAdultTile()
    {
        // Moves the cursor from the last child's left edge to its right edge and places the job
        // stage there. It then lays out stages2 in order, each after the pattern 0 width of the
        // stage before it. Jobs map to adultStages as Clerk 0, Doctor 1, Universe 2, Artist 3,
        // SoccerPlayer 4, Singer 5, Worker 6, Police 7, FireWorker 8.
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        // Example: if the cursor is at x 3000 and the last child's tiles total 1200, the job tile
        // is placed at x 4200.
        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        // The adult section sits on y 10, one unit below the opening row's 11.
        lastStagesPosition.y = 10f;

        // Keeps the chosen job stage, so the first stages2 tile can be offset by that stage's
        // pattern 0 width without reading the children again.
        MapPatternStage adultTile = null;
        switch (PlayerStateManager.Instance.playerJobName)
        {
            case "Clerk":

                CreateAdultJobMaptile(adultStages[0], lastStagesPosition);
                adultTile = adultStages[0];
                break;
            case "Doctor":

                CreateAdultJobMaptile(adultStages[1], lastStagesPosition);
                adultTile = adultStages[1];

                break;
            case "Universe":

                CreateAdultJobMaptile(adultStages[2], lastStagesPosition);
                adultTile = adultStages[2];

                break;
            case "Artist":

                CreateAdultJobMaptile(adultStages[3], lastStagesPosition);
                adultTile = adultStages[3];

                break;
            case "SoccerPlayer":

                CreateAdultJobMaptile(adultStages[4], lastStagesPosition);
                adultTile = adultStages[4];

                break;
            case "Singer":

                CreateAdultJobMaptile(adultStages[5], lastStagesPosition);
                adultTile = adultStages[5];

                break;
            case "Worker":

                CreateAdultJobMaptile(adultStages[6], lastStagesPosition);
                adultTile = adultStages[6];

                break;
            case "Police":

                CreateAdultJobMaptile(adultStages[7], lastStagesPosition);
                adultTile = adultStages[7];

                break;
            case "FireWorker":

                CreateAdultJobMaptile(adultStages[8], lastStagesPosition);
                adultTile = adultStages[8];

                break;
        }


        {
            // From here, offsets come from tilePattern[0] of the previous stage rather than from
            // the child TileManagers, so the variant actually placed has to match pattern 0's
            // width.
            for (int i = 0; i < stages2.Length; i++)
            {
                if (i == 0)
                {
                    // Steps past the job tile, measured by pattern 0 of the job stage.
                    lastStagesPosition.x += adultTile.tilePattern[0].GetTilesWidth();
                    // Flags 42, 34, 35, 36, 37, 39, 41 and 33, first true wins, give variants 1 to
                    // 8 in that order, default 0. This differs from stage 4 in CreateMapObject,
                    // where flags 37, 39, 41 and 33 give 7, 8, 6 and 5.
                    int finder = 0;

                    if (MainMenuManager.Instance.buy_State_2[42])
                    {
                        //대구
                        finder = 1;
                    }
                    else if (MainMenuManager.Instance.buy_State_2[34])
                    {
                        //서울
                        finder = 2;
                    }

                    else if (MainMenuManager.Instance.buy_State_2[35])
                    {
                        //런던
                        finder = 3;
                    }

                    else if (MainMenuManager.Instance.buy_State_2[36])
                    {
                        //뉴욕
                        finder = 4;
                    }

                    else if (MainMenuManager.Instance.buy_State_2[37])
                    {
                        //프랑스
                        finder = 5;
                    }

                    else if (MainMenuManager.Instance.buy_State_2[39])
                    {
                        //러시아
                        finder = 6;
                    }

                    else if (MainMenuManager.Instance.buy_State_2[41])
                    {
                        //도쿄
                        finder = 7;
                    }

                    else if (MainMenuManager.Instance.buy_State_2[33])
                    {
                        //대구2
                        finder = 8;
                    }
                    CreateAdultJobMaptileIndexing(stages2[i], lastStagesPosition, finder);
                }

                //관람차 
                else if (i == 2)
                {
                    // stages2[2] uses variant 1 only when flag 34 is set. Flag 42 does not affect
                    // this choice, unlike the others.
                    lastStagesPosition.x += stages2[i - 1].tilePattern[0].GetTilesWidth();
                    int finder = 0;
                    if (MainMenuManager.Instance.buy_State_2[34])
                    {
                        //대구 ~ 서울
                        finder = 1;
                    }
                    CreateAdultJobMaptileIndexing(stages2[i], lastStagesPosition, finder);
                }
                else if (i == 3)
                {
                    // stages2[3] reads flags 38 and 40, which no other choice in this class uses.
                    // Flag 38 is checked first, so with both set the variant is 1.
                    lastStagesPosition.x += stages2[i - 1].tilePattern[0].GetTilesWidth();
                    int finder = 0;
                    if (MainMenuManager.Instance.buy_State_2[38])
                    {
                        finder = 1;
                    }
                    else if (MainMenuManager.Instance.buy_State_2[40])
                    {
                        finder = 2;
                    }

                    {
                        CreateAdultJobMaptileIndexing(stages2[i], lastStagesPosition, finder);
                    }
                }
                else
                {
                    // stages2[1] and stages2[4] onward use the stage's default tile from the
                    // parameterless GetMapTile.
                    lastStagesPosition.x += stages2[i - 1].tilePattern[0].GetTilesWidth();

                    CreateAdultJobMaptile(stages2[i], lastStagesPosition);

                }
            }


        }
    }

    /// <summary>
    /// 기본맵
    /// </summary>
    /// <param name="jobMaptile"></param>
    /// <param name="tmpPosition"></param>
    private void CreateAdultJobMaptileIndexing(MapPatternStage jobMaptile, Vector2 tmpPosition, int a)
    {
        // Instantiates variant a of the stage as a child at the given local position. It does not
        // move the cursor, so each caller advances lastStagesPosition before calling.
        GameObject item = Instantiate(jobMaptile.GetMapTile(a).gameObject);
        item.transform.SetParent(this.transform);
        item.transform.localScale = new Vector2(1f, 1f);
        item.transform.localPosition = tmpPosition;
    }


    /// <summary>
    /// 기본맵
    /// </summary>
    /// <param name="jobMaptile"></param>
    /// <param name="tmpPosition"></param>
    private void CreateAdultJobMaptile(MapPatternStage jobMaptile, Vector2 tmpPosition)
    {
        // Same as the indexed helper, but the tile comes from the parameterless GetMapTile, so
        // MapPatternStage decides which one.
        GameObject item = Instantiate(jobMaptile.GetMapTile().gameObject);
        item.transform.SetParent(this.transform);
        item.transform.localScale = new Vector2(1f, 1f);
        item.transform.localPosition = tmpPosition;
    }


    private void CreateAdultJobMaptilePlaying(MapPatternStage jobMaptile, Vector2 tmpPosition, int i)
    {
        // Behaves like CreateAdultJobMaptileIndexing. The old-house callers always pass variant 2.
        GameObject item = Instantiate(jobMaptile.GetMapTile(i).gameObject);
        item.transform.SetParent(this.transform);
        item.transform.localScale = new Vector2(1f, 1f);
        item.transform.localPosition = tmpPosition;
    }


    private void CreateAdultJobMaptileEnding(MapPatternStage jobMaptile, Vector2 tmpPosition)
    {
        // Uses the stage's GetOldTileGameEnd tile in place of GetMapTile. Parenting and placement
        // are the same as in the other helpers.
        GameObject item = Instantiate(jobMaptile.GetOldTileGameEnd().gameObject);
        item.transform.SetParent(this.transform);
        item.transform.localScale = new Vector2(1f, 1f);
        item.transform.localPosition = tmpPosition;
    }

    public void CreateMarrageHouse()
    {
        // Appends marriageStaqge right after the last active child, on the lower row at y 10.
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 10f;

        CreateAdultJobMaptile(marriageStaqge, lastStagesPosition);
    }

    public void CreateChildMapTile()
    {
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        // Leaves an extra 1520-unit gap before stages[1]. Example: cursor x 0 and a last child 800
        // wide put the tile at x 2320.
        lastStagesPosition.x += (tilesManagers[tilesManagers.Length - 1].GetTilesWidth() + 1520);
        lastStagesPosition.y = 10f;

        CreateAdultJobMaptile(stages[1], lastStagesPosition);
    }


    public void CreateSchoolMapTile(int i)
    {
        tilesManagers = this.GetComponentsInChildren<TileManager>();
        // Here the extra gap is 1640 before stages[2]. CreateSchoolMapTile2 then places stages[3]
        // directly after it with no gap.
        lastStagesPosition.x += (tilesManagers[tilesManagers.Length - 1].GetTilesWidth() + 1640);
        lastStagesPosition.y = 10f;

        CreateAdultJobMaptile(stages[2], lastStagesPosition);

        CreateSchoolMapTile2(i);

    }
    public void CreateSchoolMapTile2(int i)
    {
        // Re-read so that, when called from CreateSchoolMapTile, the stage 2 tile just created
        // supplies the width.
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 10f;

        // stages[3] takes variant i from the caller; CreateSchoolMapTile passes its own argument
        // through unchanged.
        CreateAdultJobMaptileIndexing(stages[3], lastStagesPosition, i);
    }
    public void CreateBridgeTile()
    {
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 10f;

        // stages[4] here uses its default tile, not the flag-based variant chosen for stage 4 in
        // CreateMapObject.
        CreateAdultJobMaptile(stages[4], lastStagesPosition);

        // The flag is set only after the bridge tile exists.
        GameStateManager.Instance.isAdultMapTileCreated = true;
    }
    public void CreateNonMarrageHouse()
    {
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 10f;

        // Counterpart of CreateMarrageHouse, placing nonMarriageStaqge at y 10 after the last
        // child.
        CreateAdultJobMaptile(nonMarriageStaqge, lastStagesPosition);
    }

    /// <summary>
    /// First of the four tiles JoobooTile places on the upper row.
    /// </summary>
    public MapPatternStage joobooStage;

    /// <summary>
    /// Places four tiles on the upper row at y 270 in fixed order: joobooStage, forthBridge,
    /// realEstate, lastBridge. Before each one the children are read again, so each tile starts at
    /// the right edge of the one just created.
    /// </summary>
    public void JoobooTile()
    {
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 270f;

        CreateAdultJobMaptile(joobooStage, lastStagesPosition);

        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 270f;

        // Unlike CreateMiddleNoneFire, both bridges here use their default tile, not a variant
        // picked by flags.
        CreateAdultJobMaptile(forthBridge, lastStagesPosition);

        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 270f;

        CreateAdultJobMaptile(realEstate, lastStagesPosition);

        //브릿지
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 270f;

        CreateAdultJobMaptile(lastBridge, lastStagesPosition);

    }

    /// <summary>
    /// Used by CreateMiddleTile with a flag-based variant. middleAdultStages follows the same
    /// job-index order as adultStages.
    /// </summary>
    public MapPatternStage middleBridge;
    public MapPatternStage[] middleAdultStages;

    /// <summary>
    /// These three stages form the real-estate run placed by JoobooTile, CreateMiddleNoneFire and
    /// CreateMiddleNoneFire_1.
    /// </summary>
    public MapPatternStage forthBridge;
    public MapPatternStage realEstate;
    public MapPatternStage lastBridge;

    /// <summary>
    /// Places middleBridge in a flag-based variant, then the job's middle stage, then, for every
    /// job except FireWorker, the real-estate run through CreateMiddleNoneFire using the same
    /// variant number.
    /// </summary>
    public void CreateMiddleTile()
    {
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 10f;


        // Same mapping as finder in CreateAdultTile: flags 42, 34, 35, 36, 37, 39, 41, 33 give 1
        // to 8, default 0. Example: with flags 34 and 36 both set, 34 is checked first, so a is 2.
        int a = 0;
        if (MainMenuManager.Instance.buy_State_2[42])
        {
            a = 1;
        }
        else if (MainMenuManager.Instance.buy_State_2[34])
        {
            a = 2;
        }

        else if (MainMenuManager.Instance.buy_State_2[35])
        {
            a = 3;
        }

        else if (MainMenuManager.Instance.buy_State_2[36])
        {
            a = 4;
        }

        else if (MainMenuManager.Instance.buy_State_2[37])
        {
            a = 5;
        }

        else if (MainMenuManager.Instance.buy_State_2[39])
        {
            a = 6;
        }

        else if (MainMenuManager.Instance.buy_State_2[41])
        {
            a = 7;
        }

        else if (MainMenuManager.Instance.buy_State_2[33])
        {
            a = 8;
        }

        CreateAdultJobMaptileIndexing(middleBridge, lastStagesPosition, a);


        // Re-read so the job tile is offset by the width of the middle bridge just created.
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 10f;

        // A job name outside the nine cases creates no job tile here, and the run below still
        // happens because the name is not FireWorker.
        switch (PlayerStateManager.Instance.playerJobName)
        {
            case "Clerk":

                CreateAdultJobMaptile(middleAdultStages[0], lastStagesPosition);

                break;
            case "Doctor":

                CreateAdultJobMaptile(middleAdultStages[1], lastStagesPosition);

                break;
            case "Universe":

                CreateAdultJobMaptile(middleAdultStages[2], lastStagesPosition);

                break;
            case "Artist":

                CreateAdultJobMaptile(middleAdultStages[3], lastStagesPosition);

                break;
            case "SoccerPlayer":

                CreateAdultJobMaptile(middleAdultStages[4], lastStagesPosition);

                break;
            case "Singer":

                CreateAdultJobMaptile(middleAdultStages[5], lastStagesPosition);

                break;
            case "Worker":

                CreateAdultJobMaptile(middleAdultStages[6], lastStagesPosition);

                break;
            case "Police":

                CreateAdultJobMaptile(middleAdultStages[7], lastStagesPosition);

                break;
            case "FireWorker":

                CreateAdultJobMaptile(middleAdultStages[8], lastStagesPosition);

                break;
        }


         // FireWorker skips the real-estate run. The string comparison is exact and
         // case-sensitive.
         if (PlayerStateManager.Instance.playerJobName != "FireWorker")
        {
            CreateMiddleNoneFire(a);
        }
    }

    public void CreateMiddleNoneFire(int finder)
    {
        // Guarded by isFireRealstateCraete, which is set only after all three tiles are placed.
        // Later calls add nothing while the flag stays true.
        if (!PlayerStateManager.Instance.isFireRealstateCraete)
        {
            tilesManagers = this.GetComponentsInChildren<TileManager>();

            lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
            lastStagesPosition.y = 10f;

            // forthBridge and lastBridge take the caller's variant, and realEstate between them
            // uses its default tile.
            CreateAdultJobMaptileIndexing(forthBridge, lastStagesPosition, finder);

            tilesManagers = this.GetComponentsInChildren<TileManager>();

            lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
            lastStagesPosition.y = 10f;

            CreateAdultJobMaptile(realEstate, lastStagesPosition);

            tilesManagers = this.GetComponentsInChildren<TileManager>();

            lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
            lastStagesPosition.y = 10f;

            CreateAdultJobMaptileIndexing(lastBridge, lastStagesPosition, finder);
            PlayerStateManager.Instance.isFireRealstateCraete = true;
        }
    }
    /// <summary>
    /// Places the same three-tile run on the upper row at y 270. It has no guard and does not set
    /// isFireRealstateCraete, so each call appends another run.
    /// </summary>
    public void CreateMiddleNoneFire_1(int finder)
    {
        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 270f;

        CreateAdultJobMaptileIndexing(forthBridge, lastStagesPosition, finder);

        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 270f;

        CreateAdultJobMaptile(realEstate, lastStagesPosition);

        tilesManagers = this.GetComponentsInChildren<TileManager>();

        lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
        lastStagesPosition.y = 270f;

        CreateAdultJobMaptileIndexing(lastBridge, lastStagesPosition, finder);
    }

    /// <summary>
    /// Indexed by oldHouseType 0 to 2. deadMapStage is indexed by appearance in
    /// CreateOldMapTileEnding.
    /// </summary>
    public MapPatternStage[] oldMapStages;
    public MapPatternStage deadMapStage;
    public void CreateOldMapTile()
    {
        // Only oldHouseType 0, 1 and 2 create a tile. Any other value leaves the cursor unchanged
        // and places nothing, but the coroutine below still starts.
        switch (PlayerStateManager.Instance.oldHouseType)
        {
            case 0:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                // y defaults to the lower row, and isSecondFloor moves the tile to the upper row
                // at 270.
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptile(oldMapStages[0], lastStagesPosition);
                break;
            case 1:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptile(oldMapStages[1], lastStagesPosition);
                break;
            case 2:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptile(oldMapStages[2], lastStagesPosition);
                break;
        }

        // Started through this component's StartCoroutine, so it runs on this object and stops if
        // this GameObject is deactivated or destroyed.
        StartCoroutine(PlayerObjectManager.ins.OldDeadHpDecreasement());
    }

    /// <summary>
    /// Uses the same house selection and floor rule as CreateOldMapTile, but always with variant 2
    /// of the house stage and without starting the coroutine.
    /// </summary>
    public void CreateOldMapTilePlaying()
    {
        switch (PlayerStateManager.Instance.oldHouseType)
        {
            case 0:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptilePlaying(oldMapStages[0], lastStagesPosition, 2);
                break;
            case 1:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptilePlaying(oldMapStages[1], lastStagesPosition, 2);
                break;
            case 2:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptilePlaying(oldMapStages[2], lastStagesPosition, 2);
                break;
        }
    }

    public void CreateOldMapTileEnding()
    {
        // Places two tiles: the house stage's end tile, then a deadMapStage variant chosen by
        // appearance. House types outside 0 to 2 place neither.
        switch (PlayerStateManager.Instance.oldHouseType)
        {
            case 0:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptileEnding(oldMapStages[0], lastStagesPosition);

                // Re-read so the second tile starts at the right edge of the end tile just
                // created.
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                // Appearance 31, 32 and 33 give variants 0, 1 and 2. Other values add no second
                // tile, although the cursor has already moved past the end tile.
                if (PlayerObjectManager.ins.playerAppearance == 31)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 0);
                }
                else if (PlayerObjectManager.ins.playerAppearance == 32)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 1);
                }
                else if (PlayerObjectManager.ins.playerAppearance == 33)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 2);
                }

                break;
            case 1:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptileEnding(oldMapStages[1], lastStagesPosition);
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                if (PlayerObjectManager.ins.playerAppearance == 31)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 0);
                }
                else if (PlayerObjectManager.ins.playerAppearance == 32)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 1);
                }
                else if (PlayerObjectManager.ins.playerAppearance == 33)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 2);
                }
                break;
            case 2:
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }
                CreateAdultJobMaptileEnding(oldMapStages[2], lastStagesPosition);
                tilesManagers = this.GetComponentsInChildren<TileManager>();

                lastStagesPosition.x += tilesManagers[tilesManagers.Length - 1].GetTilesWidth();
                lastStagesPosition.y = 10f;
                if (PlayerStateManager.Instance.isSecondFloor)
                {
                    lastStagesPosition.y = 270f;
                }

                if (PlayerObjectManager.ins.playerAppearance == 31)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 0);
                }
                else if (PlayerObjectManager.ins.playerAppearance == 32)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 1);
                }
                else if (PlayerObjectManager.ins.playerAppearance == 33)
                {
                    CreateAdultJobMaptileIndexing(deadMapStage, lastStagesPosition, 2);
                }
                break;
        }
    }

    public void CreateMapTile()
    {

    }
}
