/*
 * Holds the icon and label of one daily-mission slot.
 */
using UnityEngine;

public class DailyItem : MonoBehaviour {
    public UI2DSprite uI2DSprite;
    public UILabel uiLabel;
}
