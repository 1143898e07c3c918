using UnityEngine;

public class Tiles : MonoBehaviour
{
    public UI2DSprite tileSprite;

    void Awake()
    {
        // The slot's own sprite, the one TileManager fills.
        if (tileSprite == null)
        {
            tileSprite = GetComponent<UI2DSprite>();
        }
    }
}
