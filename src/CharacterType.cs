// Values of PlayerStateManager.playerCharacterType, an int also compared with 0 to 4.
public static class CharacterType
{
    public const int Basic = 0;
    public const int Outside = 1;
    public const int Inside = 2;
    public const int Analyst = 3;
    public const int Emotion = 4;
}
