/// <summary>
/// Holds a record of player and target state: the player's top-level appearance, the target
/// object's state and its InteractionObject, the age state, a happiness value and the active state,
/// all set by the constructor.
/// </summary>
public struct RewindStateStruct
{
    public int playerApperance;//플레이어 최상단 상태
    public int objectState;//타겟 오브젝트 상태
    public InteractionObject interaction;
    public string playerAgeState;
    public float playerOldHappy;
    public int playeractiveState;

    public RewindStateStruct(int myAppearance, int targetAppearance, InteractionObject interactionObject,
    string ageState, float hp, int activeState)
    {
        playerApperance = myAppearance;
        objectState = targetAppearance;
        interaction = interactionObject;
        playerAgeState = ageState;
        playerOldHappy = hp;
        playeractiveState = activeState;
    }
}
