/*
 * Resets the two flower interaction objects so neither can be chosen, and restores the first two
 * tiles to the first two sprites.
 */
using UnityEngine;

public class FlowerManager : MonoBehaviour {
    public GameObject[] flowerObject;
    public UI2DSprite[] tiles;
    public Sprite[] sprites;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Pairs entries by index, so each of the three arrays needs at least two entries.
    /// </summary>
    public void SetFlowerObjectFalse() {
        flowerObject[0].GetComponent<InteractionObject>().isChoiceActive = false;
        flowerObject[1].GetComponent<InteractionObject>().isChoiceActive = false;
        tiles[0].sprite2D = sprites[0];
        tiles[1].sprite2D = sprites[1];
    }
}
