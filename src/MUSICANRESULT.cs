// PlayerStateManager.isMusicanSuccess: UpdownEffect shows 1 as success and 2 as fail.
public enum MUSICANRESULT
{
    SUCCESS = 1,
    FAIL = 2
}
