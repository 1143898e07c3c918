// PlayerObjectManager.playerActiveState values.
public enum PLAYER_STATE
{
    WALK = 1
}
