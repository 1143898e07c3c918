/*
 * Drives the player character: each frame it reads Space and mouse input, sets Time.timeScale from
 * playStyle outside rewind, swaps the visible child PlayerObjects, pushes the player right once
 * the map ends, and maps HP and age stage to the codes playerWeakFat and playerActiveState. Jump
 * gives the Rigidbody2D a per-age mass, gravity and upward impulse, recording a rewind event first
 * when not rewinding. Coroutines run slow HP drains, car rides that ramp
 * GameStateManager.Instance.entireMapSpeed.x one way and back, item spawning while inside a
 * MAPITEM trigger, and waits on interaction objects' state and animation frame. PlayerSetting
 * fills playerObjects and sets the static ins that CheckHealth's Old branch reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Most state lives in public fields that other managers set, such as isCarMiddle and isCarOver,
/// while the coroutines here poll them to move between phases.
/// </summary>
public class PlayerObjectManager : MonoBehaviour
{
    /// <summary>
    /// Appearance objects under this object. PlayerSetting fills this array, InitSetting shows
    /// index 0, and UpdateAppearance shows the entry chosen by playerAppearance.
    /// </summary>
    public PlayerObjects[] playerObjects;
    /// <summary>
    /// Numeric state code written by Jump, CheckHealth, CheckJumpStateWeak and
    /// RewindLabelTextingEnd. The same number can come from several branches; for example, 6 comes
    /// from three Middle jump cases.
    /// </summary>
    public int playerActiveState;
    /// <summary>
    /// Requested appearance index. UpdateAppearance compares it with playerAppearance_, the last
    /// index applied, and swaps objects only when the two differ. Both start at 0, so nothing is
    /// swapped until this value changes.
    /// </summary>
    public int playerAppearance;
    private int playerAppearance_;
    /// <summary>
    /// Jump does nothing while this is true. In this class only CheckJumpStateWeak writes it, from
    /// the vertical position.
    /// </summary>
    public bool isJump;
    /// <summary>
    /// Space only triggers a jump while this is true. OldDeadHpDecreasement clears it once HP goes
    /// below zero, and CarCourutineStart sets it again.
    /// </summary>
    public bool isJumpAble = true;
    
    /// <summary>
    /// Sprites gathered by InitSetting so their depth can be reset to 3.
    /// </summary>
    private UI2DSprite[] initUI2DSpriteSettings;
    /// <summary>
    /// Set by PlayerSetting. CheckHealth's Old branch writes isSkillAble through this reference and
    /// not through this.
    /// </summary>
    public static PlayerObjectManager ins;

    /// <summary>
    /// Weakness or fat code from 0 to 5, chosen by CheckHealth and read by Jump to pick the jump
    /// variant. CheckHealth writes it only when it changes, so playerActiveState is reset only on a
    /// transition and not on every frame.
    /// </summary>
    public int playerWeakFat;

    /// <summary>
    /// While true, DeadMove moves the player right on every frame.
    /// </summary>
    public bool isPlayermapEnd;
    /// <summary>
    /// During a Child jump, this object gets its own impulse if it has a Rigidbody2D; otherwise
    /// SubObjectManager makes it jump.
    /// </summary>
    public GameObject tmpDogObject;

    public int babyType;

    /// <summary>
    /// Set outside this class. The car coroutines wait for isCarMiddle to switch from the speed-up
    /// phase to the slow-down phase, then wait for isCarOver to finish. Only the non-rewind ending
    /// clears both flags again.
    /// </summary>
    public bool isCarMiddle;
    public bool isCarOver;

    /// <summary>
    /// When true, a Space press skips the TweenPosition check. Nothing in this class sets it, so it
    /// stays false unless changed elsewhere.
    /// </summary>
    private bool isDebugMode;
    /// <summary>
    /// Interaction object stored by SaveTmpInteractive or SaveTmpInteractiveAndChangeState.
    /// RewindLabelTextingEnd resets it when a rewind pause ends.
    /// </summary>
    private InteractionObject tmpInteractiveObject;

    /// <summary>
    /// TmpStateCallback records the player's sprite depth and animation speed here before freezing
    /// the animation.
    /// </summary>
    private int tmpPlayerCount;
    private int tmpPlayerDepth;

    public bool isWheelchairEnd;
    public float familyCount;
    public bool isMiddleEnter;
    /// <summary>
    /// Step size picked by carType in CarSpeedProcessingGoing. CarSpeedProcessingEnding reuses it
    /// so the slow-down mirrors the speed-up. A carType outside 0 to 4 keeps the previous value,
    /// which starts at 0.
    /// </summary>
    private float carSpeed;

    /// <summary>
    /// Multiplies the Baby gravity scale during a rewind: 0.5 × 0.9 = 0.45.
    /// </summary>
    private float RewindGravityValue = 0.9f;

    public bool isProposeTile;
    public bool isOldTile;
    public bool isWifeCreate;

    /// <summary>
    /// Cleared during a car ride and while an Old player's HP is at or below 0.
    /// </summary>
    public bool isSkillAble = true;
    
    public bool isGirlGetoff;

    /// <summary>
    /// When true, Update skips CheckHappyCloud, so the cloud keeps its current state.
    /// </summary>
    public bool isCloudBool;

    /// <summary>
    /// Outside rewind, Update maps this value to a time scale on every frame: 0 gives 1, 1 gives 2
    /// if localCoupon[0] is set and 1 otherwise, and 2 gives 0 (paused). Any other value leaves
    /// Time.timeScale unchanged.
    /// </summary>
    public int playStyle;
    /// <summary>
    /// PlayerAllSetActiveFalse sets this during a rewind. The next left click then calls
    /// RewindLabelTextingEnd, and Update clears the flag so this happens only once.
    /// </summary>
    public bool isRewindSetting;
    
    public bool isFireworkSecond;

    public bool isFiremanDead;

    /// <summary>
    /// isHorse changes the Adult jump state; isHorseMiddle changes the Middle jump state.
    /// </summary>
    public bool isHorse;
    public bool isHorseMiddle;
    
    public Vector2 tmpMarriedPostion = new Vector2();
    public int fireEvent_1;
    /// <summary>
    /// Guards the spawner so only one CreateItem coroutine runs while the player stays inside a
    /// MAPITEM trigger. itemCoroutine is the handle used to stop it on exit.
    /// </summary>
    public bool isItemCreated;
    private Coroutine itemCoroutine;

    /// <summary>
    /// Only items[0] is spawned by CreateItem.
    /// </summary>
    public Items[] items;
    public Items cashItem;
    /// <summary>
    /// Cleared together with isJumpAble once an Old player's HP goes below zero.
    /// </summary>
    public bool isChoiceAble = true;
    /// <summary>
    /// Changes the constraints only while isGameDoingWithEvnenia is set; otherwise it does nothing.
    /// true freezes only rotation, so the body can move. false freezes both X and Y positions and
    /// leaves rotation free.
    /// </summary>
    public void SettingFreezePlayer(bool _bool)
    {
        if(_bool)
        {
            if (GameStateManager.Instance.isGameDoingWithEvnenia)
            {
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }
        else
        {
            if (GameStateManager.Instance.isGameDoingWithEvnenia)
            {
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
                // The plain assignment replaces the mask, and the |= on the next line adds Y, so
                // the final mask is FreezePositionX | FreezePositionY.
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX;
                GetComponent<Rigidbody2D>().constraints |= RigidbodyConstraints2D.FreezePositionY;
            }
        }
    }

    /// <summary>
    /// Resets the horse, rewind and wheelchair flags, collects the appearance children, and shows
    /// the first one. InitSetting indexes playerObjects[0], so this object needs at least one
    /// PlayerObjects child.
    /// </summary>
    public void PlayerSetting()
    {
        isRewindSetting = false;
        isHorse = false;
        isHorseMiddle = false;
        playerObjects = this.GetComponentsInChildren<PlayerObjects>();
        InitSetting();
        isWheelchairEnd = false;
        babyType = 0;
        ins = this;
    }

    /// <summary>
    /// Works only while GameStateManager reports a rewind pause. It restarts the map at the rewind
    /// speed, hides the label, resets any stored interaction object to state 0 at depth 1, re-shows
    /// the player at 10 fps and depth 5 with state 1, and sets time to 3x. The 3x holds because
    /// Update changes the time scale only outside rewind.
    /// </summary>
    public void RewindLabelTextingEnd()
    {
        if (GameStateManager.Instance.IsPausedDuringRewind)
        {
            GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_Rewind;
            RewindManager.Ins.RewindLabel.gameObject.SetActive(false);
            GameStateManager.Instance.IsPausedDuringRewind = false;
            if(tmpInteractiveObject != null)
            {
                tmpInteractiveObject.ForceChangeState(0);
                tmpInteractiveObject.isChoiceActive = true;
                tmpInteractiveObject.GetComponentInChildren<UI2DSprite>().depth = 1;
            }
            PlayerStateActivetrue();
            this.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = 10;
            this.GetComponentInChildren<UI2DSprite>().depth = 5;
            playerActiveState = 1;
            Time.timeScale = 3f;
        }
    }
    /// <summary>
    /// Passes the end of the rewind label to PlayerStateManager.
    /// </summary>
    public void StartCOCO()
    {
        PlayerStateManager.Instance.SettingRewindLabelEnd();
    }
    void Update()
    {
        // jumpcut is set before Jump, so further presses do nothing until JumpStateCtl clears it.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            if(isDebugMode)
            {
                if(isJumpAble && !JumpStateCtl.Instance.jumpcut)
                {
                    JumpStateCtl.Instance.jumpcut = true;
                    Jump();
                }
            }
            else
            {
                // Outside debug mode, a jump also waits for this object's TweenPosition to be
                // disabled, so the object needs that component.
                if(isJumpAble && !gameObject.GetComponent<TweenPosition>().enabled && !JumpStateCtl.Instance.jumpcut)
                {
                    JumpStateCtl.Instance.jumpcut = true;
                    Jump();
                }
            }
        }
        // A click ends the rewind pause only while a rewind is running. isRewindSetting is cleared
        // afterwards, so later clicks are ignored.
        if(Input.GetMouseButtonDown(0) && isRewindSetting)
        {
            if(GameStateManager.Instance.IsRewind) {
                RewindLabelTextingEnd();
                isRewindSetting = false;
            }

        }

        // This block runs on every frame, so any time scale set elsewhere outside rewind is
        // overwritten by the next Update.
        if(GameStateManager.Instance.IsRewind == false)
        {
            if(playStyle == 1)
            {
                if(MainMenuManager.Instance.localCoupon[0])
                {
                    Time.timeScale = 2f;
                }
                else
                {
                    Time.timeScale = 1f;
                }
            }
            else if(playStyle == 0)
            {
                Time.timeScale = 1f;
            }
            else if(playStyle == 2)
            {
                Time.timeScale = 0f;
            }
        }

        // The appearance swap and the end-of-map drift run in every mode. Health and cloud checks
        // run only outside rewind.
        UpdateAppearance();
        DeadMove();
        if(!GameStateManager.Instance.IsRewind)
        {
            CheckHealth();
            if(!isCloudBool)
                CheckHappyCloud();
        }
    }

    /// <summary>
    /// Turns the cloud on when playerHappy is at or below 0.3 and off above it, calling
    /// SetActiveCloud only when the state changes. For example, 0.3 turns it on and 0.31 turns it
    /// off.
    /// </summary>
    private void CheckHappyCloud()
    {
        if(PlayerStateManager.Instance.playerHappy <= 0.3f)
        {
            if(!CloudEffectManager.instance.isCloudActive)
                CloudEffectManager.instance.SetActiveCloud(true);
        }
        else
        {
            if(CloudEffectManager.instance.isCloudActive)
                CloudEffectManager.instance.SetActiveCloud(false);
        }
    }

    public void SetPlayerState()
    {
    }

    /// <summary>
    /// Polls every 0.1 s until the stored object's state equals its state_. Then it freezes that
    /// object's animation at depth 27, records the player's depth and fps, and freezes the player's
    /// animation. It lifts the player to depth 27 only for interaction 60000. The check reads the
    /// field, while the ID is read from the argument; SaveTmpInteractiveAndChangeState passes the
    /// same object for both.
    /// </summary>
    private IEnumerator TmpStateCallback(InteractionObject tmp)
    {
        while(true)
        {
            if(tmpInteractiveObject.state == tmpInteractiveObject.state_)
            {
                tmpInteractiveObject.GetComponentInChildren<UI2DSprite>().depth = 27;
                tmpInteractiveObject.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = 0;
                tmpPlayerDepth = this.GetComponentInChildren<UI2DSprite>().depth;
                tmpPlayerCount = this.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond;
                if(tmp.interactionID ==60000)
                {
                    this.GetComponentInChildren<UI2DSprite>().depth = 27;
                }
                this.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = 0;
                yield break;
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Maps interaction IDs 60060 to 60065 to car types 4 down to 0; 60064 and 60065 both give 0.
    /// For example, 60062 gives 2. Any other ID also gives 0.
    /// </summary>
    private int ReturnCarType(int interactiveID)
    {
        int temp = 0;
        if(interactiveID==60065 || interactiveID == 60064)
            temp = 0;
        if(interactiveID == 60063)
            temp = 1;
        if(interactiveID == 60062)
            temp = 2;
        if(interactiveID == 60061)
            temp = 3;
        if(interactiveID == 60060)
            temp = 4;
        
        return temp;
    }

    /// <summary>
    /// On entering a MAPITEM trigger, starts the spawner once. The flag blocks a second coroutine
    /// while the player is still inside.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "MAPITEM" && !isItemCreated)
        {
            isItemCreated = true;
            itemCoroutine = StartCoroutine(CreateItem());
        }
    }
    /// <summary>
    /// On leaving the trigger, clears the flag and stops the stored coroutine. Stopping it here
    /// ends spawning at once, without waiting out the current 3 s delay.
    /// </summary>
    void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "MAPITEM" && isItemCreated)
        {
            isItemCreated = false;
            if(itemCoroutine != null)
            {
                StopCoroutine(itemCoroutine);
                itemCoroutine = null;
            }
        }
    }

    /// <summary>
    /// The first item appears at once on entry, and another follows every 3 s while isItemCreated
    /// stays true.
    /// </summary>
    private IEnumerator CreateItem()
    {
        while(isItemCreated)
        {
            GameObject item = Instantiate(items[0].gameObject);
            // Instantiate without a parent places the copy at the scene root, so this sets its
            // world position to (2, 0). SetParent keeps world position by default, so the item
            // stays there under the map pattern object. The scale is then reset to 1 in the new
            // parent's space.
            item.transform.localPosition = new Vector2(2f, 0f);
            item.transform.SetParent(NewMapPatternManager.Instance.transform);
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.SetActive(true);
            yield return new WaitForSeconds(3f);
        }
    }

    /// <summary>
    /// These wrappers let callers start the drain coroutines without holding an IEnumerator.
    /// </summary>
    public void CallMiddleDeadHpDecreasement()
    {
        StartCoroutine(MiddleDeadHpDecreasement());
    }
    public void CallOldDeadHpDecreasement()
    {
        StartCoroutine(OldDeadHpDecreasement());
    }
    /// <summary>
    /// Moves 0.8 local units per frame, so the speed depends on frame rate: at 60 fps it is 48
    /// units per second.
    /// </summary>
    void DeadMove()
    {
        if(isPlayermapEnd)
        {
            this.transform.localPosition = new Vector3(this.transform.localPosition.x + 0.8f, this.transform.localPosition.y ,this.transform.localPosition.z);
        }
    }
    /// <summary>
    /// Drains 0.0139 HP every 0.25 s and stops only once HP is below zero, not at zero. Starting
    /// from 1.0, 71 steps leave 0.0131 and 72 steps leave -0.0008, so the drain ends after about 18
    /// s.
    /// </summary>
    public IEnumerator DeadHpDecreasement()
    {
        while(true)
        {
            if(PlayerStateManager.Instance.playerHp < 0)
            {
                yield break;
            }
            PlayerStateManager.Instance.playerHp -= 0.0139f;
            yield return new WaitForSeconds(0.25f);
        }
    }

    /// <summary>
    /// Drains 0.008 HP per second, but only while the game is started. It stops when the old house
    /// is created or HP goes below zero. From 1.0, it takes about 100 s to reach the 0.2 weak
    /// threshold that CheckHealth uses for Middle.
    /// </summary>
    public IEnumerator MiddleDeadHpDecreasement()
    {
        while(true)
        {
            if(PlayerStateManager.Instance.isOldHouseCreate)
            {
                yield break;
            }
            if(PlayerStateManager.Instance.playerHp < 0)
            {
                yield break;
            }

            if (GameStateManager.Instance.isGameStart)
            {
                PlayerStateManager.Instance.playerHp -= 0.008f;
            }

            yield return new WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// Drains 0.009 HP every 0.25 s, or 0.036 per second, while the game is started. Once HP goes
    /// below zero it disables jumping and choices before ending.
    /// </summary>
    public IEnumerator OldDeadHpDecreasement()
    {
        while(true)
        {
            if(PlayerStateManager.Instance.playerHp < 0)
            {
                isJumpAble = false;
                isChoiceAble = false;
                yield break;
            }
            if (GameStateManager.Instance.isGameStart)
            {
                PlayerStateManager.Instance.playerHp -= 0.009f;
            }
            yield return new WaitForSeconds(0.25f);
        }
    }
    /// <summary>
    /// Shows only the first appearance, then sets every found sprite to depth 3. The other
    /// appearances were just deactivated, and GetComponentsInChildren without includeInactive skips
    /// inactive objects. So only sprites under this object and the shown appearance are collected.
    /// </summary>
    void InitSetting()
    {
        for(int i = 0; i < playerObjects.Length; i++)
        {
            playerObjects[i].gameObject.SetActive(false);
        }
        playerObjects[0].gameObject.SetActive(true);

        initUI2DSpriteSettings = this.GetComponentsInChildren<UI2DSprite>();

        for(int i = 0; i < initUI2DSpriteSettings.Length;i++)
        {
            initUI2DSpriteSettings[i].depth =3;
        }
    }
    
    void CheckJumpState()
    {

    }

    /// <summary>
    /// Picks weakness codes by exact age-stage string. Adult and Middle are skipped for the
    /// FireWorker job. Adult and Middle use an HP threshold of 0.2, inclusive for weak, while Old
    /// uses 0. Baby, Child and Student are left unchanged. Each branch writes only on a transition,
    /// so a state such as 2 set by Jump is not overwritten on every frame.
    /// </summary>
    void CheckHealth()
    {
        if(PlayerStateManager.Instance.playerAgeState == "Adult")
        {
            if(PlayerStateManager.Instance.playerJobName != "FireWorker")
            {
                if(PlayerStateManager.Instance.playerHp <= 0.2f)
                {
                    if(playerWeakFat != 1)
                    {
                        playerWeakFat = 1;
                        playerActiveState = 3;
                    }
                }
                if(PlayerStateManager.Instance.playerHp > 0.2f)
                {
                    if(playerWeakFat != 0)
                    {
                        playerWeakFat = 0;
                        playerActiveState = 1;
                    }
                }
            }
        }
        else if(PlayerStateManager.Instance.playerAgeState == "Middle")
        {
            if(PlayerStateManager.Instance.playerJobName != "FireWorker")
            {
                EvneniaDebug.Log("PlayerStateManager.Instance.playerJobName !=");
                // At or below 0.2 HP, Middle becomes code 3 (state 7) when FatItemCheck is 7 or
                // more, and code 1 (state 3) otherwise.
                if(PlayerStateManager.Instance.playerHp <= 0.2f)
                {
                    if(PlayerStateManager.Instance.FatItemCheck >= 7)
                    {
                        if(isHorse)
                        {
                            if(playerWeakFat != 3)
                            {
                                playerWeakFat = 3;
                                playerActiveState = 7;
                            }
                        }
                        else
                        {
                            if(playerWeakFat != 3)
                            {
                                playerWeakFat = 3;
                                playerActiveState = 7;
                            }
                        }
                    }
                    else
                    {
                        if(playerWeakFat != 1)
                        {
                            playerWeakFat = 1;
                            playerActiveState = 3;
                        }
                    }
                }
                // Above 0.2 HP, a FatItemCheck of 7 or more with clerk success gives 5 (state 9),
                // and without success gives 2 (state 5). A lower FatItemCheck gives 4 (state 8)
                // with success, or 0 (state 1) without. For example, HP 0.5, FatItemCheck 8 and
                // isClerkBIgSuccess 0 give code 2 and state 5.
                if(PlayerStateManager.Instance.playerHp > 0.2f)
                {
                    if(PlayerStateManager.Instance.FatItemCheck >= 7)
                    {
                        if(PlayerStateManager.Instance.isClerkBIgSuccess == 1)
                        {
                            if(playerWeakFat != 5)
                            {
                                playerWeakFat = 5;
                                playerActiveState = 9;
                            }
                        }
                        else
                        {
                            EvneniaDebug.Log("Just Boss");
                            if(playerWeakFat != 2)
                            {
                                playerWeakFat = 2;
                                playerActiveState = 5;
                            }
                        } 
                    }
                    else
                    {
                        if(PlayerStateManager.Instance.isClerkBIgSuccess == 1)
                        {
                            if(playerWeakFat != 4)
                            {
                                playerWeakFat = 4;
                                playerActiveState = 8;
                            }
                        }
                        else
                        {
                            if(playerWeakFat != 0)
                            {
                                playerWeakFat = 0;
                                playerActiveState = 1;
                            }
                        } 
                    }
                }
            
            }
        }
        else if(PlayerStateManager.Instance.playerAgeState == "Old")
        {
            // Old also toggles isSkillAble on the ins instance together with the code.
            if(PlayerStateManager.Instance.playerHp <= 0f)
            {
                if(playerWeakFat != 1)
                {
                    ins.isSkillAble = false;
                    playerWeakFat = 1;
                    playerActiveState = 3;
                }
            }
            if(PlayerStateManager.Instance.playerHp > 0f)
            {
                if(playerWeakFat != 0)
                {
                    ins.isSkillAble = true;
                    playerWeakFat = 0;
                    playerActiveState = 1;
                }
            }
        }
    }

    /// <summary>
    /// Stores the object so that RewindLabelTextingEnd can restore it later.
    /// </summary>
    public void SaveTmpInteractive(InteractionObject tmpA)
    {
        tmpInteractiveObject = tmpA;
    }
    /// <summary>
    /// Stores the object and starts TmpStateCallback to freeze both animations once the object
    /// reaches its target state.
    /// </summary>
    public void SaveTmpInteractiveAndChangeState(InteractionObject tmpA)
    {
        tmpInteractiveObject = tmpA;
        StartCoroutine(TmpStateCallback(tmpA));
    }
    /// <summary>
    /// Below y = -64 the player counts as not in the air. Only states 3 and 4 are swapped here, so
    /// any other state is left unchanged.
    /// </summary>
    void CheckJumpStateWeak()
    {
        if(this.transform.localPosition.y < -64f)
        {
            isJump = false;
            if(playerActiveState == 4)
            {
                playerActiveState = 3;
            }
        }
        else
        {
            isJump = true;
            if(playerActiveState == 3)
            {
                playerActiveState = 4;
            }
        }
    }
    
    /// <summary>
    /// Outside rewind, this sets the map speed to mapSpeedX_2 on counts 1 to 3, with 0.1 s waits.
    /// On count 4 it restores mapSpeedX_1 and applies the 90 impulse, so the weak jump lifts off
    /// about 0.3 s after the press. During a rewind it does nothing.
    /// </summary>
    IEnumerator WeakJumpMethod()
    {   
        int count = 0;

        if(!GameStateManager.Instance.IsRewind)
        {
            while(true)
            {
                count++;
                if(count == 4)
                {
                    GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                    GetComponent<Rigidbody2D>().AddForce(Vector2.up * 90, ForceMode2D.Impulse);
                    yield break;
                }
                GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_2;
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
    
    /// <summary>
    /// Runs only while isJump is false. Outside rewind it records event (0, 1) with RewindManager
    /// first. The physics and jumpCount are skipped while a rewind is paused. With
    /// ForceMode2D.Impulse, the change in speed is impulse divided by mass: Baby 60/30 = 2, Child
    /// 90/32 ≈ 2.81, Student 115/41 ≈ 2.80, Adult and Middle 103/40 ≈ 2.58, Old 100/40 = 2.5.
    /// </summary>
    public void Jump()
    {
        if(isJump == false)
        {
            if(!GameStateManager.Instance.IsRewind)
            {
                RewindManager.Ins.SaveEvent(0, 1);
            }

            if(!GameStateManager.Instance.IsPausedDuringRewind)
            {
                switch (PlayerStateManager.Instance.playerAgeState)
                {
                    case "Baby":
                        GetComponent<Rigidbody2D>().mass = 30;
                        // Only the Baby gravity is scaled during a rewind; the other ages use 0.6
                        // in both modes.
                        GetComponent<Rigidbody2D>().gravityScale = GameStateManager.Instance.IsRewind ? 0.5f * RewindGravityValue : 0.5f;
                        GetComponent<Rigidbody2D>().AddForce(Vector2.up * 60, ForceMode2D.Impulse);
                        playerActiveState = 2;
                        SoundManager.PlaySound("18_sfx_JumpBabyChild");
                        break;
                    case "Child":
                        GetComponent<Rigidbody2D>().mass = 32;
                        GetComponent<Rigidbody2D>().gravityScale = 0.6f;
                        GetComponent<Rigidbody2D>().AddForce(Vector2.up * 90, ForceMode2D.Impulse);
                        playerActiveState = 2;
                        SoundManager.PlaySound("18_sfx_JumpBabyChild");
                        // The dog companion jumps together with a Child.
                        if(PlayerStateManager.Instance.isDogWith)
                        {
                            if(tmpDogObject.GetComponent<Rigidbody2D>() == null)
                            {
                                SubObjectManager.ins.DogJump();
                            }
                            else
                            {
                                tmpDogObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 80, ForceMode2D.Impulse);
                            }

                        }
                        break;
                    case "Student":
                        GetComponent<Rigidbody2D>().mass = 41;
                        GetComponent<Rigidbody2D>().gravityScale = 0.6f;
                        GetComponent<Rigidbody2D>().AddForce(Vector2.up * 115, ForceMode2D.Impulse);
                        playerActiveState = 2;
                        SoundManager.PlaySound("28_sfx_JumpStudent");
                        break;
                    case "Adult":
                        GetComponent<Rigidbody2D>().mass = 40;
                        GetComponent<Rigidbody2D>().gravityScale = 0.6f;
                        


                        // An Adult whose playerWeakFat is not 0 gets no impulse, but the sound
                        // still plays and jumpCount still increases.
                        if(playerWeakFat == 0)
                        {
                            if(isHorse)
                            {
                                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 103, ForceMode2D.Impulse);
                                playerActiveState = 19;
                            }
                            else
                            {
                                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 103, ForceMode2D.Impulse);
                                playerActiveState = 2;
                            }
                        }
                        SoundManager.PlaySound("34_sfx_JumpJob");
                        break;
                    case "Middle":
                        GetComponent<Rigidbody2D>().mass = 40;
                        GetComponent<Rigidbody2D>().gravityScale = 0.6f;

                        // Codes 0 and 4 jump at once, and code 0 on a horse uses state 9. Codes 2
                        // and 3 jump at once only on a horse (state 11); otherwise they use state
                        // 6 and the delayed WeakJumpMethod, as do code 5 (state 6) and code 1
                        // (state 4).
                        if(playerWeakFat == 0)
                        {
                            if(isHorseMiddle)
                            {
                                playerActiveState = 9;
                                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 103, ForceMode2D.Impulse);
                            } 
                            else
                            {
                                playerActiveState = 2;
                                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 103, ForceMode2D.Impulse);
                            }
                        }
                        else if(playerWeakFat == 1)
                        {
                            playerActiveState = 4;
                            StartCoroutine(WeakJumpMethod());
                        }
                        else if(playerWeakFat == 2)
                        {
                            if(isHorseMiddle)
                            {
                                playerActiveState = 11;
                                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 103, ForceMode2D.Impulse);
                            } 
                            else
                            {
                                playerActiveState = 6;
                                StartCoroutine(WeakJumpMethod());
                            }
                        }
                        else if(playerWeakFat == 3)
                        {
                            if(isHorseMiddle)
                            {
                                playerActiveState = 11;
                                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 103, ForceMode2D.Impulse);
                            } 
                            else
                            {
                                playerActiveState = 6;
                                StartCoroutine(WeakJumpMethod());
                            }
                        }
                        else if(playerWeakFat == 4)
                        {
                            playerActiveState = 2;
                            GetComponent<Rigidbody2D>().AddForce(Vector2.up * 103, ForceMode2D.Impulse);
                        }
                        else if(playerWeakFat == 5)
                        {
                            playerActiveState = 6;
                            StartCoroutine(WeakJumpMethod());
                        }
                        SoundManager.PlaySound("34_sfx_JumpJob");
                        break;
                    case "Old":
                        GetComponent<Rigidbody2D>().mass = 40;
                        GetComponent<Rigidbody2D>().gravityScale = 0.6f;
                        // The Old impulse applies at every weakness level; only the state and the
                        // sound depend on playerWeakFat.
                        GetComponent<Rigidbody2D>().AddForce(Vector2.up * 100, ForceMode2D.Impulse);
                        if(playerWeakFat == 0)
                        {
                            playerActiveState = 2;
                            SoundManager.PlaySound("34_sfx_JumpJob");
                        }
                        else if(playerWeakFat == 1)
                        {
                            playerActiveState = 4;
                        }
                        break;
                    default:
                        break;
                }
                // Counts for every age, including an unknown age string that reaches default
                // without any physics change.
                GameStateManager.Instance.jumpCount++;
            }
        }
    }
    
    /// <summary>
    /// playerAppearance must be a valid index into playerObjects. It is applied once per change and
    /// by no other path.
    /// </summary>
    void UpdateAppearance()
    {
        if(playerAppearance_ != playerAppearance)
        {
            playerAppearance_ = playerAppearance;

            for(int i = 0; i < playerObjects.Length; i++)
            {
                playerObjects[i].gameObject.SetActive(false);
            }
            playerObjects[playerAppearance_].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The value passed as objectType is used as the state to wait for.
    /// </summary>
    public void StartInteractive(InteractionObject target, int objectType)
    {
        StartCoroutine(InteractiveObjectChecking(target, objectType));
    }
    /// <summary>
    /// Polls every 0.1 s. Once the target is in objectState, each matching poll increases a; from
    /// the third match (a = 2) it waits for the target animation to return to frame 0. Then it
    /// resumes the map at the rewind speed, shows the player and resets the target to state 0. a is
    /// not reset if the state changes in between.
    /// </summary>
    public IEnumerator InteractiveObjectChecking(InteractionObject target, int objectState)
    {
        int a = 0;
        while(true)
        {
            if(target.state == objectState)
            {
                if(a > 1)
                {
                    if(target.GetComponentInChildren<UI2DSpriteAnimation>().frameIndex == 0)
                    {
                        GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_Rewind;
                        PlayerStateActivetrueRewind();
                        target.state = 0;
                        yield break;
                    }
                }
                a++;
            }
            yield return new WaitForSeconds(0.1f);
        }
    }
    /// <summary>
    /// Hides every appearance. During a rewind it also arms the click handler in Update that ends
    /// the rewind pause.
    /// </summary>
    public void PlayerAllSetActiveFalse()
    {
        for(int i = 0; i < playerObjects.Length; i++)
        {
            playerObjects[i].gameObject.SetActive(false);
        }
        if(GameStateManager.Instance.IsRewind)
        {
            isRewindSetting = true;
        }
    }
    /// <summary>
    /// Shows playerAppearance_, the last applied index, not a pending request. The bully companion
    /// appears only for a Student outside rewind. The wife object is 10, 11 or 12 for oldHouseType
    /// 0, 1 or 2; other values show none. JumpStateCtl is told last, after the visible objects are
    /// set.
    /// </summary>
    public void PlayerStateActivetrue()
    {
        for(int i = 0; i < playerObjects.Length; i++)
        {
            playerObjects[i].gameObject.SetActive(false);
        }
        playerObjects[playerAppearance_].gameObject.SetActive(true);

        if(PlayerStateManager.Instance.isBullyWith && PlayerStateManager.Instance.playerAgeState == "Student" && !GameStateManager.Instance.IsRewind)
        {
            SubObjectManager.ins.SetObject(1, true);
        }

        if(isWifeCreate)
        {
            if(PlayerStateManager.Instance.oldHouseType == 0)
            {
                SubObjectManager.ins.SetObject(10, true);
            }
            else if(PlayerStateManager.Instance.oldHouseType == 1)
            {
                SubObjectManager.ins.SetObject(11, true);
            }
            else if(PlayerStateManager.Instance.oldHouseType == 2)
            {
                SubObjectManager.ins.SetObject(12, true);
            }
        }
        JumpStateCtl.Instance.SettingActiveState();
    }

    /// <summary>
    /// Rewind variant: it shows the bully for a Student even during rewind and skips the wife
    /// object and JumpStateCtl.
    /// </summary>
    public void PlayerStateActivetrueRewind()
    {
        for(int i = 0; i < playerObjects.Length; i++)
        {
            playerObjects[i].gameObject.SetActive(false);
        }
        playerObjects[playerAppearance_].gameObject.SetActive(true);
        if(PlayerStateManager.Instance.isBullyWith && PlayerStateManager.Instance.playerAgeState == "Student")
        {
            SubObjectManager.ins.SetObject(1, true);
        }
    }

    /// <summary>
    /// Sets petals state 2, blocks skills and flags carStart before the speed-up phase starts.
    /// CarSpeedProcessingEnding reverses these at the end.
    /// </summary>
    public void CarCourutineStart(InteractionObject target)
    {
        SoundManager.PlaySound("61_sfx_CarBegin");
        isJumpAble = true;
        PlayerStateManager.Instance.isPetalsState = 2;        
        isSkillAble = false;
        OptionButtonManager.Instance.carStart = true;
        StartCoroutine(CarSpeedProcessingGoing(target));
    }
    
    /// <summary>
    /// Hides every appearance without arming the rewind click, unlike PlayerAllSetActiveFalse.
    /// </summary>
    public void Invisible()
    {
        for(int i = 0; i < playerObjects.Length; i++)
        {
            playerObjects[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the target under the UI root so it stops moving with the map, stops the map, hides the
    /// player, and then ramps the speed.
    /// </summary>
    public void CarCoroutineStartRewind(InteractionObject target)
    {
        target.state = 1;

        GameStateManager.Instance.entireMapSpeed.x = 0;
        target.transform.SetParent(GameUISectionRoot.instance.transform);
        Invisible();
        StartCoroutine(CarSoeedProcessingGoingRewind(target));
    }

    /// <summary>
    /// Adds 0.04 per step until isCarMiddle is set. Each WaitForSeconds lasts at least one frame,
    /// so the real step rate follows the frame rate more than the 0.01 s.
    /// </summary>
    public IEnumerator CarSoeedProcessingGoingRewind(InteractionObject target)
    {
        float speed = 0.04f;
        while(true)
        {
            if(isCarMiddle)
            {
                StartCoroutine(CarSpeedProcessingEndingRewind(target));
                yield break;
            }            
            GameStateManager.Instance.entireMapSpeed.x += speed;
            yield return new WaitForSeconds(0.01f);
        }
    }

    /// <summary>
    /// Takes away 0.02 per step until isCarOver is set. Then it puts the target back under the map
    /// and restores the rewind speed. It does not clear isCarMiddle or isCarOver.
    /// </summary>
    public IEnumerator CarSpeedProcessingEndingRewind(InteractionObject target)
    {
        float speed = 0.02f;
        while(true)
        {
            if(isCarOver)
            {
                target.state = 0;
                target.transform.SetParent(MapObject.instance.transform);
                GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_Rewind;
                PlayerStateActivetrue();
                yield break;
            }
            GameStateManager.Instance.entireMapSpeed.x -= speed;
            yield return new WaitForSeconds(0.01f);
        }        
    }

    public IEnumerator CarSpeedProcessingGoing(InteractionObject target)
    {
        // Car type sets the ramp step and the delay that the ending phase uses. For example, type
        // 3 gives 0.03 per step and a wait of 0.005 s. Other values leave both unchanged.
        switch (PlayerStateManager.Instance.carType) {
			case 0:
				carSpeed = 0.015f;
                OptionButtonManager.Instance.carCall = 0.006f;
				break;
            case 1:
				carSpeed = 0.02f;
                OptionButtonManager.Instance.carCall = 0.0055f;
				break;
            case 2:
				carSpeed = 0.020f;
                OptionButtonManager.Instance.carCall = 0.0055f;
				break;
            case 3:
				carSpeed = 0.030f;
                OptionButtonManager.Instance.carCall = 0.005f;
				break;
            case 4:
				carSpeed = 0.040f;
                OptionButtonManager.Instance.carCall = 0.0045f;
				break;
		}
        while(true)
        {
            if(isCarMiddle)
            {
                StartCoroutine(CarSpeedProcessingEnding(target));
                yield break;
            }            
            // Lowers entireMapSpeed.x by carSpeed on each step and copies the result to
            // OptionButtonManager.ex_mapSpeed.
            GameStateManager.Instance.entireMapSpeed.x -= carSpeed;
            OptionButtonManager.Instance.ex_mapSpeed = GameStateManager.Instance.entireMapSpeed.x;
            yield return new WaitForSeconds(0.01f);
        }        
    }

    /// <summary>
    /// Raises the map speed by the same carSpeed, waiting carCall between steps, until isCarOver.
    /// Then it restores the normal speed, the player, skills and the petals state, which is 3 for
    /// flowerType 0 and 1 otherwise. It clears both car flags so the next ride starts again from
    /// the speed-up phase.
    /// </summary>
    public IEnumerator CarSpeedProcessingEnding(InteractionObject target)
    {
        while(true)
        {
            if(isCarOver)
            {
                OptionButtonManager.Instance.carStart = false;
                target.state = 0;
                target.transform.SetParent(MapObject.instance.transform);
                GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
                PlayerStateActivetrue();
                if(PlayerStateManager.Instance.flowerType == 0)
                {
                    PlayerStateManager.Instance.isPetalsState = 3;        
                }
                else
                {
                    PlayerStateManager.Instance.isPetalsState = 1;        
                }
                isSkillAble = true;
                isCarMiddle = false;
                isCarOver = false;
                SoundManager.PlaySound("63_sfx_CarSkid");
                GameStateManager.Instance.map_option = false;
                yield break;
            }

            GameStateManager.Instance.entireMapSpeed.x += carSpeed;
            OptionButtonManager.Instance.ex_mapSpeed = GameStateManager.Instance.entireMapSpeed.x;
            yield return new WaitForSeconds(OptionButtonManager.Instance.carCall);
        }        
    }
}
