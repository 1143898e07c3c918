// The type argument of HearEffectManager.OccerEffectLove: 0 is the first love effect object.
public enum LOVEEFFECCTYPE
{
    NOT = 0
}
