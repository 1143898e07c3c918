// PlayerData.myCharacter values.
public enum MyCharacterState
{
    smoke = 0
}
