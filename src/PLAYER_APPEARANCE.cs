// PlayerObjectManager.playerAppearance of the lobby babies: pregnancy (event 60000) adds 9 to
// babies 0-8 and 1 to baby 9.
public enum PLAYER_APPEARANCE
{
    LOBBY_BABY_0 = 35,
    LOBBY_BABY_1 = 36,
    LOBBY_BABY_2 = 37,
    LOBBY_BABY_3 = 38,
    LOBBY_BABY_4 = 39,
    LOBBY_BABY_5 = 40,
    LOBBY_BABY_6 = 41,
    LOBBY_BABY_7 = 42,
    LOBBY_BABY_8 = 43,
    LOBBY_BABY_9 = 54
}
