using UnityEngine;

public class HappyControll : MonoBehaviour {
    UI2DSprite happySprite;
	// Use this for initialization
	void Start () {
        happySprite = this.GetComponent<UI2DSprite>();
    }
	
	// Update is called once per frame
	void Update () {
        happySprite.fillAmount = PlayerStateManager.Instance.playerHappy;	
	}
}
