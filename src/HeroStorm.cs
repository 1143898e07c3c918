/*
 * For the Adult or Middle age stage, replaces the sprites of four consecutive child tiles and
 * flags each one as an exception for its skin controller.
 */
using UnityEngine;

public class HeroStorm : MonoBehaviour {

	public Sprite[] sprites;
	Tiles[] tiles;
	bool isChangedHero;

	void Start () {
		tiles = GetComponentsInChildren<Tiles>();
	}

	public void SetSpriteHero()
	{
		if(PlayerStateManager.Instance.playerAgeState == "Adult")
		{
			// Sprite i goes to tile 21+i for Adult and to tile 24+i for Middle, so sprites needs
			// four entries and the tile list must reach index 27.
			for(int i = 0; i < 4; i++)
			{
				ExcuteHerostorm(tiles[i + 21], i);
			}
		}
		else if(PlayerStateManager.Instance.playerAgeState == "Middle")
		{
			for(int i = 0; i < 4; i++)
			{
				ExcuteHerostorm(tiles[i + 24], i);
			}
		}
	}

	void ExcuteHerostorm(Tiles target, int sprIndex)
	{
		target.gameObject.GetComponent<MapSkinCtl>().exception = true;
		target.GetComponent<UI2DSprite>().sprite2D = sprites[sprIndex];
	}
}
