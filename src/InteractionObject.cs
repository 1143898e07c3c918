/*
 * Drives one interactive scene object whose child sprites form a state table: the integer state
 * picks which child UI2DSprite is shown, and a five-digit ID read from the object's name in Start
 * picks the behaviour. Each Update first syncs the visible sprite to state through
 * CheckStateChange, then mirrors isChoiceActive onto the last child, then, while isInterActive is
 * set and no rewind runs, watches the shown animation. At frame 4 it fires a one-shot reward or
 * penalty that changes money, fame and happiness through shared manager singletons and may unlock
 * an achievement. At the last frame it rewrites the top rewind-stack entry, gives control back and
 * moves state to the sprite that closes the scene. Callers change the picture by setting state or
 * calling ChangeState, and the new sprite appears on the next Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity calls Start once before the first Update and then Update every frame, so the sprite table
/// and interactionID exist before any state logic runs; the object needs at least one UI2DSprite
/// and a name that begins with five digits.
/// </summary>
public class InteractionObject : MonoBehaviour
{
    /// <summary>
    /// Sprites collected from this object and its children in Start. The index into this array is
    /// the state value, and the last element is the choice marker that only SetChoiceActive
    /// manages, which is why the hide loops stop one short of it. Every state value used below must
    /// therefore be a valid index into this array.
    /// </summary>
    public UI2DSprite[] childObjects;
    /// <summary>
    /// Requested state, written by this class and by other code directly or through ChangeState; it
    /// shows on screen only when CheckStateChange next finds it different from state_.
    /// </summary>
    public int state;
    /// <summary>
    /// Names for state values 0 to 4; the code below compares and assigns plain ints, and some IDs
    /// use values up to 7.
    /// </summary>
    public enum STATE { NORMAL = 0, SUCCESS = 1, FAIL = 2, MALFAIL = 3, MALMALFAIL = 4 }
    /// <summary>
    /// Last state applied to the sprites. InterActiveStateChecking reads the animation of
    /// childObjects[state_], so after CheckStateChange has run it looks at the sprite actually on
    /// screen.
    /// </summary>
    public int state_;
    /// <summary>
    /// Taken from the first five characters of the GameObject name in Start; every ID-specific
    /// branch in this class switches on it.
    /// </summary>
    public int interactionID;
    /// <summary>
    /// While true and no rewind runs, InterActiveStateChecking watches the shown animation each
    /// frame; most end-of-animation handlers set it back to false, which stops that watching.
    /// </summary>
    public bool isInterActive;
    public bool isEnter;
    public GameObject[] suspectorObjects;
    public bool isRewindEnter;
    /// <summary>
    /// One-shot guard for the frame-4 event: once set, that event does not fire again for this
    /// object, and nothing in this class sets it back to false.
    /// </summary>
    public bool isEventDoing;
    /// <summary>
    /// Number of clap effects spawned so far by createClap; it is only ever incremented.
    /// </summary>
    int clapCounter;
    /// <summary>
    /// Compared with PlayerStateManager.Instance.buminNumber when the ID 60041 interaction ends, to
    /// decide which result its nested objects show.
    /// </summary>
    public int suspectorID;
    /// <summary>
    /// Copied onto the last sprite every frame by SetChoiceActive, so setting it from outside shows
    /// or hides the choice marker on the next Update.
    /// </summary>
    public bool isChoiceActive = true;
    public bool isRewindObject;
    /// <summary>
    /// Copy of isInterActive taken while the interaction is watched; clearing isInterActive does
    /// not clear this.
    /// </summary>
    public bool isPlayerInteractive;
    public bool rewindActive;
    public bool isInteractiveSuccess;
    /// <summary>
    /// Active sprite whose name contains "Choice", found in Start; when several match, the last one
    /// found wins. The language label is created under it.
    /// </summary>
    GameObject choiceObj;
    /// <summary>
    /// Keeps Start from creating the label twice; it becomes true only when the language index
    /// matched one of the cases 0 to 6.
    /// </summary>
    bool isChoiceLabelCreated;
    void Start()
    {
        // The name must start with five decimal digits: Substring(0, 5) throws on a name shorter
        // than five characters, and int.Parse throws when those characters are not a number. For
        // example, a name beginning "60087" gives interactionID 60087.
        string objectName = this.name;
        objectName = objectName.Substring(0, 5);
        interactionID = int.Parse(objectName);
        // GetComponentsInChildren also returns a UI2DSprite on this object itself and, by default,
        // skips GameObjects that are inactive right now, so the array holds only sprites active
        // when Start runs.
        childObjects = this.GetComponentsInChildren<UI2DSprite>();

        // Every ID except 60041 starts on sprite 0 with the other state sprites hidden; 60041
        // keeps whatever its children had active in the scene. The loop leaves the last element
        // alone because that is the choice marker.
        if(interactionID != 60041)
        {
            for (int i = 0; i < childObjects.Length - 1; i++)
            {
                childObjects[i].gameObject.SetActive(false);

            }
            // An object with no UI2DSprite at all fails here, since element 0 must exist.
            childObjects[0].gameObject.SetActive(true);
        }
        // This second search runs after the hiding loop, so without includeInactive it only sees
        // sprites still active, normally sprite 0 and the choice marker.
        foreach (UI2DSprite child in GetComponentsInChildren<UI2DSprite>())
        {
            if (child.name.Contains("Choice"))
            {
                choiceObj = child.gameObject;
            }
        }

        if (choiceObj != null)
        {
            if (!isChoiceLabelCreated)
            {
                // The label is a new child GameObject placed at the marker's world position, so
                // its local position starts near zero before the upward offset below.
                GameObject temp = new GameObject("choiceLabel");
                temp.transform.SetParent(choiceObj.transform);
                temp.transform.position = choiceObj.transform.position;
                UI2DSprite temp_sprite = temp.AddComponent<UI2DSprite>();
                // Language index shared by the whole game; the same value later selects the
                // achievement popup text.
                int someLang = MainButtonManager.Instance.veldeza_language;

                // Each case takes the sprite with the same index from
                // ChoiceSprManager.instance.choiceSpr, so that array needs at least seven entries.
                // MakePixelPerfect sizes the sprite to its texture, depth 2 draws it above
                // lower-depth widgets, and the label is raised 13 local units above the marker. An
                // index outside 0 to 6 leaves an empty label and isChoiceLabelCreated false.
                switch (someLang)
                {
                    case 0:
                        temp_sprite.sprite2D = ChoiceSprManager.instance.choiceSpr[0];
                        temp_sprite.MakePixelPerfect();
                        temp_sprite.depth = 2;
                        Vector3 temp_position0 = temp_sprite.transform.localPosition;
                        temp_position0.y = temp_position0.y + 13;
                        temp_sprite.transform.localPosition = temp_position0;
                        isChoiceLabelCreated = true;
                        break;
                    case 1:
                        temp_sprite.sprite2D = ChoiceSprManager.instance.choiceSpr[1];
                        temp_sprite.MakePixelPerfect();
                        temp_sprite.depth = 2;
                        Vector3 temp_position1 = temp_sprite.transform.localPosition;
                        temp_position1.y = temp_position1.y + 13;
                        temp_sprite.transform.localPosition = temp_position1;
                        isChoiceLabelCreated = true;
                        break;
                    case 2:
                        temp_sprite.sprite2D = ChoiceSprManager.instance.choiceSpr[2];
                        temp_sprite.MakePixelPerfect();
                        temp_sprite.depth = 2;
                        Vector3 temp_position2 = temp_sprite.transform.localPosition;
                        temp_position2.y = temp_position2.y + 13;
                        temp_sprite.transform.localPosition = temp_position2;
                        isChoiceLabelCreated = true;
                        break;
                    case 3:
                        temp_sprite.sprite2D = ChoiceSprManager.instance.choiceSpr[3];
                        temp_sprite.MakePixelPerfect();
                        temp_sprite.depth = 2;
                        Vector3 temp_position3 = temp_sprite.transform.localPosition;
                        temp_position3.y = temp_position3.y + 13;
                        temp_sprite.transform.localPosition = temp_position3;
                        isChoiceLabelCreated = true;
                        break;
                    case 4:
                        temp_sprite.sprite2D = ChoiceSprManager.instance.choiceSpr[4];
                        temp_sprite.MakePixelPerfect();
                        temp_sprite.depth = 2;
                        Vector3 temp_position4 = temp_sprite.transform.localPosition;
                        temp_position4.y = temp_position4.y + 13;
                        temp_sprite.transform.localPosition = temp_position4;
                        isChoiceLabelCreated = true;
                        break;
                    case 5:
                        temp_sprite.sprite2D = ChoiceSprManager.instance.choiceSpr[5];
                        temp_sprite.MakePixelPerfect();
                        temp_sprite.depth = 2;
                        Vector3 temp_position5 = temp_sprite.transform.localPosition;
                        temp_position5.y = temp_position5.y + 13;
                        temp_sprite.transform.localPosition = temp_position5;
                        isChoiceLabelCreated = true;
                        break;
                    case 6:
                        temp_sprite.sprite2D = ChoiceSprManager.instance.choiceSpr[6];
                        temp_sprite.MakePixelPerfect();
                        temp_sprite.depth = 2;
                        Vector3 temp_position6 = temp_sprite.transform.localPosition;
                        temp_position6.y = temp_position6.y + 13;
                        temp_sprite.transform.localPosition = temp_position6;
                        isChoiceLabelCreated = true;
                        break;
                    default:
                        break;
                }
            }
            
        }

    }

    /// <summary>
    /// Order matters: CheckStateChange syncs state_ and the visible sprite first, so the later
    /// checks read the animation of the sprite shown this frame.
    /// </summary>
    void Update()
    {

        CheckStateChange();
        SetChoiceActive();
        InterActiveStateChecking();

        // Only ID 60042 moves by itself, and only while the shared isSuspectorMove flag is on: 2
        // units per second to the right with its animation at 10 frames per second when
        // isSuspectorFastMove is also on, otherwise 0.1 units per second. Both speeds scale with
        // Time.deltaTime, so they follow Time.timeScale.
        if (interactionID == 60042 && PlayerStateManager.Instance.isSuspectorMove)
        {
            if (PlayerStateManager.Instance.isSuspectorFastMove)
            {
                transform.Translate(Vector2.right * Time.deltaTime * 2f);
                GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = 10;
            }
            else
            {
                transform.Translate(Vector2.right * Time.deltaTime * 0.1f);
            }
        }
    }

    /// <summary>
    /// Any collider whose GameObject name contains "60043" removes both that object and this one;
    /// Unity performs both destroys after the current Update loop.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.name.Contains("60043"))
        {
            Destroy(collision.gameObject);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Switches IDs 60002, 60150, 60151 and 60152 between state 2 and state 3 to follow the
    /// player's active state: 2 becomes 3 when playerActiveState is 2, and 3 goes back to 2 when it
    /// is 1. Other states are left as they are.
    /// </summary>
    void DogJumpingMethod()
    {
        if (interactionID == 60002 || interactionID == 60150 || interactionID == 60152 || interactionID == 60151)
        {
            if (state == 2)
            {
                if (PlayerObjectManager.ins.playerActiveState == 2)
                {
                    state = 3;
                }
            }
            else if (state == 3)
            {
                if (PlayerObjectManager.ins.playerActiveState == 1)
                {
                    state = 2;
                }
            }
        }

    }
    /// <summary>
    /// Shows the sprite at stateIndex without touching state or state_, so CheckStateChange leaves
    /// this picture alone until state next changes. stateIndex must be a valid index; the choice
    /// marker keeps its current visibility.
    /// </summary>
    public void ForceChangeState(int stateIndex)
    {
        for (int i = 0; i < (childObjects.Length - 1); i++)
        {
            childObjects[i].gameObject.SetActive(false);
        }
        childObjects[stateIndex].gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs every frame but only acts on a change. The new sprite's animation is reset to frame 0
    /// so the frame-4 and last-frame checks in InterActiveStateChecking count from its start; that
    /// sprite must carry a UI2DSpriteAnimation or the frameIndex write throws.
    /// </summary>
    void CheckStateChange()
    {
        if (state != state_)
        {
            state_ = state;
            for (int i = 0; i < (childObjects.Length - 1); i++)
            {
                childObjects[i].gameObject.SetActive(false);
            }
            childObjects[state_].gameObject.SetActive(true);
            childObjects[state_].GetComponent<UI2DSpriteAnimation>().frameIndex = 0;
            // IDs 60060 to 60065 show three sprites together in state 1, the same layout ShowWheel
            // produces, replacing the single sprite chosen above.
            if(interactionID==60060|| interactionID == 60061 || interactionID == 60062 || interactionID == 60063 || interactionID == 60064 || interactionID == 60065)
            {
                if (state == 1)
                {
                    childObjects[0].gameObject.SetActive(false);
                    childObjects[1].gameObject.SetActive(true);
                    childObjects[2].gameObject.SetActive(true);
                    childObjects[3].gameObject.SetActive(true);
                    
                }
            
            }
        }

    }
    /// <summary>
    /// Same layout as state 1 of IDs 60060 to 60065: sprite 0 hidden, sprites 1 to 3 shown. Needs
    /// at least four sprites and leaves state untouched, so the next state change replaces this
    /// layout.
    /// </summary>
    public void ShowWheel()
    {
        childObjects[0].gameObject.SetActive(false);
        childObjects[1].gameObject.SetActive(true);
        childObjects[2].gameObject.SetActive(true);
        childObjects[3].gameObject.SetActive(true);
    }
    /// <summary>
    /// Reverse of ShowWheel: sprite 0 shown, sprites 1 to 3 hidden.
    /// </summary>
    public void CloseWheel()
    {
        childObjects[0].gameObject.SetActive(true);
        childObjects[1].gameObject.SetActive(false);
        childObjects[2].gameObject.SetActive(false);
        childObjects[3].gameObject.SetActive(false);
    }
    /// <summary>
    /// Only records the request; the sprite switch and animation reset happen in CheckStateChange
    /// on the next Update.
    /// </summary>
    public void ChangeState(int i)
    {
        state = i;
    }

    /// <summary>
    /// Applies isChoiceActive to the last sprite every frame, overriding any other change made to
    /// that sprite's active state.
    /// </summary>
    void SetChoiceActive()
    {
        if (isChoiceActive)
        {
            childObjects[childObjects.Length - 1].gameObject.SetActive(true);
            isChoiceActive = true;
        }
        else
        {
            childObjects[childObjects.Length - 1].gameObject.SetActive(false);
            isChoiceActive = false;
        }
    }
    /// <summary>
    /// Starts the given animation at its last frame and flips the sign of its frame rate so it
    /// plays backwards; 12 fps, for example, becomes -12. A second call restores the forward
    /// direction but leaves the frame index at the end.
    /// </summary>
    public void SetInterActiveObjectBackPlay(UI2DSpriteAnimation anim)
    {
        anim.frameIndex = anim.frames.Length - 1;
        anim.framesPerSecond = anim.framesPerSecond * -1;
    }
    /// <summary>
    /// Sets draw depth 27 on the interaction referenced by the rewind entry when its ID is one of
    /// the grouped IDs below; other IDs keep their depth.
    /// </summary>
    public void SetdepthState(RewindStateStruct rewindStateStruct)
    {
        // The empty cases fall through into the shared body, so every ID listed from here down to
        // 60138 sets depth 27 on the first active UI2DSprite found under that interaction, which
        // may be one on the interaction itself.
        switch (rewindStateStruct.interaction.interactionID)
        {
            case 60086:
            case 60087:
            case 60090:
            case 60091:
            case 60092:
            case 60093:
            case 60094:
            case 60095:
            case 60097:


            case 60066:
            case 60067:
            case 60068:
            case 60069:
            case 60070:
            case 60071:
            case 60072:
            case 60073:

            
            case 60037:
            case 60039:
            case 60128:
            case 60129:
            case 60130:
            case 60150:
            case 60151:
            case 60152:

            case 60019:
            case 60021:
            case 60026:
            case 60028:
            case 60048:
            case 60051:
            case 60002:
            case 60033:
            case 60107:
            case 60114:
            case 60121:
            case 60138:
                rewindStateStruct.interaction.GetComponentInChildren<UI2DSprite>().depth = 27;
                break;
            // ID 60041 raises every active sprite under it, not only the first, since its result
            // is shown across several nested objects.
            case 60041:
                rewindStateStruct.interaction.GetComponentInChildren<UI2DSprite>().depth = 27;
                for (int i = 0; i <rewindStateStruct.interaction.GetComponentsInChildren<UI2DSprite>().Length; i++)
                {
                    rewindStateStruct.interaction.GetComponentsInChildren<UI2DSprite>()[i].depth = 27;
                }
                break;
            default:break;
        }
    }
    /// <summary>
    /// Replaces the top entry of RewindManager.Ins.stack so it points at this object and records
    /// the state the rewind should restore, then pushes it back, leaving the stack depth unchanged.
    /// The first animation under this object has its frame rate multiplied by -3, so 10 fps becomes
    /// -30 and it runs backwards three times as fast.
    /// </summary>
    void UpdatePop()
    {

        // ID 60107 always records state 2, the state its own end handler sets; every other ID
        // records its current state.
        if (interactionID == 60107)
        {
            RewindStateStruct temp = RewindManager.Ins.stack.Pop();
            temp.interaction = this;
            temp.objectState = 2;
            temp.interaction.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = temp.interaction.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond*-3;
            SetdepthState(temp);

            RewindManager.Ins.stack.Push(temp);
        }
        else
        {
            RewindStateStruct temp = RewindManager.Ins.stack.Pop();
            temp.interaction = this;
            temp.objectState = state;
            temp.interaction.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = temp.interaction.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond*-3;
            SetdepthState(temp);

            RewindManager.Ins.stack.Push(temp);
        }

    }

    /// <summary>
    /// Gives jump and skill control back for every ID except the marriage IDs 60066 to 60073 and
    /// 60107 to 60109; MarrageWoman re-enables both itself for the marriage IDs.
    /// </summary>
    void JumpAble(int id)
    {
        switch (id)
        {
            case 60066:
            case 60067:
            case 60068:
            case 60069:
            case 60070:
            case 60071:
            case 60072:
            case 60073:
            case 60107:
            case 60108:
            case 60109:
                break;
            default:
                PlayerObjectManager.ins.isJumpAble = true;
                PlayerObjectManager.ins.isSkillAble = true;
                break;
        }

    }
    /// <summary>
    /// Turns the shown animation into game results. When it reaches its last frame, the interaction
    /// ends: the rewind entry is updated, control returns to the player and the ID's handler moves
    /// state on. Otherwise, at frame 4, a one-shot event applies the reward or penalty, guarded by
    /// isEventDoing.
    /// </summary>
    void InterActiveStateChecking()
    {

        // Nothing is checked during a rewind, so animations that pass frame 4 or their last frame
        // while rewinding trigger no events.
        if (!GameStateManager.Instance.IsRewind && isInterActive)
        {
            // Records that the player is in an interaction; this copy stays true after the end
            // handler clears isInterActive.
            isPlayerInteractive = isInterActive;
            // The last index is frames.Length - 1, so a 10-frame animation ends at frameIndex 9.
            // This test comes before the frame-4 test, so an animation of exactly five frames ends
            // without its event.
            if (childObjects[state_].GetComponent<UI2DSpriteAnimation>().frameIndex == childObjects[state_].GetComponent<UI2DSpriteAnimation>().frames.Length - 1)
            {

                // map_option is switched off for every ending except 60107.
                if (interactionID != 60107)
                {
                    GameStateManager.Instance.map_option = false;
                }
                // UpdatePop runs before the switch so the rewind entry records the state chosen
                // during the interaction, not the end state the switch sets.
                UpdatePop();
                JumpAble(interactionID);
                // Most cases follow one pattern: restore the player through PlayerStateActivetrue,
                // set the map back to mapSpeedX_1, clear isInterActive so the ending runs once,
                // and set state to the sprite that closes the scene. IDs without a case get only
                // the steps above, and isInterActive stays set.
                switch (interactionID)
                {

                    // 60086 always closes on sprite 4, whatever state was chosen.
                    case 60086:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 4;
                        break;
                    case 60087:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 0;
                        break;
                    case 60090:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 0;
                        break;
                    // Success state 1 ends on sprite 3 and failure state 2 on sprite 4. Whatever
                    // the state, time scale returns to 1, the time-scale touch object is shown
                    // again and the event flag is cleared.
                    case 60091:
                        if (state == 1)
                        {
                            PlayerObjectManager.ins.PlayerStateActivetrue();
                            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                            isInterActive = false;
                            state = 3;
                        }
                        else if (state == 2)
                        {
                            PlayerObjectManager.ins.PlayerStateActivetrue();
                            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                            isInterActive = false;
                            state = 4;
                        }
                        PlayerStateManager.Instance.timeScaleTouch.SetActive(true);
                        Time.timeScale = 1.0f;
                        PlayerStateManager.Instance.isEvnetDoing = false;
                        break;
                    case 60092:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 0;
                        break;
                    // States 1 and 3 pay the reward; states 2 and 4 call GetSuspect_1 on a
                    // SuspectorIsGetcha found on this object or a parent. Both paths end in state
                    // 5.
                    case 60093:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        if (state == 1 || state == 3)
                        {
                            // Reward counter 7 pays at most twice. First time 36, or 39 when
                            // buy_State_2[26] is set, times 3 gives 108 or 117; second time 70 or
                            // 77 times 3 gives 210 or 231. Then the counter is 2, neither branch
                            // matches and nothing more is paid.
                            if (PlayerStateManager.Instance.money_kind_check[7] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[7]++;
                                if (MainMenuManager.Instance.buy_State_2[26])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 39;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 36;
                                }

                                // The same amount is added to money_accumulate, so the running
                                // total tracks every payment made here.
                                PlayerStateManager.Instance.money += PlayerStateManager.Instance.moneyIncreasement * 3;
                                ClearDieManager.Instance.money_accumulate += PlayerStateManager.Instance.moneyIncreasement * 3;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[7] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[7]++;
                                if (MainMenuManager.Instance.buy_State_2[26])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 77;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 70;
                                }

                                PlayerStateManager.Instance.money += PlayerStateManager.Instance.moneyIncreasement * 3;
                                ClearDieManager.Instance.money_accumulate += PlayerStateManager.Instance.moneyIncreasement * 3;
                            }
                            state = 5;
                        }

                        else if (state == 2 || state == 4)
                        {
                            GetComponentInParent<SuspectorIsGetcha>().GetSuspect_1();
                            state = 5;
                        }
                        break;
                    case 60094:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 5;
                        break;
                    case 60095:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 0;
                        break;
                    // State 1 ends on 3 and state 2 on 4; any other state is left as it is.
                    case 60097:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        if (state == 1)
                        {
                            state = 3;
                        }
                        else if (state == 2)
                        {
                            state = 4;
                        }
                        break;
                    // 60104 closes on sprite 3 and is not in the depth list of SetdepthState.
                    case 60104:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 3;
                        isInterActive = false;
                        break;
                    case 60114:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 0;
                        isInterActive = false;
                        break;
                    case 60121:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 5;
                        isInterActive = false;
                        break;
                    case 60014:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        // State 6 ends on 7; every other state falls back to 0.
                        if (state == 6)
                        {
                            state = 7;
                        }
                        else
                        {
                            state = 0;
                        }
                        break;
                    // 60015 always closes on sprite 7.
                    case 60015:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 7;
                        break;
                    case 60019:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 0;
                        break;
                    case 60021:
                    // 60021 and 60153 share one ending that closes on sprite 4.
                    case 60153:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        state = 4;
                        break;
                    // 60001 also sets isJumpAble itself, on top of what JumpAble already did
                    // above.
                    case 60001:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        state = 0;
                        isInterActive = false;
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        PlayerObjectManager.ins.isJumpAble = true;
                        break;
                    // Moves to the sprite two places on, state 1 to 3 for example, so the closing
                    // sprite depends on the state chosen.
                    case 60004:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        PlayerObjectManager.ins.isJumpAble = true;
                        isInterActive = false;
                        state += 2;
                        break;
                    // The marriage IDs hand their whole ending to MarrageWoman, which decides
                    // itself whether to clear isInterActive.
                    case 60066:
                    case 60067:
                    case 60068:
                    case 60069:
                    case 60070:
                    case 60071:
                    case 60072:
                    case 60073:
                        MarrageWoman();
                        break;
                    // 60107 does not restore the player or map speed here; it only stops watching,
                    // asks the DeadTileManager on this object or a parent to run SettingData, and
                    // moves to state 2.
                    case 60107:
                        isInterActive = false;
                        GetComponentInParent<DeadTileManager>().SettingData();
                        state = 2;
                        break;
                    case 60128:
                    case 60129:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;

                        state = 0;
                        isInterActive = false;
                        PlayerObjectManager.ins.isJumpAble = true;
                        break;
                    case 60130:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;

                        state = 0;
                        isInterActive = false;
                        PlayerObjectManager.ins.isJumpAble = true;
                        break;
                    // All four IDs close on sprite 3 and each shows a different SubObjectManager
                    // entry: 13 for 60150, 14 for 60151, 15 for 60152 and 0 for 60002.
                    case 60150:
                    case 60151:
                    case 60152:
                    case 60002:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        state = 3;
                        isInterActive = false;
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        PlayerObjectManager.ins.isJumpAble = true;

                        if (interactionID == 60151)
                        {
                            SubObjectManager.ins.SetObject(14, true);
                        }
                        if (interactionID == 60150)
                        {
                            SubObjectManager.ins.SetObject(13, true);
                        }
                        if (interactionID == 60152)
                        {
                            SubObjectManager.ins.SetObject(15, true);
                        }
                        if (interactionID == 60002)
                        {
                            SubObjectManager.ins.SetObject(0, true);
                        }
                        break;
                    // 60137 closes on sprite 2.
                    case 60137:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        PlayerObjectManager.ins.isJumpAble = true;
                        isInterActive = false;
                        state = 2;
                        break;
                    // In state 2 the player dies with the cause string passed to Dying instead of
                    // being restored, so map speed and player state are not reset here.
                    // fireArchievementData[1] counts these deaths, and the achievement fires only
                    // when it equals 5 exactly, so later deaths add nothing more.
                    case 60138:
                        if (state == 2)
                        {
                            Die_Manager.Instance.Dying("순직");
                            MainButtonManager.Instance.fireArchievementData[1]++;
                            if (MainButtonManager.Instance.fireArchievementData[1] == 5)
                            {
                                string archivementName = string.Empty;
                                int someLang = MainButtonManager.Instance.veldeza_language;

                                // Popup text by language index; an index outside 0 to 6 uses the
                                // same text as case 0.
                                switch (someLang)
                                {
                                    case 0:
                                        archivementName = "희생";
                                        break;
                                    case 1:
                                        archivementName = "Sacrifice";
                                        break;
                                    case 2:
                                        archivementName = "犠牲";
                                        break;
                                    case 3:
                                        archivementName = "牺牲";
                                        break;
                                    case 4:
                                        archivementName = "犧牲";
                                        break;
                                    case 5:
                                        archivementName = "Sacrifício";
                                        break;
                                    case 6:
                                        archivementName = "Sacrificio";
                                        break;
                                    default:
                                        archivementName = "희생";
                                        break;
                                }
                                PopUpManager.Instance.PopUpCreate(archivementName);
                                // Adds 10 to Jewelry and reports the platform achievement as
                                // complete; Social.ReportProgress takes progress as a percentage,
                                // so 100 means done, and the null callback ignores the result.
                                MainMenuManager.Instance.Jewelry += 10;
                                Social.ReportProgress("ACHIEVEMENT_ID_SACRIFICE", 100.0f, null);
                            }
                            isInterActive = false;
                        }else
                        {
                            PlayerObjectManager.ins.PlayerStateActivetrue();
                            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                            PlayerObjectManager.ins.isJumpAble = true;
                            isInterActive = false;
                            state = 3;
                        }
                        break;
                    // Success state 1 closes on sprite 3; any other state closes on 4. Time scale,
                    // the touch object and the event flag are restored as for 60091.
                    case 60026:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        if (state == 1)
                        {
                            state = 3;
                        }
                        else
                        {
                            state = 4;
                        }
                        isInterActive = false;
                        PlayerStateManager.Instance.timeScaleTouch.SetActive(true);
                        Time.timeScale = 1.0f;
                        PlayerStateManager.Instance.isEvnetDoing = false;
                        break;
                    case 60028:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 0;
                        isInterActive = false;
                        break;
                    case 60048:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 0;
                        isInterActive = false;
                        break;
                    case 60051:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 0;
                        isInterActive = false;
                        break;
                    case 60033:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 0;
                        isInterActive = false;
                        break;
                    case 60037:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        state = 0;
                        isInterActive = false;
                        break;
                    case 60041:
                        PlayerObjectManager.ins.PlayerStateActivetrue();
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                        isInterActive = false;
                        // The player's chosen number is matched against suspectorID: a match sets
                        // the nested objects to state 3 and isSuspectorGetcha to true, otherwise
                        // to state 0 and false.
                        if (PlayerStateManager.Instance.buminNumber == suspectorID)
                        {
                            // Index 0 of GetComponentsInChildren is this component itself, because
                            // the search includes the object's own components, so indices 1 to 4
                            // are four nested InteractionObjects; fewer than four active ones
                            // makes these lines throw. Each shows its new state on its own next
                            // Update.
                            GetComponentsInChildren<InteractionObject>()[1].state = 3;
                            GetComponentsInChildren<InteractionObject>()[2].state = 3;
                            GetComponentsInChildren<InteractionObject>()[3].state = 3;
                            GetComponentsInChildren<InteractionObject>()[4].state = 3;
                            // Reward counter 7 is shared with 60093, so the first-tier payment of
                            // 108 or 117 is made here only while neither has paid; this branch has
                            // no second tier.
                            if (PlayerStateManager.Instance.money_kind_check[7] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[7] += 1;
                                if (MainMenuManager.Instance.buy_State_2[26])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 39;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 36;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                            }
                            PlayerStateManager.Instance.isSuspectorGetcha = true;

                        }
                        else
                        {
                            GetComponentsInChildren<InteractionObject>()[1].state = 0;
                            GetComponentsInChildren<InteractionObject>()[2].state = 0;
                            GetComponentsInChildren<InteractionObject>()[3].state = 0;
                            GetComponentsInChildren<InteractionObject>()[4].state = 0;
                            PlayerStateManager.Instance.isSuspectorGetcha = false;
                        }

                        // Once decided, the choice marker is hidden on every InteractionObject
                        // under each suspect object. Each GetComponentsInChildren call builds a
                        // fresh array and skips inactive objects.
                        for (int i = 0; i < suspectorObjects.Length; ++i)
                        {
                            for (int j = 0; j < suspectorObjects[i].GetComponentsInChildren<InteractionObject>().Length; ++j)
                            {
                                suspectorObjects[i].GetComponentsInChildren<InteractionObject>()[j].isChoiceActive = false;
                            }

                        }

                        break;
                }
            }
            else if (childObjects[state_].GetComponent<UI2DSpriteAnimation>().frameIndex == 4 && !isEventDoing)
            {
                switch (interactionID)
                {
                    // Marriage IDs 60066 to 60073 share one body: state 1 plays the heart effect
                    // and effect 10011, state 2 plays effect 10012 and font effect 80021 at this
                    // object. Any other state only sets the guard.
                    case 60066:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0,0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    case 60067:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0, 0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    case 60068:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0, 0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    case 60069:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0, 0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    case 60070:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0, 0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    case 60071:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0, 0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    case 60072:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0, 0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    case 60073:
                        if (state == 1)
                        {
                            HearEffectManager.ins.OccerEffect(new Vector2(0, 0));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                        }
                        else if (state == 2)
                        {
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80021, new Vector2(0.3f, 0.2f));
                        }
                        isEventDoing = true;
                        break;
                    // States 1 and 3 are success. isClerkBIgSuccess equal to 1 selects a larger
                    // variant with more happiness and a fixed money payment; otherwise the payment
                    // is moneyIncreasement times 3.
                    case 60087:
                        if (state == 1 || state == 3)
                        {
                            if (PlayerStateManager.Instance.isClerkBIgSuccess == 1)
                            {
                                FontEffectManager.instance.OccerEffect(this.transform.position, 80007, new Vector2(0.3f, 0.2f));
                                SoundManager.PlaySound("09_sfx_GoodEvent");
                                UpdownEffect.ins.HappyIncreament(1f);
                                PlayerStateManager.Instance.fame += 2f;
                                // In this variant the amount added is a fixed 1000 on both the
                                // first and the second payment; moneyIncreasement is still set to
                                // 400 or 440 and stays in the shared field, where later failure
                                // branches read it for their deductions.
                                if (PlayerStateManager.Instance.money_kind_check[0] == 0)
                                {
                                    PlayerStateManager.Instance.money_kind_check[0]++;
                                    if (MainMenuManager.Instance.buy_State_2[19])
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 440;
                                    }
                                    else
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 400;
                                    }

                                    PlayerStateManager.Instance.money += 1000;
                                    ClearDieManager.Instance.money_accumulate += 1000;
                                }
                                else if (PlayerStateManager.Instance.money_kind_check[0] == 1)
                                {
                                    PlayerStateManager.Instance.money_kind_check[0]++;
                                    if (MainMenuManager.Instance.buy_State_2[19])
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 440;
                                    }
                                    else
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 400;
                                    }

                                    // The achievement at list index 13 unlocks at most once: only
                                    // while list_state[13] is false, copying list_data_end[13]
                                    // into list_data[13] and adding one to jewelryCount.
                                    if (!MainMenuManager.Instance.list_state[13])
                                    {
                                        MainMenuManager.Instance.list_data[13] = MainMenuManager.Instance.list_data_end[13];
                                        MainMenuManager.Instance.list_state[13] = true;
                                        string archivementName = string.Empty;
                                        int someLang = MainButtonManager.Instance.veldeza_language;

                                        // Popup text by language index; the default repeats case
                                        // 0.
                                        switch (someLang)
                                        {
                                            case 0:
                                                archivementName = "우수 사원";
                                                break;
                                            case 1:
                                                archivementName = "Employee of the month";
                                                break;
                                            case 2:
                                                archivementName = "優秀社員";
                                                break;
                                            case 3:
                                                archivementName = "优秀职员";
                                                break;
                                            case 4:
                                                archivementName = "優秀職員";
                                                break;
                                            case 5:
                                                archivementName = "Empregado do mês";
                                                break;
                                            case 6:
                                                archivementName = "Empleado del mes";
                                                break;
                                            default:
                                                archivementName = "우수 사원";
                                                break;
                                        }
                                        PopUpManager.Instance.PopUpCreate(archivementName);
                                        MainMenuManager.Instance.jewelryCount += 1;
                                        Social.ReportProgress("ACHIEVEMENT_ID_EMPLOYEE_OF_THE_MONTH", 100.0f, null);
                                    }
                                    PlayerStateManager.Instance.money += 1000;
                                    ClearDieManager.Instance.money_accumulate += 1000;
                                }
                            }
                            else
                            {
                                FontEffectManager.instance.OccerEffect(this.transform.position, 80007, new Vector2(0.3f, 0.2f));
                                SoundManager.PlaySound("09_sfx_GoodEvent");
                                UpdownEffect.ins.HappyIncreament(0.08f);
                                PlayerStateManager.Instance.fame += 3f;
                                // Counter 0 is shared with 60019. First payment 32 or 36 times 3
                                // gives 96 or 108; second payment 60 or 66 times 3 gives 180 or
                                // 198, together with the list index 13 achievement check.
                                if (PlayerStateManager.Instance.money_kind_check[0] == 0)
                                {
                                    PlayerStateManager.Instance.money_kind_check[0] += 1;
                                    if (MainMenuManager.Instance.buy_State_2[19])
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 36;
                                    }
                                    else
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 32;
                                    }

                                    PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                    ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                }
                                else if (PlayerStateManager.Instance.money_kind_check[0] == 1)
                                {
                                    PlayerStateManager.Instance.money_kind_check[0]++;
                                    if (MainMenuManager.Instance.buy_State_2[19])
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 66;
                                    }
                                    else
                                    {
                                        PlayerStateManager.Instance.moneyIncreasement = 60;
                                    }

                                    if (!MainMenuManager.Instance.list_state[13])
                                    {
                                        MainMenuManager.Instance.list_data[13] = MainMenuManager.Instance.list_data_end[13];
                                        MainMenuManager.Instance.list_state[13] = true;
                                        string archivementName = string.Empty;
                                        int someLang = MainButtonManager.Instance.veldeza_language;

                                        switch (someLang)
                                        {
                                            case 0:
                                                archivementName = "우수 사원";
                                                break;
                                            case 1:
                                                archivementName = "Employee of the month";
                                                break;
                                            case 2:
                                                archivementName = "優秀社員";
                                                break;
                                            case 3:
                                                archivementName = "优秀职员";
                                                break;
                                            case 4:
                                                archivementName = "優秀職員";
                                                break;
                                            case 5:
                                                archivementName = "Empregado do mês";
                                                break;
                                            case 6:
                                                archivementName = "Empleado del mes";
                                                break;
                                            default:
                                                archivementName = "우수 사원";
                                                break;
                                        }
                                        PopUpManager.Instance.PopUpCreate(archivementName);
                                        MainMenuManager.Instance.jewelryCount += 1;
                                        Social.ReportProgress("ACHIEVEMENT_ID_EMPLOYEE_OF_THE_MONTH", 100.0f, null);
                                    }
                                    PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                    ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                }
                            }

                        }
                        else
                        {
                            // Failure side. The larger variant subtracts 500 money through
                            // UpdownEffect, 1.25 happiness and 3 fame; the normal variant only
                            // costs 0.01 happiness and 1 fame.
                            if (PlayerStateManager.Instance.isClerkBIgSuccess == 1)
                            {
                                UpdownEffect.ins.MoneyDecreatment(500);
                                FontEffectManager.instance.OccerEffect(this.transform.position, 80008, new Vector2(0.3f, 0.2f));
                                SoundManager.PlaySound("11_sfx_BadEvent");
                                UpdownEffect.ins.HappyDecreatment(1.25f);
                                PlayerStateManager.Instance.fame -= 3f;
                            }
                            else
                            {
                                FontEffectManager.instance.OccerEffect(this.transform.position, 80008, new Vector2(0.3f, 0.2f));
                                SoundManager.PlaySound("11_sfx_BadEvent");
                                UpdownEffect.ins.HappyDecreatment(0.01f);
                                PlayerStateManager.Instance.fame -= 1f;
                            }
                        }
                        isEventDoing = true;
                        break;
                    // State 2 is failure; any other state counts as success. The deduction is
                    // moneyIncreasement times 5, using whatever value the most recent payment of
                    // any kind left in that shared field: after a 72 payment it is 360.
                    case 60091:
                        if (state == 2)
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80010, new Vector2(0.3f, 0.2f));
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            UpdownEffect.ins.CreateEffect(1, 1, 10019);
                            // Result flags on PlayerStateManager use 1 for success and 2 for
                            // failure, here and in the other event branches.
                            PlayerStateManager.Instance.isDoctorSuccess = 2;
                            UpdownEffect.ins.MoneyDecreatment(PlayerStateManager.Instance.moneyIncreasement * 5);
                            PlayerStateManager.Instance.fame -= 3f;

                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80009, new Vector2(0.3f, -0.1f));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.CreateEffect(1, 0, 10018);
                            PlayerStateManager.Instance.isDoctorSuccess = 1;

                            // Counter 1 is shared with 60026. First payment 72 or 79 times 2 gives
                            // 144 or 158; second payment 120 or 132 times 2 gives 240 or 264 and
                            // may unlock list index 8.
                            if (PlayerStateManager.Instance.money_kind_check[1] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[1] += 1;
                                if (MainMenuManager.Instance.buy_State_2[14])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 79;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 72;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[1] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[1]++;
                                if (MainMenuManager.Instance.buy_State_2[14])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 132;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 120;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                if (!MainMenuManager.Instance.list_state[8])
                                {
                                    MainMenuManager.Instance.list_data[8] = MainMenuManager.Instance.list_data_end[8];
                                    MainMenuManager.Instance.list_state[8] = true;
                                    string archivementName = string.Empty;
                                    int someLang = MainButtonManager.Instance.veldeza_language;

                                    // Popup text by language index; cases 3 and 4 share one text,
                                    // and the default repeats case 0.
                                    switch (someLang)
                                    {
                                        case 0:
                                            archivementName = "신의";
                                            break;
                                        case 1:
                                            archivementName = "Divine Doctor";
                                            break;
                                        case 2:
                                            archivementName = "神の医者";
                                            break;
                                        case 3:
                                            archivementName = "神醫";
                                            break;
                                        case 4:
                                            archivementName = "神醫";
                                            break;
                                        case 5:
                                            archivementName = "Doutor Divino";
                                            break;
                                        case 6:
                                            archivementName = "Médico divino";
                                            break;
                                        default:
                                            archivementName = "신의";
                                            break;
                                    }
                                    PopUpManager.Instance.PopUpCreate(archivementName);
                                    MainMenuManager.Instance.jewelryCount++;
                                    Social.ReportProgress("ACHIEVEMENT_ID_DIVINE_DOCTOR", 100.0f, null);
                                }
                            }
                            // Fame and happiness rise on every success, even after counter 1 stops
                            // paying money.
                            PlayerStateManager.Instance.fame += 4f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        isEventDoing = true;
                        break;
                    // States 1 and 3 are success, which starts createClap and pays from counter 2,
                    // shared with 60028: 60 or 66 times 2 gives 120 or 132, then 80 or 88 times 2
                    // gives 160 or 176 with a possible list index 9 unlock.
                    case 60095:
                        if (state == 1 || state == 3)
                        {
                            
                            // The coroutine outlives its clap effects; see createClap for how many
                            // it spawns.
                            StartCoroutine(createClap());
                            SoundManager.PlaySound("38_sfx_UniversitySuccess");
                            PlayerStateManager.Instance.isProfessorSuccess = 1;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            PlayerStateManager.Instance.fame += 4f;
                            
                            if (PlayerStateManager.Instance.money_kind_check[2] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[2] += 1;
                                if (MainMenuManager.Instance.buy_State_2[31])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 66;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 60;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[2] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[2]++;
                                if (MainMenuManager.Instance.buy_State_2[31])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 88;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 80;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                if (!MainMenuManager.Instance.list_state[9])
                                {
                                    MainMenuManager.Instance.list_data[9] = MainMenuManager.Instance.list_data_end[9];
                                    MainMenuManager.Instance.list_state[9] = true;
                                    string archivementName = string.Empty;
                                    int someLang = MainButtonManager.Instance.veldeza_language;

                                    switch (someLang)
                                    {
                                        case 0:
                                            archivementName = "오 캡틴 마이 캡틴";
                                            break;
                                        case 1:
                                            archivementName = "‘Oh captain my captain’";
                                            break;
                                        case 2:
                                            archivementName = "オーキャプテン、マイキャプテン";
                                            break;
                                        case 3:
                                            archivementName = "'Oh captain my captain'";
                                            break;
                                        case 4:
                                            archivementName = "'Oh captain my captain'";
                                            break;
                                        case 5:
                                            archivementName = "'Oh capitão, meu capitão'";
                                            break;
                                        case 6:
                                            archivementName = "'Oh capitán, mi capitán'";
                                            break;
                                        default:
                                            archivementName = "오 캡틴 마이 캡틴";
                                            break;
                                    }
                                    PopUpManager.Instance.PopUpCreate(archivementName);
                                    MainMenuManager.Instance.jewelryCount++;
                                    Social.ReportProgress("ACHIEVEMENT_ID_OH_CAPTAIN", 100.0f, null);
                                }

                            }
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80012, new Vector2(0.3f, 0.2f));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            PlayerStateManager.Instance.isProfessorSuccess = 2;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            PlayerStateManager.Instance.fame -= 2f;
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                        }
                        isEventDoing = true;
                        break;
                    // States 2 and 4 are failure; every other state, 0 included, counts as
                    // success.
                    case 60090:
                        if (state == 2 || state == 4)
                        {
                            //failure
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80014, new Vector2(0.3f, 0.2f));
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            PlayerStateManager.Instance.isArtistSuccess = 2;
                            PlayerStateManager.Instance.fame -= 2f;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            SoundManager.PlaySound("11_sfx_BadEvent");
                        }
                        else
                        {
                            //succeed
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80013, new Vector2(0.3f, 0.2f));
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.CreateEffect(1, 0, 10018);
                            PlayerStateManager.Instance.isArtistSuccess = 1;
                            // Counter 3, shared with 60033, pays times 6: 60 or 66 gives 360 or
                            // 396 first, 160 or 176 gives 960 or 1056 second, and the second may
                            // unlock list index 10.
                            if (PlayerStateManager.Instance.money_kind_check[3] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[3] += 1;
                                if (MainMenuManager.Instance.buy_State_2[17])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 66;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 60;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 6;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 6;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[3] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[3]++;
                                if (MainMenuManager.Instance.buy_State_2[17])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 176;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 160;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 6;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 6;
                                if (!MainMenuManager.Instance.list_state[10])
                                {
                                    MainMenuManager.Instance.list_data[10] = MainMenuManager.Instance.list_data_end[10];
                                    MainMenuManager.Instance.list_state[10] = true;
                                    string archivementName = string.Empty;
                                    int someLang = MainButtonManager.Instance.veldeza_language;

                                    switch (someLang)
                                    {
                                        case 0:
                                            archivementName = "참 쉽죠?";
                                            break;
                                        case 1:
                                            archivementName = "‘Easy, isn’t it?’";
                                            break;
                                        case 2:
                                            archivementName = "実に簡単でしょう?";
                                            break;
                                        case 3:
                                            archivementName = "真的很容易吧?";
                                            break;
                                        case 4:
                                            archivementName = "真的很容易吧?";
                                            break;
                                        case 5:
                                            archivementName = "Fácil, não?'";
                                            break;
                                        case 6:
                                            archivementName = "'Fácil, ¿verdad?'";
                                            break;
                                        default:
                                            archivementName = "참 쉽죠?";
                                            break;
                                    }
                                    PopUpManager.Instance.PopUpCreate(archivementName);
                                    MainMenuManager.Instance.jewelryCount++;
                                    Social.ReportProgress("ACHIEVEMENT_ID_EASY", 100.0f, null);
                                }
                            }
                            PlayerStateManager.Instance.fame += 4f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("09_sfx_GoodEvent");

                        }
                        isEventDoing = true;
                        break;
                    // States 1 and 3 are success. Counter 4, shared with 60037, pays times 5: 80
                    // or 88 gives 400 or 440, then 200 or 220 gives 1000 or 1100 with a possible
                    // list index 11 unlock.
                    case 60094:
                        if (state == 1 || state == 3)
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80015, new Vector2(0.3f, -0.2f));
                            PlayerStateManager.Instance.isSoccerSuccess = 1;
                            if (PlayerStateManager.Instance.money_kind_check[4] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[4] += 1;
                                if (MainMenuManager.Instance.buy_State_2[18])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 88;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 80;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[4] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[4]++;
                                if (MainMenuManager.Instance.buy_State_2[18])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 220;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 200;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                                if (!MainMenuManager.Instance.list_state[11])
                                {
                                    MainMenuManager.Instance.list_data[11] = MainMenuManager.Instance.list_data_end[11];
                                    MainMenuManager.Instance.list_state[11] = true;
                                    string archivementName = string.Empty;
                                    int someLang = MainButtonManager.Instance.veldeza_language;

                                    switch (someLang)
                                    {
                                        case 0:
                                            archivementName = "축구의 전설";
                                            break;
                                        case 1:
                                            archivementName = "Soccer legend";
                                            break;
                                        case 2:
                                            archivementName = "サッカーの伝説";
                                            break;
                                        case 3:
                                            archivementName = "足球传奇";
                                            break;
                                        case 4:
                                            archivementName = "足球傳奇";
                                            break;
                                        case 5:
                                            archivementName = "Lenda do futebol";
                                            break;
                                        case 6:
                                            archivementName = "Leyenda del fútbol";
                                            break;
                                        default:
                                            archivementName = "축구의 전설";
                                            break;
                                    }
                                    PopUpManager.Instance.PopUpCreate(archivementName);
                                    MainMenuManager.Instance.jewelryCount++;
                                    Social.ReportProgress("ACHIEVEMENT_ID_SOCCER_LEGEND", 100.0f, null);
                                }
                            }
                            PlayerStateManager.Instance.fame += 4f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        }
                        else
                        {
                            // The deduction reads the shared moneyIncreasement, so after a 400
                            // payment it is 2000; the amount depends on which payment ran last.
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80014, new Vector2(0.3f, -0.2f));
                            UpdownEffect.ins.MoneyDecreatment(PlayerStateManager.Instance.moneyIncreasement * 5);
                            PlayerStateManager.Instance.isSoccerSuccess = 2;
                            PlayerStateManager.Instance.fame -= 3f;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                            UpdownEffect.ins.CreateEffect(1, 1, 10019);
                        }
                        isEventDoing = true;
                        break;
                    // 60092, like 60051 further down, has no mid-animation effect; the case only
                    // sets the guard.
                    case 60092:
                        isEventDoing = true;
                        break;
                    // Only state 1 is success. Counter 6, shared with 60048, pays times 3: 20 or
                    // 22 gives 60 or 66, then 60 or 66 gives 180 or 198 with a possible list index
                    // 14 unlock.
                    case 60097:
                        if (state == 1)
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80016, new Vector2(0.3f, -0.2f));
                            PlayerStateManager.Instance.isWorkerSuccess = 1;
                            if (PlayerStateManager.Instance.money_kind_check[6] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[6] += 1;
                                if (MainMenuManager.Instance.buy_State_2[25])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 22;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 20;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[6] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[6]++;
                                if (MainMenuManager.Instance.buy_State_2[25])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 66;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 60;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                if (!MainMenuManager.Instance.list_state[14])
                                {
                                    MainMenuManager.Instance.list_data[14] = MainMenuManager.Instance.list_data_end[14];
                                    MainMenuManager.Instance.list_state[14] = true;
                                    string archivementName = string.Empty;
                                    int someLang = MainButtonManager.Instance.veldeza_language;

                                    switch (someLang)
                                    {
                                        case 0:
                                            archivementName = "근로 전문가";
                                            break;
                                        case 1:
                                            archivementName = "Construction expert";
                                            break;
                                        case 2:
                                            archivementName = "労働専門家";
                                            break;
                                        case 3:
                                            archivementName = "建设专家";
                                            break;
                                        case 4:
                                            archivementName = "建設專家";
                                            break;
                                        case 5:
                                            archivementName = "Expert em construção";
                                            break;
                                        case 6:
                                            archivementName = "Experto de la construcción";
                                            break;
                                        default:
                                            archivementName = "근로 전문가";
                                            break;
                                    }
                                    PopUpManager.Instance.PopUpCreate(archivementName);
                                    MainMenuManager.Instance.jewelryCount++;
                                    Social.ReportProgress("ACHIEVEMENT_ID_CONSTRUCTION_EXPERT", 100.0f, null);
                                }
                            }
                            PlayerStateManager.Instance.fame += 2f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("76_sfx_WorkerSuccessOld");
                            UpdownEffect.ins.CreateEffect(0, 0, 10011);
                            UpdownEffect.ins.CreateEffect(1, 0, 10018);
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80017, new Vector2(0.3f, -0.2f));
                            PlayerStateManager.Instance.isWorkerSuccess = 2;
                            PlayerStateManager.Instance.fame -= 1f;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            SoundManager.PlaySound("77_sfx_WorkerFailureOld");
                            UpdownEffect.ins.OccurEffect(interactionID);
                            UpdownEffect.ins.CreateEffect(0, 1, 10012);
                        }
                        isEventDoing = true;
                        break;
                    // Same rules as 60091 on the shared counter 1, without the achievement or the
                    // overlay effects; only state 2 is failure.
                    case 60026:
                        Debug.Log(state);
                        if (state == 2)
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80010, new Vector2(0.3f, 0.2f));
                            PlayerStateManager.Instance.isDoctorSuccess = 2;

                            // Same shared-field deduction as 60091: moneyIncreasement times 5 from
                            // the last payment made anywhere.
                            UpdownEffect.ins.MoneyDecreatment(PlayerStateManager.Instance.moneyIncreasement * 5);
                            PlayerStateManager.Instance.fame -= 3f;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80009, new Vector2(0.3f, -0.1f));
                            PlayerStateManager.Instance.isDoctorSuccess = 1;

                            if (PlayerStateManager.Instance.money_kind_check[1] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[1] += 1;
                                if (MainMenuManager.Instance.buy_State_2[14])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 79;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 72;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[1] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[1]++;
                                if (MainMenuManager.Instance.buy_State_2[14])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 132;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 120;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                
                            }

                            PlayerStateManager.Instance.fame += 4f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        isEventDoing = true;
                        break;
                    // Same rules as 60095 on the shared counter 2, but only state 1 is success and
                    // there is no achievement.
                    case 60028:
                        Debug.Log(state);
                        if (state == 1)
                        {
                            StartCoroutine(createClap());
                            SoundManager.PlaySound("38_sfx_UniversitySuccess");
                            PlayerStateManager.Instance.isProfessorSuccess = 1;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            PlayerStateManager.Instance.fame += 4f;

                            if (PlayerStateManager.Instance.money_kind_check[2] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[2] += 1;
                                if (MainMenuManager.Instance.buy_State_2[31])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 66;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 60;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[2] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[2]++;
                                if (MainMenuManager.Instance.buy_State_2[31])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 88;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 80;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 2;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 2;

                            }
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80012, new Vector2(0.3f, 0.2f));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            PlayerStateManager.Instance.isProfessorSuccess = 2;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            PlayerStateManager.Instance.fame -= 2f;
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        isEventDoing = true;
                        break;
                    // Same rules as 60097 on the shared counter 6, with different sounds and no
                    // achievement.
                    case 60048:
                        if (state == 1)
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80016, new Vector2(0.3f, -0.2f));
                            PlayerStateManager.Instance.isWorkerSuccess = 1;
                            if (PlayerStateManager.Instance.money_kind_check[6] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[6] += 1;
                                if (MainMenuManager.Instance.buy_State_2[25])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 22;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 20;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[6] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[6]++;
                                if (MainMenuManager.Instance.buy_State_2[25])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 66;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 60;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                            }
                            PlayerStateManager.Instance.fame += 2f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("42_sfx_WorkerSuccess");
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80017, new Vector2(0.3f, -0.2f));
                            PlayerStateManager.Instance.isWorkerSuccess = 2;
                            PlayerStateManager.Instance.fame -= 1f;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            SoundManager.PlaySound("43_sfx_WorkerFailure");
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        isEventDoing = true;
                        break;
                    case 60051:
                        isEventDoing = true;
                        break;
                    // Only state 1 is success. Counter 0 is shared with 60087, and this ID pays
                    // only the first tier, 32 or 36 times 3, so once counter 0 is past 0 a success
                    // here gives fame and happiness without money.
                    case 60019:
                        if (state == 1)
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80007, new Vector2(0.3f, 0.2f));
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            if (PlayerStateManager.Instance.money_kind_check[0] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[0] += 1;
                                if (MainMenuManager.Instance.buy_State_2[19])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 36;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 32;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 3;
                            }
                            PlayerStateManager.Instance.fame += 3f;
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80008, new Vector2(0.3f, 0.2f));
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            PlayerStateManager.Instance.fame -= 1f;

                        }
                        isEventDoing = true;
                        break;
                    // Same rules as 60090 on the shared counter 3, but only state 2 is failure and
                    // there is no achievement.
                    case 60033:
                        if (state == 2)
                        {
                            Debug.Log("실패하다..");
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80014, new Vector2(0.3f, 0.2f));
                            PlayerStateManager.Instance.isArtistSuccess = 2;
                            PlayerStateManager.Instance.fame -= 2f;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            SoundManager.PlaySound("11_sfx_BadEvent");
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        else
                        {
                            Debug.Log("성공하다..");
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80013, new Vector2(0.3f, 0.2f));
                            PlayerStateManager.Instance.isArtistSuccess = 1;
                            if (PlayerStateManager.Instance.money_kind_check[3] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[3] += 1;
                                if (MainMenuManager.Instance.buy_State_2[17])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 66;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 60;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 6;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 6;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[3] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[3]++;
                                if (MainMenuManager.Instance.buy_State_2[17])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 176;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 160;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 6;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 6;

                            }
                            PlayerStateManager.Instance.fame += 4f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            SoundManager.PlaySound("09_sfx_GoodEvent");
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        isEventDoing = true;
                        break;
                    // Same rules as 60094 on the shared counter 4, but only state 1 is success and
                    // there is no achievement.
                    case 60037:
                        if (state == 1)
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80015, new Vector2(0.3f, -0.2f));
                            PlayerStateManager.Instance.isSoccerSuccess = 1;

                            if (PlayerStateManager.Instance.money_kind_check[4] == 0)
                            {
                                PlayerStateManager.Instance.money_kind_check[4] += 1;
                                if (MainMenuManager.Instance.buy_State_2[18])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 88;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 80;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                            }
                            else if (PlayerStateManager.Instance.money_kind_check[4] == 1)
                            {
                                PlayerStateManager.Instance.money_kind_check[4]++;
                                if (MainMenuManager.Instance.buy_State_2[18])
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 220;
                                }
                                else
                                {
                                    PlayerStateManager.Instance.moneyIncreasement = 200;
                                }

                                PlayerStateManager.Instance.money += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                                ClearDieManager.Instance.money_accumulate += (PlayerStateManager.Instance.moneyIncreasement) * 5;
                            }
                            PlayerStateManager.Instance.fame += 4f;
                            UpdownEffect.ins.HappyIncreament(0.08f);
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        else
                        {
                            FontEffectManager.instance.OccerEffect(this.transform.position, 80014, new Vector2(0.3f, -0.2f));
                            UpdownEffect.ins.MoneyDecreatment(PlayerStateManager.Instance.moneyIncreasement * 5);
                            PlayerStateManager.Instance.isSoccerSuccess = 2;
                            PlayerStateManager.Instance.fame -= 3f;
                            UpdownEffect.ins.HappyDecreatment(0.1f);
                            UpdownEffect.ins.OccurEffect(interactionID);
                        }
                        isEventDoing = true;
                        break;
                }
            }
        }
    }

    void MoveBoxColliderBack()
    {

    }
    /// <summary>
    /// Spawns clap font effects every 0.1 seconds at random offsets from this object, x from -0.5
    /// to 0 and y from -0.3 to 0.2. The test lets counter values 0 to 8 through, so nine effects in
    /// all; after that the loop keeps waiting until the GameObject is destroyed or deactivated. The
    /// counter is never reset, so those nine are shared by every run of the coroutine on this
    /// object.
    /// </summary>
    IEnumerator createClap()
    {
        while (true)
        {
            if (clapCounter <= 8)
            {
                float xValue = UnityEngine.Random.Range(-0.5f, 0);
                float yValue = UnityEngine.Random.Range(-0.3f, 0.2f);
                FontEffectManager.instance.OccerEffect(this.transform.position, 80011, new Vector2(xValue, yValue));
                clapCounter++;
            }
            yield return new WaitForSeconds(0.1f);
        }
    }
    /// <summary>
    /// Ends a marriage interaction. The player object moves to tmpMarriedPostion first, and jump
    /// and skill are re-enabled whatever the outcome.
    /// </summary>
    void MarrageWoman()
    {
        PlayerObjectManager.ins.GetComponentInChildren<PlayerObjects>().transform.position = PlayerObjectManager.ins.tmpMarriedPostion;
        PlayerObjectManager.ins.isSkillAble = true;
        PlayerObjectManager.ins.isJumpAble = true;
        // 60072 succeeds whatever the state: player active state 5, map at mapSpeedX_4, family
        // skill level and family count each up by one, sub-object 8 shown, state 3 and 0.25
        // happiness.
        if (interactionID == 60072)
        {
            PlayerObjectManager.ins.playerActiveState = 5;
            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_4;
            PlayerSkillManager.instance.familySkillLevel++;
            PlayerStateManager.Instance.familyCount++;
            isInterActive = false;
            SubObjectManager.ins.SetObject(8, true);
            PlayerSkillManager.instance.isFamilySkill = true;
            state = 3;
            UpdownEffect.ins.HappyIncreament(0.25f);
        }
        else if (state == 1)
        {
            // Success in state 1 shows sub-object girlFriendType + 1, so girlFriendType 0 shows
            // entry 1, and closes on sprite 4.
            PlayerObjectManager.ins.playerActiveState = 5;
            state = 4;
            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_4;
            isInterActive = false;
            int girlFriendType2 = PlayerStateManager.Instance.girlFriendType;
            PlayerSkillManager.instance.familySkillLevel++;
            PlayerStateManager.Instance.familyCount++;
            SubObjectManager.ins.SetObject(girlFriendType2 + 1, true);
            PlayerSkillManager.instance.isFamilySkill = true;
            UpdownEffect.ins.HappyIncreament(0.25f);
        }
        else if (state == 2)
        {
            // Failed proposal: flowerType 0, 1 or 2 maps to player active state 6, 7 or 8, and any
            // other value keeps the current active state. It also closes on sprite 4 and costs
            // 0.24 happiness.
            switch (PlayerStateManager.Instance.flowerType)
            {
                case 0:
                    PlayerObjectManager.ins.playerActiveState = 6;
                    break;
                case 1:
                    PlayerObjectManager.ins.playerActiveState = 7;
                    break;
                case 2:
                    PlayerObjectManager.ins.playerActiveState = 8;
                    break;
            }
            PlayerStateManager.Instance.isProposeFail = true;
            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_4;
            isInterActive = false;
            state = 4;
            UpdownEffect.ins.HappyDecreatment(0.24f);
        }

        // Runs for every marriage outcome, including states other than 1 and 2: time scale back to
        // 1, time-scale touch shown, event flag cleared.
        PlayerStateManager.Instance.timeScaleTouch.SetActive(true);
        Time.timeScale = 1.0f;
        PlayerStateManager.Instance.isEvnetDoing = false;
    }

    /// <summary>
    /// Slides this object left by Time.deltaTime units on each call and destroys it once its local
    /// x is -420 or less.
    /// </summary>
    void Debugging()
    {
        this.transform.Translate(Vector2.left * Time.deltaTime * 1f);
        if (this.transform.localPosition.x <= -420f)
        {
            Destroy(this.gameObject);
        }
    }


}
