using UnityEngine;

public class SuspectorIsGetcha : MonoBehaviour {
    public Sprite sprite;
    public Sprite sprite_1;
    Tiles[] tiles;
    bool isChangeTile;

    // Use this for initialization
    void Start() {
        tiles = GetComponentsInChildren<Tiles>();
    }

    // Update is called once per frame
    void Update() {

    }

    public void GetSuspect() {
        tiles[23].tileSprite.sprite2D = sprite;
    }

    public void GetSuspect_1() {
        tiles[23].tileSprite.sprite2D = sprite_1;
    }
}
