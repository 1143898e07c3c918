/*
 * Starts a run by drawing a random lobby baby. It hides the lobby, shows the player, tweens it
 * toward x -163, and records the drawn appearance plus any bonus in the shared managers.
 * GameStartChoiceBaby then resets the map and event state and shows the game buttons.
 */
using UnityEngine;


public class ChoiceBaby : MonoBehaviour
{
    public GameObject[] lobbyBabys;
    public GameObject player;
    public GameObject joongDdaTmp;
    public MapObject map;
    public GameObject UI_ROOT;
    public GameObject[] gameButtons;
    public PlayerMoveCtl Player;

    public GameObject rewardObj;
    /// <summary>
    /// Random.Range with integers excludes the upper bound, so the draw is 0 to 11. lobbyBabys
    /// therefore needs at least 12 entries.
    /// </summary>
    void Debugging()
    {
        int playerIndex = Random.Range(0, 12);

        // Redraws until it hits an active baby. This loop never ends if none of the first 12 are
        // active.
        while (!lobbyBabys[playerIndex].activeSelf)
        {
            playerIndex = Random.Range(0, 12);
        }
        for (int i = 0; i < lobbyBabys.Length; i++)
        {
            lobbyBabys[i].SetActive(false);
        }
        this.Player.gameObject.SetActive(true);
        this.Player.SettingPlayer();
        PlayerObjectManager.ins.playerActiveState = (int)PLAYER_STATE.WALK;

        // A new TweenPosition is added on every call. It keeps y at -68.3 and moves x from the
        // current position to -163 over 5 seconds in fixed-update steps.
        TweenPosition TweenPosition = Player.playerObject.gameObject.AddComponent<TweenPosition>();

        // The tween's transform is the player object's transform, so the start x is where the
        // player is right now.
        TweenPosition.from.x = TweenPosition.transform.localPosition.x;
        TweenPosition.from.y = -68.3f;

        TweenPosition.to.x = -163f;
        TweenPosition.to.y = -68.3f;

        TweenPosition.duration = 5;
        TweenPosition.ignoreTimeScale = false;
        TweenPosition.useFixedUpdate = true;


        // Draws 1 to 10 set the appearance to LOBBY_BABY_0 to LOBBY_BABY_9, shifted down by one,
        // in both managers. Draws 0 and 11 leave the appearance unchanged.
        switch (playerIndex)
        {
            case 0:
                break;
            case 1:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_0;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_0;
                }
                break;
            case 2:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_1;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_1;
                }
                break;
            case 3:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_2;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_2;
                }
                break;
            case 4:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_3;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_3;
                }
                break;
            case 5:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_4;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_4;
                }
                break;
            case 6:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_5;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_5;
                }
                break;
            case 7:
                {
                    // This draw also adds 500 to both the current money and the accumulated money.
                    PlayerStateManager.Instance.money += 500;
                    ClearDieManager.Instance.money_accumulate += 500;
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_6;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_6;
                }
                break;
            case 8:
                {
                    UpdownEffect.ins.HappyIncreament(0.08f);
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_7;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_7;
                }
                break;
            case 9:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_8;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_8;
                }
                break;
            case 10:
                {
                    PlayerObjectManager.ins.playerAppearance = (int)PLAYER_APPEARANCE.LOBBY_BABY_9;
                    GameStateManager.Instance.slid_kind_babynum = (int)PLAYER_APPEARANCE.LOBBY_BABY_9;
                }
                break;
            case 11:
                {
                    // This draw sets isPeng and adds 0.07 happiness. The happiness is skipped when
                    // there is no PlayerStateManager.
                    NewVariableManager.instance.isPeng = true;
                    if (PlayerStateManager.Instance != null)
                    {
                        PlayerStateManager.Instance.playerHappy += 0.07f;
                    }
                }
                break;
        }
        // Set on every call, whichever baby was drawn.
        GameStateManager.Instance.tile4_kind_parent = true;

    }

    /// <summary>
    /// Debugging must run first, because it activates and sets up the player before the map is
    /// initialized.
    /// </summary>
    public void GameStartChoiceBaby()
    {
        Debugging();
        NewMapPatternManager.Instance.InitSetting();
        PlayerObjectManager.ins.fireEvent_1 = 0;

        rewardObj.SetActive(false);
        // Slot 40's data is zeroed only when its state flag is false.
        if (!MainMenuManager.Instance.list_state[40])
        {
            MainMenuManager.Instance.list_data[40] = 0;
        }
        for (int i = 0; i < gameButtons.Length; i++)
        {
            gameButtons[i].SetActive(true);
        }
    }
}
