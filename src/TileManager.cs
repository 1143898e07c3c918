/*
 * Fills empty tile slots with random sprites at start, and every frame enables only the tiles
 * whose world x lies strictly between -3 and 3. GetTilesWidth sums the tiles' NGUI widths.
 */
using UnityEngine;

public class TileManager : MonoBehaviour {

    public delegate void TileDel();

   
	public Sprite[] tileSprites;
	public Tiles[] tiles;

    public Vector2 tileScale;

    private float tilesWidth;

    // Use this for initialization
    void Start () {
        InitSetting();
    }
	
	// Update is called once per frame
	void Update () {
        for (int i = 0; i < tiles.Length; i++)
        {
        	// These bounds are in world units, so a tile at exactly -3 or 3 is hidden.
        	if (tiles[i].transform.position.x <= -3f || tiles[i].transform.position.x >= 3)
        		tiles[i].gameObject.SetActive(false);
        	else
        		tiles[i].gameObject.SetActive(true);
        }
	}

	void InitSetting()
	{
		for(int i = 0; i < tiles.Length; i++)
		{
			if(tiles[i].GetComponent<UI2DSprite>().sprite2D == null)
			{
				// With int arguments, Random.Range excludes the upper bound, so every index of
				// tileSprites can be picked, and tiles that already have a sprite keep it.
				int temp = Random.Range(0, tileSprites.Length);
				tiles[i].GetComponent<UI2DSprite>().sprite2D = tileSprites[temp]; 
				tiles[i].GetComponent<UI2DSprite>().MakePixelPerfect();
				
			}	
		}
	}

    public float GetTilesWidth()
    {
        tilesWidth = 0;

        for (int i = 0; i < tiles.Length; i++)
        {
            tilesWidth = tilesWidth + tiles[i].GetComponent<UI2DSprite>().width;
        }

        return tilesWidth;
    }
}
