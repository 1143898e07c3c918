using UnityEngine;

/// <summary>
/// The tile patterns of one map stage. Pattern 0 is the stage's basic tile: the map builder adds
/// tilePattern[0]'s width after placing GetMapTile(), and only picks other patterns by index
/// (bought decorations, map kinds, the old-age playing tile 2). An old-age stage ends with its
/// last pattern, the game-end tile.
/// </summary>
public class MapPatternStage : MonoBehaviour
{
    public TileManager[] tilePattern;

    public TileManager GetMapTile()
    {
        return tilePattern[0];
    }

    public TileManager GetMapTile(int index)
    {
        return tilePattern[index];
    }

    public TileManager GetOldTileGameEnd()
    {
        return tilePattern[tilePattern.Length - 1];
    }
}
