// PlayerData.state values.
public enum PlayerState
{
    Younth = 0
}
