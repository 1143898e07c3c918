/// <summary>
/// Plain value structs: assigning one copies every field, and a default instance starts with all
/// fields zero.
/// </summary>
public struct Joo
{
    int type;   //타입
    int line;   //라인
}
public struct MapSpeed {    //속도에 관하여
    float speedX;   //X축
    float speedY;   //y축
}
public struct PlayerData
{
    public int state;           //플레이어 상태
    public int character;       //밸런스 캐릭터
    public int myCharacter;     //마이캐릭터
    public float times;
}
