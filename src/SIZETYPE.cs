// PlayerObjectManager.playerWeakFat is weak (+1, short) plus fat (+2), 4 and 5 the boss forms
// (CheckHealth); so the fat checks (SHORTFAT || TALLFAT) take both fat forms.
public enum SIZETYPE
{
    SHORTSLIM = 1,
    TALLFAT = 2,
    SHORTFAT = 3
}
